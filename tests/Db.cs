using System;
using System.IO;
using GeneXus.Reorg;
using Microsoft.Data.Sqlite;

namespace Jalnora.Security.API.Tests
{
   /// <summary>
   /// Databases built from stubs/gam-sample.sql, read directly, and the runner run on them.
   /// </summary>
   static class Db
   {
      /// <summary>
      /// A new database file holding the sample, with a change made after it.
      /// </summary>
      public static string Sample( string change = "" )
      {
         string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
         Execute(file, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "gam-sample.sql")) + change);
         return file ;
      }

      /// <summary>
      /// Runs the statements, with value bound as $value, and gives the first value they return.
      /// </summary>
      public static object Execute( string file, string sql, object value = null )
      {
         using SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";Pooling=False");
         connection.Open();
         using SqliteCommand command = connection.CreateCommand();
         command.CommandText = sql;
         command.Parameters.AddWithValue("$value", value ?? DBNull.Value);
         return command.ExecuteScalar() ;
      }

      public static long Count( string file, string sql )
      {
         return Convert.ToInt64(Execute(file, sql)) ;
      }

      /// <summary>
      /// The rows of the sample's table that the table lacks, compared on the sample's columns, so
      /// a changed value, a lost null or other blob bytes count as missing.
      /// </summary>
      public static long Missing( string file, string sampleTable, string table )
      {
         string sample = Sample();
         string columns = (string)Execute(sample, "SELECT group_concat(name) FROM pragma_table_info($value)", sampleTable);
         return Convert.ToInt64(Execute(file, "ATTACH DATABASE $value AS sample; SELECT COUNT(*) FROM (SELECT " + columns + " FROM sample." + sampleTable + " EXCEPT SELECT " + columns + " FROM main." + table + ")", sample)) ;
      }

      /// <summary>
      /// Runs the runner as a user starts it, and gives its exit code and the lines it printed.
      /// </summary>
      public static (int, string[]) Run( params string[] args )
      {
         TextWriter console = Console.Out;
         StringWriter output = new StringWriter();
         Console.SetOut(output);
         try
         {
            int code = ReorgRunner.Main(args);
            return (code, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries)) ;
         }
         finally
         {
            Console.SetOut(console);
         }
      }
   }
}
