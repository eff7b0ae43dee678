namespace Medical
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// The BL_* classes' statements through DBInterface, with their values as parameters @p0, @p1, ... The callers double
    /// the quotes in the text they give (for SQL built by concatenation), so a text value is undoubled before it goes as a
    /// parameter.
    /// </summary>
    internal static class BLQuery
    {
        private static Action<SqlCommand> Parameters(object[] values)
        {
            return command =>
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i] is string ? ((string)values[i]).Replace("''", "'") : values[i] ?? DBNull.Value);
            };
        }

        public static DataSet Fetch(string connectionString, string tableName, string sql, params object[] values)
        {
            return new DBInterface().Fill(sql, connectionString, tableName, Parameters(values));
        }

        public static bool Run(string connectionString, string sql, params object[] values)
        {
            return new DBInterface().Execute(sql, connectionString, Parameters(values), "Run");
        }
    }
}
