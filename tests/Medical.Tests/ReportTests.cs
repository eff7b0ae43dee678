/*
 * Runs reports from the signed-in main window against rows seeded with raw SQL, then inspects what
 * the Crystal Reports viewer ends up holding. SaveCall writes a patient, an address and a run
 * report under one new id, and OpenViewer and the menu helpers open ReportViewer as the program
 * does. RowGrid and TextList of the shown viewer expose the listed rows and texts. Where no report
 * is built, tests check for an empty ReportSource and for new error-log lines, counted by
 * NewLogLines.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Medical.Tests
{
    /// <summary>The report viewer opened as its callers open it, behind the login, on the test database.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Each seeded row takes its id from GenerateID.GenerateOldCallID, converted to long; the
        /// tests rely on successive ids being distinct.
        /// </summary>
        static long NewId() { return Convert.ToInt64(GenerateID.GenerateOldCallID()); }

        /// <summary>A saved call of a new patient (named "Patient" + id): patient, address and run report.</summary>
        static long SaveCall(string stage, string company, DateTime runDate)
        {
            long id = NewId();
            // One id serves as ADDRESSID, PATIENT_ID and RUN_ID, so the three rows are linked
            // without any lookup.
            TestSupport.Sql("INSERT INTO ADDRESS (ADDRESSID, PATIENT_ID, PATIENT_ADDRESS, CITY, STATE, ZIPCODE) VALUES (@p0, @p0, '5 Elm Road', 'Springfield', 'IL', '62702')", id);
            // The name is Patient plus the id, for example Patient123 for id 123. Later tests use
            // that name to find the patient in combo boxes.
            TestSupport.Sql("INSERT INTO PATIENT_MASTER (PATIENT_ID, ADDRESSID, NAME, DOB) VALUES (@p0, @p0, @p1, '01/02/1950')", id, "Patient" + id);
            // CALL_NO is C plus the id. Run date, stage and company decide which reports list the
            // call.
            TestSupport.Sql("INSERT INTO RUN_REPORT (RUN_ID, CALL_NO, PATIENT_ID, RUN_DATE, PAYMENTSTAGE, COMPANYNAME) VALUES (@p0, @p1, @p0, @p2, @p3, @p4)",
                id, "C" + id, runDate, stage, company);
            return id;
        }

        /// <summary>A new viewer as CallManagement opens one: MDI child, maximized, connection and session, shown.</summary>
        static ReportViewer OpenViewer(MainForm main)
        {
            ReportViewer viewer = new ReportViewer();
            viewer.MdiParent = main;
            viewer.WindowState = FormWindowState.Maximized;
            // connectionString and session are set before Show, so they are already in place when
            // the form's load handlers run.
            viewer.connectionString = TestDatabase.ConnectionString;
            viewer.session = TestSupport.Field<Session>(main, "session");
            viewer.Show();
            return viewer;
        }

        static CrystalReportViewer Shown(ReportViewer viewer)
        {
            return TestSupport.Field<CrystalReportViewer>(viewer, "crystalReportViewer");
        }

        static string[] NewLogLines(Action action)
        {
            // Counts the existing log lines first; a log file that does not exist yet counts as 0.
            int before = File.Exists(ErrorLogger.LogFile) ? File.ReadAllLines(ErrorLogger.LogFile).Length : 0;
            action();
            // Skipping the old count leaves only the lines added by action, which assumes the log
            // is only appended to meanwhile.
            return File.Exists(ErrorLogger.LogFile) ? File.ReadAllLines(ErrorLogger.LogFile).Skip(before).ToArray() : new string[0];
        }

        [Fact]
        public void TheRunReportOfASavedCallStopsAtTheLostSchemaCollectionAndIsLogged()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                ReportViewer viewer = OpenViewer(main);
                // The call belongs to the session's company, is dated today and has stage T.
                long run = SaveCall("T", viewer.session.CompanyName, DateTime.Today);

                // The run id is passed as both arguments of CreateRunReport.
                string[] logged = NewLogLines(() => viewer.CreateRunReport(run.ToString(), run.ToString()));

                // No report is shown, and one of the new log lines carries the quoted message.
                Assert.Null(Shown(viewer).ReportSource);
                Assert.Contains(logged, line => line.Contains("collection () is not defined"));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void AStageListShowsTheCallsOfThatStageRunInTheDateRangeUnderItsTitle()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                ReportViewer viewer = OpenViewer(main);
                // The stage name is unique per run: for example, S345678 for an id ending in
                // 345678. This keeps calls from earlier runs out of the list.
                string company = viewer.session.CompanyName, stage = "S" + NewId() % 1000000;
                // Both ends of the range, 1 and 31 March 2024, are expected in the list.
                long first = SaveCall(stage, company, new DateTime(2024, 3, 1)), last = SaveCall(stage, company, new DateTime(2024, 3, 31));
                // 29 February falls before the range, and the 10 March call has stage T, so
                // neither may be listed.
                SaveCall(stage, company, new DateTime(2024, 2, 29));
                SaveCall("T", company, new DateTime(2024, 3, 10));

                // The dates are passed as yyyyMMdd text, and the three trailing filters are left
                // empty.
                viewer.CreateReportsForRun(stage, "Stage list", "20240301", "20240331", "", "", "");

                DataGridView rows = Shown(viewer).RowGrid;
                // Only the two in-range calls are listed, first before last, and their RUN_ID
                // cells compare equal to the ids' strings.
                Assert.Equal(new[] { first.ToString(), last.ToString() }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RUN_ID"].Value));
                Assert.Equal(new[] { "Patient" + first, "Patient" + last }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PATIENT_NAME"].Value));
                // The title appears in the viewer's text list as a line ending in " = Stage list".
                Assert.Contains(Shown(viewer).TextList.Items.Cast<string>(), text => text.EndsWith(" = Stage list"));
            }
            finally
            {
                main.Close();
            }
        }

        static void Menu(MainForm main, string item)
        {
            // PerformClick runs the menu item's handler as a user's click would.
            TestSupport.Field<ToolStripMenuItem>(main, item).PerformClick();
        }

        /// <summary>The dispatch log sheet from the main menu: the text of the list item of that index typed in its dialog, then OK.</summary>
        static List<string> DispatchLogSheetFor(MainForm main, Func<ComboBox, int> item)
        {
            // The sheet is opened from the menu, the callback runs while it is shown, and the
            // message-box texts seen are returned.
            return TestSupport.InDialog<DispatchLogSheet>(() => Menu(main, "menuDispatchLogSheet"), sheet =>
            {
                ComboBox patients = TestSupport.Field<ComboBox>(sheet, "cmbPatient");
                // item picks an index into the patient list. That item's text is typed into the
                // combo box rather than selected.
                TestSupport.Type(patients, (string)patients.Items[item(patients)]);
                TestSupport.Field<Glass.GlassButton>(sheet, "okButton").PerformClick();
            });
        }

        [Fact]
        public void TheDispatchLogSheetOfATypedPatientOpensTheViewerButStopsAtTheLostColumnTypeAndIsLogged()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                long run = SaveCall("T", TestSupport.Field<Session>(main, "session").CompanyName, DateTime.Today);
                List<string> boxes = null;
                // FindString gives the first item starting with Patient plus the run id. boxes is
                // assigned inside the action so its log lines are counted.
                string[] logged = NewLogLines(() => boxes = DispatchLogSheetFor(main, patients => patients.FindString("Patient" + run)));

                // No message box appears, yet a viewer opens without a report source, and a new
                // log line mentions dataType.
                Assert.Empty(boxes);
                ReportViewer viewer = main.MdiChildren.OfType<ReportViewer>().Single();
                Assert.Null(Shown(viewer).ReportSource);
                Assert.Contains(logged, line => line.Contains("dataType"));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void TheDispatchLogSheetForAllPatientsIsRefusedAsItsListItemIsALostString()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                // The second list item is typed; the sheet answers with one message box, and no
                // viewer opens.
                List<string> boxes = DispatchLogSheetFor(main, patients => 1);

                Assert.Single(boxes);
                Assert.Empty(main.MdiChildren.OfType<ReportViewer>());
            }
            finally
            {
                main.Close();
            }
        }

        /// <summary>Reports > Denial report with a patient (typed), a location, a stage item and, when runDates, the dates around today;
        /// returns the RUN_IDs the report lists.</summary>
        static string[] DenialReport(MainForm main, string patient, string location, int stage, bool runDates)
        {
            // The filter dialog itself must raise no message box.
            Assert.Empty(TestSupport.InDialog<DenialFilter>(() => Menu(main, "menuDenialReport"), filter =>
            {
                ComboBox patients = TestSupport.Field<ComboBox>(filter, "cmbPatient"), locations = TestSupport.Field<ComboBox>(filter, "cmbLocation");
                TestSupport.Type(patients, (string)patients.Items[patients.FindString(patient)]);
                // Locations are chosen by exact text and the stage by index; the patient is typed
                // like the sheet's.
                locations.SelectedIndex = locations.FindStringExact(location);
                TestSupport.Field<ComboBox>(filter, "cmbStage").SelectedIndex = stage;
                // The dates span yesterday to tomorrow, so runs dated today fall inside. The
                // second assertion shows that radioAll ignores them.
                TestSupport.Field<DateTimePicker>(filter, "dtpFrom").Value = DateTime.Today.AddDays(-1);
                TestSupport.Field<DateTimePicker>(filter, "dtpTo").Value = DateTime.Today.AddDays(1);
                TestSupport.Field<RadioButton>(filter, runDates ? "radioRunDate" : "radioAll").Checked = true;
                TestSupport.Field<Glass.GlassButton>(filter, "cbnOk").PerformClick();
            }));
            // The newest ReportViewer child holds the result. Sorting the ids as strings makes the
            // grid's order irrelevant.
            DataGridView rows = Shown(main.MdiChildren.OfType<ReportViewer>().Last()).RowGrid;
            return rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RUN_ID"].Value.ToString()).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void TheDenialReportListsTheChosenPatientLocationStageAndDates()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                // processDenial and finalDenial are the stage texts that CallManagementTests.Stage
                // gives for 5 and 6.
                string company = TestSupport.Field<Session>(main, "session").CompanyName, processDenial = CallManagementTests.Stage(5), finalDenial = CallManagementTests.Stage(6);
                long alice = SaveCall(processDenial, company, DateTime.Today), bob = SaveCall(processDenial, company, DateTime.Today);
                // These three extra runs all belong to alice's patient: one at finalDenial, one at
                // another location, and one dated 365 days back.
                long aliceFinal = NewId(), aliceElsewhere = NewId(), aliceLastYear = NewId();
                string here = "Location" + alice, elsewhere = "Location" + aliceElsewhere;
                // Both locations are named after ids, so they do not collide with earlier runs.
                foreach (string location in new[] { here, elsewhere })
                    TestSupport.Sql("INSERT INTO LOCATION (LOCATION_ID, LOCATION_NAME) VALUES (@p0, @p1)", NewId(), location);
                // alice's and bob's own runs get the location through ORIGINAL_NAME, while the
                // extra runs below set DESTINATION_NAME.
                TestSupport.Sql("UPDATE RUN_REPORT SET ORIGINAL_NAME = @p0 WHERE RUN_ID IN (@p1, @p2)", here, alice, bob);
                // Each array holds id, stage, location name and days before today.
                foreach (object[] run in new[] { new object[] { aliceFinal, finalDenial, here, 0 }, new object[] { aliceElsewhere, processDenial, elsewhere, 0 },
                    new object[] { aliceLastYear, processDenial, here, 365 } })
                    TestSupport.Sql("INSERT INTO RUN_REPORT (RUN_ID, CALL_NO, PATIENT_ID, RUN_DATE, PAYMENTSTAGE, COMPANYNAME, DESTINATION_NAME) VALUES (@p0, @p0, @p1, @p2, @p3, @p4, @p5)",
                        run[0], alice, DateTime.Today.AddDays(-(int)run[3]), run[1], company, run[2]);

                // With stage item 1 and run dates, only alice's own run is listed. bob is another
                // patient, and the extra runs differ in stage, location or date.
                Assert.Equal(new[] { alice.ToString() }, DenialReport(main, "Patient" + alice, here, 1, true));
                // Stage item 3 without dates adds the finalDenial and last-year runs, but still
                // leaves out the other location.
                Assert.Equal(new[] { alice, aliceFinal, aliceLastYear }.Select(id => id.ToString()).OrderBy(id => id), DenialReport(main, "Patient" + alice, here, 3, false));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void NewOldCallRefusesACallNumberThatIsTakenAndClearsIt()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                // The taken call number is the id's last nine digits.
                long number = NewId() % 1000000000;
                // Storing it as CALLNUMBER in OLDCALLSMG is what makes the number taken.
                TestSupport.Sql("INSERT INTO OLDCALLSMG (OLDID, CALLNUMBER) VALUES (@p0, @p1)", NewId(), number);
                Menu(main, "menuCallManagement");
                CallManagement calls = main.MdiChildren.OfType<CallManagement>().Single();
                TestSupport.Field<TabControl>(calls, "rGxiws071E").SelectedIndex = 10;
                TextBox callNumber = null;

                // Button mu opens NewOldCall; the taken number is typed and btSave pressed while
                // the dialog is shown.
                List<string> boxes = TestSupport.InDialog<NewOldCall>(() => TestSupport.Field<Button>(calls, "mu").PerformClick(), dialog =>
                {
                    callNumber = TestSupport.Field<TextBox>(dialog, "txtCallNumber");
                    callNumber.Text = number.ToString();
                    TestSupport.Field<Glass.GlassButton>(dialog, "btSave").PerformClick();
                });

                Assert.Single(boxes);
                // One message box refuses the number, and the box is emptied. callNumber was
                // captured inside the dialog so it can be checked after the dialog closes.
                Assert.Equal("", callNumber.Text);
            }
            finally
            {
                main.Close();
            }
        }
    }
}
