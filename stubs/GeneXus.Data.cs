// Stand-in for the runtime's data stores: a store names a connection to the SQLite database
// that stands in for the Informix server.
using System;
using GeneXus.Data.ADO;

namespace GeneXus.Data
{
   [Flags]
   public enum GxErrorMask
   {
      GX_NOMASK = 0,
      GX_MASKLOOPLOCK = 1,
      GX_MASKDUPKEY = 2
   }

   public interface IGxDataStore
   {
      GxConnection Db { get; }
      GxSmartCacheProvider SmartCacheProvider { get; }
   }

   public class GxDataStore : IGxDataStore
   {
      public GxDataStore( GxConnection db )
      {
         Db = db;
      }

      public GxConnection Db { get; }
      public GxSmartCacheProvider SmartCacheProvider { get; } = new GxSmartCacheProvider();
   }

   /// <summary>
   /// Nothing caches reads here, so there is nothing to mark as stale.
   /// </summary>
   public class GxSmartCacheProvider
   {
      public void SetUpdated( string table )
      {
      }
   }
}
