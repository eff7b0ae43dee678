namespace Medical
{
    partial class frmAboutEndoScope
    {
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Button okButton;

        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Size = new System.Drawing.Size(270, 40);
            this.lblProduct.Text = System.Windows.Forms.Application.ProductName + " " + System.Windows.Forms.Application.ProductVersion;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(207, 60);
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.Text = "OK";
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(294, 97);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblProduct, this.okButton });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
