using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Medical.Tests
{
    /// <summary>The report viewer opened as its callers open it, behind the login, on the test database.</summary>
    public class ReportTests
    {
        static void Sql(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(TestDatabase.ConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        static long NewId() { return Convert.ToInt64(GenerateID.GenerateOldCallID()); }

        static long SaveCall(string stage, string company, DateTime runDate)
        {
            long id = NewId();
            Sql("INSERT INTO RUN_REPORT (RUN_ID, CALL_NO, PATIENT_ID, RUN_DATE, PAYMENTSTAGE, COMPANYNAME) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                id, "C" + id, id, runDate, stage, company);
            return id;
        }

        /// <summary>A new viewer as CallManagement opens one: MDI child, maximized, connection and session, shown.</summary>
        static ReportViewer OpenViewer(MainForm main)
        {
            ReportViewer viewer = new ReportViewer();
            viewer.MdiParent = main;
            viewer.WindowState = FormWindowState.Maximized;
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
            int before = File.Exists(ErrorLogger.LogFile) ? File.ReadAllLines(ErrorLogger.LogFile).Length : 0;
            action();
            return File.Exists(ErrorLogger.LogFile) ? File.ReadAllLines(ErrorLogger.LogFile).Skip(before).ToArray() : new string[0];
        }

        [Fact]
        public void TheRunReportOfASavedCallStopsAtTheLostSchemaCollectionAndIsLogged()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                ReportViewer viewer = OpenViewer(main);
                long run = SaveCall("T", viewer.session.CompanyName, DateTime.Today);

                string[] logged = NewLogLines(() => viewer.CreateRunReport(run.ToString(), run.ToString()));

                Assert.Null(Shown(viewer).ReportSource);
                Assert.Contains(logged, line => line.Contains("ollection"));
            }
            finally
            {
                main.Close();
            }
        }
    }
}
