/*
 * Reads, revises and deletes denial rows through BLQuery, picking rows by whichever column
 * fieldName names.
 */
namespace Medical
{
    using System.Data;

    /// <summary>The denial history of the calls: one row per denial (id, call number, reason, date).</summary>
    public class BL_DENIAL
    {
        public string ConnectionString = "";
        public long DENAIL_ID;
        public string CALLNUMBER = "";
        public string DENAIL_REASON = "";
        public string DENAIL_DATE = "";

        public DataSet FetchDataSet(string fieldName, string value)
        {
            // fieldName goes into the SQL text as it is; value is passed as @p0.
            return BLQuery.Fetch(ConnectionString, "DENIAL", "SELECT DENAIL_ID, CALLNUMBER, DENAIL_REASON, DENAIL_DATE FROM DENIAL WHERE " + fieldName + " = @p0", value);
        }

        public bool Update(string fieldName, string value)
        {
            // All three columns are rewritten from the fields, so a field left at its empty-string
            // default writes an empty string; DENAIL_ID is not set, and the WHERE value is @p3.
            return BLQuery.Run(ConnectionString, "UPDATE DENIAL SET CALLNUMBER = @p0, DENAIL_REASON = @p1, DENAIL_DATE = @p2 WHERE " + fieldName + " = @p3",
                CALLNUMBER, DENAIL_REASON, DENAIL_DATE, value);
        }

        public bool Remove(string fieldName, string value)
        {
            return BLQuery.Run(ConnectionString, "DELETE FROM DENIAL WHERE " + fieldName + " = @p0", value);
        }
    }
}
