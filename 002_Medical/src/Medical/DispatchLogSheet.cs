/*
 * A small modal dialog for picking one patient and a date. On load it fills the combo from the
 * dataset returned by yKCZRbe1J and keeps a parallel patientIds list offset by the two leading
 * entries. OK checks that a real patient and a date no later than today are chosen, then sets
 * PatientID and isSelected and closes. The caller reads PatientID, isSelected and dtp afterwards.
 * session must be assigned before the form loads, because loading reads its connection string and
 * the message boxes read MsgTitle.
 */
namespace Medical
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class DispatchLogSheet : Form
    {
        public Color color;
        private Label dateLabel;
        public DateTimePicker dtp;
        private Glass.GlassButton okButton;
        private Glass.GlassButton cancelButton;
        private ComboBox cmbPatient;
        private Label patientNameLabel;
        public Session session = null;
        public bool isSelected = false;
        private System.Collections.ArrayList patientIds = new System.Collections.ArrayList();
        public long PatientID = 0L;
        private System.ComponentModel.IContainer components = null;

        public DispatchLogSheet()
        {
            this.InitializeComponent();
            // These flags let OnPaint draw the whole background in one buffered pass, and
            // ResizeRedraw repaints everything so the gradient stretches to the new width.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // The gradient runs horizontally from the left edge to the form's Width, and the using
            // block disposes the brush after the fill.
            using (LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(this.Width, 0), SystemColors.MenuBar, Color.White))
                graphics.FillRectangle(brush, this.ClientRectangle);
        }

        private void LoadPatients()
        {
            try
            {
                // The combo items and patientIds are cleared together so their positions stay
                // aligned on a reload.
                this.cmbPatient.Items.Clear();
                this.patientIds.Clear();
                this.Refresh();
                pZBUq8653uaDrbl05F.kpZlUpUadiX0Ks0xom m_kpZlUpUadiX0Ks0xom = new pZBUq8653uaDrbl05F.kpZlUpUadiX0Ks0xom();
                m_kpZlUpUadiX0Ks0xom.adg = this.session.connectionString;
                DataSet dataSet = m_kpZlUpUadiX0Ks0xom.yKCZRbe1J();
                // Two fixed entries come first, and every patient row sits two positions after its
                // patientIds slot.
                this.cmbPatient.Items.Add(b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"));
                this.cmbPatient.Items.Add(b.l(""));
                if (dataSet != null)
                {
                    if (dataSet.Tables[0] != null)
                    {
                        if (dataSet.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow row in dataSet.Tables[0].Rows)
                            {
                                // Columns 1 and 2 of each row, joined by a separator, form the
                                // visible text; column 0 becomes the id at the matching position.
                                this.cmbPatient.Items.Add(row[1].ToString() + b.l("IAAtACAA") + row[2].ToString());
                                this.cmbPatient.AutoCompleteCustomSource.Add(row[1].ToString() + b.l("IAAtACAA") + row[2].ToString());
                                this.patientIds.Add(row[0].ToString());
                            }
                        }
                    }
                }
                // Index 0 is the placeholder entry, which OkButton_Click rejects.
                this.cmbPatient.SelectedIndex = 0;
                dataSet.Clear();
                this.cmbPatient.Focus();
            }
            catch (Exception ex)
            {
                string errorClass = b.l("TQBlAGQAaQBjAGEAbAA=");
                string errorMethod = b.l("RABpAHMAcABhAHQAYwBoAEwAbwBnAFMAaABlAGUAdAA=");
                string errorType = b.l("bABvAGEAZABQAGEAdABpAGUAbgB0AA==");
                // Load failures are only logged, so the combo may be left partly filled without
                // any message to the user.
                ErrorLogger.addNewLogEntry(errorClass, errorMethod, errorType, ex.Message);
            }
        }

        private void DispatchLogSheet_Load(object sender, EventArgs e)
        {
            this.LoadPatients();
            // Replaces the designer's fixed Value with the current moment each time the form
            // loads.
            this.dtp.Value = DateTime.Now;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The placeholder check uses the same b.l string that LoadPatients added as the
                // first item.
                if ((this.cmbPatient.Text == "") || (this.cmbPatient.Text.Trim() == b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A")))
                {
                    MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABzAGUAbABlAGMAdAAgAHAAYQB0AGkAZQBuAHQAIABmAHIAbwBtACAAdABoAGUAIABsAGkAcwB0AC4A"), this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbPatient.Focus();
                }
                else if (Convert.ToDateTime(this.dtp.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="))).CompareTo(Convert.ToDateTime(DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA=")))) == 1)
                {
                    MessageBox.Show(b.l("WQBvAHUAIABjAGEAbgAgAG4AbwB0ACAAcwBlAGwAZQBjAHQAIABmAHUAdAB1AHIAZQAgAGQAYQB0AGUALgA="), this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.dtp.Focus();
                }
                else
                {
                    if (this.cmbPatient.Text.Trim() != b.l(""))
                    {
                        // FindStringExact gives the item's index, and subtracting the two leading
                        // entries maps it into patientIds; for example, item 2 maps to
                        // patientIds[0]. If the text matches no item, -1 - 2 = -3, the ArrayList
                        // throws, and the catch shows the message.
                        int index = this.cmbPatient.FindStringExact(this.cmbPatient.Text.Trim()) - 2;
                        this.PatientID = Convert.ToInt64(this.patientIds[index]);
                    }
                    // Set before Close so the caller sees true once the dialog returns.
                    this.isSelected = true;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                string errorClass = b.l("TQBlAGQAaQBjAGEAbAA=");
                string errorMethod = b.l("RABpAHMAcABhAHQAYwBoAEwAbwBnAFMAaABlAGUAdAA=");
                string errorType = b.l("");
                ErrorLogger.addNewLogEntry(errorClass, errorMethod, errorType, ex.Message);
                MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABzAGUAbABlAGMAdAAgAHAAYQB0AGkAZQBuAHQAIABmAHIAbwBtACAAdABoAGUAIABsAGkAcwB0AC4A"), this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
            // Close does not end this method, so the flag is still written after closing.
            this.isSelected = false;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created disposables and is only released on an explicit
            // dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the controls and wires the OK, Cancel and Load handlers. Assigning
        /// cancelButton as the form's CancelButton lets Escape trigger it, and its DialogResult of
        /// Cancel ends a modal ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtp = new DateTimePicker();
            this.dateLabel = new Label();
            this.okButton = new Glass.GlassButton();
            this.cancelButton = new Glass.GlassButton();
            this.cmbPatient = new ComboBox();
            this.patientNameLabel = new Label();
            base.SuspendLayout();
            this.dtp.CustomFormat = b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA=");
            this.dtp.Format = DateTimePickerFormat.Custom;
            this.dtp.Location = new Point(0x51, 0x21);
            this.dtp.MaxDate = new DateTime(0x834, 12, 0x1f, 0, 0, 0, 0);
            this.dtp.MinDate = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.dtp.Name = b.l("ZAB0AHAA");
            this.dtp.Size = new Size(0x59, 20);
            this.dtp.TabIndex = 1;
            this.dtp.Value = new DateTime(0x7d9, 9, 1, 0, 0, 0, 0);
            this.dateLabel.AutoSize = true;
            this.dateLabel.BackColor = Color.Transparent;
            this.dateLabel.Font = new Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateLabel.Location = new Point(14, 0x24);
            this.dateLabel.Name = b.l("");
            this.dateLabel.Size = new Size(0x3f, 13);
            this.dateLabel.TabIndex = 1;
            this.dateLabel.Text = b.l("");
            this.okButton.BackColor = SystemColors.ControlDark;
            this.okButton.Cursor = Cursors.Hand;
            this.okButton.Font = new Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.okButton.ForeColor = SystemColors.Desktop;
            this.okButton.GlowColor = Color.YellowGreen;
            this.okButton.InnerBorderColor = SystemColors.ControlDark;
            this.okButton.Location = new Point(0x51, 0x3b);
            this.okButton.Name = b.l("");
            this.okButton.OuterBorderColor = SystemColors.GrayText;
            this.okButton.ShineColor = SystemColors.ControlLight;
            this.okButton.Size = new Size(0x44, 0x16);
            this.okButton.TabIndex = 2;
            this.okButton.TabStop = false;
            this.okButton.Text = b.l("");
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            this.cancelButton.BackColor = SystemColors.ControlDark;
            this.cancelButton.Cursor = Cursors.Hand;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Font = new Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cancelButton.ForeColor = SystemColors.Desktop;
            this.cancelButton.GlowColor = Color.YellowGreen;
            this.cancelButton.InnerBorderColor = SystemColors.ControlDark;
            this.cancelButton.Location = new Point(0x9b, 0x3b);
            this.cancelButton.Name = b.l("ZwBsAEMAYQBuAGMAZQBsAA==");
            this.cancelButton.OuterBorderColor = SystemColors.GrayText;
            this.cancelButton.ShineColor = SystemColors.ControlLight;
            this.cancelButton.Size = new Size(0x44, 0x16);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = b.l("JgBDAGEAbgBjAGUAbAA=");
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.cmbPatient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbPatient.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbPatient.FormattingEnabled = true;
            this.cmbPatient.Location = new Point(0x51, 8);
            this.cmbPatient.Name = b.l("YwBtAGIAUABhAHQAaQBlAG4AdAA=");
            this.cmbPatient.Size = new Size(0xd1, 0x15);
            this.cmbPatient.TabIndex = 0;
            this.patientNameLabel.AutoSize = true;
            this.patientNameLabel.Font = new Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.patientNameLabel.Location = new Point(6, 12);
            this.patientNameLabel.Name = b.l("");
            this.patientNameLabel.Size = new Size(0x47, 13);
            this.patientNameLabel.TabIndex = 0xa4;
            this.patientNameLabel.Text = b.l("UABhAHQAaQBlAG4AdAAgAE4AYQBtAGUA");
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.cancelButton;
            base.ClientSize = new Size(0x129, 0x58);
            base.Controls.Add(this.cmbPatient);
            base.Controls.Add(this.patientNameLabel);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.dateLabel);
            base.Controls.Add(this.dtp);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = b.l("RABpAHMAcABhAHQAYwBoAEwAbwBnAFMAaABlAGUAdAA=");
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = b.l("RABpAHMAcABhAHQAYwBoACAATABvAGcAIABTAGgAZQBlAHQA");
            base.Load += new EventHandler(this.DispatchLogSheet_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
