/*
 * Drives the start-up forms against the test database: a login dialog given a wrong password, the
 * main window opened as after a good login, and that window closing itself once its ONLINE_USERS
 * row changes. Pump keeps the Windows Forms message loop running while a test waits on a
 * condition, so the forms can handle their queued messages and timer ticks in the meantime.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace Medical.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Returns as soon as until gives true or the seconds run out, whichever comes first, and
        /// reports neither, so callers assert the condition again afterwards.
        /// </summary>
        private static void Pump(Func<bool> until, int seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!until() && clock.Elapsed.TotalSeconds < seconds)
                Application.DoEvents();
        }

        [Fact]
        public void TheLoginDialogRefusesAWrongPassword()
        {
            using (LoginForm login = new LoginForm(TestSupport.NewSession()))
            {
                login.Show();
                TestSupport.Field<TextBox>(login, "txtUserName").Text = TestSupport.Login;
                TestSupport.Field<TextBox>(login, "txtPassword").Text = "wrong";
                // Exactly one message box must appear during the click; AnswerMessageBoxes answers
                // it with OK and returns its text.
                Assert.Single(TestSupport.AnswerMessageBoxes(() => TestSupport.Field<Button>(login, "okButton").PerformClick()));
                // A DialogResult still at None means the dialog was not accepted.
                Assert.Equal(DialogResult.None, login.DialogResult);
            }
        }

        [Fact]
        public void AfterLoginTheMainWindowOpensWithTheEmployeesSessionAndHeartbeat()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                Session session = TestSupport.Field<Session>(main, "session");
                Assert.NotEqual("", session.userCode);
                Assert.NotEqual("", session.CompanyName);
                Assert.True(Session.Calls_Not_Paid && Session.Delete_Payment && Session.Add_Employee);
                Assert.True(main.Visible && main.IsMdiContainer);
                // Waits up to five seconds for this user's ONLINE_USERS row to appear, then
                // requires exactly one, so a second entry also fails the test.
                Pump(() => Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM ONLINE_USERS WHERE USER_CODE = @p0", session.userCode)) > 0, 5);
                Assert.Equal(1, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM ONLINE_USERS WHERE USER_CODE = @p0", session.userCode)));
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the window open for the
                // next test on the shared UI thread.
                main.Close();
            }
        }

        [Fact]
        public void TheGuardianClosesTheProgramWhenItsOnlineEntryIsGone()
        {
            MainForm main = TestSupport.SignIn();
            string userCode = TestSupport.Field<Session>(main, "session").userCode;
            Pump(() => Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM ONLINE_USERS WHERE USER_CODE = @p0", userCode)) > 0, 5);

            // Only the row's IP_ADDRESS changes; the test expects this alone to make the main
            // window dispose itself within twelve seconds of pumping.
            TestSupport.Sql("UPDATE ONLINE_USERS SET IP_ADDRESS = 'elsewhere' WHERE USER_CODE = @p0", userCode);
            Pump(() => main.IsDisposed, 12);

            // Pump also returns on timeout, so the disposal is checked here.
            Assert.True(main.IsDisposed);
        }
    }
}
