/*
 * The MDI parent window's menu handlers open the program's forms, giving each the same Session and
 * its connection string. Child windows go through ShowChild. Report menus first show a modal
 * dialog and open a maximized ReportViewer child only when the user confirmed it. The Open patient
 * submenu is rebuilt from the database every time the Office menu opens. File > Restore restores
 * the database named in the session's connection string.
 */
namespace Medical
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Database_Backup.Logic;

    /// <summary>The main MDI window: its menu opens every form of the program.</summary>
    public partial class MainForm : Form
    {
        private readonly Session session;

        public MainForm(Session session)
        {
            this.session = session;
            InitializeComponent();
            // The title includes LoginName, so the session must already hold it when this form is
            // built; LoginForm sets it on a successful sign-in.
            Text = session.MsgTitle + " - " + session.CompanyName + " - " + session.LoginName;
        }

        private void ShowChild(Form child)
        {
            // MdiParent is set before Show so the form opens inside this window. Show is modeless,
            // so several children can be open at once.
            child.MdiParent = this;
            child.Show();
        }

        private void menuCallManagement_Click(object sender, EventArgs e)
        {
            ShowChild(new CallManagement { session = session, connectionString = session.connectionString });
        }

        private void menuAddPatient_Click(object sender, EventArgs e)
        {
            ShowChild(new AddPatient.Add_Patient { session = session, connectionString = session.connectionString });
        }

        /// <summary>Office > Open patient lists the saved patients each time the Office menu opens; the one chosen opens in Add_Patient's edit mode.</summary>
        private void menuCalls_DropDownOpening(object sender, EventArgs e)
        {
            // Clearing first stops items piling up as the menu reopens. If the fetch returns null,
            // the submenu stays empty.
            menuOpenPatient.DropDownItems.Clear();
            DataSet patients = new BL_PATIENT_MASTER { ConnectionString = session.connectionString }.FetchDataSet();
            if (patients == null)
                return;
            foreach (DataRow row in patients.Tables[0].Rows)
            {
                // Column 0 is read as the id and column 1 as the label, so a row (42, "X") shows
                // as "X (42)".
                long id = Convert.ToInt64(row[0]);
                // id is declared inside the loop, so each delegate captures its own value and
                // opens the patient its item shows.
                menuOpenPatient.DropDownItems.Add(row[1] + " (" + id + ")", null,
                    delegate { ShowChild(new AddPatient.Add_Patient { session = session, connectionString = session.connectionString, PATIENT_ID = id }); });
            }
        }

        private void menuAdminSettings_Click(object sender, EventArgs e)
        {
            ShowChild(new AdminSettings.Admin_Master { session = session, connectionString = session.connectionString });
        }

        private ReportViewer ShowViewer()
        {
            // The viewer is returned already shown, and callers then run the report on it.
            ReportViewer viewer = new ReportViewer { WindowState = FormWindowState.Maximized, connectionString = session.connectionString, session = session };
            ShowChild(viewer);
            return viewer;
        }

        private void menuDispatchLogSheet_Click(object sender, EventArgs e)
        {
            using (DispatchLogSheet sheet = new DispatchLogSheet { session = session })
            {
                sheet.ShowDialog(this);
                // isSelected is read after ShowDialog returns but before the using block disposes
                // the dialog, so its picker value and Text are still readable; otherwise no viewer
                // opens.
                if (sheet.isSelected)
                    ShowViewer().DispatchLogSheetReport(sheet.PatientID, sheet.dtp.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), sheet.Text);
            }
        }

        private void menuDenialReport_Click(object sender, EventArgs e)
        {
            using (DenialFilter filter = new DenialFilter { session = session })
            {
                filter.ShowDialog(this);
                // Only a dialog that set bSuccess leads to a report; the filter dialog itself is
                // passed on to supply the criteria.
                if (filter.bSuccess)
                    ShowViewer().CreateDenialReport(filter, filter.Text);
            }
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            using (frmAboutEndoScope about = new frmAboutEndoScope())
                about.ShowDialog(this);
        }

        private void menuRestore_Click(object sender, EventArgs e)
        {
            // FileToRestore and MessageboxTitle are static on Restore and must be set before
            // Restore_File runs. A cancelled file dialog sets the file to an empty string.
            using (OpenFileDialog dialog = new OpenFileDialog())
                Restore.FileToRestore = dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : "";
            Restore.MessageboxTitle = session.MsgTitle;
            Restore restore = new Restore();
            // When Restore_File returns false, this handler shows no message of its own.
            if (!restore.Restore_File())
                return;
            // The server and database come from the session's connection string: "Data
            // Source=SRV;Initial Catalog=MED" gives DataSource SRV and InitialCatalog MED.
            SqlConnectionStringBuilder database = new SqlConnectionStringBuilder(session.connectionString);
            bool restored = restore.RestoreDatabase(database.InitialCatalog, database.DataSource, Restore.FileToRestore);
            MessageBox.Show(restored ? "The database was restored." : "The database could not be restored.", session.MsgTitle,
                MessageBoxButtons.OK, restored ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            // Closing the MDI parent also closes any child forms still open in it.
            Close();
        }
    }
}
