// Stand-in for the runtime's ADO cursor: one SQLite command with its reader, binding the
// parameters that the helpers set and reading the columns that their getResults ask for.
using System;
using System.IO;
using GeneXus.Data.ADO;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data.NTier.ADO
{
   public class GxCursor : IFieldSetter, IFieldGetter, IDisposable
   {
      SqliteCommand command ;
      SqliteDataReader reader ;

      public GxCursor( SqliteCommand command )
      {
         this.command = command;
      }

      public void setParameter( int index, object value )
      {
         command.Parameters.AddWithValue("?" + (index + 1), value);
      }

      public void Open( )
      {
         reader = command.ExecuteReader();
      }

      public bool Read( )
      {
         return reader.Read() ;
      }

      /// <summary>
      /// Runs a statement that returns no rows; false when it was refused for a duplicate key.
      /// </summary>
      public bool Execute( )
      {
         try
         {
            command.ExecuteNonQuery();
            return true ;
         }
         catch ( SqliteException e ) when ( GxConnection.IsDuplicateKey(e) )
         {
            return false ;
         }
      }

      public void Dispose( )
      {
         reader?.Dispose();
         command.Dispose();
      }

      public bool wasNull( int index )
      {
         return reader.IsDBNull(index - 1) ;
      }

      public int getInt( int index )
      {
         return wasNull(index) ? 0 : reader.GetInt32(index - 1) ;
      }

      public long getLong( int index )
      {
         return wasNull(index) ? 0 : reader.GetInt64(index - 1) ;
      }

      public bool getBool( int index )
      {
         return ! wasNull(index) && reader.GetBoolean(index - 1) ;
      }

      public string getString( int index, int length )
      {
         return getVarchar(index) ;
      }

      public string getVarchar( int index )
      {
         return wasNull(index) ? "" : reader.GetString(index - 1) ;
      }

      public DateTime getGXDate( int index )
      {
         return getGXDateTime(index).Date ;
      }

      public DateTime getGXDateTime( int index )
      {
         return wasNull(index) ? DateTime.MinValue : reader.GetDateTime(index - 1) ;
      }

      /// <summary>
      /// Writes the blob to a new temporary file with the given extension and returns its path, or
      /// "" for a null blob.
      /// </summary>
      public string getBLOBFile( int index, string extension, string name )
      {
         if ( wasNull(index) )
         {
            return "" ;
         }
         string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "." + extension);
         File.WriteAllBytes(path, (byte[])reader.GetValue(index - 1));
         return path ;
      }
   }
}
