// Stand-in for the runtime's cursor layer: it loads the data stores, runs the cursors that a
// helper defines, binds their parameters and fills the caller's buffers from each fetched row.
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Data.NTier
{
   public static class DataStoreUtil
   {
      /// <summary>
      /// The SQLite file that holds the gam schema: the runner's first argument, or set by a test.
      /// </summary>
      public static string DatabaseFile = "gam.db";

      public static void LoadDataStores( IGxContext context )
      {
         GxContext gxContext = (GxContext)context;
         gxContext.Connection = new GxConnection(DatabaseFile);
         gxContext.DataStores["Default"] = new GxDataStore(gxContext.Connection);
         gxContext.DataStores["GAM"] = new GxDataStore(gxContext.Connection);
      }
   }

   public enum GXType
   {
      Int32,
      Int64,
      NChar,
      NVarChar,
      Date,
      DateTime,
      Boolean,
      Blob
   }

   public enum GxCacheFrequency
   {
      OFF
   }

   /// <summary>
   /// A statement parameter. InDB, AddAtt and ImgIdx are set by the files and read by nothing here.
   /// </summary>
   public class ParDef
   {
      public ParDef( string name, GXType type, int length, int decimals )
      {
         Type = type;
      }

      public GXType Type { get; }
      public bool Nullable { get; set; }
      public bool InDB { get; set; }
      public bool AddAtt { get; set; }
      public int ImgIdx { get; set; }
   }

   public class CursorDef
   {
      /// <summary>
      /// A statement that returns no rows.
      /// </summary>
      public CursorDef( string name, string statement, GxErrorMask errorMask, Object[] parameters )
      {
         Statement = statement;
         ErrorMask = errorMask;
         Parameters = parameters;
      }

      /// <summary>
      /// A statement that returns rows. The flags, the fetch size and the cache frequency tune the
      /// real provider; nothing here reads them.
      /// </summary>
      public CursorDef( string name, string statement, bool hold, GxErrorMask errorMask, bool readOnly, IDataStoreHelper helper, Object[] parameters, int blockSize, GxCacheFrequency cacheFrequency, bool prepared, bool forUpdate ) : this(name, statement, errorMask, parameters)
      {
         IsSelect = true;
      }

      public string Statement { get; }
      public GxErrorMask ErrorMask { get; }
      public Object[] Parameters { get; }
      public bool IsSelect { get; }
   }

   public interface IFieldSetter
   {
      void setParameter( int index, object value );
   }

   public interface IFieldGetter
   {
      int getInt( int index );
      long getLong( int index );
      bool getBool( int index );
      string getString( int index, int length );
      string getVarchar( int index );
      DateTime getGXDate( int index );
      DateTime getGXDateTime( int index );
      bool wasNull( int index );
      string getBLOBFile( int index, string extension, string name );
   }

   public interface IDataStoreHelper
   {
      CursorDef[] getCursors( );
      void setParameters( int cursorDef, IFieldSetter stmt, object[] parms );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public class DataStoreHelperBase
   {
      /// <summary>
      /// Walks the cursor's ParDefs: a nullable one takes two parms, the null flag (true writes
      /// database null) and then the value. A blob's value is the path of the file to store.
      /// </summary>
      public void setParameters( int cursorDef, IFieldSetter stmt, object[] parms )
      {
         Object[] parameters = ((IDataStoreHelper)this).getCursors()[cursorDef].Parameters;
         int next = 0;
         for ( int i = 0 ; i < parameters.Length ; i++ )
         {
            ParDef parameter = (ParDef)parameters[i];
            bool isNull = parameter.Nullable && (bool)parms[next++];
            object value = parms[next++];
            if ( isNull )
            {
               value = DBNull.Value;
            }
            else if ( parameter.Type == GXType.Blob )
            {
               value = File.ReadAllBytes((string)value);
            }
            else if ( parameter.Type == GXType.Date )
            {
               value = DateOnly.FromDateTime((DateTime)value);
            }
            stmt.setParameter(i, value);
         }
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, Object[] parms );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
   }

   /// <summary>
   /// Runs a helper's cursors on the context's "Default" store. A select's status is 0 while a row
   /// is in its buffers and 101 at the end; an insert's is 1 on a duplicate key and 0 otherwise.
   /// </summary>
   public class DataStoreProvider : IDataStoreProvider
   {
      IGxContext context ;
      IDataStoreHelper helper ;
      Object[][] buffers ;
      GxCursor[] cursors ;
      int[] status ;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = new GxCursor[buffers.Length];
         status = new int[buffers.Length];
      }

      public void execute( int cursor )
      {
         execute(cursor, new Object[] {});
      }

      public void execute( int cursor, Object[] parms )
      {
         CursorDef def = helper.getCursors()[cursor];
         cursors[cursor] = new GxCursor(context.GetDataStore("Default").Db.CreateCommand(def.Statement, def.ErrorMask));
         helper.setParameters(cursor, cursors[cursor], parms);
         if ( def.IsSelect )
         {
            cursors[cursor].Open();
            readNext(cursor);
         }
         else
         {
            status[cursor] = cursors[cursor].Execute() ? 0 : 1;
         }
      }

      public void readNext( int cursor )
      {
         status[cursor] = cursors[cursor].Read() ? 0 : 101;
         if ( status[cursor] == 0 )
         {
            helper.getResults(cursor, cursors[cursor], buffers[cursor]);
         }
      }

      public int getStatus( int cursor )
      {
         return status[cursor] ;
      }

      public void close( int cursor )
      {
         cursors[cursor]?.Dispose();
         cursors[cursor] = null;
      }
   }
}
