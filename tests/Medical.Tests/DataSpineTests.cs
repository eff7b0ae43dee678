/*
 * Exercises DBInterface directly against the test database. A plain insert and a parameterised
 * blob insert are written first, then read back through retriveDatabase. Two statements on a table
 * that does not exist then check that failures come back as null or false, and that the failing
 * statement text is appended to the error log file.
 */
using System.Data;
using System.IO;
using Xunit;

namespace Medical.Tests
{
    public class DataSpineTests
    {
        [Fact]
        public void DBInterfaceWritesReadsBackBlobsAndAnswersErrorsWithNullOrFalse()
        {
            DBInterface db = new DBInterface();
            Assert.True(db.updateDatabase("INSERT INTO LOCATION (LOCATION_ID, LOCATION_NAME) VALUES (9001, 'Spine Clinic')", TestDatabase.ConnectionString));
            Assert.True(db.updateDatabaseSingleBlob("INSERT INTO EMPLOYEE_SIGN (LOGIN_NAME, EMP_SIGN) VALUES ('spine', @sign)", TestDatabase.ConnectionString, new byte[] { 1, 2, 0, 255 }));

            DataSet set = db.retriveDatabase("SELECT LOCATION_NAME FROM LOCATION WHERE LOCATION_ID = 9001", TestDatabase.ConnectionString, "LOCATION");
            Assert.Equal("Spine Clinic", set.Tables["LOCATION"].Rows[0]["LOCATION_NAME"]);
            // The test relies on an empty table name still giving a table at index 0. The bytes 0
            // and 255 check that the blob comes back byte for byte.
            DataSet sign = db.retriveDatabase("SELECT EMP_SIGN FROM EMPLOYEE_SIGN WHERE LOGIN_NAME = 'spine'", TestDatabase.ConnectionString, "");
            Assert.Equal(new byte[] { 1, 2, 0, 255 }, (byte[])sign.Tables[0].Rows[0][0]);

            Assert.Null(db.retriveDatabase("SELECT * FROM NO_SUCH_TABLE", TestDatabase.ConnectionString, "X"));
            Assert.False(db.updateDatabase("UPDATE NO_SUCH_TABLE SET X = 1", TestDatabase.ConnectionString));
            Assert.Contains("UPDATE NO_SUCH_TABLE SET X = 1", File.ReadAllText(ErrorLogger.LogFile));
        }
    }
}
