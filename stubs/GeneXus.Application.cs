// Stand-in for the runtime's application context: it holds the data stores that
// DataStoreUtil.LoadDataStores opens, commits their work and closes them.
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      short Gx_err { get; set; }
      IGxDataStore GetDataStore( string id );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CommitDataStores( string callerName, IDataStoreProvider provider );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      public short Gx_err { get; set; }

      /// <summary>
      /// The "Default" and "GAM" stores share one connection, so one commit covers both.
      /// </summary>
      public GxConnection Connection ;
      public Dictionary<string, IGxDataStore> DataStores = new Dictionary<string, IGxDataStore>();

      public IGxDataStore GetDataStore( string id )
      {
         return DataStores[id] ;
      }

      /// <summary>
      /// There are no pages to theme here.
      /// </summary>
      public void SetDefaultTheme( string theme )
      {
      }

      /// <summary>
      /// A submitted copy already opens the same database file as its caller, since the file is one
      /// setting for the process, so there is nothing to copy.
      /// </summary>
      public void SetSubmitInitialConfig( IGxContext context )
      {
      }

      public void CommitDataStores( string callerName, IDataStoreProvider provider )
      {
         Connection.Commit();
      }

      /// <summary>
      /// Closing rolls back whatever was not committed.
      /// </summary>
      public void CloseConnections( )
      {
         Connection.Close();
      }
   }
}
