/*
 * Writes and reads a patient's address rows through BLQuery, with the column names taken from
 * ADDRESS_Constants.
 */
namespace Medical
{
    using System.Data;

    /// <summary>A patient's address; a changed address is added as a new row (columns: ADDRESS_Constants).</summary>
    public class BL_ADDRESS
    {
        private const string TableName = "ADDRESS";
        public string ConnectionString = "";
        public long ADDRESSID;
        public long PATIENT_ID;
        public string PATIENT_ADDRESS;
        public string CITY;
        public string STATE;
        public string ZIPCODE;

        public bool Add()
        {
            // The six fields go as @p0 to @p5 in the column list's order; ADDRESSID is taken from
            // the field as it stands, not generated here.
            return BLQuery.Run(ConnectionString, "INSERT INTO " + TableName + " (" + ADDRESS_Constants.ADDRESSID + "," + ADDRESS_Constants.PATIENT_ID + "," + ADDRESS_Constants.PATIENT_ADDRESS + "," + ADDRESS_Constants.CITY + "," + ADDRESS_Constants.STATE + "," + ADDRESS_Constants.ZIPCODE + ") VALUES (@p0,@p1,@p2,@p3,@p4,@p5)",
                ADDRESSID, PATIENT_ID, PATIENT_ADDRESS, CITY, STATE, ZIPCODE);
        }

        public DataSet FetchDataSet(string fieldName, string value)
        {
            // fieldName is joined into the SQL text and must name a column; only value goes as a
            // parameter.
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT * FROM " + TableName + " WHERE " + fieldName + "=@p0", value);
        }
    }
}
