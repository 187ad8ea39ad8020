// Stand-in for the runtime's procedure base class: the context a procedure runs in and the
// hooks that the generated procedures override.
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
   public class GXProcedure
   {
      protected IGxContext context ;
      protected bool IsMain ;

      public virtual void initialize( )
      {
      }

      public virtual void cleanup( )
      {
      }

      /// <summary>
      /// The host that started the program decides when the process ends, so nothing exits here.
      /// </summary>
      protected void ExitApp( )
      {
      }

      /// <summary>
      /// Wraps a callback so that it runs under the caller's culture on another thread.
      /// </summary>
      protected WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         CultureInfo uiCulture = CultureInfo.CurrentUICulture;
         return state => {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
            callback(state);
         };
      }
   }
}
