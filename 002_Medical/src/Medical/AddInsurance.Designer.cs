namespace Medical
{
    partial class AddInsurance
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInsuranceName;
        private System.Windows.Forms.TextBox txtInsuranceName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInsuranceName = new System.Windows.Forms.Label();
            this.txtInsuranceName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblInsuranceName.Location = new System.Drawing.Point(12, 15);
            this.lblInsuranceName.Size = new System.Drawing.Size(110, 20);
            this.lblInsuranceName.Text = "Insurance company";
            this.txtInsuranceName.Location = new System.Drawing.Point(125, 12);
            this.txtInsuranceName.Size = new System.Drawing.Size(220, 20);
            this.btnAdd.Location = new System.Drawing.Point(189, 46);
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.Text = "&Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(270, 46);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnAdd;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(357, 83);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblInsuranceName, this.txtInsuranceName, this.btnAdd, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add insurance company";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
