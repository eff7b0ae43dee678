/*
 * Starts the Windows Forms program by building a Session from the "Medical" connection string and
 * the MsgTitle setting, then showing the login dialog. Only when the dialog ends with OK does
 * AfterLogin run, and its window becomes the application's main form. AfterLogin loads the
 * employee row for the login name and the first company row. It sets the group rights on Session
 * by reflection, then links the heartbeat to the main window so that each one ends the other.
 */
namespace Medical
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Session session = new Session
            {
                connectionString = ConfigurationManager.ConnectionStrings["Medical"].ConnectionString,
                MsgTitle = ConfigurationManager.AppSettings["MsgTitle"]
            };
            // Any result other than OK, cancel included, ends the program before the database is
            // read.
            using (LoginForm login = new LoginForm(session))
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            Application.Run(AfterLogin(session));
        }

        /// <summary>
        /// What the start does after a good login: fills the session of the employee (the employee's row, the company,
        /// the rights of the employee's group), starts the heartbeat and shows the main window.
        /// </summary>
        public static MainForm AfterLogin(Session session)
        {
            // The match is exact and case-sensitive; First throws when no employee has this login
            // name.
            DataRow employee = new BL_EMPLOYEE_MASTER { ConnectionString = session.connectionString }.FetchDataSet().Tables[0]
                .Select().First(row => row[EMPLOYEE_Constants.LOGIN_NAME].ToString() == session.LoginName);
            // The user code is the login-name column, not a separate code column.
            session.userCode = employee[EMPLOYEE_Constants.LOGIN_NAME].ToString();
            session.level = employee[EMPLOYEE_Constants.EMPLOYEE_LEVEL].ToString();
            // Rows[0] throws when the company table is empty.
            DataRow company = new BL_COMPANYINFO { ConnectionString = session.connectionString }.FetchDataSet().Tables[0].Rows[0];
            session.CompanyName = company["COMPANYNAME"].ToString();
            session.CompanyAddress = company["ADDRESS"] + ", " + company["CITY"] + ", " + company["STATE"] + " " + company["ZIPCODE"];
            session.Color = company[Config.COLOR].ToString();
            session.TakenRecordIsModified = "The record was modified.";
            session.RecordDeleted = "The record was deleted.";
            session.TakenRecordIsNotDeleted = "The record could not be deleted.";

            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM EMPLOYEE_GROUP WHERE GROUPNAME = @group", session.connectionString))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@group", employee[EMPLOYEE_Constants.GROUPNAME].ToString());
                DataTable rights = new DataTable();
                adapter.Fill(rights);
                // Each public static bool of Session needs a column of the same name in
                // EMPLOYEE_GROUP, or the lookup throws. With no group row, every right is false.
                foreach (FieldInfo right in typeof(Session).GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (right.FieldType == typeof(bool))
                        right.SetValue(null, rights.Rows.Count > 0 && Convert.ToBoolean(rights.Rows[0][right.Name]));
            }

            // Static, so every Session and the heartbeat calls below share the same address.
            Session.CurrentIPAddress = new OnlineInfo(session.connectionString).GetIPAddress();
            HeartBitManager heartBeat = new HeartBitManager(session) { UserCode = session.userCode };
            MainForm main = new MainForm(session);
            // When the heartbeat raises CloseKixzo, the main window closes, and closing it stops
            // the heartbeat with the same address.
            heartBeat.CloseKixzo += main.Close;
            main.FormClosed += delegate { heartBeat.stop(Session.CurrentIPAddress); };
            // Started only after both handlers are attached.
            heartBeat.start(Session.CurrentIPAddress);
            main.Show();
            return main;
        }
    }
}
