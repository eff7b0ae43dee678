namespace Medical
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// The BL_* classes' statements with their values as parameters @p0, @p1, ...; errors are logged and answered with
    /// null / false, as DBInterface does. The callers double the quotes in the text they give (for SQL built by
    /// concatenation), so a text value is undoubled before it goes as a parameter.
    /// </summary>
    internal static class BLQuery
    {
        private static SqlCommand Command(string sql, SqlConnection connection, object[] values)
        {
            SqlCommand command = new SqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] is string ? ((string)values[i]).Replace("''", "'") : values[i] ?? DBNull.Value);
            return command;
        }

        public static DataSet Fetch(string connectionString, string tableName, string sql, params object[] values)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlDataAdapter adapter = new SqlDataAdapter(Command(sql, connection, values)))
                {
                    DataSet set = new DataSet();
                    adapter.Fill(set, tableName);
                    return set;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry("BLQuery", "Fetch", ex.GetType().Name, ex.Message + " SQL: " + sql);
                return null;
            }
        }

        public static bool Run(string connectionString, string sql, params object[] values)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = Command(sql, connection, values))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry("BLQuery", "Run", ex.GetType().Name, ex.Message + " SQL: " + sql);
                return false;
            }
        }
    }
}
