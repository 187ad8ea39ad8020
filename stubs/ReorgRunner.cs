// Stand-in for the host program that starts a reorganization:
// dotnet run --project src -- [database] [-recordcount] [-nocheck]
using System;
using System.IO;
using System.Linq;
using GeneXus.Data.NTier;
using Jalnora.Security.API;

namespace GeneXus.Reorg
{
   public static class ReorgRunner
   {
      /// <summary>
      /// Exits 1 on a check error or a failed block. A failed block leaves a marker beside the
      /// database, so the next run resumes; a successful run of the blocks removes it.
      /// </summary>
      public static int Main( string[] args )
      {
         DataStoreUtil.DatabaseFile = args.FirstOrDefault(arg => ! arg.StartsWith("-")) ?? "gam.db";
         string marker = DataStoreUtil.DatabaseFile + ".resume";
         GXReorganization.ResumeMode = File.Exists(marker);
         GXReorganization.NoCheck = args.Contains("-nocheck");
         GXReorganization.OnlyRecordCount = args.Contains("-recordcount");
         GXReorganization.CheckError = null;
         ReorgExecute.Failed = false;
         reorg program = new reorg();
         program.execute();
         program.context.CloseConnections();
         if ( GXReorganization.CheckError != null )
         {
            Console.WriteLine(GXReorganization.CheckError);
            return 1 ;
         }
         if ( ReorgExecute.Failed )
         {
            File.WriteAllText(marker, "");
            return 1 ;
         }
         if ( ! GXReorganization.OnlyRecordCount )
         {
            File.Delete(marker);
         }
         return 0 ;
      }
   }
}
