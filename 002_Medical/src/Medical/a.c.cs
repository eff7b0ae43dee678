namespace a
{
    using System.Data;

    /// <summary>The comments of the calls: one row per comment (id, call number, text, date).</summary>
    public class c
    {
        /// <summary>The connection string.</summary>
        public string Oc95jJ845 = "";

        /// <summary>The comments where field = value.</summary>
        public DataSet ExEm5uIdR(string fieldName, string value)
        {
            return Medical.BLQuery.Fetch(Oc95jJ845, "CALL_COMMENT", "SELECT COMMENT_ID, CALLNUMBER, COMMENTS, COMMENT_DATE FROM CALL_COMMENT WHERE " + fieldName + " = @p0", value);
        }
    }
}
