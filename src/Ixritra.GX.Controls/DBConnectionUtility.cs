using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
  [TranslationAttribute("core", "GX/Controls")]
  public class DBConnectionUtility : TranslateClass
  {

    /// <summary>
    /// Gets the schema via ODBC connection.
    /// </summary>
    /// <param name="schemaName">The name of the schema to retrieve.</param>
    /// <param name="restrictionValues">Values to be applied as the filter on the schema information, or null for unfiltered/original values</param>
    public static DataTable GetSchemaViaODBCConnection(String connectionString, string schemaName, string[] restrictionValues)
    {
      OdbcConnection conn = null;
      try
      {
        // The connection is opened for each call and closed in finally, even when GetSchema
        // throws.
        conn = new OdbcConnection(connectionString);
        conn.Open();
        if (restrictionValues != null)
        {
          // A null restrictions array means no filter is applied; a non-null array filters the
          // schema.
          return conn.GetSchema(schemaName, restrictionValues);
        }
        else
        {
          return conn.GetSchema(schemaName);
        }
      }
      finally
      {
        if (conn != null)
        {
          // Closed only if Open succeeded. The connection is closed but never disposed.
          if (conn.State.Equals(ConnectionState.Open))
          {
            conn.Close();
          }
        }
      }
    }
    /// <summary>
    /// Gets the schema via OLEDB connection.
    /// </summary>
    /// <param name="schema">One of the SchemaGuid enumeration values that specifies the schema table to return.
    /// [Note] Use the Guid structure to specify an arbitrary schema table that is not in the SchemaGuid enumeration.
    /// [See] http://msdn.microsoft.com/en-us/library/ms576288.aspx
    /// </param>
    /// <param name="restrictions">A set of restrictions that apply only to a specific provider. If there are no restrictions for the specified schema table, an empty array is returned.</param>
    public static DataTable GetSchemaViaOLEDBConnection(String connectionString, Guid schema, Object[] restrictions)
    {
      OleDbConnection conn = null;
      try
      {
        conn = new OleDbConnection(connectionString);
        conn.Open();
        // The table is returned and then the finally block runs, so the connection closes after
        // the schema has been read.
        return conn.GetOleDbSchemaTable(schema, restrictions);
      }
      finally
      {
        if (conn != null)
        {
          if (conn.State.Equals(ConnectionState.Open))
          {
            conn.Close();
          }
        }
      }
    }

  }
}
