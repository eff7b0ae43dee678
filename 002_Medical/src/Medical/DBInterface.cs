/*
 * Every read and write goes through Fill or Execute, which open a fresh connection per call, let a
 * caller-supplied delegate add SqlCommand parameters, and turn any exception into a log entry plus
 * a null or false result. retriveDatabase and updateDatabase pass an empty delegate, while
 * updateDatabaseSingleBlob binds the blob first and then hands the command to the caller. Callers
 * must check for null or false, because no exception leaves this class.
 */
namespace Medical
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text.RegularExpressions;

    /// <summary>The program's one way to the database: errors are logged and answered with null / false.</summary>
    public class DBInterface
    {
        public DataSet retriveDatabase(string sql, string connectionString, string tableName)
        {
            // The empty delegate runs the SQL with no parameters, and a null return means the read
            // failed and was logged.
            return Fill(sql, connectionString, tableName, delegate { });
        }

        public bool updateDatabase(string sql, string connectionString)
        {
            return Execute(sql, connectionString, delegate { }, "updateDatabase");
        }

        /// <summary>Runs a statement whose first @ parameter takes the blob; moreParameters gives any others.</summary>
        public bool updateDatabaseSingleBlob(string sql, string connectionString, byte[] blob, Action<SqlCommand> moreParameters = null)
        {
            return Execute(sql, connectionString, command =>
            {
                // The blob binds to the first @word in the text. For "UPDATE T SET IMG = @img
                // WHERE ID = @id" that is @img, so moreParameters must add @id. Size -1 makes the
                // parameter varbinary(max), so a blob of any length fits.
                command.Parameters.Add(Regex.Match(sql, @"@\w+").Value, SqlDbType.VarBinary, -1).Value = blob;
                if (moreParameters != null)
                    moreParameters(command);
            }, "updateDatabaseSingleBlob");
        }

        /// <summary>Reads a statement whose parameters addParameters gives.</summary>
        internal DataSet Fill(string sql, string connectionString, string tableName, Action<SqlCommand> addParameters)
        {
            try
            {
                // SqlDataAdapter.Fill opens and closes a closed connection itself, so no Open call
                // is needed here.
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(sql, connection)))
                {
                    addParameters(adapter.SelectCommand);
                    DataSet set = new DataSet();
                    // Without a table name the adapter names the table "Table"; with one, callers
                    // can read set.Tables[tableName].
                    if (string.IsNullOrEmpty(tableName))
                        adapter.Fill(set);
                    else
                        adapter.Fill(set, tableName);
                    return set;
                }
            }
            catch (Exception ex)
            {
                // The log line carries the SQL text but not the parameter values.
                ErrorLogger.addNewLogEntry("DBInterface", "retriveDatabase", ex.GetType().Name, ex.Message + " SQL: " + sql);
                return null;
            }
        }

        /// <summary>Runs a statement whose parameters addParameters gives.</summary>
        internal bool Execute(string sql, string connectionString, Action<SqlCommand> addParameters, string method)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    addParameters(command);
                    // Parameters are added before Open, so a failure while binding them is caught
                    // and logged like any other.
                    connection.Open();
                    command.ExecuteNonQuery();
                    // True only means nothing threw; a statement that matches no rows still
                    // returns true.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The method argument names the public caller, so log entries from the two update
                // methods can be told apart.
                ErrorLogger.addNewLogEntry("DBInterface", method, ex.GetType().Name, ex.Message + " SQL: " + sql);
                return false;
            }
        }
    }
}
