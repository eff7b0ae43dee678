/*
 * Takes an insurance company's name and, on Add, inserts it through BL_INSURANCE_COMPANY; after
 * the dialog closes, the caller reads isSelected and insuranceName to learn whether a company was
 * added and under which name. connectionString and session must be set before Add is clicked,
 * since the insert and the error box use them.
 */
namespace Medical
{
    using System;
    using System.Windows.Forms;

    /// <summary>The dialog Add_Patient opens to add an insurance company; on a save it returns the new name as selected.</summary>
    public partial class AddInsurance : Form
    {
        public Session session;
        public string connectionString;
        public bool isSelected;
        public string insuranceName;

        public AddInsurance()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A blank or all-space name puts the cursor back in the box and adds nothing.
            if (txtInsuranceName.Text.Trim() == "")
            {
                txtInsuranceName.Focus();
                return;
            }
            BL_INSURANCE_COMPANY company = new BL_INSURANCE_COMPANY();
            company.ConnectionString = connectionString;
            company.CO_NAME = txtInsuranceName.Text.Trim();
            if (company.Add())
            {
                insuranceName = company.CO_NAME;
                isSelected = true;
                Close();
            }
            else
            {
                MessageBox.Show("The insurance company could not be added.", session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
