/*
 * Stores, reads and deletes employee signature rows, with column names from Emp_Sign_Constants;
 * the signature itself is kept as bytes in EMP_SIGN.
 */
namespace Medical
{
    using System.Data;

    /// <summary>The employees' signatures (columns: Emp_Sign_Constants).</summary>
    public class BL_EMPLOYEE_SIGN
    {
        private const string TableName = "EMPLOYEE_SIGN";
        public string ConnectionString = "";
        public string LOGIN_NAME, CREATION_DATE, CREATEDBY;
        public byte[] EMP_SIGN;

        public bool Add()
        {
            // The values go as @p0 to @p3 in the order the columns are listed; the byte array is
            // passed unchanged, since BLQuery undoubles quotes only in strings.
            return BLQuery.Run(ConnectionString, "INSERT INTO " + TableName + " (" + Emp_Sign_Constants.LOGIN_NAME + "," + Emp_Sign_Constants.EMP_SIGN + "," + Emp_Sign_Constants.CREATION_DATE + "," + Emp_Sign_Constants.CREATEDBY + ") VALUES (@p0,@p1,@p2,@p3)",
                LOGIN_NAME, EMP_SIGN, CREATION_DATE, CREATEDBY);
        }

        public DataSet FetchDataSet(string fieldName, string value)
        {
            // Only these four columns are read, in this order, for rows where the column named by
            // fieldName equals value.
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT " + Emp_Sign_Constants.LOGIN_NAME + "," + Emp_Sign_Constants.EMP_SIGN + "," + Emp_Sign_Constants.CREATION_DATE + "," + Emp_Sign_Constants.CREATEDBY + " FROM " + TableName + " WHERE " + fieldName + "=@p0", value);
        }

        public bool Remove(string fieldName, string value)
        {
            return BLQuery.Run(ConnectionString, "DELETE FROM " + TableName + " WHERE " + fieldName + "=@p0", value);
        }
    }
}
