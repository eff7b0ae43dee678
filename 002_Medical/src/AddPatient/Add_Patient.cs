/*
 * Runs a Windows Forms dialog that adds a new patient or edits an existing one. On load the form
 * fills the state and insurance lists, then either generates a patient ID or reads the patient,
 * address and insurance rows into the controls. The loaded values are kept as baselines so that
 * later changes can be detected. On save, buSave_KeyPress calls AddDataInDatabase, which checks
 * the SSN, builds insertData from the controls and writes new address and insurance rows only when
 * those fields changed. After the user confirms, buSave_KeyPress adds or updates the patient row,
 * and the text of btnSave decides which of the two it does.
 */
namespace AddPatient{	
	public partial class Add_Patient : System.Windows.Forms.Form{		
		/// <summary>
		/// session and connectionString are read during load, so they must be set before the form
		/// is shown; a nonzero PATIENT_ID puts the form into edit mode.
		/// </summary>
		public Medical.Session session;
		public string connectionString;
		public long PATIENT_ID;
		/// <summary>
		/// isEdit is set only in Add_Patient_Load, when PATIENT_ID is nonzero.
		/// </summary>
		bool isEdit, ChangeInsurance;
		/// <summary>
		/// IDs of the patient's current address and insurance rows, looked up in LoadDataOfPatient;
		/// they stay 0 for a new patient.
		/// </summary>
		long pAddressID, pInsuranceID;
		/// <summary>
		/// Baselines read in LoadDataOfPatient; CheckAddressTextBox, CheckInsuranceTextBox and
		/// CheckDuplicationofSSN compare the controls against them to decide whether anything
		/// changed. For a new patient they stay null, so no trimmed control text can equal them.
		/// </summary>
		string address, city, state, zipcode, pan, panIssueDate, panExpireDate, pInsurance, policyNo, groupNo, pInstuanceNo, ssn;
		/// <summary>
		/// Parts of the stored attachment file name split on '.', filled only in edit mode and used
		/// by CheckPatientDocSheet.
		/// </summary>
		string[] pArr;
		/// <summary>
		/// Used for fetches by patient ID and as a staging object that CheckPatientDocSheet fills
		/// with attachment data.
		/// </summary>
		Medical.BL_PATIENT_MASTER BL_PATIENT_MASTER = new Medical.BL_PATIENT_MASTER();
		/// <summary>
		/// Collects every value for the patient row; as a field it survives between save attempts,
		/// so values set on one attempt remain on the next unless overwritten.
		/// </summary>
		Medical.BL_PATIENT_MASTER insertData = new Medical.BL_PATIENT_MASTER();
		
		public Add_Patient() {
			InitializeComponent();
		}
		
