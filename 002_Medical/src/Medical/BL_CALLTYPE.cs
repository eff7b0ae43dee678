/*
 * Reads every call type with the six columns named by CALLTYPE_Constants, in a fixed order so that
 * column 1 is the call type.
 */
namespace Medical
{
    using System.Data;

    /// <summary>The call types (columns: CALLTYPE_Constants; column 1 = the call type).</summary>
    public class BL_CALLTYPE
    {
        private const string TableName = "CALLTYPE";
        public string ConnectionString = "";

        public DataSet FetchDataSet()
        {
            // There is no WHERE clause, so all rows come back.
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT " + CALLTYPE_Constants.CALL_ID + "," + CALLTYPE_Constants.CALL_TYPE + "," + CALLTYPE_Constants.CREATION_DATE + "," + CALLTYPE_Constants.CREATEDBY + "," + CALLTYPE_Constants.EDITMODE + "," + CALLTYPE_Constants.REVISEDBY + " FROM " + TableName);
        }
    }
}
