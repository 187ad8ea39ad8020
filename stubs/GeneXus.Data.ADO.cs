// Stand-in for the runtime's ADO layer: one SQLite connection per context, with the gam schema's
// file attached as "gam", and the one place where the files' Informix SQL is adapted to SQLite.
using System;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data.ADO
{
   public class GxConnection
   {
      /// <summary>
      /// Only the forms that the files use: each pattern is rewritten to its SQLite equivalent.
      /// </summary>
      static readonly (Regex, string)[] Dialect = {
         (new Regex(@"DateTime Year to (Second|Day)"), "DATETIME"),
         // SQLite enforces no lengths, so widening a column only checks that it exists.
         (new Regex(@"ALTER TABLE ([\w.]+) MODIFY (\w+) .*"), "SELECT $2 FROM $1 LIMIT 0"),
         (new Regex(@"RENAME TABLE ([\w.]+) TO"), "ALTER TABLE $1 RENAME TO"),
         // A unique index fails on duplicate keys, as adding the primary key does.
         (new Regex(@"ALTER TABLE (\w+)\.(\w+) ADD CONSTRAINT PRIMARY KEY"), "CREATE UNIQUE INDEX $1.$2_PK ON $2 "),
         (new Regex(@"(CREATE INDEX [\w.]+ ON )\w+\."), "$1"),
      };

      SqliteConnection connection ;
      SqliteTransaction transaction ;

      public GxConnection( string databaseFile )
      {
         connection = new SqliteConnection("Data Source=:memory:;Pooling=False");
         connection.Open();
         SqliteCommand command = connection.CreateCommand();
         command.CommandText = "ATTACH DATABASE $file AS gam";
         command.Parameters.AddWithValue("$file", databaseFile);
         command.ExecuteNonQuery();
         // The Informix catalog tables that the pre-check reads, with names in lower case.
         command.CommandText = "CREATE TEMP VIEW systables AS SELECT lower(name) AS tabname, 'gam' AS owner, rowid AS tabid FROM gam.sqlite_master WHERE type IN ('table', 'view')";
         command.ExecuteNonQuery();
         command.CommandText = "CREATE TEMP VIEW syscolumns AS SELECT T.tabid, lower(C.name) AS colname FROM systables T, pragma_table_info(T.tabname, 'gam') C";
         command.ExecuteNonQuery();
         command.Dispose();
         transaction = connection.BeginTransaction(true);
      }

      /// <summary>
      /// Builds a command in the current transaction. Under GX_MASKLOOPLOCK it waits as long as the
      /// database is locked by another connection; otherwise a lock fails it within a second.
      /// </summary>
      public SqliteCommand CreateCommand( string statement, GxErrorMask errorMask )
      {
         foreach ( (Regex pattern, string replacement) in Dialect )
         {
            statement = pattern.Replace(statement, replacement);
         }
         int marker = 0;
         statement = Regex.Replace(statement, @"\?", match => "?" + (++marker));
         SqliteCommand command = connection.CreateCommand();
         command.CommandText = statement;
         command.Transaction = transaction;
         command.CommandTimeout = (errorMask & GxErrorMask.GX_MASKLOOPLOCK) != 0 ? 0 : 1;
         return command ;
      }

      public static bool IsDuplicateKey( SqliteException e )
      {
         return e.SqliteExtendedErrorCode == 2067 || e.SqliteExtendedErrorCode == 1555 ;
      }

      public void Commit( )
      {
         transaction.Commit();
         transaction = connection.BeginTransaction(true);
      }

      public void Close( )
      {
         connection.Close();
      }
   }

   /// <summary>
   /// One statement run on its store's connection. Errors raise, except a duplicate key of an
   /// insert under GX_MASKDUPKEY.
   /// </summary>
   public class GxCommand
   {
      GxConnection db ;
      string statement ;
      SqliteCommand command ;

      /// <summary>
      /// The timeout, the two flags and the parameters tune the real provider; nothing here reads
      /// them.
      /// </summary>
      public GxCommand( GxConnection db, string statement, IGxDataStore dataStore, int timeout, bool hold, bool prepared, object parameters )
      {
         this.db = db;
         this.statement = statement;
      }

      public GxErrorMask ErrorMask { get; set; }

      public void ExecuteStmt( )
      {
         command = db.CreateCommand(statement, ErrorMask);
         try
         {
            command.ExecuteNonQuery();
         }
         catch ( SqliteException e ) when ( (ErrorMask & GxErrorMask.GX_MASKDUPKEY) != 0 && GxConnection.IsDuplicateKey(e) && statement.TrimStart().StartsWith("INSERT", StringComparison.OrdinalIgnoreCase) )
         {
         }
      }

      public void Drop( )
      {
         command.Dispose();
      }
   }
}
