/*
 * A Windows Forms dialog that creates or edits one call record. On Load it fills the lookup combo
 * boxes from several data-access objects. In edit mode it then copies the record selected by
 * oldCallId into the controls. Save runs ValidateData, which includes a duplicate call-number
 * query. It then copies every control into a fresh BL_OLDCALLSMG and calls Add or Update. Callers
 * must set connectionString, session, mode and, for edits, oldCallId before the form loads, and
 * can read isEdited, retCall and paymentStage after it closes.
 */
namespace Medical
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// One form serves both modes; the mode field decides which path Load and Save take, and all
    /// data access uses the connectionString field.
    /// </summary>
    public class NewOldCall : Form
    {
        /// <summary>
        /// Key value passed, with the same encoded column name, to both FetchDataSet and Update, so
        /// the record that is read is the record that is written; only the edit path reads it.
        /// </summary>
        public string oldCallId;
        /// <summary>
        /// When non-null, refreshGrid receives the newly added call after a successful add; the
        /// edit path never calls it, so callers of an edit read retCall instead.
        /// </summary>
        public CallManagement host;
        private Label lblCallNumber;
        private TextBox txtCallNumber;
        private Label lblPatientName;
        private Label lblPickupLocation;
        private Label lblDestination;
        private Label lblCallType;
        private TextBox txtAmount;
        private Label lblAmountBilled;
        private TextBox txtBeginningMiles;
        private Label lblBeginningMiles;
        private TextBox txtEndingMiles;
        private Label lblEndingMiles;
        private TextBox txtTotalMiles;
        private Label lblTotalMiles;
        private Label lblDriver;
        private Label lblMedic;
        private Label lblPrimaryInsurance;
        private Label lblSecondaryInsurance;
        private Label lblEnroute;
        private DateTimePicker dtpEnroute;
        private DateTimePicker dtpLoading;
        private Label lblLoading;
        private DateTimePicker dtpOnScene;
        private Label lblOnScene;
        private DateTimePicker dtpAtHospital;
        private Label lblAtHospital;
        private DateTimePicker dtpInService;
        private Label lblInService;
        private Label lblDateOfService;
        private ComboBox cmbPatients;
        private ComboBox cmbLocations;
        private ComboBox cmbDestinations;
        private ComboBox cmbCallType;
        private Label lblSeparator;
        private ComboBox cmbDriver;
        private ComboBox cmbMedic;
        private ComboBox cmbPIns;
        private ComboBox cmbSIns;
        private Label lblCurrentStatus;
        private RadioButton rdUnpaid;
        private RadioButton rdInProcess;
        private RadioButton rdPaid;
        private RadioButton rdDenial;
        /// <summary>
        /// Every message box reads session.MsgTitle, so this must be set before the user can save;
        /// ValidateData shows its messages outside any try block.
        /// </summary>
        public Session session = null;
        /// <summary>
        /// Defaults to new-record mode; editOldCall makes Load fetch the record, Save call
        /// updateCall, and ValidateData run the duplicate check only when the number was changed.
        /// </summary>
        public oldCallType mode = oldCallType.newOldCall;
        /// <summary>
        /// Copied into every data-access object the form creates and passed straight to the
        /// duplicate-check query; it stays empty unless the caller sets it.
        /// </summary>
        public string connectionString = "";
        /// <summary>
        /// Set by addCall or updateCall to the same stage code written to STAGE, so a caller can
        /// learn the chosen stage after the form closes; it stays empty if no stage radio was
        /// checked.
        /// </summary>
        public string paymentStage = "";
        /// <summary>
        /// Replaced by the submitted object only after Update succeeds; before that it is the empty
        /// instance created here.
        /// </summary>
        public BL_OLDCALLSMG retCall = new BL_OLDCALLSMG();
        /// <summary>
        /// Becomes true only after a successful update, and btSave_Click closes the form in edit
        /// mode only when it is true.
        /// </summary>
        public bool isEdited = false;
        /// <summary>
        /// Call number as loaded from the database, kept so that saving an edit with an unchanged
        /// number does not match the record's own row in the duplicate check.
        /// </summary>
        private string originalCallNumber = "";

        /// <summary>
        /// Only builds the controls; lookup and record loading wait for the Load event, so fields
        /// the caller sets after construction are already in place.
        /// </summary>
        public NewOldCall()
        {
            InitializeComponent();
        }

        private Glass.GlassButton btClose;
        private Glass.GlassButton btClear;
        private Glass.GlassButton btSave;
        private DateTimePicker dtpService;
        private System.ComponentModel.IContainer components = null;

        static NewOldCall()
        {
        }

        /// <summary>
        /// Reads only the first row of the first table returned for oldCallId and copies each
        /// column's string form into its control. A null dataset or zero rows leaves every control
        /// at its default. The combo boxes are DropDownList style, so assigning Text can only
        /// select an item already in the list; this is why Load fills the lookups before calling
        /// this method.
        /// </summary>
        private void loadCallDetails()
        {
            BL_OLDCALLSMG call = new BL_OLDCALLSMG();
            call.ConnectionString = connectionString;
            DataSet ds = call.FetchDataSet(b.l("TwBMAEQASQBEAA=="), oldCallId);
            if (ds != null)
            {
                if (ds.Tables[0] != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Kept apart from the textbox so that later edits to the textbox do not
                        // change the value ValidateData compares against.
                        originalCallNumber = ds.Tables[0].Rows[0][b.l("QwBBAEwATABOAFUATQBCAEUAUgA=")].ToString();
                        txtCallNumber.Text = ds.Tables[0].Rows[0][b.l("QwBBAEwATABOAFUATQBCAEUAUgA=")].ToString();
                        cmbPatients.Text = ds.Tables[0].Rows[0][b.l("UABBAFQASQBFAE4AVABOAEEATQBFAA==")].ToString();
                        // Convert.ToDateTime on the column's string throws a FormatException for
                        // text it cannot parse, and nothing in this method catches it.
                        dtpService.Value = System.Convert.ToDateTime(ds.Tables[0].Rows[0][b.l("RABBAFQARQBPAEYAUwBFAFIAVgBJAEMARQA=")].ToString());
                        cmbLocations.Text = ds.Tables[0].Rows[0][b.l("UABJAEMASwBVAFAATABPAEMAQQBUAEkATwBOAA==")].ToString();
                        cmbDestinations.Text = ds.Tables[0].Rows[0][b.l("RABFAFMAVABMAE8AQwBBAFQASQBPAE4A")].ToString();
                        cmbCallType.Text = ds.Tables[0].Rows[0][b.l("QwBBAEwATABUAFkAUABFAA==")].ToString();
                        txtAmount.Text = ds.Tables[0].Rows[0][b.l("QQBNAE8AVQBOAFQAQgBJAEwATABFAEQA")].ToString();
                        txtBeginningMiles.Text = ds.Tables[0].Rows[0][b.l("QgBFAEcASQBOAEkATgBHAE0ASQBMAEUAUwA=")].ToString();
                        txtEndingMiles.Text = ds.Tables[0].Rows[0][b.l("RQBOAEQASQBOAEcATQBJAEwARQBTAA==")].ToString();
                        txtTotalMiles.Text = ds.Tables[0].Rows[0][b.l("VABPAFQAQQBMAE0ASQBMAEUAUwA=")].ToString();
                        // These columns hold time-of-day strings written with the same format as
                        // addCall. Parsing a time-only string gives that time on the current date,
                        // which the time-only pickers then show.
                        dtpEnroute.Value = System.Convert.ToDateTime(ds.Tables[0].Rows[0][b.l("RQBOAFIATwBVAFQA")].ToString());
                        dtpOnScene.Value = System.Convert.ToDateTime(ds.Tables[0].Rows[0][b.l("TwBOAFMAQwBFAE4ARQA=")].ToString());
                        dtpLoading.Value = System.Convert.ToDateTime(ds.Tables[0].Rows[0][b.l("TABPAEEARABJAE4ARwA=")].ToString());
                        dtpAtHospital.Value = System.Convert.ToDateTime(ds.Tables[0].Rows[0][b.l("QQBUAEgATwBTAFAASQBUAEEATAA=")].ToString());
                        dtpInService.Value = System.Convert.ToDateTime(ds.Tables[0].Rows[0][b.l("SQBOAFMARQBSAFYASQBDAEUA")].ToString());
                        cmbDriver.Text = ds.Tables[0].Rows[0][b.l("RABSAEkAVgBFAFIA")].ToString();
                        cmbMedic.Text = ds.Tables[0].Rows[0][b.l("TQBFAEQASQBDAA==")].ToString();
                        cmbPIns.Text = ds.Tables[0].Rows[0][b.l("UABJAE4AUwBVAFIAQQBOAEMARQA=")].ToString();
                        cmbSIns.Text = ds.Tables[0].Rows[0][b.l("UwBJAE4AUwBVAFIAQQBOAEMARQA=")].ToString();
                        // The stored stage code is compared with four encoded codes. Each match
                        // sets the status label and checks the matching radio button; a code that
                        // matches none leaves every radio unchecked and the label unchanged.
                        string stage = ds.Tables[0].Rows[0][b.l("UwBUAEEARwBFAA==")].ToString();
                        if (stage == b.l("VQA="))
                        {
                            lblCurrentStatus.Text = b.l("QwB1AHIAcgBlAG4AdAAgAFMAdABhAHQAdQBzACAAOgAgAFUAbgBwAGEAaQBkAA==");
                            rdUnpaid.Checked = true;
                        }
                        if (stage == b.l("SQA="))
                        {
                            lblCurrentStatus.Text = b.l("QwB1AHIAcgBlAG4AdAAgAFMAdABhAHQAdQBzACAAOgAgAEkAbgAgAFAAcgBvAGMAZQBzAHMA");
                            rdInProcess.Checked = true;
                        }
                        if (stage == b.l("RAA="))
                        {
                            lblCurrentStatus.Text = b.l("QwB1AHIAcgBlAG4AdAAgAFMAdABhAHQAdQBzACAAOgAgAEQAZQBuAGkAYQBsAA==");
                            rdDenial.Checked = true;
                        }
                        if (stage == b.l("UAA="))
                        {
                            lblCurrentStatus.Text = b.l("QwB1AHIAcgBlAG4AdAAgAFMAdABhAHQAdQBzACAAOgAgAFAAYQBpAGQA");
                            rdPaid.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lookups are loaded before any record so the combo boxes can match loaded text. Edit mode
        /// returns early, which keeps the loaded date and stage instead of the defaults below and
        /// disables Clear. New mode defaults the service date to now and checks Unpaid, so a stage
        /// is always chosen unless the user changes it.
        /// </summary>
        private void NewOldCall_Load(object sender, EventArgs e)
        {
            loadPatients();
            loadCallTypes();
            loadLocations();
            loadEmployees();
            loadInsurances();
            if (mode == oldCallType.editOldCall)
            {
                loadCallDetails();
                btSave.Text = b.l("VQBwAGQAYQB0AGUA");
                btClear.Enabled = false;
                return;
            }
            dtpService.Value = System.DateTime.Now;
            btSave.Text = b.l("UwBhAHYAZQA=");
            rdUnpaid.Checked = true;
        }

        /// <summary>
        /// Validation runs first and aborts the save on any failure. Edit mode then updates and
        /// closes only on success. New mode adds and then asks whether to keep entering: Yes clears
        /// the fields and keeps the form open, No closes it. A failed add leaves the form open with
        /// the entered data.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            if (mode == oldCallType.editOldCall)
            {
                updateCall();
                // isEdited is false after a failed update, so the form stays open for another
                // attempt.
                if (isEdited)
                    Close();
            }
            else if (addCall())
            {
                if (MessageBox.Show(b.l("RABvACAAeQBvAHUAIAB3AGEAbgB0ACAAdABvACAAYwBvAG4AdABpAG4AdQBlACAAYQBkAGQAaQBuAGcAIABuAGUAdwAgAHIAZQBjAG8AcgBkAD8A"), session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    clearControls();
                    return;
                }
                Close();
            }
        }

        /// <summary>
        /// Resets the call number, the text fields and the combo box texts. The date pickers and
        /// stage radios keep their values, so times and stage carry over to the next entry. Any
        /// exception is swallowed.
        /// </summary>
        public void clearControls()
        {
            try
            {
                txtCallNumber.Text = "";
                cmbPatients.Text = "";
                cmbLocations.Text = "";
                cmbDestinations.Text = "";
                cmbCallType.Text = "";
                txtAmount.Text = "";
                txtBeginningMiles.Text = "";
                txtEndingMiles.Text = "";
                txtTotalMiles.Text = "";
                cmbDriver.Text = "";
                cmbMedic.Text = "";
                cmbPIns.Text = "";
                cmbSIns.Text = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows one message and returns false,
        /// so the user sees one problem at a time. The required fields are call number, patient,
        /// pickup, destination, call type, both mileages, total miles, driver, medic and primary
        /// insurance; amount and secondary insurance are not checked. The mileage order check comes
        /// last and only runs after every required field is present.
        /// </summary>
        public bool ValidateData()
        {
            bool result;
            if (txtCallNumber.Text.Trim() == "")
            {
                MessageBox.Show(b.l(""), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = false;
            }
            else
            {
                if (mode == oldCallType.newOldCall)
                {
                    // callNumberExists shows its own message and clears the textbox when it finds
                    // a match. It returns false for text that is not a number, so such a number
                    // passes here and later fails to convert in addCall, which reports a generic
                    // failure.
                    if (callNumberExists(txtCallNumber.Text))
                    {
                        return false;
                    }
                }
                else
                {
                    if (mode == oldCallType.editOldCall)
                    {
                        // This is an exact string comparison with the loaded number; an unchanged
                        // edit skips the query entirely.
                        if (txtCallNumber.Text != originalCallNumber)
                        {
                            if (callNumberExists(txtCallNumber.Text))
                            {
                                return false;
                            }
                        }
                    }
                }
                if (cmbPatients.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("UABhAHQAaQBlAG4AdAAnAHMAIABuAGEAbQBlACAAaQBzACAAcgBlAHEAdQBpAHIAZQBkAC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    result = false;
                }
                else
                {
                    if (cmbLocations.Text.Trim() == "")
                    {
                        MessageBox.Show(b.l("UwBvAHUAcgBjAGUAIABsAG8AYwBhAHQAaQBvAG4AIABpAHMAIAByAGUAcQB1AGkAcgBlAGQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        result = false;
                    }
                    else
                    {
                        if (cmbDestinations.Text.Trim() == "")
                        {
                            MessageBox.Show(b.l("RABlAHMAdABpAG4AYQB0AGkAbwBuACAAbABvAGMAYQB0AGkAbwBuACAAaQBzACAAcgBlAHEAdQBpAHIAZQBkAC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            result = false;
                        }
                        else
                        {
                            if (cmbCallType.Text.Trim() == "")
                            {
                                MessageBox.Show(b.l(""), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                result = false;
                            }
                            else
                            {
                                if (txtBeginningMiles.Text.Trim() == "")
                                {
                                    MessageBox.Show(b.l(""), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    result = false;
                                }
                                else
                                {
                                    if (txtEndingMiles.Text.Trim() == "")
                                    {
                                        MessageBox.Show(b.l(""), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        result = false;
                                    }
                                    else
                                    {
                                        if (txtTotalMiles.Text.Trim() == "")
                                        {
                                            MessageBox.Show(b.l("VABvAHQAYQBsACAAbQBpAGwAYQBnAGUAIABpAHMAIAByAGUAcQB1AGkAcgBlAGQA"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            result = false;
                                        }
                                        else
                                        {
                                            if (cmbDriver.Text.Trim() == "")
                                            {
                                                MessageBox.Show(b.l("RAByAGkAdgBlAHIAIABuAGEAbQBlACAAaQBzACAAcgBlAHEAdQBpAHIAZQBkAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                result = false;
                                            }
                                            else
                                            {
                                                if (cmbMedic.Text.Trim() == "")
                                                {
                                                    MessageBox.Show(b.l("TQBlAGQAaQBjACAAbgBhAG0AZQAgAGkAcwAgAHIAZQBxAHUAaQByAGUAZAA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    result = false;
                                                }
                                                else
                                                {
                                                    if (cmbPIns.Text.Trim() == "")
                                                    {
                                                        MessageBox.Show(b.l(""), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        result = false;
                                                    }
                                                    else
                                                    {
                                                        long beginningMiles, endingMiles;
                                                        // numeric_KeyPress filters typed characters, but
                                                        // pasted text still reaches the box, so both values
                                                        // are parsed again here before they are compared.
                                                        if (!long.TryParse(txtBeginningMiles.Text, out beginningMiles) || !long.TryParse(txtEndingMiles.Text, out endingMiles))
                                                        {
                                                            MessageBox.Show("Beginning and ending miles must be whole numbers.", session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            result = false;
                                                        }
                                                        else if (beginningMiles > endingMiles)
                                                        {
                                                            MessageBox.Show(b.l("RQBuAGQAaQBuAGcAIABtAGkAbABlAHMAIABjAGEAbgAgAG4AZQB2AGUAcgAgAGIAZQAgAGwAZQBzAHMAIAB0AGgAYQBuACAAYgBlAGcAaQBuAG4AaQBuAGcAIABtAGkAbABlAHMA"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            result = false;
                                                        }
                                                        else
                                                        {
                                                            result = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a new record from the controls with an id from GenerateID.GenerateOldCallID. Any
        /// conversion or data error inside the try block shows the same failure message as a false
        /// return from Add and yields false. On success it shows a confirmation and refreshes the
        /// host grid. It returns true whether or not a host is set.
        /// </summary>
        private bool addCall()
        {
            try
            {
                BL_OLDCALLSMG call = new BL_OLDCALLSMG();
                call.ConnectionString = connectionString;
                string newId = GenerateID.GenerateOldCallID();
                // Convert.ToInt64 throws if the generated id is not numeric; the catch below turns
                // that into a failed add.
                call.OLDID = System.Convert.ToInt64(newId);
                call.CALLNUMBER = System.Convert.ToInt64(txtCallNumber.Text.Trim());
                // The same pair of Replace arguments is applied to every free-text field stored,
                // and updateCall uses the same pair, so both paths store text in the same form.
                call.PATIENTNAME = cmbPatients.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                // The date and time format strings are the same ones used in updateCall, so both
                // paths store matching formats.
                call.DATEOFSERVICE = dtpService.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                call.PICKUPLOCATION = cmbLocations.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.DESTLOCATION = cmbDestinations.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.CALLTYPE = cmbCallType.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.AMOUNTBILLED = txtAmount.Text.Trim();
                // Miles are validated as whole numbers but stored as float; values above
                // 16,777,216 may not be exact in that type.
                call.BEGININGMILES = System.Convert.ToSingle(txtBeginningMiles.Text.Trim());
                call.ENDINGMILES = System.Convert.ToSingle(txtEndingMiles.Text.Trim());
                call.TOTALMILES = System.Convert.ToSingle(txtTotalMiles.Text.Trim());
                call.ENROUT = dtpEnroute.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.ONSCENE = dtpOnScene.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.LOADING = dtpLoading.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.ATHOSPITAL = dtpAtHospital.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.INSERVICE = dtpInService.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.DRIVER = cmbDriver.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.MEDIC = cmbMedic.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.PINSURANCE = cmbPIns.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                if (cmbSIns.Text.Trim() == "")
                {
                    cmbSIns.Text = b.l("");
                }
                call.SINSURANCE = cmbSIns.Text.Trim();
                // Writes the same deleted-flag code that updateCall writes and clears the
                // deleted-by field.
                call.OLDCALLDELETED = b.l("TgA=");
                call.OLDCALLDELETEDBY = "";
                // The four radios share the form as their parent, so at most one is checked. Each
                // branch sets STAGE and paymentStage together, so the two always agree after a
                // save.
                if (rdUnpaid.Checked)
                {
                    call.STAGE = b.l("VQA=");
                    paymentStage = b.l("VQA=");
                }
                if (rdInProcess.Checked)
                {
                    call.STAGE = b.l("SQA=");
                    paymentStage = b.l("SQA=");
                }
                if (rdDenial.Checked)
                {
                    call.STAGE = b.l("RAA=");
                    paymentStage = b.l("RAA=");
                }
                if (rdPaid.Checked)
                {
                    call.STAGE = b.l("UAA=");
                    paymentStage = b.l("UAA=");
                }
                // A false return from Add shows the failure message and skips the grid refresh.
                if (!call.Add())
                {
                    MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIABhAGQAZAAgAG4AZQB3ACAAcgBlAGMAbwByAGQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                MessageBox.Show(b.l("UgBlAGMAbwByAGQAIABzAGEAdgBlAGQAIABzAHUAYwBjAGUAcwBzAGYAdQBsAGwAeQAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (host != null)
                {
                    host.refreshGrid(call);
                    return true;
                }
                return true;
            }
            catch
            {
                MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIABhAGQAZAAgAG4AZQB3ACAAcgBlAGMAbwByAGQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Mirrors addCall without generating an id and writes to the row selected by oldCallId.
        /// Instead of returning a result, it reports success through isEdited and retCall, which
        /// btSave_Click and the caller read. Exceptions show the failure message and leave both
        /// fields untouched.
        /// </summary>
        private void updateCall()
        {
            try
            {
                BL_OLDCALLSMG call = new BL_OLDCALLSMG();
                call.ConnectionString = connectionString;
                call.CALLNUMBER = System.Convert.ToInt64(txtCallNumber.Text.Trim());
                call.PATIENTNAME = cmbPatients.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.DATEOFSERVICE = dtpService.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                call.PICKUPLOCATION = cmbLocations.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.DESTLOCATION = cmbDestinations.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.CALLTYPE = cmbCallType.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.AMOUNTBILLED = txtAmount.Text.Trim();
                call.BEGININGMILES = System.Convert.ToSingle(txtBeginningMiles.Text.Trim());
                call.ENDINGMILES = System.Convert.ToSingle(txtEndingMiles.Text.Trim());
                call.TOTALMILES = System.Convert.ToSingle(txtTotalMiles.Text.Trim());
                call.ENROUT = dtpEnroute.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.ONSCENE = dtpOnScene.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.LOADING = dtpLoading.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.ATHOSPITAL = dtpAtHospital.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.INSERVICE = dtpInService.Value.ToString(b.l("aABoADoAbQBtADoAcwBzACAAdAB0AA=="));
                call.DRIVER = cmbDriver.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                call.MEDIC = cmbMedic.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                // Unlike addCall, the primary insurance text is stored trimmed without the Replace
                // step.
                call.PINSURANCE = cmbPIns.Text.Trim();
                if (cmbSIns.Text.Trim() == "")
                {
                    cmbSIns.Text = b.l("");
                }
                call.SINSURANCE = cmbSIns.Text.Trim();
                call.OLDCALLDELETED = b.l("TgA=");
                call.OLDCALLDELETEDBY = "";
                if (rdUnpaid.Checked)
                {
                    call.STAGE = b.l("VQA=");
                    paymentStage = b.l("VQA=");
                }
                if (rdInProcess.Checked)
                {
                    call.STAGE = b.l("SQA=");
                    paymentStage = b.l("SQA=");
                }
                if (rdDenial.Checked)
                {
                    call.STAGE = b.l("RAA=");
                    paymentStage = b.l("RAA=");
                }
                if (rdPaid.Checked)
                {
                    call.STAGE = b.l("UAA=");
                    paymentStage = b.l("UAA=");
                }
                // The column name and key are the same pair used by loadCallDetails.
                if (!call.Update(b.l("TwBMAEQASQBEAA=="), oldCallId))
                {
                    MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIAB1AHAAZABhAHQAZQAgAHQAaABlACAAcgBlAGMAbwByAGQA"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show(b.l("UgBlAGMAbwByAGQAIAB1AHAAZABhAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // This is the only place either output field is set, so both signal a completed
                // update.
                isEdited = true;
                retCall = call;
                return;
            }
            catch
            {
                MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIAB1AHAAZABhAHQAZQAgAHQAaABlACAAcgBlAGMAbwByAGQA"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// btClose is also the form's CancelButton, so Esc goes through the same close.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            clearControls();
        }

        /// <summary>
        /// Recomputes total miles only when both boxes hold text. For example, beginning 1200 and
        /// ending 1250 give 50. A negative result leaves the previous total in place; ValidateData
        /// still rejects that order on save. Parse failures are swallowed.
        /// </summary>
        private void calculateTotalMiles()
        {
            try
            {
                if (txtBeginningMiles.Text.Trim() != "" && txtEndingMiles.Text.Trim() != "")
                {
                    long beginning = System.Convert.ToInt64(txtBeginningMiles.Text.Trim());
                    long ending = System.Convert.ToInt64(txtEndingMiles.Text.Trim());
                    long total = ending - beginning;
                    if (total >= 0L)
                    {
                        txtTotalMiles.Text = total.ToString();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Uses the pZBUq8653uaDrbl05F.kpZlUpUadiX0Ks0xom object with adg set to the connection
        /// string, and adds the second column of every row returned by yKCZRbe1J. Exceptions are
        /// written through ErrorLogger and leave the list partly or wholly empty.
        /// </summary>
        private void loadPatients()
        {
            try
            {
                pZBUq8653uaDrbl05F.kpZlUpUadiX0Ks0xom patients = new pZBUq8653uaDrbl05F.kpZlUpUadiX0Ks0xom();
                patients.adg = connectionString;
                DataSet ds = patients.yKCZRbe1J();
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                            {
                                cmbPatients.Items.Add(row[1].ToString());
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("UgB1AG4AUgBlAHAAbwByAHQAXwA="), b.l("bABvAGEAZABQAGEAdABpAGUAbgB0AHMA"), ex.Message);
            }
        }

        /// <summary>
        /// One location list fills both the pickup and destination boxes, so any stored location
        /// can be used in either role.
        /// </summary>
        private void loadLocations()
        {
            try
            {
                BL_LOCATION location = new BL_LOCATION();
                location.ConnectionString = connectionString;
                DataSet ds = location.FetchDataSet();
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                            {
                                cmbLocations.Items.Add(row[1].ToString());
                                cmbDestinations.Items.Add(row[1].ToString());
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("UgB1AG4AUgBlAHAAbwByAHQAXwA="), b.l(""), ex.Message);
            }
        }

        private void loadCallTypes()
        {
            try
            {
                BL_CALLTYPE callType = new BL_CALLTYPE();
                callType.ConnectionString = connectionString;
                DataSet ds = callType.FetchDataSet();
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                            {
                                cmbCallType.Items.Add(row[1].ToString());
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("UgB1AG4AUgBlAHAAbwByAHQAXwA="), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// The same employee rows fill both driver and medic; each item is the named column's raw
        /// cell value rather than its string form. With zero rows the loop simply adds nothing.
        /// </summary>
        private void loadEmployees()
        {
            try
            {
                BL_EMPLOYEE_MASTER employee = new BL_EMPLOYEE_MASTER();
                employee.ConnectionString = connectionString;
                DataSet ds = null;
                ds = employee.FetchDataSet();
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                        {
                            cmbMedic.Items.Add(row[b.l("TABPAEcASQBOAF8ATgBBAE0ARQA=")]);
                            cmbDriver.Items.Add(row[b.l("TABPAEcASQBOAF8ATgBBAE0ARQA=")]);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("UgB1AG4AUgBlAHAAbwByAHQAXwA="), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Two fixed entries, including "N/A", are added before the fetched rows and before the
        /// null check, so they are present even when the fetch returns nothing. Choosing "N/A"
        /// satisfies the primary-insurance requirement in ValidateData.
        /// </summary>
        private void loadInsurances()
        {
            try
            {
                BL_INSURANCE_COMPANY insurance = new BL_INSURANCE_COMPANY();
                insurance.ConnectionString = connectionString;
                DataSet ds = insurance.FetchDataSet();
                cmbPIns.Items.Add(b.l(""));
                cmbSIns.Items.Add(b.l(""));
                cmbPIns.Items.Add("N/A");
                cmbSIns.Items.Add("N/A");
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                            {
                                cmbPIns.Items.Add(row[1].ToString());
                                cmbSIns.Items.Add(row[1].ToString());
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("UgB1AG4AUgBlAHAAbwByAHQAXwA="), b.l("bABvAGEAZABJAG4AcwB1AHIAYQBuAGMAZQBzAA=="), ex.Message);
            }
        }

        /// <summary>
        /// Lets digits and control characters such as Backspace through and swallows every other
        /// key; it is also wired to the read-only total box.
        /// </summary>
        private void numeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Wired to the Validated event of both mileage boxes, so the total is refreshed whenever
        /// focus leaves either box.
        /// </summary>
        private void miles_Validated(object sender, EventArgs e)
        {
            try
            {
                calculateTotalMiles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only when the count query finds at least one row with this number. In that
        /// case it also shows a message, empties the textbox and moves focus back to it. Text that
        /// is not a number, a null or empty result, and any exception all give false.
        /// </summary>
        private bool callNumberExists(string callNumber)
        {
            bool result = false;
            try
            {
                long number;
                if (!long.TryParse(callNumber, out number))
                {
                    return false;
                }
                // The value is the parsed long formatted with the invariant culture, so only
                // digits and at most a leading minus sign are placed between the encoded prefix
                // and suffix.
                string query = b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAATwBMAEQAQwBBAEwATABTAE0ARwAgAFcASABFAFIARQAgAEMAQQBMAEwATgBVAE0AQgBFAFIAIAA9ACcA") + number.ToString(System.Globalization.CultureInfo.InvariantCulture) + b.l("JwA=");
                DBInterface db = new DBInterface();
                System.Data.DataSet dt = db.retriveDatabase(query, connectionString, b.l("TwBMAEQAQwBBAEwATABTAE0ARwA="));
                if (dt != null && dt.Tables[0] != null)
                {
                    if (dt.Tables[0].Rows.Count > 0)
                    {
                        // The query result is read as a single count in the first cell of the
                        // first row.
                        int count = System.Convert.ToInt32(dt.Tables[0].Rows[0][0].ToString());
                        if (count > 0)
                        {
                            MessageBox.Show(b.l("VABoAGkAcwAgAGMAYQBsAGwAIABuAHUAbQBiAGUAcgAgAGEAbAByAGUAYQBkAHkAIABlAHgAaQBzAHQAcwAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtCallNumber.Text = "";
                            txtCallNumber.Focus();
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates and lays out every control. It hooks numeric_KeyPress and miles_Validated to
        /// both mileage boxes, makes the total box read-only, and sets every combo box to
        /// DropDownList so only listed items can be chosen. It also wires the three buttons and the
        /// Load handler, and makes btClose the CancelButton with a Cancel dialog result.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCallNumber = new System.Windows.Forms.Label();
            this.txtCallNumber = new System.Windows.Forms.TextBox();
            this.lblPatientName = new System.Windows.Forms.Label();
            this.lblPickupLocation = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.lblCallType = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblAmountBilled = new System.Windows.Forms.Label();
            this.txtBeginningMiles = new System.Windows.Forms.TextBox();
            this.lblBeginningMiles = new System.Windows.Forms.Label();
            this.txtEndingMiles = new System.Windows.Forms.TextBox();
            this.lblEndingMiles = new System.Windows.Forms.Label();
            this.txtTotalMiles = new System.Windows.Forms.TextBox();
            this.lblTotalMiles = new System.Windows.Forms.Label();
            this.lblDriver = new System.Windows.Forms.Label();
            this.lblMedic = new System.Windows.Forms.Label();
            this.lblPrimaryInsurance = new System.Windows.Forms.Label();
            this.lblSecondaryInsurance = new System.Windows.Forms.Label();
            this.lblEnroute = new System.Windows.Forms.Label();
            this.dtpEnroute = new System.Windows.Forms.DateTimePicker();
            this.dtpLoading = new System.Windows.Forms.DateTimePicker();
            this.lblLoading = new System.Windows.Forms.Label();
            this.dtpOnScene = new System.Windows.Forms.DateTimePicker();
            this.lblOnScene = new System.Windows.Forms.Label();
            this.dtpAtHospital = new System.Windows.Forms.DateTimePicker();
            this.lblAtHospital = new System.Windows.Forms.Label();
            this.dtpInService = new System.Windows.Forms.DateTimePicker();
            this.lblInService = new System.Windows.Forms.Label();
            this.lblDateOfService = new System.Windows.Forms.Label();
            this.cmbPatients = new System.Windows.Forms.ComboBox();
            this.cmbLocations = new System.Windows.Forms.ComboBox();
            this.cmbDestinations = new System.Windows.Forms.ComboBox();
            this.cmbCallType = new System.Windows.Forms.ComboBox();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.cmbDriver = new System.Windows.Forms.ComboBox();
            this.cmbMedic = new System.Windows.Forms.ComboBox();
            this.cmbPIns = new System.Windows.Forms.ComboBox();
            this.cmbSIns = new System.Windows.Forms.ComboBox();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.rdUnpaid = new System.Windows.Forms.RadioButton();
            this.rdInProcess = new System.Windows.Forms.RadioButton();
            this.rdPaid = new System.Windows.Forms.RadioButton();
            this.rdDenial = new System.Windows.Forms.RadioButton();
            this.btClose = new Glass.GlassButton();
            this.btClear = new Glass.GlassButton();
            this.btSave = new Glass.GlassButton();
            this.dtpService = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();

            // lblCallNumber
            this.lblCallNumber.AutoSize = true;
            this.lblCallNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCallNumber.Location = new System.Drawing.Point(61, 12);
            this.lblCallNumber.Name = "lblCallNumber";
            this.lblCallNumber.Size = new System.Drawing.Size(64, 13);
            this.lblCallNumber.TabIndex = 0;
            this.lblCallNumber.Text = ("");

            // txtCallNumber
            this.txtCallNumber.Location = new System.Drawing.Point(127, 9);
            this.txtCallNumber.MaxLength = 225;
            this.txtCallNumber.Name = b.l("dAB4AHQAQwBhAGwAbABOAHUAbQBiAGUAcgA=");
            this.txtCallNumber.Size = new System.Drawing.Size(156, 20);
            this.txtCallNumber.TabIndex = 1;

            // lblPatientName
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPatientName.Location = new System.Drawing.Point(54, 35);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(71, 13);
            this.lblPatientName.TabIndex = 2;
            this.lblPatientName.Text = b.l("UABhAHQAaQBlAG4AdAAgAE4AYQBtAGUA");

            // lblPickupLocation
            this.lblPickupLocation.AutoSize = true;
            this.lblPickupLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPickupLocation.Location = new System.Drawing.Point(40, 199);
            this.lblPickupLocation.Name = "lblPickupLocation";
            this.lblPickupLocation.Size = new System.Drawing.Size(84, 13);
            this.lblPickupLocation.TabIndex = 4;
            this.lblPickupLocation.Text = b.l("UABpAGMAawB1AHAAIABMAG8AYwBhAHQAaQBvAG4A");

            // lblDestination
            this.lblDestination.AutoSize = true;
            this.lblDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDestination.Location = new System.Drawing.Point(20, 223);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(104, 13);
            this.lblDestination.TabIndex = 6;
            this.lblDestination.Text = b.l("RABlAHMAdABpAG4AYQB0AGkAbwBuACAATABvAGMAYQB0AGkAbwBuAA==");

            // lblCallType
            this.lblCallType.AutoSize = true;
            this.lblCallType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCallType.Location = new System.Drawing.Point(74, 247);
            this.lblCallType.Name = "lblCallType";
            this.lblCallType.Size = new System.Drawing.Size(51, 13);
            this.lblCallType.TabIndex = 8;
            this.lblCallType.Text = ("");

            // txtAmount
            this.txtAmount.Location = new System.Drawing.Point(423, 84);
            this.txtAmount.Name = b.l("dAB4AHQAQQBtAG8AdQBuAHQA");
            this.txtAmount.Size = new System.Drawing.Size(156, 20);
            this.txtAmount.TabIndex = 16;

            // lblAmountBilled
            this.lblAmountBilled.AutoSize = true;
            this.lblAmountBilled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAmountBilled.Location = new System.Drawing.Point(350, 87);
            this.lblAmountBilled.Name = "lblAmountBilled";
            this.lblAmountBilled.Size = new System.Drawing.Size(71, 13);
            this.lblAmountBilled.TabIndex = 10;
            this.lblAmountBilled.Text = b.l("QQBtAG8AdQBuAHQAIABCAGkAbABsAGUAZAA=");

            // txtBeginningMiles
            this.txtBeginningMiles.Location = new System.Drawing.Point(423, 107);
            this.txtBeginningMiles.MaxLength = 20;
            this.txtBeginningMiles.Name = "txtBeginningMiles";
            this.txtBeginningMiles.Size = new System.Drawing.Size(156, 20);
            this.txtBeginningMiles.TabIndex = 17;
            this.txtBeginningMiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);
            this.txtBeginningMiles.Validated += new System.EventHandler(this.miles_Validated);

            // lblBeginningMiles
            this.lblBeginningMiles.AutoSize = true;
            this.lblBeginningMiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblBeginningMiles.Location = new System.Drawing.Point(339, 110);
            this.lblBeginningMiles.Name = "lblBeginningMiles";
            this.lblBeginningMiles.Size = new System.Drawing.Size(82, 13);
            this.lblBeginningMiles.TabIndex = 12;
            this.lblBeginningMiles.Text = ("");

            // txtEndingMiles
            this.txtEndingMiles.Location = new System.Drawing.Point(423, 130);
            this.txtEndingMiles.MaxLength = 20;
            this.txtEndingMiles.Name = b.l("dAB4AHQARQBuAGQATQBpAGwAZQBzAA==");
            this.txtEndingMiles.Size = new System.Drawing.Size(156, 20);
            this.txtEndingMiles.TabIndex = 18;
            this.txtEndingMiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);
            this.txtEndingMiles.Validated += new System.EventHandler(this.miles_Validated);

            // lblEndingMiles
            this.lblEndingMiles.AutoSize = true;
            this.lblEndingMiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblEndingMiles.Location = new System.Drawing.Point(347, 133);
            this.lblEndingMiles.Name = "lblEndingMiles";
            this.lblEndingMiles.Size = new System.Drawing.Size(74, 13);
            this.lblEndingMiles.TabIndex = 14;
            this.lblEndingMiles.Text = ("");

            // txtTotalMiles
            this.txtTotalMiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtTotalMiles.Location = new System.Drawing.Point(423, 154);
            this.txtTotalMiles.Name = b.l("dAB4AHQAVABvAHQAYQBsAE0AaQBsAGUAcwA=");
            this.txtTotalMiles.ReadOnly = true;
            this.txtTotalMiles.Size = new System.Drawing.Size(156, 20);
            this.txtTotalMiles.TabIndex = 19;
            this.txtTotalMiles.TabStop = false;
            this.txtTotalMiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);

            // lblTotalMiles
            this.lblTotalMiles.AutoSize = true;
            this.lblTotalMiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTotalMiles.Location = new System.Drawing.Point(355, 157);
            this.lblTotalMiles.Name = "lblTotalMiles";
            this.lblTotalMiles.Size = new System.Drawing.Size(65, 13);
            this.lblTotalMiles.TabIndex = 16;
            this.lblTotalMiles.Text = ("");

            // lblDriver
            this.lblDriver.AutoSize = true;
            this.lblDriver.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDriver.Location = new System.Drawing.Point(385, 181);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(35, 13);
            this.lblDriver.TabIndex = 18;
            this.lblDriver.Text = ("");

            // lblMedic
            this.lblMedic.AutoSize = true;
            this.lblMedic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMedic.Location = new System.Drawing.Point(384, 204);
            this.lblMedic.Name = "lblMedic";
            this.lblMedic.Size = new System.Drawing.Size(36, 13);
            this.lblMedic.TabIndex = 20;
            this.lblMedic.Text = ("");

            // lblPrimaryInsurance
            this.lblPrimaryInsurance.AutoSize = true;
            this.lblPrimaryInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPrimaryInsurance.Location = new System.Drawing.Point(329, 228);
            this.lblPrimaryInsurance.Name = "lblPrimaryInsurance";
            this.lblPrimaryInsurance.Size = new System.Drawing.Size(91, 13);
            this.lblPrimaryInsurance.TabIndex = 22;
            this.lblPrimaryInsurance.Text = ("");

            // lblSecondaryInsurance
            this.lblSecondaryInsurance.AutoSize = true;
            this.lblSecondaryInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSecondaryInsurance.Location = new System.Drawing.Point(313, 252);
            this.lblSecondaryInsurance.Name = "lblSecondaryInsurance";
            this.lblSecondaryInsurance.Size = new System.Drawing.Size(108, 13);
            this.lblSecondaryInsurance.TabIndex = 24;
            this.lblSecondaryInsurance.Text = b.l("UwBlAGMAbwBuAGQAYQByAHkAIABJAG4AcwB1AHIAYQBuAGMAZQA=");

            // lblEnroute
            this.lblEnroute.AutoSize = true;
            this.lblEnroute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblEnroute.Location = new System.Drawing.Point(76, 83);
            this.lblEnroute.Name = "lblEnroute";
            this.lblEnroute.Size = new System.Drawing.Size(49, 13);
            this.lblEnroute.TabIndex = 26;
            this.lblEnroute.Text = b.l("RQBuAFIAbwB1AHQAZQA=");

            // dtpEnroute
            this.dtpEnroute.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEnroute.Location = new System.Drawing.Point(127, 80);
            this.dtpEnroute.Name = b.l("ZAB0AHAARQBuAHIAbwB1AHQAZQA=");
            this.dtpEnroute.Size = new System.Drawing.Size(90, 20);
            this.dtpEnroute.TabIndex = 4;

            // dtpLoading
            this.dtpLoading.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLoading.Location = new System.Drawing.Point(127, 125);
            this.dtpLoading.Name = b.l("ZAB0AHAATABvAGEAZABpAG4AZwA=");
            this.dtpLoading.Size = new System.Drawing.Size(90, 20);
            this.dtpLoading.TabIndex = 6;

            // lblLoading
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblLoading.Location = new System.Drawing.Point(79, 128);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(45, 13);
            this.lblLoading.TabIndex = 28;
            this.lblLoading.Text = ("");

            // dtpOnScene
            this.dtpOnScene.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpOnScene.Location = new System.Drawing.Point(127, 103);
            this.dtpOnScene.Name = b.l("ZAB0AHAATwBuAFMAYwBlAG4AZQA=");
            this.dtpOnScene.Size = new System.Drawing.Size(90, 20);
            this.dtpOnScene.TabIndex = 5;

            // lblOnScene
            this.lblOnScene.AutoSize = true;
            this.lblOnScene.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblOnScene.Location = new System.Drawing.Point(74, 106);
            this.lblOnScene.Name = "lblOnScene";
            this.lblOnScene.Size = new System.Drawing.Size(52, 13);
            this.lblOnScene.TabIndex = 30;
            this.lblOnScene.Text = b.l("TwBuAFMAYwBlAG4AZQA=");

            // dtpAtHospital
            this.dtpAtHospital.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpAtHospital.Location = new System.Drawing.Point(127, 148);
            this.dtpAtHospital.Name = b.l("ZAB0AHAAQQB0AEgAbwBzAHAAaQB0AGEAbAA=");
            this.dtpAtHospital.Size = new System.Drawing.Size(90, 20);
            this.dtpAtHospital.TabIndex = 7;

            // lblAtHospital
            this.lblAtHospital.AutoSize = true;
            this.lblAtHospital.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAtHospital.Location = new System.Drawing.Point(67, 151);
            this.lblAtHospital.Name = "lblAtHospital";
            this.lblAtHospital.Size = new System.Drawing.Size(58, 13);
            this.lblAtHospital.TabIndex = 32;
            this.lblAtHospital.Text = b.l("QQB0ACAASABvAHMAcABpAHQAYQBsAA==");

            // dtpInService
            this.dtpInService.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpInService.Location = new System.Drawing.Point(127, 172);
            this.dtpInService.Name = b.l("ZAB0AHAASQBuAFMAZQByAHYAaQBjAGUA");
            this.dtpInService.Size = new System.Drawing.Size(90, 20);
            this.dtpInService.TabIndex = 8;

            // lblInService
            this.lblInService.AutoSize = true;
            this.lblInService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblInService.Location = new System.Drawing.Point(69, 175);
            this.lblInService.Name = "lblInService";
            this.lblInService.Size = new System.Drawing.Size(57, 13);
            this.lblInService.TabIndex = 34;
            this.lblInService.Text = b.l("SQBuAFMAZQByAHYAaQBjAGUAcwA=");

            // lblDateOfService
            this.lblDateOfService.AutoSize = true;
            this.lblDateOfService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDateOfService.Location = new System.Drawing.Point(44, 60);
            this.lblDateOfService.Name = "lblDateOfService";
            this.lblDateOfService.Size = new System.Drawing.Size(81, 13);
            this.lblDateOfService.TabIndex = 36;
            this.lblDateOfService.Text = b.l("RABhAHQAZQAgAG8AZgAgAFMAZQByAHYAaQBjAGUA");

            // cmbPatients
            this.cmbPatients.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatients.FormattingEnabled = true;
            this.cmbPatients.Location = new System.Drawing.Point(127, 32);
            this.cmbPatients.Name = "cmbPatients";
            this.cmbPatients.Size = new System.Drawing.Size(156, 21);
            this.cmbPatients.TabIndex = 2;

            // cmbLocations
            this.cmbLocations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocations.FormattingEnabled = true;
            this.cmbLocations.Location = new System.Drawing.Point(127, 196);
            this.cmbLocations.Name = b.l("YwBtAGIATABvAGMAYQB0AGkAbwBuAHMA");
            this.cmbLocations.Size = new System.Drawing.Size(156, 21);
            this.cmbLocations.TabIndex = 9;

            // cmbDestinations
            this.cmbDestinations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestinations.FormattingEnabled = true;
            this.cmbDestinations.Location = new System.Drawing.Point(127, 220);
            this.cmbDestinations.Name = b.l("YwBtAGIARABlAHMAdABpAG4AYQB0AGkAbwBuAHMA");
            this.cmbDestinations.Size = new System.Drawing.Size(156, 21);
            this.cmbDestinations.TabIndex = 10;

            // cmbCallType
            this.cmbCallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCallType.FormattingEnabled = true;
            this.cmbCallType.Location = new System.Drawing.Point(127, 244);
            this.cmbCallType.Name = "cmbCallType";
            this.cmbCallType.Size = new System.Drawing.Size(156, 21);
            this.cmbCallType.TabIndex = 11;

            // lblSeparator
            this.lblSeparator.BackColor = System.Drawing.Color.Black;
            this.lblSeparator.Location = new System.Drawing.Point(12, 277);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(570, 1);
            this.lblSeparator.TabIndex = 45;
            this.lblSeparator.Text = ("");

            // cmbDriver
            this.cmbDriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDriver.FormattingEnabled = true;
            this.cmbDriver.Location = new System.Drawing.Point(423, 177);
            this.cmbDriver.Name = b.l("YwBtAGIARAByAGkAdgBlAHIA");
            this.cmbDriver.Size = new System.Drawing.Size(157, 21);
            this.cmbDriver.TabIndex = 19;

            // cmbMedic
            this.cmbMedic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMedic.FormattingEnabled = true;
            this.cmbMedic.Location = new System.Drawing.Point(423, 200);
            this.cmbMedic.Name = "cmbMedic";
            this.cmbMedic.Size = new System.Drawing.Size(157, 21);
            this.cmbMedic.TabIndex = 20;

            // cmbPIns
            this.cmbPIns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPIns.FormattingEnabled = true;
            this.cmbPIns.Location = new System.Drawing.Point(423, 224);
            this.cmbPIns.Name = b.l("YwBtAGIAUABJAG4AcwA=");
            this.cmbPIns.Size = new System.Drawing.Size(157, 21);
            this.cmbPIns.TabIndex = 21;

            // cmbSIns
            this.cmbSIns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSIns.FormattingEnabled = true;
            this.cmbSIns.Location = new System.Drawing.Point(423, 248);
            this.cmbSIns.Name = b.l("YwBtAGIAUwBJAG4AcwA=");
            this.cmbSIns.Size = new System.Drawing.Size(157, 21);
            this.cmbSIns.TabIndex = 22;

            // lblCurrentStatus
            this.lblCurrentStatus.AutoSize = true;
            this.lblCurrentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCurrentStatus.ForeColor = System.Drawing.Color.Maroon;
            this.lblCurrentStatus.Location = new System.Drawing.Point(319, 12);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(101, 13);
            this.lblCurrentStatus.TabIndex = 50;
            this.lblCurrentStatus.Text = ("");

            // rdUnpaid
            this.rdUnpaid.AutoSize = true;
            this.rdUnpaid.Location = new System.Drawing.Point(423, 36);
            this.rdUnpaid.Name = "rdUnpaid";
            this.rdUnpaid.Size = new System.Drawing.Size(59, 17);
            this.rdUnpaid.TabIndex = 12;
            this.rdUnpaid.TabStop = true;
            this.rdUnpaid.Text = b.l("VQBuAHAAYQBpAGQA");
            this.rdUnpaid.UseVisualStyleBackColor = true;

            // rdInProcess
            this.rdInProcess.AutoSize = true;
            this.rdInProcess.Location = new System.Drawing.Point(484, 36);
            this.rdInProcess.Name = b.l("cgBkAEkAbgBQAHIAbwBjAGUAcwBzAA==");
            this.rdInProcess.Size = new System.Drawing.Size(75, 17);
            this.rdInProcess.TabIndex = 13;
            this.rdInProcess.TabStop = true;
            this.rdInProcess.Text = b.l("SQBuACAAUAByAG8AYwBlAHMAcwA=");
            this.rdInProcess.UseVisualStyleBackColor = true;

            // rdPaid
            this.rdPaid.AutoSize = true;
            this.rdPaid.Location = new System.Drawing.Point(484, 59);
            this.rdPaid.Name = "rdPaid";
            this.rdPaid.Size = new System.Drawing.Size(46, 17);
            this.rdPaid.TabIndex = 15;
            this.rdPaid.TabStop = true;
            this.rdPaid.Text = b.l("UABhAGkAZAA=");
            this.rdPaid.UseVisualStyleBackColor = true;

            // rdDenial
            this.rdDenial.AutoSize = true;
            this.rdDenial.Location = new System.Drawing.Point(423, 59);
            this.rdDenial.Name = "rdDenial";
            this.rdDenial.Size = new System.Drawing.Size(55, 17);
            this.rdDenial.TabIndex = 14;
            this.rdDenial.TabStop = true;
            this.rdDenial.Text = ("");
            this.rdDenial.UseVisualStyleBackColor = true;

            // btClose
            this.btClose.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.FadeOnFocus = true;
            this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btClose.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btClose.GlowColor = System.Drawing.Color.YellowGreen;
            this.btClose.InnerBorderColor = System.Drawing.SystemColors.ControlDark;
            this.btClose.Location = new System.Drawing.Point(488, 287);
            this.btClose.Name = b.l("YgB0AEMAbABvAHMAZQA=");
            this.btClose.OuterBorderColor = System.Drawing.SystemColors.GrayText;
            this.btClose.ShineColor = System.Drawing.SystemColors.ControlLight;
            this.btClose.Size = new System.Drawing.Size(95, 22);
            this.btClose.TabIndex = 25;
            this.btClose.TabStop = false;
            this.btClose.Text = ("");
            this.btClose.Click += new System.EventHandler(this.btClose_Click);

            // btClear
            this.btClear.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClear.FadeOnFocus = true;
            this.btClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btClear.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btClear.GlowColor = System.Drawing.Color.YellowGreen;
            this.btClear.InnerBorderColor = System.Drawing.SystemColors.ControlDark;
            this.btClear.Location = new System.Drawing.Point(387, 287);
            this.btClear.Name = b.l("YgB0AEMAbABlAGEAcgA=");
            this.btClear.OuterBorderColor = System.Drawing.SystemColors.GrayText;
            this.btClear.ShineColor = System.Drawing.SystemColors.ControlLight;
            this.btClear.Size = new System.Drawing.Size(95, 22);
            this.btClear.TabIndex = 24;
            this.btClear.TabStop = false;
            this.btClear.Text = ("");
            this.btClear.Click += new System.EventHandler(this.btClear_Click);

            // btSave
            this.btSave.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSave.FadeOnFocus = true;
            this.btSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btSave.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btSave.GlowColor = System.Drawing.Color.YellowGreen;
            this.btSave.InnerBorderColor = System.Drawing.SystemColors.ControlDark;
            this.btSave.Location = new System.Drawing.Point(286, 286);
            this.btSave.Name = b.l("YgB0AFMAYQB2AGUA");
            this.btSave.OuterBorderColor = System.Drawing.SystemColors.GrayText;
            this.btSave.ShineColor = System.Drawing.SystemColors.ControlLight;
            this.btSave.Size = new System.Drawing.Size(95, 22);
            this.btSave.TabIndex = 23;
            this.btSave.TabStop = false;
            this.btSave.Text = b.l("JgBTAGEAdgBlAA==");
            this.btSave.Click += new System.EventHandler(this.btSave_Click);

            // dtpService
            this.dtpService.CustomFormat = "MM/dd/yyyy";
            this.dtpService.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpService.Location = new System.Drawing.Point(127, 56);
            this.dtpService.Name = b.l("ZAB0AHAAUwBlAHIAdgBpAGMAZQA=");
            this.dtpService.Size = new System.Drawing.Size(156, 20);
            this.dtpService.TabIndex = 3;

            // NewOldCall
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(594, 315);
            this.Controls.Add(this.dtpService);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.rdPaid);
            this.Controls.Add(this.rdDenial);
            this.Controls.Add(this.rdInProcess);
            this.Controls.Add(this.rdUnpaid);
            this.Controls.Add(this.lblCurrentStatus);
            this.Controls.Add(this.cmbDriver);
            this.Controls.Add(this.cmbSIns);
            this.Controls.Add(this.cmbPIns);
            this.Controls.Add(this.cmbMedic);
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.cmbCallType);
            this.Controls.Add(this.cmbDestinations);
            this.Controls.Add(this.cmbLocations);
            this.Controls.Add(this.cmbPatients);
            this.Controls.Add(this.lblDateOfService);
            this.Controls.Add(this.dtpInService);
            this.Controls.Add(this.lblInService);
            this.Controls.Add(this.dtpAtHospital);
            this.Controls.Add(this.lblAtHospital);
            this.Controls.Add(this.dtpOnScene);
            this.Controls.Add(this.lblOnScene);
            this.Controls.Add(this.dtpLoading);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.dtpEnroute);
            this.Controls.Add(this.lblEnroute);
            this.Controls.Add(this.lblSecondaryInsurance);
            this.Controls.Add(this.lblPrimaryInsurance);
            this.Controls.Add(this.lblMedic);
            this.Controls.Add(this.lblDriver);
            this.Controls.Add(this.txtTotalMiles);
            this.Controls.Add(this.lblTotalMiles);
            this.Controls.Add(this.txtEndingMiles);
            this.Controls.Add(this.lblEndingMiles);
            this.Controls.Add(this.txtBeginningMiles);
            this.Controls.Add(this.lblBeginningMiles);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblAmountBilled);
            this.Controls.Add(this.lblCallType);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.lblPickupLocation);
            this.Controls.Add(this.lblPatientName);
            this.Controls.Add(this.txtCallNumber);
            this.Controls.Add(this.lblCallNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ("");
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ("");
            this.Load += new System.EventHandler(this.NewOldCall_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
