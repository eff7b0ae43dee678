namespace Medical
{
    partial class DenailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dateLabel = new System.Windows.Forms.Label();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.reasonLabel = new System.Windows.Forms.Label();
            this.reasonBox = new System.Windows.Forms.TextBox();
            this.okButton = new Glass.GlassButton();
            this.cancelButton = new Glass.GlassButton();
            this.SuspendLayout();
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(12, 15);
            this.dateLabel.Text = "Date";
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(80, 12);
            this.datePicker.Size = new System.Drawing.Size(120, 20);
            this.reasonLabel.AutoSize = true;
            this.reasonLabel.Location = new System.Drawing.Point(12, 45);
            this.reasonLabel.Text = "Reason";
            this.reasonBox.Location = new System.Drawing.Point(80, 42);
            this.reasonBox.Multiline = true;
            this.reasonBox.Size = new System.Drawing.Size(300, 80);
            this.okButton.Location = new System.Drawing.Point(224, 134);
            this.okButton.Size = new System.Drawing.Size(75, 26);
            this.okButton.Text = "Save";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(305, 134);
            this.cancelButton.Size = new System.Drawing.Size(75, 26);
            this.cancelButton.Text = "Cancel";
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(394, 172);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.dateLabel, this.datePicker, this.reasonLabel, this.reasonBox, this.okButton, this.cancelButton });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DenailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reason";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label dateLabel, reasonLabel;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.TextBox reasonBox;
        private Glass.GlassButton okButton, cancelButton;
    }
}
