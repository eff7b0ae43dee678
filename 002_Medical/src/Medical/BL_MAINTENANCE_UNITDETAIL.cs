/*
 * Lists, adds and revises unit repair rows in UNIT_REPAIR through BLQuery. FetchDataSet joins each
 * repair to its unit's name, Add writes the repair and its creation columns, and Update also
 * writes EDITMODE and the revision columns.
 */
namespace Medical
{
    using System.Data;

    /// <summary>The units' repair details (the type of Admin_Master.fsMAINTENANCE_UnitDetail).</summary>
    public class BL_MAINTENANCE_UNITDETAIL
    {
        private const string TableName = "UNIT_REPAIR";
        public string ConnectionString = "";
        public string UNIT_CODE;
        public string INVOICE_NO;
        public string DATE;
        public string AMOUNT;
        public string DISCRIPTION;
        public string COMPANYNAME;
        public string MILEAGE;
        public string CREATION_DATE;
        public string CREATEDBY;
        public string REVISED;
        public string REVISED_DATE;
        public string REVISEDBY;
        public int EDITMODE;

        public DataSet FetchDataSet()
        {
            // The LEFT JOIN keeps a repair whose UNIT_CODE has no UNIT_DETAILS row, giving it a
            // null unit name; the quoted aliases become the DataSet's column names.
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT d.REPAIR_ID AS 'Repaire Id', u.UNIT_NAME AS 'Unit Name', d.INVOICE_NO AS 'Invoice No', d.DATE, d.AMOUNT, d.DISCRIPTION, d.COMPANYNAME, d.MILEAGE FROM " + TableName + " d LEFT JOIN UNIT_DETAILS u ON u.UNIT_CODE = d.UNIT_CODE");
        }

        public bool Add()
        {
            // EDITMODE and the revision columns are not set on insert; only these nine are
            // written, as @p0 to @p8.
            return BLQuery.Run(ConnectionString, "INSERT INTO " + TableName + " (UNIT_CODE,INVOICE_NO,DATE,AMOUNT,DISCRIPTION,COMPANYNAME,MILEAGE,CREATION_DATE,CREATEDBY) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
                UNIT_CODE, INVOICE_NO, DATE, AMOUNT, DISCRIPTION, COMPANYNAME, MILEAGE, CREATION_DATE, CREATEDBY);
        }

        public bool Update(string fieldName, string value)
        {
            // EDITMODE is written from the field, so whatever the caller left there is stored; the
            // WHERE value is @p11, after the eleven fields.
            return BLQuery.Run(ConnectionString, "UPDATE " + TableName + " SET UNIT_CODE=@p0,INVOICE_NO=@p1,DATE=@p2,AMOUNT=@p3,DISCRIPTION=@p4,COMPANYNAME=@p5,MILEAGE=@p6,EDITMODE=@p7,REVISED=@p8,REVISED_DATE=@p9,REVISEDBY=@p10 WHERE " + fieldName + "=@p11",
                UNIT_CODE, INVOICE_NO, DATE, AMOUNT, DISCRIPTION, COMPANYNAME, MILEAGE, EDITMODE, REVISED, REVISED_DATE, REVISEDBY, value);
        }
    }
}
