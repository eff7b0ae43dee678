using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Medical.Tests
{
    /// <summary>CallManagement opened from the main window behind the login, on calls seeded in the test database.</summary>
    public class CallManagementTests
    {
        /// <summary>The payment-stage code of a tab, as the program reads it (its TabCodes through its own decoder).</summary>
        internal static string Stage(int tab)
        {
            string token = ((string[])typeof(CallManagement).GetField("TabCodes", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))[tab];
            return (string)typeof(CallManagement).Assembly.GetType("b").GetMethod("l", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { token });
        }

        /// <summary>A call of the signed-in company in the stage of a tab, run daysAgo days ago; returns its RUN_ID.</summary>
        static long Call(MainForm main, int tab, int daysAgo)
        {
            long id = Convert.ToInt64(GenerateID.GenerateOldCallID());
            TestSupport.Sql("INSERT INTO RUN_REPORT (RUN_ID, CALL_NO, PATIENT_ID, RUN_DATE, PAYMENTSTAGE, COMPANYNAME) VALUES (@p0, @p1, 0, @p2, @p3, @p4)",
                id, "C" + id, DateTime.Today.AddDays(-daysAgo), Stage(tab), TestSupport.Field<Session>(main, "session").CompanyName);
            return id;
        }

        /// <summary>CallManagement opened from the main window's menu.</summary>
        static CallManagement Open(MainForm main)
        {
            TestSupport.Field<ToolStripMenuItem>(main, "menuCallManagement").PerformClick();
            return main.MdiChildren.OfType<CallManagement>().Single();
        }

        static T Control<T>(CallManagement form, string name) { return TestSupport.Field<T>(form, name); }

        static long[] Listed(CallManagement form, string column = "RUN_ID")
        {
            Application.DoEvents();
            DataTable table = (DataTable)Control<DataGridView>(form, "KTLQqoLCOJ").DataSource;
            return table == null ? new long[0] : table.Rows.Cast<DataRow>().Select(row => Convert.ToInt64(row[column])).ToArray();
        }

        static void ShowTab(CallManagement form, int tab, bool refresh)
        {
            Control<TabControl>(form, "rGxiws071E").SelectedIndex = tab;
            if (refresh)
                Control<Button>(form, "Cm4Q20VV9F").PerformClick();
        }

        static void Select(CallManagement form, long runId)
        {
            DataGridView grid = Control<DataGridView>(form, "KTLQqoLCOJ");
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(row => Convert.ToInt64(row.Cells["RUN_ID"].Value) == runId).Selected = true;
        }

        [Fact]
        public void EachTabListsTheCallsOfItsStageForTheDateRange()
        {
            MainForm main = TestSupport.SignIn();
            long[] calls = Enumerable.Range(0, 9).Select(tab => Call(main, tab, 3)).ToArray();
            long early = Call(main, 0, 800);
            try
            {
                CallManagement form = Open(main);
                for (int tab = 0; tab < 9; tab++)
                {
                    // the loaders of tabs 5, 7 and 8 stop at ApplyViewSetting's unreadable key before they mark their tab
                    // loaded, so those tabs list their calls once Refresh loads them again; the others show the first load's
                    ShowTab(form, tab, tab == 5 || tab == 7 || tab == 8);
                    long[] listed = Listed(form);
                    Assert.Equal(calls.Select((id, stage) => stage == tab), calls.Select(id => listed.Contains(id)));
                    Assert.DoesNotContain(early, listed);
                }
                ShowTab(form, 9, false);
                Assert.Subset(Listed(form).ToHashSet(), calls.ToHashSet());
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void ShowAllListsTheCallsOutsideTheDateRangeToo()
        {
            MainForm main = TestSupport.SignIn();
            long recent = Call(main, 0, 2), early = Call(main, 0, 800);
            try
            {
                CallManagement form = Open(main);
                ShowTab(form, 0, false);
                Assert.DoesNotContain(early, Listed(form));
                Control<ToolStripMenuItem>(form, "unpaidShowAllItem").PerformClick();
                Assert.Contains(early, Listed(form));
                Assert.Contains(recent, Listed(form));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void DeletingACallMarksItDeletedAndTakesItOffTheList()
        {
            MainForm main = TestSupport.SignIn();
            long call = Call(main, 0, 2), other = Call(main, 0, 2);
            try
            {
                CallManagement form = Open(main);
                ShowTab(form, 0, false);
                Select(form, call);
                Assert.Single(TestSupport.AnswerMessageBoxes(() => Control<ToolStripMenuItem>(form, "unpaidDeleteItem").PerformClick(), DialogResult.Yes));
                Assert.Equal(1, Convert.ToInt32(TestSupport.Sql("SELECT RUN_REPORT_DELETED FROM RUN_REPORT WHERE RUN_ID = @p0", call)));
                Assert.DoesNotContain(call, Listed(form));
                Assert.Contains(other, Listed(form));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void MovingABillingCallToInHouseListsItUnderInHouse()
        {
            MainForm main = TestSupport.SignIn();
            long call = Call(main, 2, 2);
            try
            {
                CallManagement form = Open(main);
                ShowTab(form, 2, false);
                Select(form, call);
                Assert.Single(TestSupport.AnswerMessageBoxes(() => Control<ToolStripMenuItem>(form, "moveToInHouseItem").PerformClick(), DialogResult.Yes));
                Assert.Equal(Stage(3), TestSupport.Sql("SELECT PAYMENTSTAGE FROM RUN_REPORT WHERE RUN_ID = @p0", call));
                Assert.DoesNotContain(call, Listed(form));
                ShowTab(form, 3, false);
                Assert.Contains(call, Listed(form));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void AnOldCallAddedThroughNewOldCallIsListedUnderOldCallsWithNoPatientChosen()
        {
            MainForm main = TestSupport.SignIn();
            string number = GenerateID.GenerateOldCallID().Substring(6);
            try
            {
                CallManagement form = Open(main);
                ShowTab(form, 10, false);
                Control<ComboBox>(form, "j73QOv6OCX").SelectedIndex = 0;
                TestSupport.InDialog<NewOldCall>(() => Control<Button>(form, "mu").PerformClick(), dialog =>
                {
                    TestSupport.Field<TextBox>(dialog, "txtCallNumber").Text = number;
                    foreach (string name in new[] { "cmbPatients", "cmbLocations", "cmbDestinations", "cmbCallType", "cmbDriver", "cmbMedic", "cmbPIns" })
                    {
                        ComboBox combo = TestSupport.Field<ComboBox>(dialog, name);
                        combo.Items.Add("Test " + name);
                        combo.SelectedIndex = combo.Items.Count - 1;
                    }
                    TestSupport.Field<TextBox>(dialog, "txtBeginningMiles").Text = "10";
                    TestSupport.Field<TextBox>(dialog, "txtEndingMiles").Text = "25";
                    TestSupport.Field<TextBox>(dialog, "txtTotalMiles").Text = "15";
                    TestSupport.Field<Button>(dialog, "btSave").PerformClick();
                }, DialogResult.No);

                Assert.Contains(long.Parse(number), Listed(form, "CALLNUMBER"));

                Control<DateTimePicker>(form, "qpkQbbFffh").Value = DateTime.Today.AddDays(-3);
                Control<DateTimePicker>(form, "WFWQKkYR3Q").Value = DateTime.Today.AddDays(1);
                Control<Button>(form, "MlqQfdVWg6").PerformClick();
                Assert.Contains(long.Parse(number), Listed(form, "CALLNUMBER"));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void AReportWithoutItsTabsRightIsRefusedWithItsMessage()
        {
            MainForm main = TestSupport.SignIn();
            long call = Call(main, 0, 2);
            try
            {
                CallManagement form = Open(main);
                ShowTab(form, 0, false);
                Select(form, call);
                Session.Calls_Not_Paid = false;
                string message = TestSupport.AnswerMessageBoxes(() => Control<Button>(form, "sHvQjyrSjt").PerformClick()).Single();
                Assert.NotEqual("", message);

                // the denial report of the process-denial tab asks for that tab's right
                ShowTab(form, 5, false);
                Session.Calls_ProcessDenial = false;
                bool filterShown = false;
                string refused = TestSupport.InDialog<DenialFilter>(() => Control<Button>(form, "l64QXPURc6").PerformClick(), filter => filterShown = true).Single();
                Assert.NotEqual("", refused);
                Assert.False(filterShown);
                Assert.Empty(main.MdiChildren.OfType<ReportViewer>());
            }
            finally
            {
                Session.Calls_Not_Paid = true;
                Session.Calls_ProcessDenial = true;
                main.Close();
            }
        }
    }
}
