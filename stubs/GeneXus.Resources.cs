// Stand-in for the runtime's message resources: a plain text for each message id that the
// files use.
using System.Collections.Generic;

namespace GeneXus.Resources
{
   public static class GXResourceManager
   {
      static readonly Dictionary<string, string> Messages = new Dictionary<string, string> {
         {"GXM_noupdate", "The record could not be written"},
         {"GXM_table_not_exist", "Table {0} does not exist"},
         {"GXM_table_exist", "Table {0} already exists"},
         {"GXM_fileupdate", "Updating table {0}{1}"},
         {"GXM_filecrea", "Creating table {0}{1}"},
      };

      public static string GetMessage( string id, params object[] args )
      {
         return string.Format(Messages[id], args) ;
      }
   }
}
