/*
 * Checks the business-layer and data-access classes one at a time against the shared test
 * database: patient, address and insurance rows, master-record reference checks, in-house history,
 * lifetime signatures, and copying a company row into a second database. Rows are seeded through
 * the classes themselves or with raw SQL through TestSupport.Sql, then read back with
 * FetchDataSet. Internal classes are reached by reflection: New builds an instance by type name
 * and sets its public fields, and TestSupport.Call invokes methods by name. The company test
 * starts a separate server process on a derived port and stops it in finally.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

namespace Medical.Tests
{
    public class PatientDataTests
    {
        /// <summary>
        /// Every test in this class reads and writes the one database named by
        /// TestDatabase.ConnectionString.
        /// </summary>
        static readonly string cs = TestDatabase.ConnectionString;

        /// <summary>An instance of one of the program's internal classes, with its public fields set.</summary>
        static object New(string type, params object[] fieldsAndValues)
        {
            // The type is looked up in the assembly that defines Session. Passing true makes
            // GetType throw for an unknown name instead of returning null, and CreateInstance
            // needs a public parameterless constructor.
            object o = Activator.CreateInstance(typeof(Session).Assembly.GetType(type, true));
            // Arguments alternate name and value, so New(t, "A", 1, "B", 2) sets A to 1 and then B
            // to 2. An odd count makes the last name read past the array, and GetField finds only
            // public fields.
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                o.GetType().GetField((string)fieldsAndValues[i]).SetValue(o, fieldsAndValues[i + 1]);
            return o;
        }

        [Fact]
        public void APatientIsSavedWithAddressAndInsuranceAndReadBack()
        {
            // The doubled quote is SQL literal escaping: the read-back below expects the stored
            // address to hold a single quote, as in O'Hara.
            Assert.True(new BL_ADDRESS { ConnectionString = cs, ADDRESSID = 71, PATIENT_ID = 7, PATIENT_ADDRESS = "1 O''Hara St", CITY = "Dallas", STATE = "TX", ZIPCODE = "75001" }.Add());
            Assert.True(new BL_PATIENT_INSURANCEINFO { ConnectionString = cs, INSURANCE_ID = 72, PATIENT_ID = 7, PAN = "P1", PRI_INSURANCE = "Medicare", POLICY_NO = "12" }.Add());
            // The bytes set here as ATTACH_FOEFACESHEET are read back further down through the
            // column name BL_ATTACHMENT_Constants.ATTACH_FORFACESHEET.
            Assert.True(new BL_PATIENT_MASTER { ConnectionString = cs, PATIENT_ID = 7, ADDRESSID = 71, ATTACH_FOEFACESHEET = new byte[] { 1, 2 }, FILENAME = ".pdf" }.Add());
            // Update takes the key column and its value as strings. Only ADDRESSID is set on this
            // instance, yet the final assertion still expects patient 7's blob to be intact.
            Assert.True(new BL_PATIENT_MASTER { ConnectionString = cs, ADDRESSID = 71 }.Update("PATIENT_ID", "7"));

            BL_PATIENT_MASTER patient = new BL_PATIENT_MASTER { ConnectionString = cs };
            // GetAddressId(7) returns the patient's ADDRESSID, which is turned into the string key
            // FetchDataSet expects. The address is therefore found by its own id, not by
            // PATIENT_ID.
            DataRow address = new BL_ADDRESS { ConnectionString = cs }.FetchDataSet(ADDRESS_Constants.ADDRESSID, patient.GetAddressId(7).ToString()).Tables[0].Rows[0];
            Assert.Equal("1 O'Hara St", address[ADDRESS_Constants.PATIENT_ADDRESS]);
            BL_PATIENT_INSURANCEINFO insurance = new BL_PATIENT_INSURANCEINFO { ConnectionString = cs };
            // Insurance is found the same way: GetInsuranceId(7) yields the INSURANCE_ID that keys
            // the lookup.
            Assert.Equal("Medicare", insurance.FetchDataSet("INSURANCE_ID", insurance.GetInsuranceId(7).ToString()).Tables[0].Rows[0]["PRI_INSURANCE"]);
            Assert.Equal(new byte[] { 1, 2 }, patient.FetchDataSet("PATIENT_ID", "7").Tables[0].Rows[0][BL_ATTACHMENT_Constants.ATTACH_FORFACESHEET]);
        }

        [Fact]
        public void ALocationInUseIsReportedAsReferenced()
        {
            TestSupport.Sql("INSERT INTO RUN_REPORT (RUN_ID, ORIGINAL_NAME) VALUES (901, 'City Hospital')");
            // MasterRecordCheck gets its connection only through the public ConnectionString field
            // set here.
            object check = New("BusinessEntities.Inquiry.MasterRecordCheck", "ConnectionString", cs);
            // Result is true for both names, used or not, so the answer lies in count. RUN_REPORT
            // row 901 names City Hospital in ORIGINAL_NAME, so it counts 1, while Nowhere counts
            // 0.
            result used = (result)TestSupport.Call(check, "CheckLocationExistence", "City Hospital"), unused = (result)TestSupport.Call(check, "CheckLocationExistence", "Nowhere");
            Assert.True(used.Result && unused.Result);
            Assert.Equal(1, used.count);
            Assert.Equal(0, unused.count);
        }

        [Fact]
        public void ACrewMemberWithADispatchIsReportedAsHavingDispatches()
        {
            TestSupport.Sql("INSERT INTO DISPATCH (DISPATCH_ID, DRIVER, MEDIC) VALUES (902, 'Dan Driver', 'Mia Medic')");
            object check = New("BusinessEntities.Inquiry.MasterRecordCheck", "ConnectionString", cs);
            // The name is matched against both DRIVER and MEDIC: the one DISPATCH row gives each
            // crew member a count of 1. An unknown name still has Result true, with count 0.
            result driver = (result)TestSupport.Call(check, "CrewMemberHasDispatches", "Dan Driver"), medic = (result)TestSupport.Call(check, "CrewMemberHasDispatches", "Mia Medic");
            result none = (result)TestSupport.Call(check, "CrewMemberHasDispatches", "Nobody");
            Assert.True(driver.Result && medic.Result && none.Result);
            Assert.Equal(new[] { 1, 1, 0 }, new[] { driver.count, medic.count, none.count });
        }

        [Fact]
        public void InhouseHistoryIsInsertedUpdatedReadByCallNumberAndDeleted()
        {
            // The connection string goes into the Database field, and the dates are set as text.
            // InhouseId 31 is the key that Update and Delete later receive as the string "31".
            object history = New("DataAccess.InhouseHistory", "Database", cs, "InhouseId", 31L, "CallNumber", "C-31", "InvoiceNo", "INV-1",
                "InhouseDate", "01/02/2024", "CreationDate", "01/02/2024", "CreatedBy", "admin");
            Assert.True((bool)TestSupport.Call(history, "Insert"));
            // Only InvoiceNo changes before Update, so reading INV-2 back proves the update
            // reached row 31.
            history.GetType().GetField("InvoiceNo").SetValue(history, "INV-2");
            Assert.True((bool)TestSupport.Call(history, "Update", "31"));
            // The first argument is passed empty; the row is found by the call number C-31.
            DataTable rows = ((DataSet)TestSupport.Call(history, "GetByCallNumber", "", "C-31")).Tables[0];
            Assert.Equal("INV-2", rows.Rows[0]["INVOICE_NO"]);
            Assert.True((bool)TestSupport.Call(history, "Delete", "31"));
            // After Delete the same lookup still returns a table, now with zero rows.
            Assert.Equal(0, ((DataSet)TestSupport.Call(history, "GetByCallNumber", "", "C-31")).Tables[0].Rows.Count);
        }

        [Fact]
        public void ALifetimeSignatureIsFetchedUpdatedFoundAndRemoved()
        {
            // Add cannot write the row, and says so: its statement's value separators are empty hidden strings.
            DL_LIFETIME_SIGNATURE signatures = new DL_LIFETIME_SIGNATURE { ConnectionString = cs };
            // The file name holds a quote, so the fetch and the remove below must both cope with
            // O'Neil.pdf as a value.
            BL_LIFETIME_SIGNATURE form = new BL_LIFETIME_SIGNATURE { SIGNFORM_ID = 41, PATIENT_ID = 5, fileName = "O'Neil.pdf" };
            Assert.False(signatures.Add(form));
            // Because Add writes nothing, the row is seeded directly with PATIENT_ID 4 and another
            // file name, so the updates can be seen changing it.
            TestSupport.Sql("INSERT INTO LIFETIME_SIGNATURE (SIGNFORM_ID, PATIENT_ID, FILENAME) VALUES (41, 4, 'a.pdf')");
            Assert.True(signatures.UpdateBlob(form, "SIGNFORM_ID", "41", new byte[] { 9 }));
            // After the two updates the row is found by the form's file name and counted under
            // patient 5. So between them they copy FILENAME and PATIENT_ID from form, and
            // UpdateBlob writes FORM_ATTACH.
            Assert.True(signatures.UpdatePatient_ID(form, "SIGNFORM_ID", "41"));
            DataRow row = signatures.FetchDataSet("FILENAME", "O'Neil.pdf").Tables[0].Rows[0];
            // SIGNFORM_ID comes back as a long (41L), not an int.
            Assert.Equal(41L, row["SIGNFORM_ID"]);
            Assert.Equal(new byte[] { 9 }, row["FORM_ATTACH"]);
            // isFormExist looks forms up by patient id: it is true for 5 while the row exists, and
            // false once Remove by FILENAME has deleted it.
            Assert.True(signatures.isFormExist(5));
            Assert.True(signatures.Remove("FILENAME", "O'Neil.pdf"));
            Assert.False(signatures.isFormExist(5));
        }

        [Fact]
        public void ACompanyIsCopiedToAnotherDatabaseAndUpdatedThere()
        {
            // The other database: a second stand-in on the same PostgreSQL database, whose search path is another schema.
            TestSupport.Sql("DROP SCHEMA IF EXISTS companycopy CASCADE; CREATE SCHEMA companycopy; CREATE TABLE companycopy.COMPANYINFO (LIKE COMPANYINFO INCLUDING ALL)");
            // @p0 binds the byte array as the company image that must survive the copy.
            TestSupport.Sql("INSERT INTO COMPANYINFO (COMPANYNAME, CITY, FAX, COMPANYIMAGE) VALUES ('Copy Ambulance', 'Austin', '555', @p0)", new byte[] { 7, 8 });
            // The second server listens 1000 above the test port: with no TEST_PORT set, that is
            // 14331 + 1000 = 15331.
            int port = int.Parse(Environment.GetEnvironmentVariable("TEST_PORT") ?? "14331") + 1000;
            string copy = "Data Source=127.0.0.1," + port + ";Initial Catalog=copy;User ID=sa;Password=medical";
            // The process is started with the port, a PostgreSQL connection string whose search
            // path is companycopy, and a log file path; copy reaches it through that port.
            using (Process standIn = Process.Start(new ProcessStartInfo("dotnet", StandIn() + " " + port
                + " \"Host=127.0.0.1;Username=postgres;Password=postgres;Search Path=companycopy;Database=" + (Environment.GetEnvironmentVariable("TEST_DB") ?? "medical_test")
                + "\" /tmp/sqlserver-companycopy.log") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Standard output is redirected, so it is drained asynchronously; otherwise a full
                // pipe buffer could block the process.
                standIn.BeginOutputReadLine();
                try
                {
                    // Waits up to 100 × 100 ms, about ten seconds, for the port to accept
                    // connections. If it never does, the loop simply ends and AddCompany is left
                    // to fail.
                    for (int i = 0; i < 100 && !Listening(port); i++)
                        Thread.Sleep(100);
                    // AddCompany writes the Copy Ambulance row from cs into copy. UpdateCompany
                    // then carries the later change to Houston across, which the fetch from copy
                    // checks.
                    Assert.True(new Company().AddCompany(cs, copy, "Copy Ambulance"));
                    TestSupport.Sql("UPDATE COMPANYINFO SET CITY = 'Houston' WHERE COMPANYNAME = 'Copy Ambulance'");
                    Assert.True(new Company().UpdateCompany(cs, copy, "Copy Ambulance"));
                    DataRow row = new BL_COMPANYINFO { ConnectionString = copy }.FetchDataSet("COMPANYNAME", "Copy Ambulance").Tables[0].Rows[0];
                    Assert.Equal("Houston", row["CITY"]);
                    // FAX is read through Config.FAX, and the image bytes 7, 8 must arrive
                    // unchanged.
                    Assert.Equal("555", row[Config.FAX]);
                    Assert.Equal(new byte[] { 7, 8 }, row["COMPANYIMAGE"]);
                }
                finally
                {
                    // The finally stops the server whether or not the assertions passed, so it
                    // does not keep holding the port.
                    if (!standIn.HasExited)
                        standIn.Kill();
                }
            }
        }

        static string StandIn([CallerFilePath] string file = "")
        {
            // CallerFilePath fills file with this source file's path at compile time. The server
            // DLL is therefore located relative to the source tree under stubs/SqlServer, not
            // relative to the test binaries.
            return Path.Combine(Path.GetDirectoryName(file), "..", "..", "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServerStandIn.dll");
        }

        static bool Listening(int port)
        {
            // Any successful TCP connect counts as listening, and the client is disposed at once.
            // A refused connection raises SocketException, which is read as not yet.
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }
    }
}
