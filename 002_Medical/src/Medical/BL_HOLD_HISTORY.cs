/*
 * Reads, revises and deletes a call's hold-history rows through BLQuery, picking rows by the
 * column named in fieldName.
 */
namespace Medical
{
    using System.Data;

    /// <summary>The hold history of the calls: one row per hold (id, call number, reason, date).</summary>
    public class BL_HOLD_HISTORY
    {
        public string ConnectionString = "";
        public long HOLD_ID;
        public string CALLNUMBER = "";
        public string HOLD_REASON = "";
        public string HOLD_DATE = "";

        public DataSet FetchDataSet(string fieldName, string value)
        {
            // fieldName is part of the SQL text; only value is a parameter, @p0.
            return BLQuery.Fetch(ConnectionString, "HOLD_HISTORY", "SELECT HOLD_ID, CALLNUMBER, HOLD_REASON, HOLD_DATE FROM HOLD_HISTORY WHERE " + fieldName + " = @p0", value);
        }

        public bool Update(string fieldName, string value)
        {
            // All three columns are overwritten from the fields, so an unset field writes an empty
            // string; HOLD_ID is left alone and the WHERE value goes as @p3.
            return BLQuery.Run(ConnectionString, "UPDATE HOLD_HISTORY SET CALLNUMBER = @p0, HOLD_REASON = @p1, HOLD_DATE = @p2 WHERE " + fieldName + " = @p3",
                CALLNUMBER, HOLD_REASON, HOLD_DATE, value);
        }

        public bool Remove(string fieldName, string value)
        {
            return BLQuery.Run(ConnectionString, "DELETE FROM HOLD_HISTORY WHERE " + fieldName + " = @p0", value);
        }
    }
}
