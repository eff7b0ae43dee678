/*
 * Adds, revises, lists and deletes pickup and destination locations through BLQuery. The nine
 * fields go as @p0 to @p8 in the same order in Add and Update.
 */
namespace Medical
{
    using System.Data;

    /// <summary>The pickup and destination locations (column 0 = id, column 1 = name).</summary>
    public class BL_LOCATION
    {
        private const string TableName = "LOCATION";
        public string ConnectionString = "";
        public string LOCATION_NAME, LOCATION_ADDRESS, LOCATION_CITY, LOCATION_STATE, LOCATION_ZIPCODE, LOCATION_PHONE, BILL, Note, NoteView;

        /// <summary>Adds the location with the next LOCATION_ID.</summary>
        public bool Add()
        {
            // The new id is worked out inside the INSERT as one more than the largest LOCATION_ID;
            // on an empty table MAX is NULL, COALESCE makes it 0 and the first id is 1, while ids
            // 1, 2 and 5 give 6.
            return BLQuery.Run(ConnectionString, "INSERT INTO " + TableName + " (LOCATION_ID,LOCATION_NAME,LOCATION_ADDRESS,LOCATION_CITY,LOCATION_STATE,LOCATION_ZIPCODE,LOCATION_PHONE,BILL,Note,NoteView)"
                + " SELECT COALESCE(MAX(LOCATION_ID),0)+1,@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8 FROM " + TableName,
                LOCATION_NAME, LOCATION_ADDRESS, LOCATION_CITY, LOCATION_STATE, LOCATION_ZIPCODE, LOCATION_PHONE, BILL, Note, NoteView);
        }

        /// <summary>Revises the location where fieldName = value and releases its edit lock.</summary>
        public bool Update(string fieldName, string value)
        {
            // EDITMODE is reset to 0 on every update; the WHERE value comes after the nine fields
            // as @p9.
            return BLQuery.Run(ConnectionString, "UPDATE " + TableName + " SET LOCATION_NAME=@p0,LOCATION_ADDRESS=@p1,LOCATION_CITY=@p2,LOCATION_STATE=@p3,LOCATION_ZIPCODE=@p4,LOCATION_PHONE=@p5,BILL=@p6,Note=@p7,NoteView=@p8,EDITMODE=0 WHERE " + fieldName + "=@p9",
                LOCATION_NAME, LOCATION_ADDRESS, LOCATION_CITY, LOCATION_STATE, LOCATION_ZIPCODE, LOCATION_PHONE, BILL, Note, NoteView, value);
        }

        public DataSet FetchDataSet()
        {
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT * FROM " + TableName);
        }

        public bool Remove(string fieldName, string value)
        {
            // fieldName is joined into the SQL text and must name a column.
            return BLQuery.Run(ConnectionString, "DELETE FROM " + TableName + " WHERE " + fieldName + "=@p0", value);
        }
    }
}
