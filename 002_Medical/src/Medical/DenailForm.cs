using System;
using System.Windows.Forms;

namespace Medical
{
    /// <summary>The reason and date of a denial or a hold: CallManagement opens it pre-filled to edit a history row.</summary>
    public partial class DenailForm : Form
    {
        public bool isSelected;
        public string Reason = "";
        public string Date = "";

        /// <summary>mode 1: editing a row that exists.</summary>
        public DenailForm(int mode)
        {
            InitializeComponent();
            if (mode == 1)
                okButton.Text = "Update";
        }

        public string SetDenialDate
        {
            set
            {
                DateTime date;
                if (DateTime.TryParse(value, out date))
                    datePicker.Value = date;
            }
        }

        public string SetDenialReason
        {
            set { reasonBox.Text = value; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Reason = reasonBox.Text.Trim();
            Date = datePicker.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
            isSelected = true;
            Close();
        }
    }
}
