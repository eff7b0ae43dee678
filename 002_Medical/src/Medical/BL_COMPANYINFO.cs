/*
 * Holds the company's details and moves them to and from the COMPANYINFO table through BLQuery.
 * Columns lists 32 column names and Values gives the 32 fields in the same order. Add and Update
 * build their placeholders by position, so the i-th column is paired with parameter @pi.
 */
namespace Medical
{
    using System.Data;

    /// <summary>The names of the company table's columns that Company reads through this class.</summary>
    public class Config
    {
        public static string FAX = "FAX";
        public static string TAX_ID = "TAX_ID";
        public static string NPI_NO = "NPI_NO";
        public static string COLOR = "COLOR";
    }

    /// <summary>The company's details (one row per company).</summary>
    public class BL_COMPANYINFO
    {
        private const string TableName = "COMPANYINFO";
        /// <summary>
        /// Order matters: Values must list the fields in exactly this order, so a column added here
        /// needs its field added at the same position there.
        /// </summary>
        private const string Columns = "COMPANYNAME,ADDRESS,CITY,PHONE,STATE,ZIPCODE,FAX,CERTI_NO,CITY_1,LICENSENO_1,LICEXPDATE_1,CITY_2,LICENSENO_2,LICEXPDATE_2,CITY_3,LICENSENO_3,LICEXPDATE_3,CITY_4,LICENSENO_4,LICEXPDATE_4,CITY_5,LICENSENO_5,LICEXPDATE_5,TAX_ID,MEDICARE_PROVIDER_NO,MEDICAID_PROVIDER_NO,PRIMARY_TAXONOMY_NO,TPI_NO,MTI_NO,NPI_NO,COLOR,COMPANYIMAGE";
        public string ConnectionString = "";
        public string COMPANYNAME, ADDRESS, CITY, PHONE, STATE, ZIPCODE, FAX, CERTI_NO;
        public string CITY_1, LICENSENO_1, LICEXPDATE_1, CITY_2, LICENSENO_2, LICEXPDATE_2, CITY_3, LICENSENO_3, LICEXPDATE_3;
        public string CITY_4, LICENSENO_4, LICEXPDATE_4, CITY_5, LICENSENO_5, LICEXPDATE_5;
        public string TAX_ID, MEDICARE_PROVIDER_NO, MEDICAID_PROVIDER_NO, PRIMARY_TAXONOMY_NO, TPI_NO, MTI_NO, NPI_NO, COLOR;
        public byte[] COMPANYIMAGE;

        private object[] Values(params object[] more)
        {
            object[] values = { COMPANYNAME, ADDRESS, CITY, PHONE, STATE, ZIPCODE, FAX, CERTI_NO, CITY_1, LICENSENO_1, LICEXPDATE_1, CITY_2, LICENSENO_2, LICEXPDATE_2,
                CITY_3, LICENSENO_3, LICEXPDATE_3, CITY_4, LICENSENO_4, LICEXPDATE_4, CITY_5, LICENSENO_5, LICEXPDATE_5, TAX_ID, MEDICARE_PROVIDER_NO, MEDICAID_PROVIDER_NO,
                PRIMARY_TAXONOMY_NO, TPI_NO, MTI_NO, NPI_NO, COLOR, COMPANYIMAGE };
            object[] all = new object[values.Length + more.Length];
            values.CopyTo(all, 0);
            more.CopyTo(all, values.Length);
            return all;
        }

        public DataSet FetchDataSet()
        {
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT * FROM " + TableName);
        }

        /// <summary>
        /// fieldName is joined into the SQL text and must name a column; only value is a parameter.
        /// </summary>
        public DataSet FetchDataSet(string fieldName, string value)
        {
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT * FROM " + TableName + " WHERE " + fieldName + "=@p0", value);
        }

        public bool Add()
        {
            string[] columns = Columns.Split(',');
            for (int i = 0; i < columns.Length; i++)
                columns[i] = "@p" + i;
            return BLQuery.Run(ConnectionString, "INSERT INTO " + TableName + " (" + Columns + ") VALUES (" + string.Join(",", columns) + ")", Values());
        }

        public bool Update(string fieldName, string value)
        {
            string[] columns = Columns.Split(',');
            for (int i = 0; i < columns.Length; i++)
                columns[i] += "=@p" + i;
            return BLQuery.Run(ConnectionString, "UPDATE " + TableName + " SET " + string.Join(",", columns) + " WHERE " + fieldName + "=@p" + columns.Length, Values(value));
        }
    }
}
