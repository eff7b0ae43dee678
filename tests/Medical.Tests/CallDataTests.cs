using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace Medical.Tests
{
    /// <summary>The call data classes on the test database: call lists, edit lock, histories, payments, old calls.</summary>
    public class CallDataTests
    {
        static readonly string cs = TestDatabase.ConnectionString;

        /// <summary>Test data put in place or counted, the values as parameters @p0, @p1, ...</summary>
        static object Sql(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(cs))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        static long NewId() { return Convert.ToInt64(GenerateID.GenerateOldCallID()); }

        static long Run(string stage, string company, string date, long patientId = 0, decimal amount = 0)
        {
            long id = NewId();
            Sql("INSERT INTO RUN_REPORT (RUN_ID, CALL_NO, PATIENT_ID, RUN_DATE, PAYMENTSTAGE, COMPANYNAME, AMUOUNTTOPAY) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                id, "C" + id, patientId, date, stage, company, amount);
            return id;
        }

        static long[] Ids(DataSet set)
        {
            return set.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["RUN_ID"])).ToArray();
        }

        [Fact]
        public void CallListsHoldTheCallsOfOneStageAndCompanyInTheDateRange()
        {
            string company = "Co" + NewId();
            long inRange = Run("PD", company, "2024-03-10", 7), early = Run("PD", company, "2024-01-05"), otherStage = Run("FD", company, "2024-03-10");
            Run("PD", "Other" + company, "2024-03-10");
            CallLoad load = new CallLoad { connectionString = cs };

            Assert.Equal(new[] { inRange }, Ids(load.loadPatientCall("PD", "20240301", "20240331", company)));
            Assert.Equal(new[] { otherStage }, Ids(load.loadPatientCall("FD", "20240301", "20240331", company)));
            Assert.Equal(new[] { inRange }, Ids(load.loadPatientCalls("PD", "20240101", "20241231", "7", company)));
            Assert.Equal(new[] { early, inRange }, Ids(load.loadPatientCalls("PD", company)));
            Assert.Equal(2, load.GetCurrnetCallCount("PD", company));
        }

        [Fact]
        public void ADeletedRunLeavesTheCallList()
        {
            string company = "Co" + NewId();
            long run = Run("P", company, "2024-03-10", 0, 125.50m);
            BL_RUN_REPORT report = new BL_RUN_REPORT { ConnectionString = cs };
            Assert.Equal("125.50", report.LoadAmtOfSelectedCall("C" + run));

            Assert.True(report.Update(run.ToString(), "1", "u1"));

            Assert.Empty(Ids(new CallLoad { connectionString = cs }.loadPatientCalls("P", company)));
        }

        [Fact]
        public void TheEditLockOfARecordIsTakenByOneUserAndReleased()
        {
            long run = Run("P", "Co", "2024-03-10");
            General general = new General();
            general.UpdateEditModeOne(cs, "RUN_REPORT", "RUN_ID", run.ToString(), "u1");

            DataRow lockRow = general.GetEditModeValue(cs, "RUN_REPORT", "RUN_ID", run.ToString()).Tables[0].Rows[0];
            Assert.Equal(1, Convert.ToInt32(lockRow["EDITMODE"]));
            Assert.Equal("u1", lockRow["REVISEDBY"]);

            general.UpdateEditModeZero(cs, "RUN_REPORT", "REVISEDBY", "u1");
            Assert.Equal(0, Convert.ToInt32(general.GetEditModeValue(cs, "RUN_REPORT", "RUN_ID", run.ToString()).Tables[0].Rows[0]["EDITMODE"]));
        }

        [Fact]
        public void AHoldHistoryRowIsUpdatedAndRemoved()
        {
            long id = NewId();
            Sql("INSERT INTO HOLD_HISTORY (HOLD_ID, CALLNUMBER, HOLD_REASON, HOLD_DATE) VALUES (@p0, @p1, 'waiting', '01/02/2024')", id, "H" + id);
            BL_HOLD_HISTORY hold = new BL_HOLD_HISTORY { ConnectionString = cs, HOLD_ID = id, CALLNUMBER = "H" + id, HOLD_REASON = "no papers", HOLD_DATE = "01/03/2024" };

            Assert.True(hold.Update("HOLD_ID", id.ToString()));
            DataRow row = hold.FetchDataSet("CALLNUMBER", "H" + id).Tables[0].Rows[0];
            Assert.Equal(new object[] { id, "H" + id, "no papers", "01/03/2024" }, row.ItemArray);

            Assert.True(hold.Remove("HOLD_ID", id.ToString()));
            Assert.Equal(0, hold.FetchDataSet("CALLNUMBER", "H" + id).Tables[0].Rows.Count);
        }

        [Fact]
        public void ADenialHistoryRowIsUpdatedAndRemoved()
        {
            long id = NewId();
            Sql("INSERT INTO DENIAL (DENAIL_ID, CALLNUMBER, DENAIL_REASON, DENAIL_DATE) VALUES (@p0, @p1, 'no cover', '01/02/2024')", id, "D" + id);
            BL_DENIAL denial = new BL_DENIAL { ConnectionString = cs, DENAIL_ID = id, CALLNUMBER = "D" + id, DENAIL_REASON = "expired", DENAIL_DATE = "01/03/2024" };

            Assert.True(denial.Update("DENAIL_ID", id.ToString()));
            Assert.Equal("expired", denial.FetchDataSet("CALLNUMBER", "D" + id).Tables[0].Rows[0][2]);

            Assert.True(denial.Remove("DENAIL_ID", id.ToString()));
            Assert.Equal(0, denial.FetchDataSet("CALLNUMBER", "D" + id).Tables[0].Rows.Count);
        }

        [Fact]
        public void APaymentOfACallIsDeleted()
        {
            string call = "P" + NewId();
            Sql("INSERT INTO CALLPAYMENTINFO (CALLNUMBER, CHEQUENO) VALUES (@p0, 'Q1'), (@p0, 'Q2')", call);

            Assert.True(new BL_CALLPAYMENTINFO { ConnectionString = cs }.DeletePayment(call, "Q1"));

            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM CALLPAYMENTINFO WHERE CALLNUMBER = @p0 AND CHEQUENO = 'Q1'", call)));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM CALLPAYMENTINFO WHERE CALLNUMBER = @p0", call)));
        }

        [Fact]
        public void AnOldCallIsAddedReadBackAndUpdated()
        {
            long id = NewId();
            BL_OLDCALLSMG call = new BL_OLDCALLSMG { ConnectionString = cs, OLDID = id, CALLNUMBER = id, PATIENTNAME = "O''Neil", DATEOFSERVICE = "03/10/2024",
                BEGININGMILES = 10, ENDINGMILES = 25, TOTALMILES = 15, ENROUT = "09:15:00 AM", STAGE = "U", OLDCALLDELETED = "N" };
            Assert.True(call.Add());

            DataRow row = call.FetchDataSet("OLDID", id.ToString()).Tables[0].Rows[0];
            Assert.Equal("O'Neil", row["PATIENTNAME"]);
            Assert.Equal(new DateTime(2024, 3, 10), row["DATEOFSERVICE"]);
            Assert.Equal(15f, row["TOTALMILES"]);

            call.STAGE = "P";
            Assert.True(call.Update("OLDID", id.ToString()));
            Assert.Equal("P", call.FetchDataSet("OLDID", id.ToString()).Tables[0].Rows[0]["STAGE"]);
        }

        [Fact]
        public void NoSyncRunsUntilTheDatabaseMarksOne()
        {
            Assert.False(new SyncForm().CheckSyncProcess(cs));
        }

        [Fact]
        public void AgeCountsOnlyTheBirthdaysAlreadyReached()
        {
            DateTime today = DateTime.Today;
            Assert.Equal(30, General.getAgeStatic(today.AddYears(-30)));
            Assert.Equal(29, General.getAgeStatic(today.AddYears(-30).AddDays(1)));
        }
    }
}
