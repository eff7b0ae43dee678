/*
 * A filter dialog that collects a date range, a patient, a location and a stage, checks them, and
 * stores the choices in public fields. On Load it fills the patient and location combo boxes from
 * DataSets fetched with session.connectionString. For each it keeps a parallel list of row IDs,
 * and it resets the stage box to its first item. The OK handler validates each combo, turns the
 * selections into FromDate, ToDate, PatientID, PatientName, LocationName, Stage and bRun, sets
 * bSuccess and closes, while Cancel only closes. session must be assigned before the form loads,
 * since both loaders and the OK handler read it.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Medical
{
    public class DenialFilter : Form
    {
        public Session session;
        public bool bRun = false;
        public string FromDate = "";
        public string ToDate = "";
        public long PatientID = 0;
        public string PatientName = "";
        public string LocationName = "";
        public string Stage = "";
        /// <summary>
        /// Set to true only as the last step of cbnOk_Click, after every check has passed. Closing
        /// through Cancel or a failed check leaves it as it was.
        /// </summary>
        public bool bSuccess = false;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private Glass.GlassButton cbnCancel;
        private Glass.GlassButton cbnOk;
        private System.Windows.Forms.Label lblStage;
        private System.Windows.Forms.ComboBox cmbStage;

        /// <summary>
        /// Patient row IDs in the same order as the patient combo entries, but two positions behind
        /// them, because LoadPatients inserts two fixed items ahead of the first patient.
        /// </summary>
        private System.Collections.ArrayList patientIds= new System.Collections.ArrayList();
        private System.Windows.Forms.RadioButton radioRunDate;
        private System.Windows.Forms.RadioButton radioAll;
        private System.Windows.Forms.Panel panelDates;
        private System.Windows.Forms.ComboBox cmbPatient;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label lblLocation;

        /// <summary>
        /// Location row IDs, kept two positions behind the location combo entries in the same way
        /// as patientIds.
        /// </summary>
        private System.Collections.ArrayList locationIds= new System.Collections.ArrayList();
        private System.ComponentModel.IContainer components = null;

        public DenialFilter()
        {
            InitializeComponent();
            // UserPaint with double buffering lets OnPaint draw the gradient background without
            // flicker, and ResizeRedraw repaints it when the size changes.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
          ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Horizontal gradient that runs from the menu bar colour at the left edge to white at
            // the right edge, covering the whole client area.
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(this.Width, 0), System.Drawing.SystemColors.MenuBar, Color.White))
                g.FillRectangle(brush, this.ClientRectangle);
        }


        private void cbnCancel_Click(object sender, System.EventArgs e)
        {
            Close();            
        }

		private void cbnOk_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Rejects the first fixed combo item and blank text. Each failed check shows a
                // message, moves focus back to the offending box and returns, so bSuccess stays
                // false and the form stays open.
                if (cmbPatient.Text.Trim() == b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A") || cmbPatient.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("UwBlAGwAZQBjAHQAIABwAGEAdABpAGUAbgB0ACAAZgByAG8AbQAgAHQAaABlACAAbABpAHMAdAAuAA=="),session.MsgTitle,MessageBoxButtons.OK,MessageBoxIcon.Error);
                    cmbPatient.Focus();
                    return;
                }

                // Typed text passes only if it exactly matches one of the strings that
                // LoadPatients added to AutoCompleteCustomSource, which are built from row columns
                // 1 and 2.
                if (cmbPatient.Text.Trim() != b.l("") && !cmbPatient.AutoCompleteCustomSource.Contains(cmbPatient.Text.Trim()))
                {
                    MessageBox.Show(b.l("UwBlAGwAZQBjAHQAIABwAHIAbwBwAGUAcgAgAHAAYQB0AGkAZQBuAHQAIABmAHIAbwBtACAAdABoAGUAIABsAGkAcwB0AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbPatient.Focus();
                    return;
                }
                if (cmbLocation.Text.Trim() == b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A") || cmbLocation.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("IABTAGUAbABlAGMAdAAgAGIAcgBhAG4AYwBoACAAZgByAG8AbQAgAHQAaABlACAAbABpAHMAdAAuAA=="),session.MsgTitle,MessageBoxButtons.OK,MessageBoxIcon.Error);
                   


                    cmbLocation.Focus();
                    return;
                }

                if (cmbLocation.Text.Trim() != b.l("") && !cmbLocation.AutoCompleteCustomSource.Contains(cmbLocation.Text.Trim()))
                {
                   MessageBox.Show(b.l("IABTAGUAbABlAGMAdAAgAGIAcgBhAG4AYwBoACAAZgByAG8AbQAgAHQAaABlACAAbABpAHMAdAAuAA=="),session.MsgTitle,MessageBoxButtons.OK,MessageBoxIcon.Error);
                   


                    cmbLocation.Focus();
                    return;
                }

                // cmbStage is a DropDownList, so its text is always one of its items, and only the
                // first item needs rejecting.
                if (cmbStage.Text.Trim() == b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"))
                {

                    MessageBox.Show(b.l("IABTAGUAbABlAGMAdAAgAGIAcgBhAG4AYwBoACAAZgByAG8AbQAgAHQAaABlACAAbABpAHMAdAAuAA=="),session.MsgTitle,MessageBoxButtons.OK,MessageBoxIcon.Error);
                   


                    cmbStage.Focus();
                    return;
                }
                
                // If neither radio button is checked, bRun keeps its previous value.
                if(radioRunDate.Checked)
                    bRun=true;
                else if(radioAll.Checked)
                    bRun=false;


                FromDate = dtpFrom.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA=="));
                ToDate = dtpTo.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA=="));
                if (cmbPatient.Text.Trim() != b.l("")) 
                {
                    // Example with patient rows A, B and C: the items are the two fixed entries
                    // followed by A, B and C, so choosing B gives FindStringExact 3, and 3 - 2 = 1
                    // selects B's ID in patientIds.
                    PatientID = Convert.ToInt64(patientIds[cmbPatient.FindStringExact(cmbPatient.Text.Trim()) - 2]);
                }
                else
                    PatientID = 0;

                this.PatientName = cmbPatient.Text.Trim();
               

                LocationName = cmbLocation.Text.Trim();

                // Two particular stage items are mapped to short codes, and any other item is
                // passed on as its displayed text.
                if (cmbStage.Text.Trim() == b.l("UAByAG8AYwBlAHMAcwAgAEQAZQBuAGkAYQBsAA=="))
                    Stage = b.l("UABEAA==");
                else if (cmbStage.Text.Trim() == b.l(""))
                    Stage = b.l("RgBEAA==");
                else
                    Stage = cmbStage.Text.Trim();

                bSuccess = true;
                Close();
            }
            catch
            {
                
            }
		}

		private void DenialFilter_Load(object sender, System.EventArgs e)
		{
            // Loads patients, then locations, then selects the first stage item, which is the
            // value the OK handler rejects, so the user has to pick a stage.
            LoadPatients();
            LoadLocations();
            cmbStage.SelectedIndex=0;
		}

        private void LoadPatients()
        {
            try
            {
                cmbPatient.Items.Clear();
                patientIds.Clear();
                this.Refresh();
                pZBUq8653uaDrbl05F.kpZlUpUadiX0Ks0xom lBLCost = new pZBUq8653uaDrbl05F.kpZlUpUadiX0Ks0xom();

                lBLCost.adg = session.connectionString;
                // A null DataSet, a missing table or zero rows adds nothing, which leaves the
                // combo cleared and, through the count check below, with no selection.
                DataSet ds = lBLCost.yKCZRbe1J();
                if (ds != null)
                    if (ds.Tables[0] != null)
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // These two fixed entries account for the offset of two that
                            // cbnOk_Click subtracts when it looks up patientIds.
                            cmbPatient.Items.Add(b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"));
                            cmbPatient.Items.Add(b.l(""));
                            foreach (DataRow myRow in ds.Tables[0].Rows)
                            {
                                cmbPatient.Items.Add(myRow[1].ToString() + b.l("IAAtACAA") + myRow[2].ToString());
                                cmbPatient.AutoCompleteCustomSource.Add(myRow[1].ToString() + b.l("IAAtACAA") + myRow[2].ToString());
                                patientIds.Add(myRow[0].ToString());
                            }

                        }
                if (cmbPatient.Items.Count > 0)
                    cmbPatient.SelectedIndex = 0;

            }
            catch (Exception ee)
            {
                // A failure is logged and the form stays usable with whatever items were added
                // before the exception.
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("TQBlAGQAaQBjAGEAbAA="), b.l("bABvAGEAZABQAGEAdABpAGUAbgB0AHMA"), ee.Message);


            }
        }


        private void LoadLocations()
        {
            try
            {
                BL_LOCATION bLBILLING2 = new BL_LOCATION();
                bLBILLING2.ConnectionString = session.connectionString;
                DataSet ds = bLBILLING2.FetchDataSet();
                cmbLocation.Items.Clear();
                locationIds.Clear();

                if (ds != null)
                    if (ds.Tables[0] != null)
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cmbLocation.Items.Add(b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"));
                            cmbLocation.Items.Add(b.l(""));
                            foreach (DataRow myRow in ds.Tables[0].Rows)
                            {
                                cmbLocation.Items.Add(myRow[1].ToString());
                                cmbLocation.AutoCompleteCustomSource.Add(myRow[1].ToString());
                                locationIds.Add(myRow[0].ToString());
                            }
                            // Selects the first fixed item only when rows were loaded.
                            cmbLocation.SelectedIndex = 0;
                        }

            }
            catch (Exception ee)
            {
                // Any exception here is logged and the form carries on loading.
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ee.Message);
            }
        }

        /// <summary>
        /// Disposes the designer component container before base disposal releases the form and its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer Generated Code

        
        /// <summary>
        /// Builds and places every control. The items assigned here to cmbPatient and cmbLocation
        /// are cleared by the loaders at Load time. AcceptButton routes Enter to cbnOk_Click's
        /// checks, and CancelButton routes Escape to cbnCancel.
        /// </summary>
        private void InitializeComponent()
        {
            dtpTo = new System.Windows.Forms.DateTimePicker();
            lblTo = new System.Windows.Forms.Label();
            dtpFrom = new System.Windows.Forms.DateTimePicker();
            lblFrom = new System.Windows.Forms.Label();
            cbnCancel = new Glass.GlassButton();
            cbnOk = new Glass.GlassButton();
            lblStage = new System.Windows.Forms.Label();
            cmbStage = new System.Windows.Forms.ComboBox();
            radioRunDate = new System.Windows.Forms.RadioButton();
            radioAll = new System.Windows.Forms.RadioButton();
            panelDates = new System.Windows.Forms.Panel();
            cmbPatient = new System.Windows.Forms.ComboBox();
            lblPatient = new System.Windows.Forms.Label();
            cmbLocation = new System.Windows.Forms.ComboBox();
            lblLocation = new System.Windows.Forms.Label();
            panelDates.SuspendLayout();
            this.SuspendLayout();
            dtpTo.CustomFormat = b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA=");
            dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpTo.Location = new System.Drawing.Point(178, 26);
            dtpTo.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            dtpTo.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            dtpTo.Name = b.l("ZAB0AHAAVABvAA==");
            dtpTo.Size = new System.Drawing.Size(102, 20);
            dtpTo.TabIndex = 2;
            dtpTo.Value = new System.DateTime(2009, 10, 14, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            lblTo.AutoSize = true;
            lblTo.BackColor = System.Drawing.Color.Transparent;
            lblTo.Font = new System.Drawing.Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTo.Location = new System.Drawing.Point(151, 30);
            lblTo.Name = b.l("");
            lblTo.Size = new System.Drawing.Size(20, 13);
            lblTo.TabIndex = 175;
            lblTo.Text = b.l("VABvAA==");
            // 
            // dtpFrom
            // 
            dtpFrom.CustomFormat = b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA=");
            dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpFrom.Location = new System.Drawing.Point(43, 26);
            dtpFrom.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            dtpFrom.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            dtpFrom.Name = b.l("ZAB0AHAARgByAG8AbQA=");
            dtpFrom.Size = new System.Drawing.Size(102, 20);
            dtpFrom.TabIndex = 1;
            dtpFrom.Value = new System.DateTime(2009, 10, 14, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            lblFrom.AutoSize = true;
            lblFrom.BackColor = System.Drawing.Color.Transparent;
            lblFrom.Font = new System.Drawing.Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFrom.Location = new System.Drawing.Point(10, 30);
            lblFrom.Name = b.l("");
            lblFrom.Size = new System.Drawing.Size(30, 13);
            lblFrom.TabIndex = 176;
            lblFrom.Text = b.l("RgByAG8AbQA=");


            // 
            // cbnCancel
            // 
            cbnCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            cbnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            cbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cbnCancel.Font = new System.Drawing.Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbnCancel.ForeColor = System.Drawing.SystemColors.Desktop;
            cbnCancel.GlowColor = System.Drawing.Color.YellowGreen;
            cbnCancel.InnerBorderColor = System.Drawing.SystemColors.ControlDark;
            cbnCancel.Location = new System.Drawing.Point(220, 150);
            cbnCancel.Name = b.l("");
            cbnCancel.OuterBorderColor = System.Drawing.SystemColors.GrayText;
            cbnCancel.ShineColor = System.Drawing.SystemColors.ControlLight;
            cbnCancel.Size = new System.Drawing.Size(95, 22);
            cbnCancel.TabIndex = 4;
            cbnCancel.Text = b.l("");
            
            cbnCancel.Click += new System.EventHandler(cbnCancel_Click);

            // 
            // cbnOk
            // 
            cbnOk.BackColor = System.Drawing.SystemColors.ControlDark;
            cbnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            cbnOk.Font = new System.Drawing.Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbnOk.ForeColor = System.Drawing.SystemColors.Desktop;
            cbnOk.GlowColor = System.Drawing.Color.YellowGreen;
            cbnOk.InnerBorderColor = System.Drawing.SystemColors.ControlDark;
            cbnOk.Location = new System.Drawing.Point(119, 150);
            cbnOk.Name = b.l("");
            cbnOk.OuterBorderColor = System.Drawing.SystemColors.GrayText;
            cbnOk.ShineColor = System.Drawing.SystemColors.ControlLight;
            cbnOk.Size = new System.Drawing.Size(95, 22);
            cbnOk.TabIndex = 3;
            cbnOk.Text = b.l("UwBoAG8AdwAgACYAUgBlAHAAbwByAHQA");
            
            cbnOk.Click += new System.EventHandler(cbnOk_Click);

            // 
            // lblStage
            // 
            lblStage.AutoSize = true;
            lblStage.BackColor = System.Drawing.Color.Transparent;
            lblStage.Font = new System.Drawing.Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblStage.Location = new System.Drawing.Point(66, 126);
            lblStage.Name = b.l("");
            lblStage.Size = new System.Drawing.Size(35, 13);
            lblStage.TabIndex = 177;
            lblStage.Text = b.l("");
            // 
            // cmbStage
            // 
            cmbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStage.FormattingEnabled = true;
            cmbStage.Items.AddRange(new object[] {
            b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"),
            b.l("UAByAG8AYwBlAHMAcwAgAEQAZQBuAGkAYQBsAA=="),
            b.l(""),
            b.l("QgBvAHQAaAA=")});
            cmbStage.Location = new System.Drawing.Point(104, 123);
            cmbStage.Name = b.l("YwBvAG0AYgBvAEIAbwB4ADEA");
            cmbStage.Size = new System.Drawing.Size(211, 21);
            cmbStage.TabIndex = 178;
            // 
            // radioRunDate
            // 
            radioRunDate.AutoSize = true;
            radioRunDate.Checked = true;
            radioRunDate.Location = new System.Drawing.Point(45, 5);
            radioRunDate.Name = b.l("");
            radioRunDate.Size = new System.Drawing.Size(71, 17);
            radioRunDate.TabIndex = 179;
            radioRunDate.TabStop = true;
            radioRunDate.Text = b.l("UgB1AG4AIABEAGEAdABlAA==");
            radioRunDate.UseVisualStyleBackColor = true;
            // 
            // radioAll
            // 
            radioAll.AutoSize = true;
            radioAll.Location = new System.Drawing.Point(122, 5);
            radioAll.Name = b.l("");
            radioAll.Size = new System.Drawing.Size(81, 17);
            radioAll.TabIndex = 180;
            radioAll.TabStop = true;
            radioAll.Text = b.l("");
            radioAll.UseVisualStyleBackColor = true;
            // 
            // panelDates
            // 
            panelDates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelDates.Controls.Add(this.radioAll);
            panelDates.Controls.Add(this.radioRunDate);
            panelDates.Controls.Add(this.dtpFrom);
            panelDates.Controls.Add(this.lblFrom);
            panelDates.Controls.Add(this.lblTo);
            panelDates.Controls.Add(this.dtpTo);
            panelDates.Location = new System.Drawing.Point(33, 11);
            panelDates.Name = b.l("");
            panelDates.Size = new System.Drawing.Size(287, 54);
            panelDates.TabIndex = 181;
            // 
            // cmbPatient
            // 
            cmbPatient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbPatient.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbPatient.FormattingEnabled = true;
            cmbPatient.Items.AddRange(new object[] {
            b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"),
            b.l("UAByAG8AYwBlAHMAcwAgAEQAZQBuAGkAYQBsAA=="),
            b.l(""),
            b.l("QgBvAHQAaAA=")});
            cmbPatient.Location = new System.Drawing.Point(104, 71);
            cmbPatient.Name = b.l("YwBtAGIAUABhAHQAaQBlAG4AdAA=");
            cmbPatient.Size = new System.Drawing.Size(211, 21);
            cmbPatient.TabIndex = 183;
            // 
            // lblPatient
            // 
            lblPatient.AutoSize = true;
            lblPatient.BackColor = System.Drawing.Color.Transparent;
            lblPatient.Font = new System.Drawing.Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPatient.Location = new System.Drawing.Point(30, 75);
            lblPatient.Name = b.l("");
            lblPatient.Size = new System.Drawing.Size(71, 13);
            lblPatient.TabIndex = 182;
            lblPatient.Text = b.l("UABhAHQAaQBlAG4AdAAgAE4AYQBtAGUA");
            // 
            // cmbLocation
            // 
            cmbLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbLocation.FormattingEnabled = true;
            cmbLocation.Items.AddRange(new object[] {
            b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"),
            b.l("UAByAG8AYwBlAHMAcwAgAEQAZQBuAGkAYQBsAA=="),
            b.l(""),
            b.l("QgBvAHQAaAA=")});
            cmbLocation.Location = new System.Drawing.Point(104, 97);
            cmbLocation.Name = b.l("YwBtAGIATABvAGMAYQB0AGkAbwBuAA==");
            cmbLocation.Size = new System.Drawing.Size(211, 21);
            cmbLocation.TabIndex = 185;
            // 
            // lblLocation
            // 
            lblLocation.AutoSize = true;
            lblLocation.BackColor = System.Drawing.Color.Transparent;
            lblLocation.Font = new System.Drawing.Font(b.l("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLocation.Location = new System.Drawing.Point(19, 101);
            lblLocation.Name = b.l("");
            lblLocation.Size = new System.Drawing.Size(84, 13);
            lblLocation.TabIndex = 184;
            lblLocation.Text = b.l("UABpAGMAawB1AHAAIABMAG8AYwBhAHQAaQBvAG4A");

            // 
            // DenialFilter
            //      
            this.AcceptButton = this.cbnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cbnCancel;
            this.ClientSize = new System.Drawing.Size(330, 183);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.cmbPatient);
            this.Controls.Add(this.lblPatient);
            this.Controls.Add(this.panelDates);
            this.Controls.Add(this.cmbStage);
            this.Controls.Add(this.lblStage);
            this.Controls.Add(this.cbnCancel);
            this.Controls.Add(this.cbnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = b.l("");
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = b.l("");
            this.Load += new System.EventHandler(DenialFilter_Load);
            this.panelDates.ResumeLayout(false);
            this.panelDates.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    
}
