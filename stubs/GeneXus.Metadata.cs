// Stand-in for the runtime's metadata services: calling a public method that is known only by
// its name, as the reorganization host does with the registered blocks.
using System.Reflection;

namespace GeneXus.Metadata
{
   public static class GxMethodCaller
   {
      /// <summary>
      /// An exception of the method is raised as it is, not wrapped.
      /// </summary>
      public static void Call( object target, string methodName )
      {
         target.GetType().GetMethod(methodName).Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
      }
   }
}
