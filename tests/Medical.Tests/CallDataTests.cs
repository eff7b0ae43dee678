using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Medical.Tests
{
    /// <summary>The call data classes: the call lists, the edit lock, the hold and denial histories, the payments and the
    /// old calls, each through CallManagement (opened from the main window) where the program reaches it.</summary>
    public class CallDataTests
    {
        static readonly string cs = TestDatabase.ConnectionString;

        static long NewId() { return Convert.ToInt64(GenerateID.GenerateOldCallID()); }

        /// <summary>A literal of the program as the program reads it (through its own decoder).</summary>
        static string Program(string token)
        {
            return (string)typeof(CallManagement).Assembly.GetType("b").GetMethod("l", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { token });
        }

        static long Run(string stage, string company, DateTime date, long patientId = 0)
        {
            long id = NewId();
            TestSupport.Sql("INSERT INTO RUN_REPORT (RUN_ID, CALL_NO, PATIENT_ID, RUN_DATE, PAYMENTSTAGE, COMPANYNAME) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                id, "C" + id, patientId, date, stage, company);
            return id;
        }

        static long[] Ids(DataSet set)
        {
            return set.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["RUN_ID"])).ToArray();
        }

        static T Control<T>(object form, string name) { return TestSupport.Field<T>(form, name); }

        /// <summary>Signs in, opens CallManagement from the main menu, runs the test on it and closes the main window.</summary>
        static void WithCallManagement(Action<CallManagement, Session> test)
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                Control<ToolStripMenuItem>(main, "menuCallManagement").PerformClick();
                test(main.MdiChildren.OfType<CallManagement>().Single(), Control<Session>(main, "session"));
            }
            finally
            {
                main.Close();
            }
        }

        static void SelectRow(DataGridView grid, Func<DataGridViewRow, bool> which)
        {
            Application.DoEvents();
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(which).Selected = true;
        }

        [Fact]
        public void CallListsHoldTheCallsOfOneStageCompanyAndPatientInTheDateRange()
        {
            string company = "Co" + NewId();
            long inRange = Run("PD", company, new DateTime(2024, 3, 10), 7), early = Run("PD", company, new DateTime(2024, 1, 5));
            long otherPatient = Run("PD", company, new DateTime(2024, 3, 11), 8);
            Run("FD", company, new DateTime(2024, 3, 10));
            Run("PD", "Other" + company, new DateTime(2024, 3, 10));
            CallLoad load = new CallLoad { connectionString = cs };

            Assert.Equal(new[] { inRange, otherPatient }, Ids(load.loadPatientCall("PD", "20240301", "20240331", company)));
            Assert.Equal(new[] { inRange }, Ids(load.loadPatientCalls("PD", "20240101", "20241231", "7", company)));
            Assert.Equal(new[] { early, inRange, otherPatient }, Ids(load.loadPatientCalls("PD", company)));
            Assert.Equal(3, load.GetCurrnetCallCount("PD", company));
        }

        [Fact]
        public void ACallLockedByAnotherUserIsNotDeletedUntilTheLockIsReleased()
        {
            WithCallManagement((form, session) =>
            {
                long run = Run(Program("VQA="), session.CompanyName, DateTime.Today.AddDays(-2));
                DataGridView calls = Control<DataGridView>(form, "KTLQqoLCOJ");
                ToolStripMenuItem delete = Control<ToolStripMenuItem>(form, "unpaidDeleteItem");
                Control<Button>(form, "Cm4Q20VV9F").PerformClick();
                General general = new General();
                general.UpdateEditModeOne(cs, "RUN_REPORT", "RUN_ID", run.ToString(), "other");

                SelectRow(calls, row => Convert.ToInt64(row.Cells["RUN_ID"].Value) == run);
                Assert.Contains(run.ToString(), TestSupport.AnswerMessageBoxes(() => delete.PerformClick(), DialogResult.No).Single());
                Assert.Equal(0, Convert.ToInt32(TestSupport.Sql("SELECT RUN_REPORT_DELETED FROM RUN_REPORT WHERE RUN_ID = @p0", run)));

                general.UpdateEditModeZero(cs, "RUN_REPORT", "REVISEDBY", "other");
                SelectRow(calls, row => Convert.ToInt64(row.Cells["RUN_ID"].Value) == run);
                TestSupport.AnswerMessageBoxes(() => delete.PerformClick(), DialogResult.Yes);
                Assert.Equal(1, Convert.ToInt32(TestSupport.Sql("SELECT RUN_REPORT_DELETED FROM RUN_REPORT WHERE RUN_ID = @p0", run)));
            });
        }

        /// <summary>A history row of a call shown by CallManagement's loader, edited in DenailForm, then deleted, through the history menu.</summary>
        static void EditAndDeleteHistory(string table, string idColumn, string reasonColumn, string loader, string editItem, string deleteItem)
        {
            long id = NewId();
            string call = "H" + id;
            TestSupport.Sql("INSERT INTO " + table + " VALUES (@p0, @p1, 'waiting', '01/02/2024')", id, call);
            WithCallManagement((form, session) =>
            {
                DataGridView history = Control<DataGridView>(form, "AfqQnPTx3q");
                Control<TextBox>(form, "EYZQaFVTYT").Text = call;
                TestSupport.Call(form, loader, call, history);
                SelectRow(history, row => true);

                TestSupport.InDialog<DenailForm>(() => Control<ToolStripMenuItem>(form, editItem).PerformClick(), dialog =>
                {
                    Control<TextBox>(dialog, "reasonBox").Text = "no papers";
                    Control<Button>(dialog, "okButton").PerformClick();
                });
                Assert.Equal("no papers", TestSupport.Sql("SELECT " + reasonColumn + " FROM " + table + " WHERE " + idColumn + " = @p0", id));
                Assert.Equal("no papers", history.Rows[0].Cells[2].Value);

                SelectRow(history, row => true);
                TestSupport.AnswerMessageBoxes(() => Control<ToolStripMenuItem>(form, deleteItem).PerformClick(), DialogResult.Yes);
                Assert.Null(TestSupport.Sql("SELECT " + idColumn + " FROM " + table + " WHERE " + idColumn + " = @p0", id));
                Assert.Equal(0, history.Rows.Count);
            });
        }

        [Fact]
        public void AHoldHistoryRowIsEditedAndDeleted()
        {
            EditAndDeleteHistory("HOLD_HISTORY", "HOLD_ID", "HOLD_REASON", "loadHoldHistory", "editHoldItem", "deleteHoldItem");
        }

        [Fact]
        public void ADenialHistoryRowIsEditedAndDeleted()
        {
            EditAndDeleteHistory("DENIAL", "DENAIL_ID", "DENAIL_REASON", "XboP3hinK", "editDenialItem", "deleteDenialItem");
        }

        [Fact]
        public void APaymentOfAFullyPaidCallIsDeleted()
        {
            string call = "P" + NewId();
            TestSupport.Sql("INSERT INTO CALLPAYMENTINFO (CALLNUMBER, CHEQUENO) VALUES (@p0, 'Q1'), (@p0, 'Q2')", call);
            WithCallManagement((form, session) =>
            {
                DataGridView payments = Control<DataGridView>(form, "AfqQnPTx3q");
                Control<TabControl>(form, "rGxiws071E").SelectedIndex = 8;
                Control<TextBox>(form, "EYZQaFVTYT").Text = call;
                TestSupport.Call(form, "w7uIojNy7", call, payments);
                SelectRow(payments, row => row.Cells[1].Value.ToString() == "Q1");

                TestSupport.AnswerMessageBoxes(() => Control<ToolStripMenuItem>(form, "deletePaymentItem").PerformClick(), DialogResult.Yes);

                Assert.Equal(new object[] { "Q2" }, payments.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value));
                Assert.Equal(1, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM CALLPAYMENTINFO WHERE CALLNUMBER = @p0", call)));
            });
        }

        [Fact]
        public void AnOldCallIsReadBackAndUpdatedThroughNewOldCall()
        {
            long id = NewId();
            BL_OLDCALLSMG added = new BL_OLDCALLSMG { ConnectionString = cs, OLDID = id, CALLNUMBER = id, PATIENTNAME = "Old Patient",
                DATEOFSERVICE = DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), PICKUPLOCATION = "Home",
                DESTLOCATION = "Clinic", CALLTYPE = "BLS", BEGININGMILES = 10, ENDINGMILES = 25, TOTALMILES = 15, ENROUT = "09:15:00 AM", ONSCENE = "09:30:00 AM",
                LOADING = "09:40:00 AM", ATHOSPITAL = "10:00:00 AM", INSERVICE = "10:30:00 AM", DRIVER = "d", MEDIC = "m", PINSURANCE = "N/A", SINSURANCE = "N/A",
                STAGE = Program("VQA="), OLDCALLDELETED = Program("TgA=") };
            Assert.True(added.Add());
            WithCallManagement((form, session) =>
            {
                Control<TabControl>(form, "rGxiws071E").SelectedIndex = 10;
                SelectRow(Control<DataGridView>(form, "KTLQqoLCOJ"), row => row.Cells["OLDID"].Value.ToString() == id.ToString());
                NewOldCall edited = null;
                string[] shown = null;
                List<string> boxes = TestSupport.InDialog<NewOldCall>(() => Control<Button>(form, "RZamP3ILgL").PerformClick(), dialog =>
                {
                    edited = dialog;
                    shown = new[] { Control<TextBox>(dialog, "txtCallNumber").Text, Control<TextBox>(dialog, "txtTotalMiles").Text };
                    foreach (string name in new[] { "cmbPatients", "cmbLocations", "cmbDestinations", "cmbCallType", "cmbDriver", "cmbMedic", "cmbPIns" })
                    {
                        ComboBox combo = Control<ComboBox>(dialog, name);
                        if (combo.Text == "")
                            combo.SelectedIndex = combo.Items.Add("Test " + name);
                    }
                    Control<RadioButton>(dialog, "rdPaid").Checked = true;
                    // a call number mistyped: the update fails and says so, and the form stays open to save the edits again
                    Control<TextBox>(dialog, "txtCallNumber").Text = id + "x";
                    Control<Button>(dialog, "btSave").PerformClick();
                    Control<TextBox>(dialog, "txtCallNumber").Text = id.ToString();
                    Control<Button>(dialog, "btSave").PerformClick();
                });
                Assert.Equal(new[] { id.ToString(), "15" }, shown);
                Assert.Equal(2, boxes.Count);  // the failed update's message, then the saved one's
                Assert.True(edited.isEdited);
                Assert.Equal(edited.paymentStage, TestSupport.Sql("SELECT STAGE FROM OLDCALLSMG WHERE OLDID = @p0", id));
            });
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
