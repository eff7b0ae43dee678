/*
 * A modal sign-in dialog checks the typed name and password through EmployeeLogIn. On success it
 * stores the name in the shared Session and closes with OK.
 */
namespace Medical
{
    using System;
    using System.Windows.Forms;

    /// <summary>The sign-in dialog: the check is EmployeeLogIn.login() as it is written.</summary>
    public partial class LoginForm : Form
    {
        private readonly Session session;

        public LoginForm(Session session)
        {
            this.session = session;
            InitializeComponent();
            Text = session.MsgTitle;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            EmployeeLogIn login = new EmployeeLogIn { userId = txtUserName.Text, password = txtPassword.Text, connectionString = session.connectionString };
            if (login.login())
            {
                session.LoginName = txtUserName.Text;
                // Setting DialogResult closes a modal form and makes the caller's ShowDialog
                // return OK. Cancel comes from the cancel button or Esc.
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("The user name or password is not correct.", session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // On failure the dialog stays open with the password box focused for another try.
            txtPassword.Focus();
        }
    }
}
