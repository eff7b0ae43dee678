namespace AddPatient
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class Add_Patient
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox grpPersonal;
        private TextBox txtPatientCode;
        private DateTimePicker DTPRegDate;
        private TextBox Txt_FirstName;
        private DateTimePicker dtp_DOB;
        private ComboBox cmb_Sex;
        private TextBox txtReceivedBy;
        private MaskedTextBox txt_Ssn;
        private TextBox txt_LastName;
        private TextBox txt_MobileNo;
        private CheckBox chkNoteView;
        private TextBox txt_Height;
        private TextBox txt_Weight;
        private GroupBox grpAddress;
        private TextBox txt_PatientAddress;
        private TextBox txt_PatientCity;
        private ComboBox txt_PatientState;
        private TextBox txt_PatientPin;
        private GroupBox grpInsurance;
        private TextBox txtPan;
        private MaskedTextBox txtPanIssueDate;
        private MaskedTextBox txtPanExpireDate;
        private ComboBox cmbPriInsu;
        private Button buAdd;
        private TextBox txt_PolicyNo;
        private TextBox txt_GroupNo;
        private MaskedTextBox txt_InsuPhNo;
        private GroupBox grpPickup;
        private TextBox txt_CompanyName;
        private TextBox txt_PickupAddress;
        private TextBox txt_PickupCity;
        private TextBox txtPickupState;
        private TextBox txt_PickPin;
        private TextBox txtPickupBy;
        private TextBox txtPickupTime;
        private TextBox txtReturnTime;
        private TextBox txtMedicare;
        private GroupBox grpMedicare;
        private TextBox txt_MediHealthName;
        private TextBox textBox35;
        private GroupBox grpFacility;
        private TextBox txtFacility_CompName;
        private TextBox txtFacility_CompAddress;
        private TextBox txt_FacilityCompCity;
        private TextBox txtFacility_CompState;
        private TextBox txtFacility_CompPin;
        private TextBox txtFacility_PhoneNo;
        private GroupBox grpPhysician;
        private TextBox txtHospital_Name;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox22;
        private GroupBox grpReference;
        private TextBox txtReferName1;
        private TextBox txtRelation1;
        private TextBox txtPhone1;
        private TextBox textBox5;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox txtPhone2;
        private TextBox textBox17;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox txtAlt3_Phone;
        private TextBox textBox29;
        private GroupBox grpHistory;
        private Panel pnl_MedicalHistory;
        private GroupBox grpNotes;
        private TextBox txt_ChiefComplaints;
        private TextBox txt_FamilyComplaints;
        private TextBox txt_Allergies;
        private TextBox txt_DocterNarrative;
        private TextBox txtPatientBrowse;
        private LinkLabel LinkPatientDoc;
        private Button btnSave;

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
            this.grpPersonal = new GroupBox();
            this.txtPatientCode = new TextBox();
            this.DTPRegDate = new DateTimePicker();
            this.Txt_FirstName = new TextBox();
            this.dtp_DOB = new DateTimePicker();
            this.cmb_Sex = new ComboBox();
            this.txtReceivedBy = new TextBox();
            this.txt_Ssn = new MaskedTextBox();
            this.txt_LastName = new TextBox();
            this.txt_MobileNo = new TextBox();
            this.chkNoteView = new CheckBox();
            this.txt_Height = new TextBox();
            this.txt_Weight = new TextBox();
            this.grpAddress = new GroupBox();
            this.txt_PatientAddress = new TextBox();
            this.txt_PatientCity = new TextBox();
            this.txt_PatientState = new ComboBox();
            this.txt_PatientPin = new TextBox();
            this.grpInsurance = new GroupBox();
            this.txtPan = new TextBox();
            this.txtPanIssueDate = new MaskedTextBox();
            this.txtPanExpireDate = new MaskedTextBox();
            this.cmbPriInsu = new ComboBox();
            this.buAdd = new Button();
            this.txt_PolicyNo = new TextBox();
            this.txt_GroupNo = new TextBox();
            this.txt_InsuPhNo = new MaskedTextBox();
            this.grpPickup = new GroupBox();
            this.txt_CompanyName = new TextBox();
            this.txt_PickupAddress = new TextBox();
            this.txt_PickupCity = new TextBox();
            this.txtPickupState = new TextBox();
            this.txt_PickPin = new TextBox();
            this.txtPickupBy = new TextBox();
            this.txtPickupTime = new TextBox();
            this.txtReturnTime = new TextBox();
            this.txtMedicare = new TextBox();
            this.grpMedicare = new GroupBox();
            this.txt_MediHealthName = new TextBox();
            this.textBox35 = new TextBox();
            this.grpFacility = new GroupBox();
            this.txtFacility_CompName = new TextBox();
            this.txtFacility_CompAddress = new TextBox();
            this.txt_FacilityCompCity = new TextBox();
            this.txtFacility_CompState = new TextBox();
            this.txtFacility_CompPin = new TextBox();
            this.txtFacility_PhoneNo = new TextBox();
            this.grpPhysician = new GroupBox();
            this.txtHospital_Name = new TextBox();
            this.textBox20 = new TextBox();
            this.textBox21 = new TextBox();
            this.textBox22 = new TextBox();
            this.grpReference = new GroupBox();
            this.txtReferName1 = new TextBox();
            this.txtRelation1 = new TextBox();
            this.txtPhone1 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox11 = new TextBox();
            this.textBox12 = new TextBox();
            this.txtPhone2 = new TextBox();
            this.textBox17 = new TextBox();
            this.textBox23 = new TextBox();
            this.textBox24 = new TextBox();
            this.txtAlt3_Phone = new TextBox();
            this.textBox29 = new TextBox();
            this.grpHistory = new GroupBox();
            this.pnl_MedicalHistory = new Panel();
            this.grpNotes = new GroupBox();
            this.txt_ChiefComplaints = new TextBox();
            this.txt_FamilyComplaints = new TextBox();
            this.txt_Allergies = new TextBox();
            this.txt_DocterNarrative = new TextBox();
            this.txtPatientBrowse = new TextBox();
            this.LinkPatientDoc = new LinkLabel();
            this.btnSave = new Button();
            this.SuspendLayout();
            this.txtPatientCode.SetBounds(110, 20, 210, 20);
            this.DTPRegDate.SetBounds(110, 46, 210, 20);
            this.DTPRegDate.Format = DateTimePickerFormat.Short;
            this.Txt_FirstName.SetBounds(110, 72, 210, 20);
            this.dtp_DOB.SetBounds(110, 98, 210, 20);
            this.dtp_DOB.Format = DateTimePickerFormat.Short;
            this.cmb_Sex.SetBounds(110, 124, 210, 20);
            this.cmb_Sex.Items.AddRange(new object[] { "Male", "Female" });
            this.txtReceivedBy.SetBounds(110, 150, 210, 20);
            this.txt_Ssn.SetBounds(110, 176, 210, 20);
            this.txt_Ssn.Mask = "000-00-0000";
            this.txt_LastName.SetBounds(110, 202, 210, 20);
            this.txt_MobileNo.SetBounds(110, 228, 210, 20);
            this.chkNoteView.SetBounds(110, 254, 210, 20);
            this.chkNoteView.Text = "Note view";
            this.txt_Height.SetBounds(110, 280, 210, 20);
            this.txt_Weight.SetBounds(110, 306, 210, 20);
            this.grpPersonal.SetBounds(8, 8, 330, 338);
            this.grpPersonal.Text = "Personal";
            this.grpPersonal.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(8, 23), Text = "Patient code" },
                this.txtPatientCode,
                new Label { AutoSize = true, Location = new Point(8, 49), Text = "Registration date" },
                this.DTPRegDate,
                new Label { AutoSize = true, Location = new Point(8, 75), Text = "Name" },
                this.Txt_FirstName,
                new Label { AutoSize = true, Location = new Point(8, 101), Text = "Date of birth" },
                this.dtp_DOB,
                new Label { AutoSize = true, Location = new Point(8, 127), Text = "Sex" },
                this.cmb_Sex,
                new Label { AutoSize = true, Location = new Point(8, 153), Text = "Race" },
                this.txtReceivedBy,
                new Label { AutoSize = true, Location = new Point(8, 179), Text = "SSN" },
                this.txt_Ssn,
                new Label { AutoSize = true, Location = new Point(8, 205), Text = "Phone no." },
                this.txt_LastName,
                new Label { AutoSize = true, Location = new Point(8, 231), Text = "Note" },
                this.txt_MobileNo,
                this.chkNoteView,
                new Label { AutoSize = true, Location = new Point(8, 283), Text = "Med. necessity" },
                this.txt_Height,
                new Label { AutoSize = true, Location = new Point(8, 309), Text = "Weight" },
                this.txt_Weight });
            this.txt_PatientAddress.SetBounds(110, 20, 210, 20);
            this.txt_PatientCity.SetBounds(110, 46, 210, 20);
            this.txt_PatientState.SetBounds(110, 72, 210, 20);
            this.txt_PatientPin.SetBounds(110, 98, 210, 20);
            this.grpAddress.SetBounds(8, 350, 330, 130);
            this.grpAddress.Text = "Home address";
            this.grpAddress.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(8, 23), Text = "Address" },
                this.txt_PatientAddress,
                new Label { AutoSize = true, Location = new Point(8, 49), Text = "City" },
                this.txt_PatientCity,
                new Label { AutoSize = true, Location = new Point(8, 75), Text = "State" },
                this.txt_PatientState,
                new Label { AutoSize = true, Location = new Point(8, 101), Text = "Zip code" },
                this.txt_PatientPin });
            this.txtPan.SetBounds(110, 20, 210, 20);
            this.txtPanIssueDate.SetBounds(110, 46, 210, 20);
            this.txtPanIssueDate.Mask = "00/00/0000";
            this.txtPanExpireDate.SetBounds(110, 72, 210, 20);
            this.txtPanExpireDate.Mask = "00/00/0000";
            this.cmbPriInsu.SetBounds(110, 98, 180, 21);
            this.buAdd.SetBounds(294, 97, 26, 21);
            this.buAdd.Text = "+";
            this.txt_PolicyNo.SetBounds(110, 124, 210, 20);
            this.txt_GroupNo.SetBounds(110, 150, 210, 20);
            this.txt_InsuPhNo.SetBounds(110, 176, 210, 20);
            this.txt_InsuPhNo.Mask = "(999) 000-0000";
            this.grpInsurance.SetBounds(8, 484, 330, 208);
            this.grpInsurance.Text = "Insurance";
            this.grpInsurance.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(8, 23), Text = "PAN" },
                this.txtPan,
                new Label { AutoSize = true, Location = new Point(8, 49), Text = "PAN issue date" },
                this.txtPanIssueDate,
                new Label { AutoSize = true, Location = new Point(8, 75), Text = "PAN expire date" },
                this.txtPanExpireDate,
                new Label { AutoSize = true, Location = new Point(8, 101), Text = "Primary insurance" },
                this.cmbPriInsu,
                this.buAdd,
                new Label { AutoSize = true, Location = new Point(8, 127), Text = "Policy no." },
                this.txt_PolicyNo,
                new Label { AutoSize = true, Location = new Point(8, 153), Text = "Group no." },
                this.txt_GroupNo,
                new Label { AutoSize = true, Location = new Point(8, 179), Text = "Insurance phone" },
                this.txt_InsuPhNo });
            this.txt_CompanyName.SetBounds(110, 20, 210, 20);
            this.txt_PickupAddress.SetBounds(110, 46, 210, 20);
            this.txt_PickupCity.SetBounds(110, 72, 210, 20);
            this.txtPickupState.SetBounds(110, 98, 210, 20);
            this.txt_PickPin.SetBounds(110, 124, 210, 20);
            this.txtPickupBy.SetBounds(110, 150, 210, 20);
            this.txtPickupTime.SetBounds(110, 176, 210, 20);
            this.txtReturnTime.SetBounds(110, 202, 210, 20);
            this.txtMedicare.SetBounds(110, 228, 210, 20);
            this.grpPickup.SetBounds(346, 8, 330, 260);
            this.grpPickup.Text = "Pickup";
            this.grpPickup.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(8, 23), Text = "Name" },
                this.txt_CompanyName,
                new Label { AutoSize = true, Location = new Point(8, 49), Text = "Address" },
                this.txt_PickupAddress,
                new Label { AutoSize = true, Location = new Point(8, 75), Text = "City" },
                this.txt_PickupCity,
                new Label { AutoSize = true, Location = new Point(8, 101), Text = "State" },
                this.txtPickupState,
                new Label { AutoSize = true, Location = new Point(8, 127), Text = "Zip code" },
                this.txt_PickPin,
                new Label { AutoSize = true, Location = new Point(8, 153), Text = "Pickup day" },
                this.txtPickupBy,
                new Label { AutoSize = true, Location = new Point(8, 179), Text = "Pickup time" },
                this.txtPickupTime,
                new Label { AutoSize = true, Location = new Point(8, 205), Text = "Return time" },
                this.txtReturnTime,
                new Label { AutoSize = true, Location = new Point(8, 231), Text = "Total miles" },
                this.txtMedicare });
            this.txt_MediHealthName.SetBounds(110, 20, 210, 20);
            this.textBox35.SetBounds(110, 46, 210, 20);
            this.grpMedicare.SetBounds(346, 272, 330, 78);
            this.grpMedicare.Text = "Medicare";
            this.grpMedicare.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(8, 23), Text = "Medicare phone" },
                this.txt_MediHealthName,
                new Label { AutoSize = true, Location = new Point(8, 49), Text = "Medicaid phone" },
                this.textBox35 });
            this.txtFacility_CompName.SetBounds(110, 20, 210, 20);
            this.txtFacility_CompAddress.SetBounds(110, 46, 210, 20);
            this.txt_FacilityCompCity.SetBounds(110, 72, 210, 20);
            this.txtFacility_CompState.SetBounds(110, 98, 210, 20);
            this.txtFacility_CompPin.SetBounds(110, 124, 210, 20);
            this.txtFacility_PhoneNo.SetBounds(110, 150, 210, 20);
            this.grpFacility.SetBounds(346, 354, 330, 182);
            this.grpFacility.Text = "Facility";
            this.grpFacility.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(8, 23), Text = "Name" },
                this.txtFacility_CompName,
                new Label { AutoSize = true, Location = new Point(8, 49), Text = "Address" },
                this.txtFacility_CompAddress,
                new Label { AutoSize = true, Location = new Point(8, 75), Text = "City" },
                this.txt_FacilityCompCity,
                new Label { AutoSize = true, Location = new Point(8, 101), Text = "State" },
                this.txtFacility_CompState,
                new Label { AutoSize = true, Location = new Point(8, 127), Text = "Zip code" },
                this.txtFacility_CompPin,
                new Label { AutoSize = true, Location = new Point(8, 153), Text = "Phone" },
                this.txtFacility_PhoneNo });
            this.txtHospital_Name.SetBounds(110, 20, 210, 20);
            this.textBox20.SetBounds(110, 46, 210, 20);
            this.textBox21.SetBounds(110, 72, 210, 20);
            this.textBox22.SetBounds(110, 98, 210, 20);
            this.grpPhysician.SetBounds(346, 540, 330, 130);
            this.grpPhysician.Text = "Physician / hospital";
            this.grpPhysician.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(8, 23), Text = "Name" },
                this.txtHospital_Name,
                new Label { AutoSize = true, Location = new Point(8, 49), Text = "Address" },
                this.textBox20,
                new Label { AutoSize = true, Location = new Point(8, 75), Text = "City" },
                this.textBox21,
                new Label { AutoSize = true, Location = new Point(8, 101), Text = "Phone" },
                this.textBox22 });
            this.txtReferName1.SetBounds(110, 20, 210, 20);
            this.txtRelation1.SetBounds(110, 46, 210, 20);
            this.txtPhone1.SetBounds(110, 72, 210, 20);
            this.textBox5.SetBounds(110, 98, 210, 20);
            this.textBox11.SetBounds(110, 124, 210, 20);
            this.textBox12.SetBounds(110, 150, 210, 20);
            this.txtPhone2.SetBounds(110, 176, 210, 20);
            this.textBox17.SetBounds(110, 202, 210, 20);
            this.textBox23.SetBounds(110, 228, 210, 20);
            this.textBox24.SetBounds(110, 254, 210, 20);
            this.txtAlt3_Phone.SetBounds(110, 280, 210, 20);
            this.textBox29.SetBounds(110, 306, 210, 20);
            this.grpReference.SetBounds(684, 8, 330, 338);
            this.grpReference.Text = "Reference persons";
            this.grpReference.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(8, 23), Text = "Name 1" },
                this.txtReferName1,
                new Label { AutoSize = true, Location = new Point(8, 49), Text = "Relation 1" },
                this.txtRelation1,
                new Label { AutoSize = true, Location = new Point(8, 75), Text = "Phone 1" },
                this.txtPhone1,
                new Label { AutoSize = true, Location = new Point(8, 101), Text = "Cell 1" },
                this.textBox5,
                new Label { AutoSize = true, Location = new Point(8, 127), Text = "Name 2" },
                this.textBox11,
                new Label { AutoSize = true, Location = new Point(8, 153), Text = "Relation 2" },
                this.textBox12,
                new Label { AutoSize = true, Location = new Point(8, 179), Text = "Phone 2" },
                this.txtPhone2,
                new Label { AutoSize = true, Location = new Point(8, 205), Text = "Cell 2" },
                this.textBox17,
                new Label { AutoSize = true, Location = new Point(8, 231), Text = "Name 3" },
                this.textBox23,
                new Label { AutoSize = true, Location = new Point(8, 257), Text = "Relation 3" },
                this.textBox24,
                new Label { AutoSize = true, Location = new Point(8, 283), Text = "Phone 3" },
                this.txtAlt3_Phone,
                new Label { AutoSize = true, Location = new Point(8, 309), Text = "Cell 3" },
                this.textBox29 });
            this.pnl_MedicalHistory.SetBounds(8, 18, 314, 100);
            this.pnl_MedicalHistory.Controls.AddRange(new Control[] {
                new CheckBox { AutoSize = true, Location = new Point(4, 4), Text = "Diabetes" },
                new CheckBox { AutoSize = true, Location = new Point(164, 4), Text = "Hypertension" },
                new CheckBox { AutoSize = true, Location = new Point(4, 28), Text = "Heart disease" },
                new CheckBox { AutoSize = true, Location = new Point(164, 28), Text = "Asthma" },
                new CheckBox { AutoSize = true, Location = new Point(4, 52), Text = "COPD" },
                new CheckBox { AutoSize = true, Location = new Point(164, 52), Text = "Seizures" },
                new CheckBox { AutoSize = true, Location = new Point(4, 76), Text = "Stroke" },
                new CheckBox { AutoSize = true, Location = new Point(164, 76), Text = "Dialysis" } });
            this.grpHistory.SetBounds(684, 350, 330, 124);
            this.grpHistory.Text = "Medical history";
            this.grpHistory.Controls.Add(this.pnl_MedicalHistory);
            this.txt_ChiefComplaints.Multiline = true;
            this.txt_ChiefComplaints.SetBounds(8, 32, 314, 38);
            this.txt_FamilyComplaints.Multiline = true;
            this.txt_FamilyComplaints.SetBounds(8, 90, 314, 38);
            this.txt_Allergies.Multiline = true;
            this.txt_Allergies.SetBounds(8, 148, 314, 38);
            this.txt_DocterNarrative.Multiline = true;
            this.txt_DocterNarrative.SetBounds(8, 206, 314, 38);
            this.grpNotes.SetBounds(684, 478, 330, 250);
            this.grpNotes.Text = "Complaints and notes";
            this.grpNotes.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(8, 16), Text = "Chief complaints" },
                this.txt_ChiefComplaints,
                new Label { AutoSize = true, Location = new Point(8, 74), Text = "Family complaints" },
                this.txt_FamilyComplaints,
                new Label { AutoSize = true, Location = new Point(8, 132), Text = "Allergies" },
                this.txt_Allergies,
                new Label { AutoSize = true, Location = new Point(8, 190), Text = "Doctor narrative" },
                this.txt_DocterNarrative });
            this.txtPatientBrowse.SetBounds(110, 736, 400, 20);
            this.LinkPatientDoc.SetBounds(518, 739, 120, 20);
            this.LinkPatientDoc.Text = "Open face sheet";
            this.btnSave.SetBounds(914, 733, 100, 26);
            this.btnSave.Text = b.l("JgBTAGEAdgBlAA==");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyPress += new KeyPressEventHandler(this.buSave_KeyPress);
            this.txt_Ssn.Validating += new System.ComponentModel.CancelEventHandler(this.Txt_Date_Validating);
            this.buAdd.Click += new System.EventHandler(this.buAdd_Click);
            this.cmbPriInsu.TextChanged += new System.EventHandler(this.cmbPriInsu_TextChanged);
            this.LinkPatientDoc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkPatientDoc_LinkClicked);
            this.Load += new System.EventHandler(this.Add_Patient_Load);
            this.AutoScroll = true;
            this.ClientSize = new Size(1022, 768);
            this.Controls.AddRange(new Control[] {
                this.grpPersonal, this.grpAddress, this.grpInsurance, this.grpPickup, this.grpMedicare, this.grpFacility, this.grpPhysician, this.grpReference, this.grpHistory, this.grpNotes,
                new Label { AutoSize = true, Location = new Point(8, 739), Text = "Face sheet file" },
                this.txtPatientBrowse, this.LinkPatientDoc, this.btnSave });
            this.Text = "Patient";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