		private void Add_Patient_Load(object sender, System.EventArgs e) {
			try {
				// The first item goes in before the codes so that index 0 is this b.l value; the
				// same b.l argument is compared against in CheckAddressTextBox.
				txt_PatientState.Items.Add(b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"));
				txt_PatientState.Items.AddRange("AL AK AZ AR CA CO CT DE DC FL GA HI ID IL IN IA KS KY LA ME MD MA MI MN MS MO MT NE NV NH NJ NM NY NC ND OH OK OR PA RI SC SD TN TX UT VT VA WA WV WI WY".Split(' '));
				txt_PatientState.SelectedIndex = 0;
				// RefreshInsuraceCompany needs connectionString, so it must already be set when
				// the form loads.
				RefreshInsuraceCompany();
				// Setting the index fires cmbPriInsu_TextChanged, which clears the insurance
				// fields; because this happens before LoadDataOfPatient, the loaded values are not
				// wiped.
				cmbPriInsu.SelectedIndex = 0;
				if(PATIENT_ID != 0) {
					isEdit = true;
					txtPatientCode.Text = PATIENT_ID.ToString();
					LoadDataOfPatient();
					BL_PATIENT_MASTER.ConnectionString = connectionString;
					// Reads the stored file name from the first row; if the fetch returns no row,
					// the indexer throws, the catch logs it and pArr stays null.
					txtPatientBrowse.Text = BL_PATIENT_MASTER.FetchDataSet(b.l("UABBAFQASQBFAE4AVABfAEkARAA="), PATIENT_ID.ToString()).Tables[0].Rows[0][Medical.BL_ATTACHMENT_Constants.FILENAME].ToString();
					// pArr[0] is the text before the first dot, for example "scan" for "scan.pdf".
					pArr = txtPatientBrowse.Text.Split('.');
				} else {
					// New mode: AddDataInDatabase later parses this text with Convert.ToInt64, so
					// a non-numeric ID makes the save fail through its catch.
					txtPatientCode.Text = Medical.GenerateID.GeneratePatientID();
				}
			} catch(System.Exception ex) {
				Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAGQAUABhAHQAaQBlAG4AdAA="), b.l("QQBkAGQAXwBQAGEAdABpAGUAbgB0AA=="), "Add_Patient_Load", ex.Message);
			}
		}
		
		private void btnSave_Click(object sender, System.EventArgs e) {
			// Clicking sends a synthetic Enter key through the KeyPress handler, so both paths
			// share one save routine.
			buSave_KeyPress(sender, new System.Windows.Forms.KeyPressEventArgs('\r'));
		}
		
		/// <summary>
		/// Returns true once insertData is fully built; the patient row itself is written
		/// afterwards by buSave_KeyPress. By that time any changed address or insurance row has
		/// already been written here.
		/// </summary>
		private bool AddDataInDatabase() {
			try {
				// A duplicate SSN stops the save before anything is built or written.
				if(CheckDuplicationofSSN()) return false;
				// In edit mode PATIENT_ID keeps the value it was loaded with.
				if(isEdit != true) PATIENT_ID = System.Convert.ToInt64(txtPatientCode.Text.Trim());
				insertData.ConnectionString = connectionString;
				insertData.PATIENT_ID = PATIENT_ID;
				insertData.PATIENT_ADDEDBY = session.userCode;
				insertData.PATIENT_REGISTRATION_DATE = DTPRegDate.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
				insertData.DOB = dtp_DOB.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
				insertData.Name = Txt_FirstName.Text.Trim();
				insertData.PHONE_NO = txt_LastName.Text.Trim();
				insertData.Note = txt_MobileNo.Text.Trim();
				insertData.NoteView = chkNoteView.Checked ? b.l("WQBlAHMA") : "";
				insertData.SEX = cmb_Sex.Text.Trim();
				// Dashes are removed, so "123-45-6789" is stored as "123456789".
				insertData.SSC = txt_Ssn.Text.Replace("-", "").Trim();
				insertData.PICKUP_NAME = txt_CompanyName.Text.Trim();
				insertData.PICKUP_ADDRESS = txt_PickupAddress.Text.Trim();
				insertData.PICKUP_CITY = txt_PickupCity.Text.Trim();
				insertData.PICKUP_STATE = txtPickupState.Text.Trim();
				insertData.PICKUP_ZIP = txt_PickPin.Text.Trim();
				insertData.RACE = txtReceivedBy.Text.Trim();
				insertData.PICKUP_DAY = txtPickupBy.Text.Trim();
				insertData.PICKUP_TIME = txtPickupTime.Text.Trim();
				insertData.RETURN_TIME = txtReturnTime.Text.Trim();
				insertData.TOTAL_MILES = txtMedicare.Text.Trim();
				insertData.MEDICARE_PHONE = txt_MediHealthName.Text.Trim();
				insertData.MEDICATE_PHONE = textBox35.Text.Trim();
				insertData.FACILITY_NAME = txtFacility_CompName.Text.Trim();
				insertData.FACILITY_ADDRESS = txtFacility_CompAddress.Text.Trim();
				insertData.FACILITY_CITY = txt_FacilityCompCity.Text.Trim();
				insertData.FACILITY_STATE = txtFacility_CompState.Text.Trim();
				insertData.FACILITY_ZIP = txtFacility_CompPin.Text.Trim();
				insertData.FACILITY_PHONE = txtFacility_PhoneNo.Text.Trim();
				insertData.PHYSICIAN_NAME = txtHospital_Name.Text.Trim();
				insertData.PHYSICIAN_ADDRESS = textBox20.Text.Trim();
				insertData.PHYSICIAN_CITY = textBox21.Text.Trim();
				insertData.PHYSICIAN_PHONE = textBox22.Text.Trim();
				insertData.NAME_RP1 = txtReferName1.Text.Trim();
				insertData.RELATIONSHIP_RP1 = txtRelation1.Text.Trim();
				insertData.PHONE_RP1 = txtPhone1.Text.Trim();
				insertData.CELL_RP1 = textBox5.Text.Trim();
				insertData.NAME_RP2 = textBox11.Text.Trim();
				insertData.RELATIONSHIP_RP2 = textBox12.Text.Trim();
				insertData.PHONE_RP2 = txtPhone2.Text.Trim();
				insertData.CELL_RP2 = textBox17.Text.Trim();
				insertData.NAME_RP3 = textBox23.Text.Trim();
				insertData.RELATIONSHIP_RP3 = textBox24.Text.Trim();
				insertData.PHONE_RP3 = txtAlt3_Phone.Text.Trim();
				insertData.CELL_RP3 = textBox29.Text.Trim();
				insertData.MEDICAL_HISTORY = "";
				// Every control in the panel is cast to CheckBox. The text of each checked box is
				// appended with a trailing comma, for example "X,Y,", which LoadDataOfPatient
				// later splits.
				foreach(System.Windows.Forms.CheckBox chk in pnl_MedicalHistory.Controls) {
					if(chk.Checked) insertData.MEDICAL_HISTORY += chk.Text + ",";
				}
				insertData.MEDI_NECESSITY_TRAN = txt_Height.Text.Trim();
				insertData.ChiefComplaints = txt_ChiefComplaints.Text.Trim();
				insertData.FamilyComplaints = txt_FamilyComplaints.Text.Trim();
				insertData.Allergies = txt_Allergies.Text.Trim();
				insertData.DocterNarrative = txt_DocterNarrative.Text.Trim();
				Medical.BL_ADDRESS BL_Add = new Medical.BL_ADDRESS();
				BL_Add.ConnectionString = connectionString;
				// Defaults to the existing address ID (0 for a new patient) and is replaced only
				// when a new address row is actually added.
				insertData.ADDRESSID = pAddressID;
				if(CheckAddressTextBox(ref BL_Add) && BL_Add.Add()) insertData.ADDRESSID = BL_Add.ADDRESSID;
				Medical.BL_PATIENT_INSURANCEINFO BL_INS = new Medical.BL_PATIENT_INSURANCEINFO();
				BL_INS.ConnectionString = connectionString;
				// The result of Add is not checked, and no insurance ID is copied into insertData.
				if(CheckInsuranceTextBox(ref BL_INS)) BL_INS.Add();
				// Attachment fields are copied only when CheckPatientDocSheet staged a new file;
				// otherwise insertData keeps whatever it already held.
				if(CheckPatientDocSheet()) {
					insertData.ATTACH_FOEFACESHEET = BL_PATIENT_MASTER.ATTACH_FOEFACESHEET;
					insertData.FILENAME = BL_PATIENT_MASTER.FILENAME;
					insertData.CREATION_DATE = BL_PATIENT_MASTER.CREATION_DATE;
					insertData.CREATEDBY = BL_PATIENT_MASTER.CREATEDBY;
				}
				return true;
			} catch(System.Exception ex) {
				Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAGQAUABhAHQAaQBlAG4AdAA="), b.l("QQBkAGQAXwBQAGEAdABpAGUAbgB0AA=="), "AddDataInDatabase", ex.Message);
				return false;
			}
		}
		
		private void ClearControls() {
			// Walks only two levels: the form's direct children and their children. Text boxes
			// nested deeper, or placed directly on the form, are not cleared here.
			foreach(System.Windows.Forms.Control grp in Controls) {
				foreach(System.Windows.Forms.Control c in grp.Controls) {
					// TextBoxBase covers TextBox, MaskedTextBox and RichTextBox.
					if(c is System.Windows.Forms.TextBoxBase) c.Text = "";
				}
			}
			txtPatientBrowse.Text = "";
			foreach(System.Windows.Forms.CheckBox chk in pnl_MedicalHistory.Controls) chk.Checked = false;
			chkNoteView.Checked = false;
			cmb_Sex.Text = "";
			txt_PatientState.SelectedIndex = 0;
			cmbPriInsu.SelectedIndex = 0;
			DTPRegDate.Value = dtp_DOB.Value = System.DateTime.Now;
		}
		
		private void RefreshInsuraceCompany() {
			// Clearing the list drops the selection, so callers set SelectedIndex or Text
			// afterwards.
			cmbPriInsu.Items.Clear();
			cmbPriInsu.Items.Add(b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"));
			Medical.BL_INSURANCE_COMPANY BL_Comp = new Medical.BL_INSURANCE_COMPANY();
			BL_Comp.ConnectionString = connectionString;
			System.Data.DataSet ds = BL_Comp.FetchDataSet();
			if(ds != null) {
				// Column 1 of each row supplies the display name; when ds is null only the first
				// item remains.
				foreach(System.Data.DataRow row in ds.Tables[0].Rows) cmbPriInsu.Items.Add(row[1].ToString());
			}
		}
		
		private byte[] GetBytesFromFile(string fullFilePath) {
			// ReadAllBytes throws if the file is missing, which is why CheckPatientDocSheet checks
			// File.Exists first.
			return System.IO.File.ReadAllBytes(fullFilePath);
		}
		
		void LoadDataOfPatient() {
			try {
				// This label is the value that the second branch of buSave_KeyPress and the edit
				// branch of CheckDuplicationofSSN compare against, so setting it switches saving
				// into update mode.
				btnSave.Text = b.l("JgBVAHAAZABhAHQAZQA=");
				// The ID and the registration date are locked because the update is keyed on
				// PATIENT_ID.
				txtPatientCode.Enabled = false;
				DTPRegDate.Enabled = false;
				Medical.BL_PATIENT_MASTER BL = new Medical.BL_PATIENT_MASTER();
				BL.ConnectionString = connectionString;
				System.Data.DataSet ds = BL.FetchDataSet(b.l("UABBAFQASQBFAE4AVABfAEkARAA="), PATIENT_ID.ToString());
				if(ds == null) {
					System.Windows.Forms.MessageBox.Show(b.l(""), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
				// A missing row makes this indexer throw; the catch at the end logs it and the
				// remaining fields stay as they were.
				Txt_FirstName.Text = ds.Tables[0].Rows[0][b.l("TgBhAG0AZQA=")].ToString();
				txt_LastName.Text = ds.Tables[0].Rows[0][b.l("UABIAE8ATgBFAF8ATgBPAA==")].ToString();
				txt_MobileNo.Text = ds.Tables[0].Rows[0][b.l("TgBvAHQAZQA=")].ToString();
				if(System.Convert.ToString(ds.Tables[0].Rows[0][b.l("TgBvAHQAZQBWAGkAZQB3AA==")]) == b.l("WQBlAHMA")) 			chkNoteView.Checked = true;
				Medical.BL_ADDRESS BL_Add = new Medical.BL_ADDRESS();
				BL_Add.ConnectionString = connectionString;
				BL.ConnectionString = connectionString;
				// The address is found in two steps: first its ID through the patient, then the
				// row through that ID.
				pAddressID = BL.GetAddressId(PATIENT_ID);
				System.Data.DataSet ds1;
				ds1 = BL_Add.FetchDataSet(b.l("QQBEAEQAUgBFAFMAUwBJAEQA"), pAddressID.ToString());
				// When no address row exists, the baseline fields stay null, so any address
				// entered later counts as changed.
				if(ds1.Tables[0] != null && ds1.Tables[0].Rows.Count > 0) {
					address = ds1.Tables[0].Rows[0][b.l("UABBAFQASQBFAE4AVABfAEEARABEAFIARQBTAFMA")].ToString();
					txt_PatientAddress.Text = address;
					city = ds1.Tables[0].Rows[0][b.l("QwBJAFQAWQA=")].ToString();
					txt_PatientCity.Text = city;
					state = ds1.Tables[0].Rows[0][b.l("UwBUAEEAVABFAA==")].ToString();
					txt_PatientState.Text = state;
					zipcode = ds1.Tables[0].Rows[0][b.l("WgBJAFAAQwBPAEQARQA=")].ToString();
					txt_PatientPin.Text = zipcode;
				} 
				Medical.BL_PATIENT_INSURANCEINFO BL_INS = new Medical.BL_PATIENT_INSURANCEINFO();
				BL_INS.ConnectionString = connectionString;
				pInsuranceID = BL_INS.GetInsuranceId(PATIENT_ID);
				ds1 = BL_INS.FetchDataSet(b.l("SQBOAFMAVQBSAEEATgBDAEUAXwBJAEQA"), pInsuranceID.ToString());
				if(ds1.Tables[0] != null && ds1.Tables[0].Rows.Count > 0) {
					pan = ds1.Tables[0].Rows[0][b.l("UABBAE4A")].ToString();
					panIssueDate = ds1.Tables[0].Rows[0][b.l("UABBAE4AXwBJAFMAUwBVAEUAXwBEAEEAVABFAA==")].ToString();
					// If the stored date is blank, the baseline takes the control's current text,
					// so an untouched control still compares as unchanged in
					// CheckInsuranceTextBox.
					if(panIssueDate != b.l("")) {
						txtPanIssueDate.Text = panIssueDate;
					} else {
						panIssueDate = txtPanIssueDate.Text;
					}
					panExpireDate = ds1.Tables[0].Rows[0][b.l("UABBAE4AXwBFAFgAUABJAFIARQBfAEQAQQBUAEUA")].ToString();
					if(panExpireDate != b.l("")) {
						txtPanExpireDate.Text = panExpireDate;
					} else {
						panExpireDate = txtPanExpireDate.Text;
					} 
					pInsurance = ds1.Tables[0].Rows[0][b.l("UABSAEkAXwBJAE4AUwBVAFIAQQBOAEMARQA=")].ToString();
					if(pInsurance != b.l("")) {
						// Setting Text fires cmbPriInsu_TextChanged, which clears PAN, policy,
						// group, phone and two other boxes. Those boxes are assigned after this
						// line, so this line must stay ahead of them.
						cmbPriInsu.Text = pInsurance;
					} else {
						// The baseline becomes the same b.l value as the first list item, so
						// leaving the first item selected compares as unchanged.
						pInsurance = b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A");
					}
					txtPan.Text = pan;
					policyNo = ds1.Tables[0].Rows[0][b.l("UABPAEwASQBDAFkAXwBOAE8A")].ToString();
					txt_PolicyNo.Text = policyNo;
					groupNo = ds1.Tables[0].Rows[0][b.l("RwBSAE8AVQBQAF8ATgBPAA==")].ToString();
					txt_GroupNo.Text = groupNo;
					pInstuanceNo = ds1.Tables[0].Rows[0][b.l("UABIAF8ATgBPAF8ASQBOAFMA")].ToString();
					if(pInstuanceNo != b.l("")) {
						txt_InsuPhNo.Text = pInstuanceNo;
					} else {
						// The baseline becomes the same b.l value that CheckInsuranceTextBox
						// treats as an unfilled phone box.
						pInstuanceNo = b.l("KAAgACAAIAApACAAIAAgACAALQA=");
					}
				} 
				// If the conversion fails, the empty catch leaves the picker at its current value.
				try {DTPRegDate.Value = System.Convert.ToDateTime(ds.Tables[0].Rows[0][b.l("UABBAFQASQBFAE4AVABfAFIARQBHAEkAUwBUAFIAQQBUAEkATwBOAF8ARABBAFQARQA=")]);} catch{}
				try {dtp_DOB.Value = System.Convert.ToDateTime(ds.Tables[0].Rows[0][b.l("RABPAEIA")].ToString());} catch{}
				cmb_Sex.Text = ds.Tables[0].Rows[0][b.l("UwBFAFgA")].ToString();
				// Kept as a baseline so that CheckDuplicationofSSN skips the lookup in edit mode
				// when the SSN is unchanged.
				ssn = ds.Tables[0].Rows[0][b.l("UwBTAEMA")].ToString();
				txt_Ssn.Text = ds.Tables[0].Rows[0][b.l("UwBTAEMA")].ToString();
				txt_CompanyName.Text = ds.Tables[0].Rows[0][b.l("UABJAEMASwBVAFAAXwBOAEEATQBFAA==")].ToString();
				txt_PickupAddress.Text = ds.Tables[0].Rows[0][b.l("UABJAEMASwBVAFAAXwBBAEQARABSAEUAUwBTAA==")].ToString();
				txt_PickupCity.Text = ds.Tables[0].Rows[0][b.l("UABJAEMASwBVAFAAXwBDAEkAVABZAA==")].ToString();
				txtPickupState.Text = ds.Tables[0].Rows[0][b.l("UABJAEMASwBVAFAAXwBTAFQAQQBUAEUA")].ToString();
				txt_PickPin.Text = ds.Tables[0].Rows[0][b.l("UABJAEMASwBVAFAAXwBaAEkAUAA=")].ToString();
				txtReceivedBy.Text = ds.Tables[0].Rows[0][b.l("UgBBAEMARQA=")].ToString();
				txtPickupBy.Text = ds.Tables[0].Rows[0][b.l("UABJAEMASwBVAFAAXwBEAEEAWQA=")].ToString();
				txtPickupTime.Text = ds.Tables[0].Rows[0][b.l("UABJAEMASwBVAFAAXwBUAEkATQBFAA==")].ToString();
				txtReturnTime.Text = ds.Tables[0].Rows[0][b.l("UgBFAFQAVQBSAE4AXwBUAEkATQBFAA==")].ToString();
				txtMedicare.Text = ds.Tables[0].Rows[0][b.l("VABPAFQAQQBMAF8ATQBJAEwARQBTAA==")].ToString();
				txt_MediHealthName.Text = ds.Tables[0].Rows[0][b.l("TQBFAEQASQBDAEEAUgBFAF8AUABIAE8ATgBFAA==")].ToString();
				textBox35.Text = ds.Tables[0].Rows[0][b.l("TQBFAEQASQBDAEEAVABFAF8AUABIAE8ATgBFAA==")].ToString();
				txtFacility_CompName.Text = ds.Tables[0].Rows[0][b.l("RgBBAEMASQBMAEkAVABZAF8ATgBBAE0ARQA=")].ToString();
				txtFacility_CompAddress.Text = ds.Tables[0].Rows[0][b.l("RgBBAEMASQBMAEkAVABZAF8AQQBEAEQAUgBFAFMAUwA=")].ToString();
				txt_FacilityCompCity.Text = ds.Tables[0].Rows[0][b.l("RgBBAEMASQBMAEkAVABZAF8AQwBJAFQAWQA=")].ToString();
				txtFacility_CompState.Text = ds.Tables[0].Rows[0][b.l("RgBBAEMASQBMAEkAVABZAF8AUwBUAEEAVABFAA==")].ToString();
				txtFacility_CompPin.Text = ds.Tables[0].Rows[0][b.l("RgBBAEMASQBMAEkAVABZAF8AWgBJAFAA")].ToString();
				txtFacility_PhoneNo.Text = ds.Tables[0].Rows[0][b.l("RgBBAEMASQBMAEkAVABZAF8AUABIAE8ATgBFAA==")].ToString();
				txtHospital_Name.Text = ds.Tables[0].Rows[0][b.l("UABIAFkAUwBJAEMASQBBAE4AXwBOAEEATQBFAA==")].ToString();
				textBox20.Text = ds.Tables[0].Rows[0][b.l("UABIAFkAUwBJAEMASQBBAE4AXwBBAEQARABSAEUAUwBTAA==")].ToString();
				textBox21.Text = ds.Tables[0].Rows[0][b.l("UABIAFkAUwBJAEMASQBBAE4AXwBDAEkAVABZAA==")].ToString();
				textBox22.Text = ds.Tables[0].Rows[0][b.l("UABIAFkAUwBJAEMASQBBAE4AXwBQAEgATwBOAEUA")].ToString();
				txtReferName1.Text = ds.Tables[0].Rows[0][b.l("TgBBAE0ARQBfAFIAUAAxAA==")].ToString();
				txtRelation1.Text = ds.Tables[0].Rows[0][b.l("UgBFAEwAQQBUAEkATwBOAFMASABJAFAAXwBSAFAAMQA=")].ToString();
				txtPhone1.Text = ds.Tables[0].Rows[0][b.l("UABIAE8ATgBFAF8AUgBQADEA")].ToString();
				textBox5.Text = ds.Tables[0].Rows[0][b.l("QwBFAEwATABfAFIAUAAxAA==")].ToString();
				textBox11.Text = ds.Tables[0].Rows[0][b.l("TgBBAE0ARQBfAFIAUAAyAA==")].ToString();
				textBox12.Text = ds.Tables[0].Rows[0][b.l("UgBFAEwAQQBUAEkATwBOAFMASABJAFAAXwBSAFAAMgA=")].ToString();
				txtPhone2.Text = ds.Tables[0].Rows[0][b.l("UABIAE8ATgBFAF8AUgBQADIA")].ToString();
				textBox17.Text = ds.Tables[0].Rows[0][b.l("QwBFAEwATABfAFIAUAAyAA==")].ToString();
				textBox23.Text = ds.Tables[0].Rows[0][b.l("TgBBAE0ARQBfAFIAUAAzAA==")].ToString();
				textBox24.Text = ds.Tables[0].Rows[0][b.l("UgBFAEwAQQBUAEkATwBOAFMASABJAFAAXwBSAFAAMwA=")].ToString();
				txtAlt3_Phone.Text = ds.Tables[0].Rows[0][b.l("UABIAE8ATgBFAF8AUgBQADMA")].ToString();
				textBox29.Text = ds.Tables[0].Rows[0][b.l("QwBFAEwATABfAFIAUAAzAA==")].ToString();
				// "X,Y," splits into "X", "Y" and "". Blank entries are skipped and each remaining
				// entry checks every box whose text matches it, ignoring case.
				string[] SP = ds.Tables[0].Rows[0][b.l("TQBFAEQASQBDAEEATABfAEgASQBTAFQATwBSAFkA")].ToString().Split(',');
				for(int i=0;i<SP.Length;i++) {
					if(SP[i].Trim() != b.l("")) {
						for(int j=0; j<pnl_MedicalHistory.Controls.Count;j++) {
							// Any control in the panel that is not a CheckBox makes this cast
							// throw, which stops the rest of the loading through the outer catch.
							System.Windows.Forms.CheckBox chk = (System.Windows.Forms.CheckBox)(object)pnl_MedicalHistory.Controls[j];
							if(SP[i].ToUpper() == chk.Text.ToUpper())                           
							  chk.Checked = true;
						}
					}
				}
				
				txt_Height.Text=ds.Tables[0].Rows[0][b.l("TQBFAEQASQBfAE4ARQBDAEUAUwBTAEkAVABZAF8AVABSAEEATgA=")].ToString();
				txt_Weight.Text=ds.Tables[0].Rows[0][b.l("")].ToString();
				txt_ChiefComplaints.Text = ds.Tables[0].Rows[0][b.l("TQBFAEQASQBDAEEAVABJAE8ATgBTAA==")].ToString();
				txt_FamilyComplaints.Text = ds.Tables[0].Rows[0][b.l("QwBIAEkARQBGAF8AQwBPAE0AUABMAEEASQBOAFQA")].ToString();
				txt_Allergies.Text = ds.Tables[0].Rows[0][b.l("QQBMAEwARQBSAEcASQBFAFMA")].ToString();
				txt_DocterNarrative.Text = ds.Tables[0].Rows[0][b.l("RABPAEMAVABPAFIAXwBOAEEAUgBSAEEAVABJAFYARQA=")].ToString();
			} catch(System.Exception ex) {
				Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAGQAUABhAHQAaQBlAG4AdAA="), b.l("QQBkAGQAXwBQAGEAdABpAGUAbgB0AA=="), b.l("TABvAGEAZABEAGEAdABhAE8AZgBQAGEAdABpAGUAbgB0AA=="), ex.Message);	
			}
		}
		/// <summary>
		/// Writes the stored attachment bytes to the temp directory under the name imageTemp and
		/// returns that full path. If no row was found or an error occurred, it returns the initial
		/// b.l value instead.
		/// </summary>
		private string DecodeImage(string imageTemp) {
			string s = b.l("");
			try{
				BL_PATIENT_MASTER.ConnectionString = connectionString;
				System.Data.DataSet ds = BL_PATIENT_MASTER.FetchDataSet(b.l("UABBAFQASQBFAE4AVABfAEkARAA="), PATIENT_ID.ToString());                         
				if(ds != null) {
					if(ds.Tables[0] != null) {
						if(ds.Tables[0].Rows.Count >0) {
							byte[] byData  = (byte[])ds.Tables[0].Rows[0][b.l("QQBUAFQAQQBDAEgAXwBGAE8AUgBGAEEAQwBFAFMASABFAEUAVAA=")];
							// FileMode.Create overwrites any existing temp file of the same name.
							System.IO.FileStream FS = new System.IO.FileStream(System.IO.Path.GetTempPath() + imageTemp,System.IO.FileMode.Create);
							FS.Write(byData,0,System.Convert.ToInt32(byData.Length));
							FS.Seek(0,System.IO.SeekOrigin.Begin);
							FS.Close();					
							s=System.IO.Path.GetTempPath() + imageTemp;
						}
					}
				}                        
			}catch(System.Exception ex){
				Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAGQAUABhAHQAaQBlAG4AdAA="), b.l("QQBkAGQAXwBQAGEAdABpAGUAbgB0AA=="), b.l(""), ex.Message);
			}
			return s;
		}
		
		private bool CheckAddressTextBox(ref Medical.BL_ADDRESS im) {
			try {
				// Continues only if at least one address field is filled; the first list item of
				// the state box does not count as filled.
				if(txt_PatientAddress.Text.Trim() != b.l("") || txt_PatientCity.Text.Trim() != b.l("") || (txt_PatientState.Text.Trim() != b.l("") && txt_PatientState.Text.Trim() != b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A")) || txt_PatientPin.Text.Trim() != b.l("")) {
					// If every field matches the loaded baseline, no new row is needed, and
					// AddDataInDatabase keeps pAddressID.
					if(txt_PatientAddress.Text.Trim() == address && txt_PatientCity.Text.Trim() == city && (txt_PatientState.Text.Trim() == state || txt_PatientState.Text.Trim() == b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A")) && txt_PatientPin.Text.Trim() == zipcode) {
						return false;
					}
					// Each change gets a freshly generated ID, so an edit adds a new address row
					// rather than changing the old one.
					im.ADDRESSID = System.Convert.ToInt64(Medical.GenerateID.GenerateAddressID());
					im.PATIENT_ID = PATIENT_ID;
					im.PATIENT_ADDRESS = txt_PatientAddress.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
					im.CITY = txt_PatientCity.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
					// The first list item is never stored as a state.
					if(txt_PatientState.Text.Trim() != b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A")) {
						im.STATE = txt_PatientState.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
					}
					im.ZIPCODE = txt_PatientPin.Text.Trim();
					return true;
				} else {
					return false;
				}
			}catch{
				// Any exception makes the method report that there is nothing to add.
				return false;
			}
		}
		
		private bool CheckInsuranceTextBox(ref Medical.BL_PATIENT_INSURANCEINFO im) {
			try {
				string date = System.DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
				// Continues if any insurance field differs from its empty or fixed b.l value.
				if (txtPan.Text.Trim() != b.l("") || txtPanIssueDate.Text != b.l("IAAgAC8AIAAgAC8A") || txtPanExpireDate.Text != b.l("IAAgAC8AIAAgAC8A") || (cmbPriInsu.Text.Trim() != b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A") && cmbPriInsu.Text.Trim() != b.l("")) || (txt_PolicyNo.Text.Trim() != b.l("") || txt_GroupNo.Text.Trim() != b.l("")) || txt_InsuPhNo.Text.Trim() != b.l("KAAgACAAIAApACAAIAAgACAALQA=")) {
					// All fields equal to the loaded baselines means nothing changed, so no
					// insurance row is added.
					if(txtPan.Text.Trim() == pan && txtPanIssueDate.Text == panIssueDate && txtPanExpireDate.Text == panExpireDate && cmbPriInsu.Text.Trim() == pInsurance && txt_PolicyNo.Text.Trim() == policyNo && txt_GroupNo.Text.Trim() == groupNo && txt_InsuPhNo.Text.Trim() == pInstuanceNo){
						return false;
					}
					im.PATIENT_ID = PATIENT_ID;
					// Like the address, a changed insurance record gets a new generated ID and a
					// new row.
					im.INSURANCE_ID = System.Convert.ToInt64(Medical.GenerateID.GenerateInsuranceID());
					im.PAN = txtPan.Text.Trim();
					if(txtPanIssueDate.Text != b.l("IAAgAC8AIAAgAC8A")) im.PAN_ISSUE_DATE = txtPanIssueDate.Text;
					if(txtPanExpireDate.Text != b.l("IAAgAC8AIAAgAC8A")) im.PAN_EXPIRE_DATE = txtPanExpireDate.Text;
					if(cmbPriInsu.Text.Trim() != b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A")) {
						im.PRI_INSURANCE = cmbPriInsu.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
					}
					im.POLICY_NO = txt_PolicyNo.Text.Trim();
					im.GROUP_NO = txt_GroupNo.Text.Trim();
					if(txt_InsuPhNo.Text != b.l("KAAgACAAIAApACAAIAAgACAALQA=")) {
						im.PH_NO_INS = txt_InsuPhNo.Text.Trim();
					}
					return true;
				} else {
					return false;
				} 
			}catch{
				return false;
			}
		}
		
		private bool CheckPatientDocSheet() {
			try {
				if(txtPatientBrowse.Text.Trim() != b.l("")) {
					string str = txtPatientBrowse.Text.Trim();
					string[] strnameArray =str.Split('.');
					if(pArr != null){
						// A file name whose part before the first dot matches the stored one
						// counts as unchanged; for example, loaded "scan.pdf" with the box still
						// showing "scan.pdf" returns false.
						if(strnameArray[0] == pArr[0]) {
							return false;
						}
					}
					// Only a path that exists on disk is read; any other text returns false.
					if(System.IO.File.Exists(txtPatientBrowse.Text.Trim())) {
						byte[] ImageData = GetBytesFromFile(txtPatientBrowse.Text);
						BL_PATIENT_MASTER.ATTACH_FOEFACESHEET = ImageData;
						BL_PATIENT_MASTER.PATIENT_ID = PATIENT_ID;
						BL_PATIENT_MASTER.CREATION_DATE = System.DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
						// Only the extension from Path.GetExtension is kept, appended to a b.l
						// value; for "C:\docs\scan.pdf" that is ".pdf".
						BL_PATIENT_MASTER.FILENAME = b.l("") + System.IO.Path.GetExtension(txtPatientBrowse.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA==")));
						BL_PATIENT_MASTER.CREATEDBY = session.userCode;
						return true;
					} else {
						return false;
					}
				} else {
					return false;
				}
			}catch{
				return false;
			}
		}
		
		private void buSave_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Only the Enter key triggers a save.
			if(e.KeyChar == '\r') {
				try {
					System.Windows.Forms.DialogResult r;
					// The mode is chosen by the button text. LoadDataOfPatient's label selects
					// update; this label selects add; any other text does nothing.
					if(btnSave.Text == b.l("JgBTAGEAdgBlAA==")) {
						bool check = AddDataInDatabase();
						if(check == true) {
							r = System.Windows.Forms.MessageBox.Show(b.l("RABvACAAWQBvAHUAIAB3AGEAbgB0ACAAdABvACAAcwBhAHYAZQAgAHQAaABpAHMAIAByAGUAYwBvAHIAZAA/AA=="), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
							if(r == System.Windows.Forms.DialogResult.Yes) {
								// The form is cleared and closed only when the add succeeds; on
								// failure it stays open with its data.
								if(insertData.Add()) {
									System.Windows.Forms.MessageBox.Show(b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAbwBmACAAUABhAHQAaQBlAG4AdAAgAGkAcwAgAGEAZABkAGUAZAAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5AC4A"), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
									ClearControls();
									Close();
								} else {
									System.Windows.Forms.MessageBox.Show(b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAbwBmACAAUABhAHQAaQBlAG4AdAAgAGkAcwAgAGYAYQBpAGwAZQBkACAAdABvACAAYQBkAGQALgA="), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								}
							}
						}
					}else if(btnSave.Text == b.l("JgBVAHAAZABhAHQAZQA=")) {
						bool check = AddDataInDatabase();
						if(check) {
							// DoEvents processes pending window messages before the confirmation
							// dialog opens.
							System.Windows.Forms.Application.DoEvents();
							r = System.Windows.Forms.MessageBox.Show(b.l("RABvACAAWQBvAHUAIAB3AGEAbgB0ACAAdABvACAAcwBhAHYAZQAgAHQAaABpAHMAIAByAGUAYwBvAHIAZAA/AA=="), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
							if(r == System.Windows.Forms.DialogResult.Yes) {
								// The update is keyed on PATIENT_ID.
								if(insertData.Update(b.l("UABBAFQASQBFAE4AVABfAEkARAA="), PATIENT_ID.ToString())) {
									System.Windows.Forms.MessageBox.Show(b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAbwBmACAAUABhAHQAaQBlAG4AdAAgAGkAcwAgAHUAcABkAGEAdABlAGQAIABzAHUAYwBjAGUAcwBzAGYAdQBsAGwAeQAuAA=="), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
									ClearControls();
									Close();
								} else {
									System.Windows.Forms.MessageBox.Show(b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAbwBmACAAUABhAHQAaQBlAG4AdAAgAGkAcwAgAGYAYQBpAGwAZQBkACAAdABvACAAdQBwAGQAYQB0AGUALgA="), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								} 
							} 
						} 
					}
				} catch(System.Exception GenExc){
					Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAGQAUABhAHQAaQBlAG4AdAA="), b.l("QQBkAGQAXwBQAGEAdABpAGUAbgB0AA=="), b.l("YgB0AG4AUwBhAHYAZQBfAEMAbABpAGMAawA="), GenExc.Message);	
				}
			}
		}
		
		private bool CheckDuplicationofSSN() {	
			bool chkduplicatedssn=false;
			try {
				string[] arrSSN;	
				string str="" ;
				insertData.ConnectionString = connectionString;
				System.Data.DataSet ds;
				// In new mode the SSN is always checked.
				if(isEdit != true) {
					arrSSN = (txt_Ssn.Text).Split('-');
					// The text is split on dashes and the first three parts are joined, so
					// "123-45-6789" becomes "123456789". Fewer than three parts throws; the catch
					// logs it and returns false.
					str=arrSSN[0]+arrSSN[1]+arrSSN[2];
					ds = insertData.CheckDuplicationOfSSN(b.l("UwBTAEMA"),str);
					if(ds != null) {
						if(ds.Tables[0] != null) {
							if(ds.Tables[0].Rows.Count >0) {
								// The first column of the first row is read as a count, and any
								// value above 0 marks the SSN as a duplicate.
								int sr = System.Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
								if(sr>0) {
									System.Windows.Forms.MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABlAG4AdABlAHIAIABwAHIAbwBwAGUAcgAgAFMAUwBOAC4AVABoAGkAcwAgAFMAUwBOACAAaQBzACAAYQBsAHIAZQBhAGQAeQAgAG8AZgAgAGEAbgBvAHQAaABlAHIAIABQAGUAcgBzAG8AbgAuAA=="), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
									// The box is cleared and focused so that the user re-enters
									// the SSN.
									txt_Ssn.Text="";
									txt_Ssn.Focus();
									chkduplicatedssn = true;
								}
							} 
						} 
					}
				} else if(isEdit == true && btnSave.Text == b.l("JgBVAHAAZABhAHQAZQA=")) { 
					arrSSN = (txt_Ssn.Text).Split('-');
					str=arrSSN[0]+arrSSN[1]+arrSSN[2];
					// In edit mode the lookup runs only when the SSN differs from the loaded
					// value, so a patient's own SSN is not reported as a duplicate.
					if(str != ssn) {
						ds = insertData.CheckDuplicationOfSSN(b.l("UwBTAEMA"),str);
						if(ds != null) {
							if(ds.Tables[0] != null) {
								if(ds.Tables[0].Rows.Count >0) {
									int sr = System.Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
									if(sr>0) {
										System.Windows.Forms.MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABlAG4AdABlAHIAIABwAHIAbwBwAGUAcgAgAFMAUwBOAC4AVABoAGkAcwAgAFMAUwBOACAAaQBzACAAYQBsAHIAZQBhAGQAeQAgAG8AZgAgAGEAbgBvAHQAaABlAHIAIABQAGUAcgBzAG8AbgAuAA=="), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
										txt_Ssn.Text="";
										txt_Ssn.Focus();
										chkduplicatedssn=true;
									}
								}
							} 
						}
					}
				}
				return chkduplicatedssn;
				
			} catch(System.Exception ex){
				Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAGQAUABhAHQAaQBlAG4AdAA="), b.l("QQBkAGQAXwBQAGEAdABpAGUAbgB0AA=="), b.l("YwBoAGUAYwBrAFMAUwBOAA=="), ex.Message);
				// After an exception the flag keeps whatever value it had, which is false unless
				// it was set before the failure.
				return chkduplicatedssn;
			}
		}
		
		private void Txt_Date_Validating(object sender, System.EventArgs e) {
			// Runs the check when the field validates and ignores the result; the save runs the
			// check again anyway.
			CheckDuplicationofSSN();
		}
		
		private void buAdd_Click(object sender, System.EventArgs e) {
			try {
				// Adding an insurance company depends on a static permission flag on
				// Medical.Session.
				if(Medical.Session.Add_Insurance_Company == true) {
					Medical.AddInsurance frm = new Medical.AddInsurance();
					frm.session = session;
					frm.connectionString = connectionString;
					// Exceptions from the dialog are swallowed so that the form continues.
					try {frm.ShowDialog();} catch{}
    					
					try {
						if(frm.isSelected == true) {
							// The list is reloaded before the new name is selected so that the
							// name is present; setting Text fires cmbPriInsu_TextChanged, which
							// clears the insurance fields.
							RefreshInsuraceCompany();
							
							cmbPriInsu.Text = frm.insuranceName;
						}
					} catch{}
					
				} else {
					System.Windows.Forms.MessageBox.Show(b.l("UwBvAHIAcgB5ACwAWQBvAHUAIABkAG8AIABuAG8AdAAgAGgAYQB2AGUAIAByAGkAZwBoAHQAcwAgAHQAbwAgAGEAZABkACAAaQBuAHMAdQByAGEAbgBjAGUAIABjAG8AbQBwAGEAbgB5AC4A"), session.MsgTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			} catch(System.Exception ex) {
				Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAGQAUABhAHQAaQBlAG4AdAA="), b.l("QQBkAGQAXwBQAGEAdABpAGUAbgB0AA=="), b.l(""), ex.Message);
			}
		}
		
		/// <summary>
		/// Fires on every Text change, including the ones made in code by Add_Patient_Load,
		/// LoadDataOfPatient and buAdd_Click.
		/// </summary>
		private void cmbPriInsu_TextChanged(object sender, System.EventArgs e) {
			try {
				txt_MediHealthName.Text = b.l("");
				textBox35.Text = b.l("");
				txtPan.Text=b.l("");
				txt_PolicyNo.Text = b.l("");
				txt_GroupNo.Text = b.l("");
				txt_InsuPhNo.Text = b.l("");
				ChangeInsurance = true;
			} catch{}
		}
		
		private void LinkPatientDoc_LinkClicked(object sender, System.EventArgs e) {
			try {
				// The text of the browse box is used as the name of the temp file.
				string sTemp1 = DecodeImage(txtPatientBrowse.Text);
				if(sTemp1.Trim() != b.l("") && System.IO.File.Exists(sTemp1)) {
					// Process.Start opens the file with the handler the system associates with its
					// type.
					System.Diagnostics.Process.Start(sTemp1);
				} 
			}catch(System.Exception ex){
				Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAGQAUABhAHQAaQBlAG4AdAA="), b.l("QQBkAGQAXwBQAGEAdABpAGUAbgB0AA=="), b.l(""), ex.Message);
			}
		}
	}
} 
