namespace Medical
{
    using System.Data;

    /// <summary>The insurance companies (column 1 = the company's name).</summary>
    public class BL_INSURANCE_COMPANY
    {
        private const string TableName = "INSURANCE_COMPANY";
        public string ConnectionString = "";
        public string CO_NAME, CO_ADDRESS;

        /// <summary>Adds the company with the next CO_ID.</summary>
        public bool Add()
        {
            return BLQuery.Run(ConnectionString, "INSERT INTO " + TableName + " (CO_ID,CO_NAME,CO_ADDRESS) SELECT COALESCE(MAX(CO_ID),0)+1,@p0,@p1 FROM " + TableName, CO_NAME, CO_ADDRESS);
        }

        /// <summary>Revises the company where fieldName = value and releases its edit lock.</summary>
        public bool Update(string fieldName, string value)
        {
            return BLQuery.Run(ConnectionString, "UPDATE " + TableName + " SET CO_NAME=@p0,CO_ADDRESS=@p1,EDITMODE=0 WHERE " + fieldName + "=@p2", CO_NAME, CO_ADDRESS, value);
        }

        public bool Remove(string fieldName, string value)
        {
            return BLQuery.Run(ConnectionString, "DELETE FROM " + TableName + " WHERE " + fieldName + "=@p0", value);
        }

        public DataSet FetchDataSet()
        {
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT * FROM " + TableName);
        }
    }
}
