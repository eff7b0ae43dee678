/*
 * Holds one unit maintenance record in public string fields and inserts, updates or lists rows of
 * UNIT_MAINTANANCE through BLQuery, using positional @pN parameters.
 */
namespace Medical
{
    using System.Data;

    /// <summary>The units' services (maintenance records).</summary>
    public class BL_UNIT_MAINTANANCE
    {
        private const string TableName = "UNIT_MAINTANANCE";
        public string ConnectionString = "";
        public string UNIT_CODE;
        public string INVOICE_NO;
        public string SERVICEDATE;
        public string AMOUNT;
        public string DISCRIPTION;
        public string SERVICE_MILEAGE;
        public string NEXTSERVICE_MILEAGE;
        public string COMPANYNAME;
        public string CREATION_DATE;
        public string CREATEDBY;
        public string REVISED;
        public string REVISEDBY;
        public string REVISED_DATE;
        /// <summary>
        /// Only Update writes this value, to EDITMODE.
        /// </summary>
        public int EDITMODE;

        public DataSet FetchDataSet()
        {
            // The LEFT JOIN keeps records whose UNIT_CODE matches no unit; their Unit Name comes
            // back null. MAINTENANCE_ID is column 0 of the result.
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT m.MAINTENANCE_ID, u.UNIT_NAME AS 'Unit Name', m.INVOICE_NO AS 'Invoice No', m.SERVICEDATE AS 'Service Date', m.AMOUNT, m.DISCRIPTION, m.SERVICE_MILEAGE AS 'Service Mileage', m.NEXTSERVICE_MILEAGE, m.COMPANYNAME FROM " + TableName + " m LEFT JOIN UNIT_DETAILS u ON u.UNIT_CODE = m.UNIT_CODE");
        }

        public bool Add()
        {
            // Add fills the creation columns but not EDITMODE or the revision columns.
            return BLQuery.Run(ConnectionString, "INSERT INTO " + TableName + " (UNIT_CODE,INVOICE_NO,SERVICEDATE,AMOUNT,DISCRIPTION,SERVICE_MILEAGE,NEXTSERVICE_MILEAGE,COMPANYNAME,CREATION_DATE,CREATEDBY) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9)",
                UNIT_CODE, INVOICE_NO, SERVICEDATE, AMOUNT, DISCRIPTION, SERVICE_MILEAGE, NEXTSERVICE_MILEAGE, COMPANYNAME, CREATION_DATE, CREATEDBY);
        }

        public bool Update(string fieldName, string value)
        {
            // Update writes every column except the creation ones. The row selector is the last
            // parameter, @p12, after the twelve field values, so the argument order must follow
            // the @p numbers.
            return BLQuery.Run(ConnectionString, "UPDATE " + TableName + " SET UNIT_CODE=@p0,INVOICE_NO=@p1,SERVICEDATE=@p2,AMOUNT=@p3,DISCRIPTION=@p4,SERVICE_MILEAGE=@p5,NEXTSERVICE_MILEAGE=@p6,COMPANYNAME=@p7,EDITMODE=@p8,REVISED=@p9,REVISEDBY=@p10,REVISED_DATE=@p11 WHERE " + fieldName + "=@p12",
                UNIT_CODE, INVOICE_NO, SERVICEDATE, AMOUNT, DISCRIPTION, SERVICE_MILEAGE, NEXTSERVICE_MILEAGE, COMPANYNAME, EDITMODE, REVISED, REVISEDBY, REVISED_DATE, value);
        }
    }
}
