/*
 * Reads every row of UNIT_DETAILS through BLQuery and returns its first table, or null when there
 * is no DataSet.
 */
namespace Medical
{
    using System.Data;

    /// <summary>The units (vehicles): their codes and names.</summary>
    public class BL_UNIT_DETAILS
    {
        private const string TableName = "UNIT_DETAILS";
        public string ConnectionString = "";

        public DataTable FetchUnitData()
        {
            DataSet set = BLQuery.Fetch(ConnectionString, TableName, "SELECT * FROM " + TableName);
            return set == null ? null : set.Tables[0];
        }
    }
}
