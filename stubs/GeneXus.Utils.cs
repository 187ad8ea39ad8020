// Stand-in for the runtime's utilities: the event log is standard error.
using System;

namespace GeneXus.Utils
{
   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine("{0}: {1}", source, e);
      }
   }
}
