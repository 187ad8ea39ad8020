// Stand-in for the reorganization host's runtime: the base class of a reorganization, with the
// settings that the runner gives it, and the executor of its registered blocks.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Metadata;

namespace GeneXus.Reorg
{
   public class GXReorganization
   {
      // Settings of the run, given by the runner before it starts the reorganization.
      public static bool ResumeMode ;
      public static bool NoCheck ;
      public static bool OnlyRecordCount ;
      public static string CheckError ;
      public static GXReorganization Current ;
      public static Dictionary<int, string> Messages = new Dictionary<int, string>();

      public IGxContext context ;
      protected bool IsMain ;

      public GXReorganization( )
      {
         Current = this;
      }

      public virtual void initialize( )
      {
      }

      public virtual void cleanup( )
      {
      }

      protected bool IsResumeMode( )
      {
         return ResumeMode ;
      }

      /// <summary>
      /// Resume mode skips the check as -nocheck does: the failed run already passed it.
      /// </summary>
      protected bool MustRunCheck( )
      {
         return ! NoCheck && ! ResumeMode ;
      }

      protected bool PrintOnlyRecordCount( )
      {
         return OnlyRecordCount ;
      }

      protected void PrintRecordCount( string table, int count )
      {
         Console.WriteLine("{0}: {1} records", table, count);
      }

      public static void SetMsg( int id, string message )
      {
         Messages[id] = message;
      }

      public static void SetCheckError( string message )
      {
         CheckError = message;
      }
   }

   public static class ReorgExecute
   {
      static SortedDictionary<int, string> blocks = new SortedDictionary<int, string>();
      public static bool Failed ;

      public static void RegisterBlockForSubmit( int id, string name )
      {
         blocks[id] = name;
      }

      /// <summary>
      /// Blocks always run one at a time here.
      /// </summary>
      public static void SetOnlyOneThread( )
      {
      }

      /// <summary>
      /// Runs the registered blocks in id order on the current reorganization, printing each
      /// block's message and committing after each one, and stops at the first that fails, leaving
      /// its work uncommitted.
      /// </summary>
      public static void SubmitAll( )
      {
         foreach ( KeyValuePair<int, string> block in blocks )
         {
            Console.WriteLine(GXReorganization.Messages[block.Key]);
            try
            {
               GxMethodCaller.Call(GXReorganization.Current, block.Value);
               GxMethodCaller.Call(GXReorganization.Current, "UtilsCleanup");
            }
            catch ( Exception e )
            {
               Console.WriteLine(e.Message);
               Failed = true;
               break;
            }
         }
         blocks.Clear();
      }
   }
}
