/*
 * Copies every row of gam.Auditory into gam.GXA0110, one insert per row, and commits once at the
 * end. auditoryconversion opens a read cursor ordered by RepId and AudId and copies each row's
 * thirteen columns from one-element buffers into insert parameters. It adds two null GUID keys and
 * a Char key of "*", then runs the insert cursor. auditoryconversion__default holds both SQL
 * statements and their parameter layouts, and fills the buffers from each fetched row. initialize
 * must run before executePrivate, because it builds the buffers and the provider that ties them to
 * the cursors.
 */
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API
{
	/// <summary>
	/// Runs the copy either inline through execute or on a pool thread through executeSubmit;
	/// cleanup commits and, for a top-level run, also closes connections.
	/// </summary>
	public class auditoryconversion : GXProcedure
	{
		/// <summary>
		/// Top-level entry: builds its own context and loads the data stores, so IsMain is true and
		/// cleanup closes the connections it opened.
		/// </summary>
		public auditoryconversion( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Entry when called from another program: shares the caller's context, and IsMain stays
		/// false so cleanup commits but leaves the connections to the caller.
		/// </summary>
		public auditoryconversion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( )
		{
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs the copy asynchronously on a fresh instance whose context takes its setup from this
		/// one; the call returns without waiting and reports no outcome to the caller.
		/// </summary>
		public void executeSubmit( )
		{
			auditoryconversion objauditoryconversion;
			objauditoryconversion = new auditoryconversion();
			objauditoryconversion.context.SetSubmitInitialConfig(context);
			objauditoryconversion.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objauditoryconversion);
		}

		/// <summary>
		/// Thread-pool callback: an exception from the copy is written to the event log and then
		/// rethrown on the pool thread.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((auditoryconversion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U5 HF", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor AUDITORYCO2 */
			pr_default.execute(0);
			// Fetches continue until cursor 0 reports status 101; if that happens on the first
			// fetch, no insert runs, but cleanup still commits and closes.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Each fetch overwrites element 0 of the P000W2 buffers, so the row has to be
				// copied out before readNext is called.
				A657AudActCurDet = P000W2_A657AudActCurDet[0];
				A656AudActPreDet = P000W2_A656AudActPreDet[0];
				A655AudActKey4 = P000W2_A655AudActKey4[0];
				A654AudActKey3 = P000W2_A654AudActKey3[0];
				A653AudActKey2 = P000W2_A653AudActKey2[0];
				A652AudActKey1 = P000W2_A652AudActKey1[0];
				A651AudPgmName = P000W2_A651AudPgmName[0];
				A645AudActId = P000W2_A645AudActId[0];
				A650AudDate = P000W2_A650AudDate[0];
				A649AudSesToken = P000W2_A649AudSesToken[0];
				A648AudSesRepId = P000W2_A648AudSesRepId[0];
				A647AudId = P000W2_A647AudId[0];
				A1RepId = P000W2_A1RepId[0];
				AV2RepId = A1RepId;
				AV3AudId = A647AudId;
				AV4AudSesRepId = A648AudSesRepId;
				AV5AudSesToken = A649AudSesToken;
				AV6AudDate = A650AudDate;
				AV7AudActId = A645AudActId;
				AV8AudPgmName = A651AudPgmName;
				AV9AudActKey1 = A652AudActKey1;
				// A false flag sends the copied value as it is, so these six key and detail
				// columns receive the values read from the source row.
				nV9AudActKey1 = false;
				AV10AudActKey2 = A653AudActKey2;
				nV10AudActKey2 = false;
				AV11AudActKey3 = A654AudActKey3;
				nV11AudActKey3 = false;
				AV12AudActKey4 = A655AudActKey4;
				nV12AudActKey4 = false;
				AV13AudActPreDet = A656AudActPreDet;
				nV13AudActPreDet = false;
				AV14AudActCurDet = A657AudActCurDet;
				nV14AudActCurDet = false;
				AV15AudActionKeyGUID1 = "";
				// The GUID keys are written as database null, so the empty string is not what gets
				// stored.
				nV15AudActionKeyGUID1 = true;
				AV16AudActionKeyGUID2 = "";
				nV16AudActionKeyGUID2 = true;
				// Every copied row gets "*" in AudActionKeyChar1, because the value is fixed and
				// its flag is false.
				AV17AudActionKeyChar1 = "*";
				nV17AudActionKeyChar1 = false;
				/* Using cursor AUDITORYCO3 */
				pr_default.execute(1, new Object[] {AV2RepId, AV3AudId, AV4AudSesRepId, AV5AudSesToken, AV6AudDate, AV7AudActId, AV8AudPgmName, nV9AudActKey1, AV9AudActKey1, nV10AudActKey2, AV10AudActKey2, nV11AudActKey3, AV11AudActKey3, nV12AudActKey4, AV12AudActKey4, nV13AudActPreDet, AV13AudActPreDet, nV14AudActCurDet, AV14AudActCurDet, nV15AudActionKeyGUID1, AV15AudActionKeyGUID1, nV16AudActionKeyGUID2, AV16AudActionKeyGUID2, nV17AudActionKeyChar1, AV17AudActionKeyChar1});
				// The insert above takes its parameters in ParDef order, with each nullable value
				// preceded by its null flag. Adding a column means changing the SQL, the ParDef
				// list and that array together.
				pr_default.close(1);
				// Marks GXA0110 as updated in the Default store's smart cache after each insert.
				dsDefault.SmartCacheProvider.SetUpdated("GXA0110") ;
				// Status 1 from the insert sets error 1 and the no-update message, and any other
				// status clears them. The loop goes on either way, so Gx_err and Gx_emsg only
				// reflect the last row.
				if ( (pr_default.getStatus(1) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = GXResourceManager.GetMessage("GXM_noupdate");
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// No commit happens inside the loop; all inserts are committed together in cleanup.
			cleanup();
		}

		public override void cleanup( )
		{
			// Commits under this procedure's name before the cursors and connections are closed.
			context.CommitDataStores("auditoryconversion",pr_default) ;
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Builds the one-element fetch buffers and the provider. The buffer order for cursor 0
		/// must match the buf indices written in getResults, and cursor 1 gets none because the
		/// insert returns no rows.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P000W2_A657AudActCurDet = new string[] {""} ;
			P000W2_A656AudActPreDet = new string[] {""} ;
			P000W2_A655AudActKey4 = new long[1] ;
			P000W2_A654AudActKey3 = new long[1] ;
			P000W2_A653AudActKey2 = new long[1] ;
			P000W2_A652AudActKey1 = new long[1] ;
			P000W2_A651AudPgmName = new string[] {""} ;
			P000W2_A645AudActId = new long[1] ;
			P000W2_A650AudDate = new DateTime[] {DateTime.MinValue} ;
			P000W2_A649AudSesToken = new string[] {""} ;
			P000W2_A648AudSesRepId = new int[1] ;
			P000W2_A647AudId = new int[1] ;
			P000W2_A1RepId = new int[1] ;
			A657AudActCurDet = "";
			A656AudActPreDet = "";
			A651AudPgmName = "";
			A650AudDate = DateTime.MinValue;
			A649AudSesToken = "";
			AV5AudSesToken = "";
			AV6AudDate = DateTime.MinValue;
			AV8AudPgmName = "";
			AV13AudActPreDet = "";
			AV14AudActCurDet = "";
			AV15AudActionKeyGUID1 = "";
			AV16AudActionKeyGUID2 = "";
			AV17AudActionKeyChar1 = "";
			Gx_emsg = "";
			pr_default = new DataStoreProvider(context, new auditoryconversion__default(),
				new Object[][] {
					new Object[] {
					P000W2_A657AudActCurDet, P000W2_A656AudActPreDet, P000W2_A655AudActKey4, P000W2_A654AudActKey3, P000W2_A653AudActKey2, P000W2_A652AudActKey1, P000W2_A651AudPgmName, P000W2_A645AudActId, P000W2_A650AudDate, P000W2_A649AudSesToken,
					P000W2_A648AudSesRepId, P000W2_A647AudId, P000W2_A1RepId
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// A fields hold the current source row, AV fields the insert parameters, and nV fields the
		/// null flags sent beside the nullable parameters.
		/// </summary>
		private int A648AudSesRepId ;
		private int A647AudId ;
		private int A1RepId ;
		private int AV2RepId ;
		private int AV3AudId ;
		private int AV4AudSesRepId ;
		private long A655AudActKey4 ;
		private long A654AudActKey3 ;
		private long A653AudActKey2 ;
		private long A652AudActKey1 ;
		private long A645AudActId ;
		private long AV7AudActId ;
		private long AV9AudActKey1 ;
		private long AV10AudActKey2 ;
		private long AV11AudActKey3 ;
		private long AV12AudActKey4 ;
		private string scmdbuf ;
		private string A651AudPgmName ;
		private string A649AudSesToken ;
		private string AV5AudSesToken ;
		private string AV8AudPgmName ;
		private string AV15AudActionKeyGUID1 ;
		private string AV16AudActionKeyGUID2 ;
		private string AV17AudActionKeyChar1 ;
		private string Gx_emsg ;
		private DateTime A650AudDate ;
		private DateTime AV6AudDate ;
		private bool nV9AudActKey1 ;
		private bool nV10AudActKey2 ;
		private bool nV11AudActKey3 ;
		private bool nV12AudActKey4 ;
		private bool nV13AudActPreDet ;
		private bool nV14AudActCurDet ;
		private bool nV15AudActionKeyGUID1 ;
		private bool nV16AudActionKeyGUID2 ;
		private bool nV17AudActionKeyChar1 ;
		private string A657AudActCurDet ;
		private string A656AudActPreDet ;
		private string AV13AudActPreDet ;
		private string AV14AudActCurDet ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P000W2_A657AudActCurDet ;
		private string[] P000W2_A656AudActPreDet ;
		private long[] P000W2_A655AudActKey4 ;
		private long[] P000W2_A654AudActKey3 ;
		private long[] P000W2_A653AudActKey2 ;
		private long[] P000W2_A652AudActKey1 ;
		private string[] P000W2_A651AudPgmName ;
		private long[] P000W2_A645AudActId ;
		private DateTime[] P000W2_A650AudDate ;
		private string[] P000W2_A649AudSesToken ;
		private int[] P000W2_A648AudSesRepId ;
		private int[] P000W2_A647AudId ;
		private int[] P000W2_A1RepId ;
	}

	public partial class auditoryconversion__default : DataStoreHelperBase, IDataStoreHelper
	{
		public auditoryconversion__default()
		{
		}

		/// <summary>
		/// Binding is handed to the base helper along with the chosen cursor and the values array
		/// passed to execute.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursorDef ,IFieldSetter stmt, object[] parms )
		{
			 base.setParameters( cursorDef, stmt, parms);
		}


	/// <summary>
	/// Returns the cursor table, building it first if needed. Index 0 is the Auditory select and
	/// index 1 the GXA0110 insert, matching the numbers passed to execute, getStatus and close.
	/// </summary>
	public CursorDef[] getCursors( )
	{
		cursorDefinitions();
		return def;
	}

	/// <summary>
	/// Static, so the definitions are built once and shared by every instance.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions()
	{
	   if ( def == null )
	   {
			 Object[] prmP000W2;
			 prmP000W2 = new Object[] {
			};
			 Object[] prmP000W3;
			 // Nine parameters are marked Nullable, and each of them takes a flag just ahead of
			 // its value in the execute array; for example, nV9AudActKey1 comes right before
			 // AV9AudActKey1.
			 prmP000W3 = new Object[] {
			new ParDef("AV2RepId",GXType.Int32,9,0) ,
			new ParDef("AV3AudId",GXType.Int32,9,0) ,
			new ParDef("AV4AudSesRepId",GXType.Int32,9,0) ,
			new ParDef("AV5AudSesToken",GXType.NChar,120,0) ,
			new ParDef("AV6AudDate",GXType.DateTime,10,5) ,
			new ParDef("AV7AudActId",GXType.Int64,12,0) ,
			new ParDef("AV8AudPgmName",GXType.NChar,254,0) ,
			new ParDef("AV9AudActKey1",GXType.Int64,12,0){Nullable=true} ,
			new ParDef("AV10AudActKey2",GXType.Int64,12,0){Nullable=true} ,
			new ParDef("AV11AudActKey3",GXType.Int64,12,0){Nullable=true} ,
			new ParDef("AV12AudActKey4",GXType.Int64,12,0){Nullable=true} ,
			new ParDef("AV13AudActPreDet",GXType.NVarChar,2048,500){Nullable=true} ,
			new ParDef("AV14AudActCurDet",GXType.NVarChar,2048,500){Nullable=true} ,
			new ParDef("AV15AudActionKeyGUID1",GXType.NChar,40,0){Nullable=true} ,
			new ParDef("AV16AudActionKeyGUID2",GXType.NChar,40,0){Nullable=true} ,
			new ParDef("AV17AudActionKeyChar1",GXType.NChar,254,0){Nullable=true}
			};
			string cmdBufferP000W2;
			// This column order fixes the field numbers read in getResults: AudActCurDet is field
			// 1 into buf[0], and RepId is field 13 into buf[12].
			cmdBufferP000W2="SELECT AudActCurDet, AudActPreDet, AudActKey4, AudActKey3, AudActKey2, AudActKey1, AudPgmName, AudActId, AudDate, AudSesToken, AudSesRepId, AudId, RepId FROM gam.Auditory ORDER BY RepId, AudId ";
			string cmdBufferP000W3;
			// Sixteen placeholders, bound in the order of prmP000W3: first the thirteen copied
			// columns, then the two GUID keys and the Char key.
			cmdBufferP000W3="INSERT INTO gam.GXA0110(RepId, AudId, AudSesRepId, AudSesToken, AudDate, AudActId, AudPgmName, AudActKey1, AudActKey2, AudActKey3, AudActKey4, AudActPreDet, AudActCurDet, AudActionKeyGUID1, AudActionKeyGUID2, AudActionKeyChar1) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			def= new CursorDef[] {
				new CursorDef("AUDITORYCO2", cmdBufferP000W2, false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP000W2,100, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("AUDITORYCO3", cmdBufferP000W3, GxErrorMask.GX_NOMASK,prmP000W3)
			};
		}
	}

	/// <summary>
	/// Copies one fetched row into the buffers registered in initialize. No wasNull flags are read,
	/// so the caller sets every nullable insert flag itself. Any other cursor number writes
	/// nothing.
	/// </summary>
	public void getResults( int cursor ,
							IFieldGetter rslt,
							Object[] buf )
	{
			switch ( cursor )
			{
					// AudPgmName and AudSesToken are read as fixed-width strings of 254 and 120,
					// the same sizes their NChar parameters have in the insert.
					case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					((long[]) buf[4])[0] = rslt.getLong(5);
					((long[]) buf[5])[0] = rslt.getLong(6);
					((string[]) buf[6])[0] = rslt.getString(7, 254);
					((long[]) buf[7])[0] = rslt.getLong(8);
					((DateTime[]) buf[8])[0] = rslt.getGXDateTime(9);
					((string[]) buf[9])[0] = rslt.getString(10, 120);
					((int[]) buf[10])[0] = rslt.getInt(11);
					((int[]) buf[11])[0] = rslt.getInt(12);
					((int[]) buf[12])[0] = rslt.getInt(13);
					return;
			}
	}

}
}
