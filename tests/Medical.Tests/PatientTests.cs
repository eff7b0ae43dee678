/*
 * Drives the Add_Patient form through the real main window after TestSupport.SignIn. Menu clicks
 * open the form, private controls are reached by field name and filled in, and Save presses the
 * save button while message boxes are answered with Yes. Results are checked in two places: in the
 * form, reopened in edit mode through the Open patient menu, and in the database through the
 * business-layer classes. Each test closes the main window in finally, so the next one starts from
 * a fresh sign-in.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AddPatient;
using Xunit;

namespace Medical.Tests
{
    public class PatientTests
    {
        /// <summary>Add_Patient opened from the main window's menu: Office > Add patient (a new patient), or the patient
        /// chosen under Office > Open patient (edit mode).</summary>
        private static Add_Patient Open(MainForm main, long patientId = 0)
        {
            // An id of 0 means a new patient; any other id is looked up among the Open patient
            // submenu items.
            if (patientId == 0)
                TestSupport.Field<ToolStripMenuItem>(main, "menuAddPatient").PerformClick();
            else
            {
                ToolStripMenuItem office = TestSupport.Field<ToolStripMenuItem>(main, "menuCalls");
                office.ShowDropDown();
                // Items are matched by text ending in " (id)", for example " (42)" for patient 42.
                // Single throws if no item or several items match.
                ToolStripItem patient = TestSupport.Field<ToolStripMenuItem>(main, "menuOpenPatient").DropDownItems.Cast<ToolStripItem>().Single(item => item.Text.EndsWith(" (" + patientId + ")"));
                office.HideDropDown();
                patient.PerformClick();
            }
            // The form just opened is taken to be the last Add_Patient among the MDI children.
            return main.MdiChildren.OfType<Add_Patient>().Last();
        }

        private static T Get<T>(Add_Patient form, string name) { return TestSupport.Field<T>(form, name); }

        /// <summary>
        /// Text is set directly, so no key or Validating events fire. Where a test needs
        /// validation, it calls the handler itself.
        /// </summary>
        private static void Type(Add_Patient form, string name, string text) { Get<Control>(form, name).Text = text; }

        /// <summary>Saves with the form's button, answering Yes to its question; returns the message boxes' texts.</summary>
        private static string[] Save(Add_Patient form)
        {
            // ToArray collects the message boxes before returning; a successful save shows two.
            return TestSupport.AnswerMessageBoxes(() => Get<Button>(form, "btnSave").PerformClick(), DialogResult.Yes).ToArray();
        }

        [Fact]
        public void ANewPatientIsSavedWithAddressInsuranceAndComplaintsThenOpenedFromTheMenuAndChanged()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                Add_Patient form = Open(main);
                // A new form proposes a patient id in txtPatientCode. It is read before saving and
                // later used to find the saved row and reopen the patient.
                long id = long.Parse(Get<TextBox>(form, "txtPatientCode").Text);
                Type(form, "Txt_FirstName", "Jane Roe");
                // The SSN is typed as nine digits and comes back through the mask as 111-22-3333.
                Type(form, "txt_Ssn", "111223333");
                Type(form, "txt_PatientAddress", "1 Main St");
                Type(form, "txt_PatientCity", "Springfield");
                Get<ComboBox>(form, "txt_PatientState").Text = "NY";
                Get<ComboBox>(form, "cmbPriInsu").Text = "Acme Health";
                Type(form, "txtPan", "PAN-7");
                Type(form, "txt_PolicyNo", "POL-9");
                Get<CheckBox>(form, "chkNoteView").Checked = true;
                // Only the first check box in the medical-history panel is ticked. The Cast throws
                // if the panel holds any control that is not a check box.
                Get<Panel>(form, "pnl_MedicalHistory").Controls.Cast<CheckBox>().First().Checked = true;
                string[] notes = { "Chest pain", "Diabetes in family", "Penicillin", "Stable for transport" };
                // Zip pairs boxes and notes in order, so txt_ChiefComplaints gets Chest pain and
                // txt_DocterNarrative gets Stable for transport.
                foreach (var box in new[] { "txt_ChiefComplaints", "txt_FamilyComplaints", "txt_Allergies", "txt_DocterNarrative" }.Zip(notes, (name, text) => new { name, text }))
                    Type(form, box.name, box.text);
                Assert.Equal(2, Save(form).Length);
                // The form closes itself after a successful save.
                Assert.True(form.IsDisposed);
                System.Data.DataRow row = new BL_PATIENT_MASTER { ConnectionString = TestDatabase.ConnectionString }.FetchDataSet("PATIENT_ID", id.ToString()).Tables[0].Rows[0];
                // The columns are listed in box order: txt_ChiefComplaints lands in MEDICATIONS
                // and txt_FamilyComplaints in CHIEF_COMPLAINT, while ALLERGIES and
                // DOCTOR_NARRATIVE match their boxes.
                Assert.Equal(notes, new[] { "MEDICATIONS", "CHIEF_COMPLAINT", "ALLERGIES", "DOCTOR_NARRATIVE" }.Select(column => row[column]));

                form = Open(main, id);
                // In edit mode the patient id box is disabled, so the key cannot change.
                Assert.False(Get<TextBox>(form, "txtPatientCode").Enabled);
                Assert.Equal("Jane Roe", Get<TextBox>(form, "Txt_FirstName").Text);
                Assert.Equal("111-22-3333", Get<MaskedTextBox>(form, "txt_Ssn").Text);
                Assert.Equal("Springfield", Get<TextBox>(form, "txt_PatientCity").Text);
                Assert.Equal("NY", Get<ComboBox>(form, "txt_PatientState").Text);
                Assert.Equal("Acme Health", Get<ComboBox>(form, "cmbPriInsu").Text);
                Assert.Equal("PAN-7", Get<TextBox>(form, "txtPan").Text);
                Assert.Equal("POL-9", Get<TextBox>(form, "txt_PolicyNo").Text);
                Assert.True(Get<CheckBox>(form, "chkNoteView").Checked);
                Assert.True(Get<Panel>(form, "pnl_MedicalHistory").Controls.Cast<CheckBox>().First().Checked);

                Type(form, "txt_PatientCity", "Albany");
                Assert.Equal(2, Save(form).Length);
                form = Open(main, id);
                Assert.Equal("Albany", Get<TextBox>(form, "txt_PatientCity").Text);
                Assert.Equal("PAN-7", Get<TextBox>(form, "txtPan").Text);
                // Saving a changed city leaves two ADDRESS rows for the patient, while insurance
                // stays at one row.
                Assert.Equal(2, new BL_ADDRESS { ConnectionString = TestDatabase.ConnectionString }.FetchDataSet("PATIENT_ID", id.ToString()).Tables[0].Rows.Count);
                Assert.Equal(1, new BL_PATIENT_INSURANCEINFO { ConnectionString = TestDatabase.ConnectionString }.FetchDataSet("PATIENT_ID", id.ToString()).Tables[0].Rows.Count);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void ADuplicateSsnIsFlaggedForANewPatientAndWhenAnEditTakesAnothersSsn()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                long[] ids = new long[2];
                for (int i = 0; i < 2; i++)
                {
                    Add_Patient form = Open(main);
                    ids[i] = long.Parse(Get<TextBox>(form, "txtPatientCode").Text);
                    Type(form, "Txt_FirstName", "Patient " + i);
                    // The two patients get 444556660 and 444556661, one per loop pass.
                    Type(form, "txt_Ssn", "44455666" + i);
                    Assert.Equal(2, Save(form).Length);
                }
                // no insurance was entered: the blank masks are seen as blank and no insurance row is written
                Assert.Equal(0, new BL_PATIENT_INSURANCEINFO { ConnectionString = TestDatabase.ConnectionString }.FetchDataSet("PATIENT_ID", ids[0].ToString()).Tables[0].Rows.Count);

                Add_Patient added = Open(main);
                MaskedTextBox ssn = Get<MaskedTextBox>(added, "txt_Ssn");
                ssn.Text = "444556660";
                // The validating handler is invoked directly on the SSN box. An SSN already held
                // by ids[0] brings exactly one message box.
                Assert.Single(TestSupport.AnswerMessageBoxes(() => TestSupport.Call(added, "Txt_Date_Validating", ssn, EventArgs.Empty)));
                // The duplicate is cleared: once dashes are removed and the text trimmed, the box
                // is empty.
                Assert.Equal("", ssn.Text.Replace("-", "").Trim());

                Add_Patient edited = Open(main, ids[1]);
                ssn = Get<MaskedTextBox>(edited, "txt_Ssn");
                // An edited patient keeping its own SSN is not flagged. One message box appears
                // only after the SSN is changed to ids[0]'s.
                Assert.Empty(TestSupport.AnswerMessageBoxes(() => TestSupport.Call(edited, "Txt_Date_Validating", ssn, EventArgs.Empty)));
                ssn.Text = "444556660";
                Assert.Single(TestSupport.AnswerMessageBoxes(() => TestSupport.Call(edited, "Txt_Date_Validating", ssn, EventArgs.Empty)));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void AnInsuranceCompanyAddedThroughTheDialogIsSelected()
        {
            MainForm main = TestSupport.SignIn();
            try
            {
                Add_Patient form = Open(main);
                // buAdd opens AddInsurance. The callback runs while the dialog is shown, fills in
                // the name and presses its Add button.
                TestSupport.InDialog<AddInsurance>(() => Get<Button>(form, "buAdd").PerformClick(), dialog =>
                {
                    TestSupport.Field<TextBox>(dialog, "txtInsuranceName").Text = "Blue Shield West";
                    TestSupport.Field<Button>(dialog, "btnAdd").PerformClick();
                });
                ComboBox insurer = Get<ComboBox>(form, "cmbPriInsu");
                // The new insurer both joins the list and becomes the selected text.
                Assert.Equal("Blue Shield West", insurer.Text);
                Assert.Contains("Blue Shield West", insurer.Items.Cast<object>().Select(item => item.ToString()));
            }
            finally
            {
                main.Close();
            }
        }
    }
}
