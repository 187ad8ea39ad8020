/*
 * Runs the reorganization runner on new copies of the sample database and checks its exit code,
 * its printed lines and the schema and rows it leaves. The cases cover a full upgrade, the
 * -recordcount and -nocheck options, schemas that the check refuses, a leftover work table, and a
 * failed block that the next run resumes. Each test sets the static database path and the run
 * settings through Db.Run or ConvertThreeWays, which is why they cannot overlap.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using Xunit;

// The tests share the database setting, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalnora.Security.API.Tests
{
   public class ReorgTests
   {
      /// <summary>
      /// The lines that PrintRecordCount is expected to print for the sample, as "table: n
      /// records". A full run prints these and then the Blocks messages, which SubmitAll prints in
      /// block id order.
      /// </summary>
      static readonly string[] Counts = {"Session: 2 records", "SessionHistory: 2 records", "Auditory: 3 records", "Application: 2 records", "User: 2 records", "AppAuthReq: 2 records", "AppMenuOption: 3 records"};
      static readonly string[] Blocks = {"Updating table Session", "Updating table SessionHistory", "Updating table Auditory", "Updating table Application", "Updating table User", "Updating table AppAuthReq", "Creating table RepositoryEvents", "Updating table AppMenuOption"};

      [Fact]
      public void UpgradePrintsTheCountsThenRunsTheBlocksKeepingTheRows( )
      {
         string db = Db.Sample();
         (int code, string[] lines) = Db.Run(db);
         Assert.Equal(0, code);
         Assert.Equal(Counts.Concat(Blocks), lines);
         // All three Auditory rows come out with both GUID keys null and the char key set to '*'.
         Assert.Equal(3, Db.Count(db, "SELECT COUNT(*) FROM Auditory WHERE AudActionKeyGUID1 IS NULL AND AudActionKeyGUID2 IS NULL AND AudActionKeyChar1 = '*'"));
         // Missing compares the table with a fresh sample on the sample's columns, so 0 means
         // every original row survived with its values.
         Assert.Equal(0, Db.Missing(db, "Auditory", "Auditory"));
         Assert.Equal(2, Db.Count(db, "SELECT COUNT(*) FROM User WHERE UserPhoto_GXI IS NULL AND UserPwdEncryption IS NULL"));
         Assert.Equal(0, Db.Missing(db, "User", "User"));
         // Six is the number of index names listed, so each of them must exist after the upgrade.
         Assert.Equal(6, Db.Count(db, "SELECT COUNT(*) FROM sqlite_master WHERE type = 'index' AND name IN ('IAUDITORY1', 'UUSERLOGIN', 'IUSERCOUNTRY', 'UUSEREMAIL', 'UUSEREXTID', 'UAPPMENUOPTION')"));
         // The primary keys of Auditory, User and the new RepositoryEvents.
         Assert.Equal(3, Db.Count(db, "SELECT COUNT(*) FROM sqlite_master M, pragma_index_list(M.name) I WHERE M.name IN ('Auditory', 'User', 'RepositoryEvents') AND I.\"unique\""));
      }

      [Fact]
      public void RecordCountOnlyPrintsTheCountsAndChangesNothing( )
      {
         string db = Db.Sample();
         byte[] before = File.ReadAllBytes(db);
         (int code, string[] lines) = Db.Run(db, "-recordcount");
         Assert.Equal(0, code);
         Assert.Equal(Counts, lines);
         // Comparing the file byte for byte shows that counting alone writes nothing to the
         // database.
         Assert.Equal(before, File.ReadAllBytes(db));
      }

      [Theory]
      [InlineData("DROP TABLE Auditory;", "Table Auditory does not exist")]
      [InlineData("DROP TABLE User;", "Table User does not exist")]
      [InlineData("CREATE TABLE RepositoryEvents (RepId INT);", "Table RepositoryEvents already exists")]
      public void CheckRefusesASchemaThatCannotBeUpgradedAndChangesNothing( string change, string error )
      {
         string db = Db.Sample(change);
         byte[] before = File.ReadAllBytes(db);
         (int code, string[] lines) = Db.Run(db);
         Assert.Equal(1, code);
         // Only the error line is expected, so neither the counts nor any block message are
         // printed when the check refuses.
         Assert.Equal(new[] {error}, lines);
         Assert.Equal(before, File.ReadAllBytes(db));
      }

      [Fact]
      public void NoCheckUpgradesASchemaThatTheCheckRefuses( )
      {
         string db = Db.Sample("CREATE TABLE RepositoryEvents (RepId INT);");
         (int code, string[] lines) = Db.Run(db, "-nocheck");
         Assert.Equal(0, code);
         Assert.Equal(Counts.Concat(Blocks), lines);
         // RepositoryEvents ends with six columns instead of the one the change created.
         Assert.Equal(6, Db.Count(db, "SELECT COUNT(*) FROM pragma_table_info('RepositoryEvents')"));
      }

      [Fact]
      public void LeftoverGXA0110IsDroppedAndRecreatedWithoutDoublingTheRows( )
      {
         // The leftover table holds a copy of the 3 Auditory rows; had it been filled again
         // without being dropped, Auditory would end with 6.
         string db = Db.Sample("CREATE TABLE GXA0110 AS SELECT * FROM Auditory;");
         Assert.Equal(0, Db.Run(db).Item1);
         Assert.Equal(3, Db.Count(db, "SELECT COUNT(*) FROM Auditory"));
      }

      [Fact]
      public void DuplicateUserGuidFailsTheKeyWithTheRowsInGXA0142AndTheNextRunResumes( )
      {
         // A second copy of bob's row duplicates his key, so the User block fails and exits 1.
         // GXA0142 keeps the 2 sample rows plus the copy, 3 in all.
         string db = Db.Sample("INSERT INTO User SELECT * FROM User WHERE UserName = 'bob';");
         Assert.Equal(1, Db.Run(db).Item1);
         Assert.Equal(3, Db.Count(db, "SELECT COUNT(*) FROM GXA0142"));
         Assert.True(File.Exists(db + ".resume"));
         // Asking for the counts, which resume mode skips, keeps the run to resume.
         Assert.Empty(Db.Run(db, "-recordcount").Item2);
         Assert.True(File.Exists(db + ".resume"));
         // Resumed, the run skips the counts, and the check that RepositoryEvents now fails.
         Db.Execute(db, "DELETE FROM User WHERE rowid = (SELECT MAX(rowid) FROM User); CREATE TABLE RepositoryEvents (RepId INT);");
         (int code, string[] lines) = Db.Run(db);
         Assert.Equal(0, code);
         // Resume mode prints no counts, only the block messages.
         Assert.Equal(Blocks, lines);
         Assert.Equal(0, Db.Missing(db, "User", "User"));
         Assert.False(File.Exists(db + ".resume"));
      }

      [Fact]
      public void AuditoryConversionRunsInAContextStandaloneAndSubmitted( )
      {
         // An empty GXA0110 with Auditory's columns plus the three new ones, for the conversion to
         // fill.
         string db = Db.Sample("CREATE TABLE GXA0110 AS SELECT *, NULL AS AudActionKeyGUID1, NULL AS AudActionKeyGUID2, NULL AS AudActionKeyChar1 FROM Auditory WHERE 0;");
         // Each of the three runs copies the 3 Auditory rows, giving the 9 rows checked next.
         ConvertThreeWays(db, "GXA0110", 3, context => new auditoryconversion(context).execute(), () => new auditoryconversion().execute(), context => new auditoryconversion(context).executeSubmit());
         Assert.Equal(9, Db.Count(db, "SELECT COUNT(*) FROM GXA0110 WHERE AudActionKeyGUID1 IS NULL AND AudActionKeyGUID2 IS NULL AND AudActionKeyChar1 = '*'"));
         Assert.Equal(0, Db.Missing(db, "Auditory", "GXA0110"));
      }

      [Fact]
      public void UserConversionRunsInAContextStandaloneAndSubmitted( )
      {
         string db = Db.Sample("CREATE TABLE GXA0142 AS SELECT *, NULL AS UserPhoto_GXI, NULL AS UserPwdEncryption FROM User WHERE 0;");
         ConvertThreeWays(db, "GXA0142", 2, context => new userconversion(context).execute(), () => new userconversion().execute(), context => new userconversion(context).executeSubmit());
         Assert.Equal(6, Db.Count(db, "SELECT COUNT(*) FROM GXA0142 WHERE UserPhoto_GXI IS NULL AND UserPwdEncryption IS NULL"));
         Assert.Equal(0, Db.Missing(db, "User", "GXA0142"));
      }

      /// <summary>
      /// Runs a conversion in a caller's context, standalone and submitted, and waits for the
      /// submitted one to commit the third copy of the rows.
      /// </summary>
      static void ConvertThreeWays( string db, string table, int rows, Action<IGxContext> inContext, Action standalone, Action<IGxContext> submit )
      {
         // The path must be set before LoadDataStores, which opens the connection on it.
         DataStoreUtil.DatabaseFile = db;
         GxContext context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         inContext(context);
         standalone();
         // The submitted run may still be working after this call returns, so the loop below polls
         // for its rows.
         submit(context);
         context.CloseConnections();
         // This waits at most 100 × 100 ms, 10 seconds, for the table to reach three copies of the
         // rows, for example 9 for Auditory.
         for ( int wait = 0 ; wait < 100 && Db.Count(db, "SELECT COUNT(*) FROM " + table) < 3 * rows ; wait++ )
         {
            Thread.Sleep(100);
         }
      }
   }
}
