/*
 * Defines the nine statements that the reorganization pre-checks run: seven parameterless row
 * counts over gam tables, and two catalog lookups, one by table and one by column. It also copies
 * each fetched row into the caller's buffers by cursor index. The definitions are built once into
 * a static array that every instance shares. getResults must read columns in the order of each
 * statement's SELECT list.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
	public class reorg__default : DataStoreHelperBase, IDataStoreHelper
	{
		public reorg__default()
		{
		}

		void IDataStoreHelper.setParameters( int cursorDef ,IFieldSetter stmt, object[] parms )
		{
			 base.setParameters( cursorDef, stmt, parms);
		}


	public CursorDef[] getCursors( )
	{
		// cursorDefinitions fills def only while it is null, so every call after the first returns
		// the same array.
		cursorDefinitions();
		return def;
	}

	private static CursorDef[] def;
	/// <summary>
	/// Cursors 0 to 6 count the rows of each affected table in the order of TablesCount; 7 and 8
	/// look a table, and a table's column, up in the catalog, which keeps names in lower case.
	/// </summary>
	private void cursorDefinitions()
	{
	   if ( def == null )
	   {
			 Object[] prmP00012;
			 // One empty parameter list serves all seven COUNT(*) cursors, because none of them
			 // has a placeholder.
			 prmP00012 = new Object[] {
			};
			 Object[] prmP00089;
			 // ParDef order must follow the order of the ? markers, because
			 // GxConnection.CreateCommand renumbers them ?1, ?2 and so on from left to right and
			 // they are bound by position.
			 prmP00089 = new Object[] {
			new ParDef("sTableName",GXType.NVarChar,128,0) ,
			new ParDef("sMySchemaName",GXType.NVarChar,128,0)
			};
			 Object[] prmP000910;
			 prmP000910 = new Object[] {
			new ParDef("sTableName",GXType.NVarChar,128,0) ,
			new ParDef("sMySchemaName",GXType.NVarChar,128,0) ,
			new ParDef("sMyColumnName",GXType.NVarChar,128,0)
			};
			string cmdBufferP00089;
			cmdBufferP00089="SELECT tabname, owner FROM systables WHERE tabname = LOWER(?) AND owner = LOWER(?) ";
			string cmdBufferP000910;
			// Joins each catalog column to its table through tabid, so a row comes back only when
			// the named table exists under the named owner and has that column; an empty result
			// means the column is absent.
			cmdBufferP000910="SELECT T.tabname, T.owner, C.colname, T.tabid, C.tabid FROM systables T, syscolumns C WHERE T.tabname = LOWER(?) AND T.owner = LOWER(?) AND C.colname = LOWER(?) AND C.tabid = T.tabid ";
			// Every cursor carries GX_MASKLOOPLOCK, the flag GxConnection.CreateCommand reads to
			// give a statement no timeout, so a lock held by another connection is waited out
			// instead of failing the statement.
			def= new CursorDef[] {
				new CursorDef("P00012", "SELECT COUNT(*) FROM gam.Session ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P00023", "SELECT COUNT(*) FROM gam.SessionHistory ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P00034", "SELECT COUNT(*) FROM gam.Auditory ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P00045", "SELECT COUNT(*) FROM gam.Application ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P00056", "SELECT COUNT(*) FROM gam.User ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P00067", "SELECT COUNT(*) FROM gam.AppAuthReq ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P00078", "SELECT COUNT(*) FROM gam.AppMenuOption ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P00089", cmdBufferP00089, false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00089,100, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P000910", cmdBufferP000910, false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000910,100, GxCacheFrequency.OFF ,true,false )
			};
		}
	}

	/// <summary>
	/// Fills only the value buffers that reorg.initialize registers; the catalog cursors' null
	/// flags are not among them.
	/// </summary>
	public void getResults( int cursor ,
							IFieldGetter rslt,
							Object[] buf )
	{
			// A cursor number outside 0 to 8 matches no case, so nothing is written.
			switch ( cursor )
			{
					// The seven count cursors share one branch that puts their single COUNT(*)
					// column into buf[0] as an int.
					case 0 :
					case 1 :
					case 2 :
					case 3 :
					case 4 :
					case 5 :
					case 6 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
					case 7 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getString(2, 32);
					return;
					// Buffers 0 to 4 follow the SELECT list: tabname, owner, colname, then the
					// table's and the column's tabid. Owner and both tabid values are read as
					// fixed-width strings, not as numbers.
					case 8 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getString(2, 32);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getString(4, 10);
					((string[]) buf[4])[0] = rslt.getString(5, 10);
					return;
			}
	}

}
}
