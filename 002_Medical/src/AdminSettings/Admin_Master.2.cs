/*
 * Handles the signature, unit-maintenance and panel-switching events of the Admin_Master form.
 * Signature capture runs a modal frmSDKSample dialog and copies the saved picture into oKSp9Rrsey,
 * while clearing removes the stored record through BL_EMPLOYEE_SIGN. Both maintenance record kinds
 * follow one path: a Validate method checks required inputs, a Fill method copies control text
 * into a business object, and a save handler calls Add or Update according to the save button's
 * caption, then reloads its grid and clears the inputs. The shared m_dHash, rebuilt by
 * LoadUnitNames, maps shown unit names to unit codes and must be loaded before either Fill method
 * runs. The tab handlers hide every other panel, show one, and enable or disable its entry
 * controls from Session permission flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Medical;

namespace AdminSettings
{
    public partial class Admin_Master : Form
    {
        #region signatureEvents

        /// <summary>
        /// Replaces the shown signature only when the dialog was not cancelled and the file at its
        /// filePath exists. Any exception shows an error box instead.
        /// </summary>
        private void OnCaptureSignature(object sender, EventArgs e)
        {
            try
            {
                esSDKSample.frmSDKSample oEnrolment = new esSDKSample.frmSDKSample();

                oEnrolment.Text = b.l("RQBBAFMATQA=");
                // ShowDialog blocks until the dialog closes, so isCancelled and filePath are read
                // only after the user has finished.
                oEnrolment.ShowDialog();
                if (!oEnrolment.isCancelled)
                {
                    // signFile is set before the existence check, so it holds the dialog's path
                    // even when no file was written there.
                    signFile = oEnrolment.filePath;
                    if (File.Exists(signFile))
                    {
                        // The old image is kept so it can be disposed after the swap. Disposing it
                        // first would leave the control pointing at a disposed image while it
                        // repaints.
                        Image shown = oKSp9Rrsey.Image;
                        // Image.FromFile keeps the file locked while the image lives, so the
                        // picture is copied into a new Bitmap and the loaded image is disposed at
                        // the end of the using, releasing signFile.
                        using (Image drawn = Image.FromFile(signFile))
                            oKSp9Rrsey.Image = new Bitmap(drawn);
                        if (shown != null)
                            shown.Dispose();
                    }
                }
            }
            catch
            {
                MessageBox.Show(b.l(""), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the stored signature for the login name in KoWpAuZmuh after a Yes/No
        /// confirmation. Nothing happens when bm has no selected row or the trimmed name is empty,
        /// and any exception is swallowed without a message.
        /// </summary>
        private void OnClearSignature(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(b.l("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUALAAgAHkAbwB1ACAAdwBhAG4AdAAgAHQAbwAgAGMAbABlAGEAcgAgAHMAaQBnAG4AYQB0AHUAcgBlAD8A"), session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (bm.SelectedRows.Count > 0)
                    {
                        if (KoWpAuZmuh.Text.Trim() != "")
                        {
                            BL_EMPLOYEE_SIGN Bl = new BL_EMPLOYEE_SIGN();
                            Bl.ConnectionString = session.connectionString;
                            // Remove is keyed on the login-name column constant and the trimmed
                            // name. Only a true result clears the picture, so the view changes
                            // only when the stored record was removed.
                            if (Bl.Remove(Emp_Sign_Constants.LOGIN_NAME, KoWpAuZmuh.Text.Trim()))
                                oKSp9Rrsey.Image = null;
                            else
                                MessageBox.Show(b.l(""), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion signatureEvents

        #region maintainenceEvents

        /// <summary>
        /// Copies the unit-detail inputs into the shared fsMAINTENANCE_UnitDetail object. It
        /// returns false if any step throws, and true otherwise, even when the caption matched
        /// neither mode. Each free-text field goes through the same Replace call before assignment.
        /// </summary>
        private bool FillUnitDetailValues()
        {
            try
            {
                fsMAINTENANCE_UnitDetail.ConnectionString = connectionString;
                // If cbo_Name's text is not a name LoadUnitNames added, this lookup ends in an
                // exception. The catch turns that into false, so the save handler stops before Add
                // or Update.
                fsMAINTENANCE_UnitDetail.UNIT_CODE = m_dHash[cbo_Name.Text.Trim()].ToString();
                fsMAINTENANCE_UnitDetail.INVOICE_NO = mt_invcNo.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                // DATE uses the current culture's short date format, while the creation and
                // revision stamps below use an explicit format string, so the two can differ in
                // layout.
                fsMAINTENANCE_UnitDetail.DATE = dtp_Date.Value.ToShortDateString();
                fsMAINTENANCE_UnitDetail.AMOUNT = mt_Amount.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                fsMAINTENANCE_UnitDetail.DISCRIPTION = mt_Description.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                fsMAINTENANCE_UnitDetail.COMPANYNAME = mt_CompanyName.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                fsMAINTENANCE_UnitDetail.MILEAGE = mt_mileage.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                // The button caption doubles as the mode flag. The save caption fills the creation
                // stamp and user, and the update caption fills the revision fields instead.
                if (btn_MaintenanceSave.Text == b.l("UwBhAHYAZQA="))
                {
                    fsMAINTENANCE_UnitDetail.CREATION_DATE = DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                    fsMAINTENANCE_UnitDetail.CREATEDBY = session.userCode;
                }
                else if (btn_MaintenanceSave.Text == b.l("VQBwAGQAYQB0AGUA"))
                {
                    // EDITMODE 0 is the value OnMaintenanceGridDoubleClick treats as free to open,
                    // so an update write also marks the record as no longer held.
                    fsMAINTENANCE_UnitDetail.EDITMODE = 0;
                    fsMAINTENANCE_UnitDetail.REVISED = b.l("MQA=");
                    fsMAINTENANCE_UnitDetail.REVISED_DATE = DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                    fsMAINTENANCE_UnitDetail.REVISEDBY = session.userCode;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the required unit-detail inputs in screen order and stops at the first empty one,
        /// showing a message and moving focus there. Description is not required. An exception also
        /// yields false, with no message.
        /// </summary>
        private bool ValidateUnitDetail()
        {
            try
            {
                // The unit name must be neither blank nor the leading entry that LoadUnitNames
                // inserts before the real names, so that entry never reaches the m_dHash lookup in
                // FillUnitDetailValues.
                if (cbo_Name.Text.Trim() == "" || cbo_Name.Text.Trim() == b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"))
                {
                    MessageBox.Show(b.l("UwBlAGwAZQBjAHQAIAB1AG4AaQB0ACAAbgBhAG0AZQAgAGYAcgBvAG0AIAB0AGgAZQAgAGwAaQBzAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cbo_Name.Focus();
                    return false;
                }
                if (mt_CompanyName.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("RQBuAHQAZQByACAAYwBvAG0AcABhAG4AeQAgAG4AYQBtAGUALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mt_CompanyName.Focus();
                    return false;
                }
                if (mt_invcNo.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("RQBuAHQAZQByACAAaQBuAHYAbwBpAGMAZQAgAG4AbwAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mt_invcNo.Focus();
                    return false;
                }
                if (mt_Amount.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("RQBuAHQAZQByACAAYQBtAG8AdQBuAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mt_Amount.Focus();
                    return false;
                }
                if (mt_mileage.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("RQBuAHQAZQByACAAbQBpAGwAZQBhAGcAZQAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mt_mileage.Focus();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs validate, then fill, then Add or Update. Each step must return true for the next to
        /// run. A false result from Add or Update shows nothing, while an exception from any step
        /// shows the not-saved message.
        /// </summary>
        private void OnUnitDetailSave(object sender, EventArgs e)
        {
            try
            {
                if (ValidateUnitDetail())
                {
                    if (FillUnitDetailValues())
                    {
                        // Any caption other than the update value is treated as a new record here.
                        // FillUnitDetailValues sets the creation fields only for the exact save
                        // caption.
                        if (btn_MaintenanceSave.Text != b.l("VQBwAGQAYQB0AGUA"))
                        {
                            if (fsMAINTENANCE_UnitDetail.Add())
                            {
                                MessageBox.Show(b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAYQBkAGQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // isLoading is true only for the duration of the grid reload and
                                // is reset right after it.
                                isLoading = true;
                                LoadUnitDetails();
                                isLoading = false;
                                ClearUnitDetailControls();
                                cbo_Name.Focus();
                            }
                        }
                        else
                        {
                            // The update is keyed by the id column named in the first argument and
                            // by m_id, which ShowSelectedUnitDetail takes from the hidden id
                            // column of the selected grid row.
                            if (fsMAINTENANCE_UnitDetail.Update(b.l("UgBFAFAAQQBJAFIAXwBJAEQA"), m_id))
                            {
                                MessageBox.Show(b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAdQBwAGQAYQB0AGUAZAAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // After a successful update, the record's edit flag is reset
                                // through a separate RZp8BYS3u2 call. The inputs are then cleared,
                                // the grid reloaded, and the caption returned to the save value,
                                // so the next click adds.
                                RZp8BYS3u2.UpdateEditModeZero(session.connectionString, b.l("VQBOAEkAVABfAFIARQBQAEEASQBSAA=="), b.l("UgBFAFAAQQBJAFIAXwBJAEQA"), m_id.ToString());
                                ClearUnitDetailControls();
                                isLoading = true;
                                LoadUnitDetails();
                                isLoading = false;
                                cbo_Name.Focus();
                                btn_MaintenanceSave.Text = b.l("UwBhAHYAZQA=");
                            }
                        }
                    }
                }
            }
            catch
            {
                ShowNotSaved();
            }
        }

        /// <summary>
        /// Resets every control inside grpMaintenance through RZp8BYS3u2.clearValues.
        /// btn_MaintenanceSave's caption is not changed here, so the update path sets it back
        /// itself.
        /// </summary>
        private void ClearUnitDetailControls()
        {
            RZp8BYS3u2.clearValues(grpMaintenance);
        }

        /// <summary>
        /// Rebuilds the given combo and the shared m_dHash from the unit table, so loading either
        /// combo replaces the map used by both Fill methods. When rows exist, the leading entry
        /// goes in first, followed by each UNIT name with its code mapped in m_dHash.
        /// </summary>
        private void LoadUnitNames(System.Windows.Forms.ComboBox comboBox)
        {
            try
            {
                comboBox.Items.Clear();
                m_dHash.Clear();
                BL_UNIT_DETAILS objUnitDetails = new BL_UNIT_DETAILS();
                objUnitDetails.ConnectionString = connectionString;
                DataTable dtbl = objUnitDetails.FetchUnitData();
                if (dtbl.Rows.Count > 0)
                {
                    comboBox.Items.Add(b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"));
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        comboBox.Items.Add(dtbl.Rows[i][b.l("VQBOAEkAVABfAE4AQQBNAEUA")]);
                        // A repeated unit name would make Add on the map throw. The catch then
                        // ends the loop, leaving the combo and map holding only the rows added so
                        // far.
                        m_dHash.Add(dtbl.Rows[i][b.l("VQBOAEkAVABfAE4AQQBNAEUA")], dtbl.Rows[i][b.l("VQBOAEkAVABfAEMATwBEAEUA")]);
                    }
                }
                // Setting both SelectedItem and Text makes the leading entry show even when the
                // table was empty and the list holds no item to select.
                comboBox.SelectedItem = b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A");
                comboBox.Text = b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Binds the first table returned by FetchDataSet to dgv_unitDetail, rewrites each
        /// description, hides the id column, and clears row selection. Exceptions are swallowed,
        /// leaving the grid as far as it got.
        /// </summary>
        private void LoadUnitDetails()
        {
            try
            {
                fsMAINTENANCE_UnitDetail.ConnectionString = connectionString;
                DataSet ds = fsMAINTENANCE_UnitDetail.FetchDataSet();
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        dgv_unitDetail.DataSource = ds.Tables[0];
                        for (int rowCount = 0; rowCount < ds.Tables[0].Rows.Count; rowCount++)
                        {
                            // The edit is made to the DataTable after binding. Changes to a bound
                            // table appear in the grid, so multi-line descriptions show on one
                            // row.
                            ds.Tables[0].Rows[rowCount][b.l("RABpAHMAYwByAGkAcAB0AGkAbwBuAA==")] = ds.Tables[0].Rows[rowCount][b.l("RABpAHMAYwByAGkAcAB0AGkAbwBuAA==")].ToString().Replace(b.l("DQAKAA=="), b.l("IAA="));
                        }
                        // This hidden column is the one ShowSelectedUnitDetail reads m_id from, so
                        // it stays in the data but is not shown.
                        dgv_unitDetail.Columns[b.l("UgBlAHAAYQBpAHIAZQAgAEkAZAA=")].Visible = false;
                    }
                }
                ds = null;
                this.Refresh();
                // Deselects every row after binding. ShowSelectedUnitDetail copies from whichever
                // rows are selected, so no row is picked until the user chooses one.
                for (int i = 0; i <= dgv_unitDetail.Rows.Count - 1; i++)
                {
                    dgv_unitDetail.Rows[i].Selected = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Follows the same steps as LoadUnitDetails, but for BL_UNIT_MAINTANANCE data shown in
        /// dgv_Search. It uses a new business object on each call instead of a shared field.
        /// </summary>
        private void LoadUnitMaintenance()
        {
            try
            {
                BL_UNIT_MAINTANANCE objUnitMaintenance = new BL_UNIT_MAINTANANCE();
                objUnitMaintenance.ConnectionString = connectionString;
                DataSet ds = objUnitMaintenance.FetchDataSet();
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        dgv_Search.DataSource = ds.Tables[0];
                        for (int rowCount = 0; rowCount < ds.Tables[0].Rows.Count; rowCount++)
                        {
                            ds.Tables[0].Rows[rowCount][b.l("RABpAHMAYwByAGkAcAB0AGkAbwBuAA==")] = ds.Tables[0].Rows[rowCount][b.l("RABpAHMAYwByAGkAcAB0AGkAbwBuAA==")].ToString().Replace(b.l("DQAKAA=="), b.l("IAA="));
                        }
                        dgv_Search.Columns[b.l("")].Visible = false;
                    }
                }
                ds = null;
                this.Refresh();
                for (int i = 0; i <= dgv_Search.Rows.Count - 1; i++)
                {
                    dgv_Search.Rows[i].Selected = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tab index 1 loads names into cbo_Name and fills the unit-detail grid. Index 2 loads
        /// names into tabSearchValue and fills the maintenance grid. Other indexes do nothing.
        /// Since both branches call LoadUnitNames, each switch rebuilds m_dHash.
        /// </summary>
        private void OnMaintenanceTabChanged(object sender, EventArgs e)
        {
            try
            {
                if (togleSearch.SelectedIndex == 1)
                {
                    LoadUnitNames(cbo_Name);
                    cbo_Name.Focus();
                    isLoading = true;
                    LoadUnitDetails();
                    isLoading = false;
                }
                else if (togleSearch.SelectedIndex == 2)
                {
                    LoadUnitNames(tabSearchValue);
                    tabSearchValue.Focus();
                    isLoading = true;
                    LoadUnitMaintenance();
                    isLoading = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors FillUnitDetailValues for a BL_UNIT_MAINTANANCE object, filled in place. The unit
        /// comes from tabSearchValue and the mode from btn_clclctnSave's caption. No connection
        /// string is set here, so onMCSave sets it before calling.
        /// </summary>
        private bool FillMaintenanceValues(ref BL_UNIT_MAINTANANCE objMaintanance)
        {
            try
            {
                objMaintanance.UNIT_CODE = m_dHash[tabSearchValue.Text.Trim()].ToString();
                objMaintanance.INVOICE_NO = mc_invcNumber.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                objMaintanance.SERVICEDATE = mtp_serDate.Value.ToShortDateString();
                objMaintanance.AMOUNT = mc_amount.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                objMaintanance.DISCRIPTION = mc_discription.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                objMaintanance.SERVICE_MILEAGE = mc_smile.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                objMaintanance.NEXTSERVICE_MILEAGE = mc_nxtSmile.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                objMaintanance.COMPANYNAME = mc_CompanyName.Text.Trim().Replace(b.l("JwA="), b.l("JwAnAA=="));
                if (btn_clclctnSave.Text == b.l("UwBhAHYAZQA="))
                {
                    objMaintanance.CREATION_DATE = DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                    objMaintanance.CREATEDBY = session.userCode;
                }
                else if (btn_clclctnSave.Text == b.l("VQBwAGQAYQB0AGUA"))
                {
                    objMaintanance.EDITMODE = 0;
                    objMaintanance.REVISED = b.l("MQA=");
                    objMaintanance.REVISEDBY = session.userCode;
                    objMaintanance.REVISED_DATE = DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties the maintenance inputs, selects the first combo entry, and returns the button to
        /// the save caption. With an empty combo, SelectedIndex = 0 throws, and this method does
        /// not catch it.
        /// </summary>
        private void ClearMaintenanceControls()
        {
            mc_amount.Text = "";
            mc_CompanyName.Text = "";
            mc_invcNumber.Text = "";
            mc_nxtSmile.Text = "";
            mc_discription.Text = "";
            mc_smile.Text = "";
            // Converting today's short date string back to a DateTime drops the time of day, so
            // the picker holds midnight of today.
            mtp_serDate.Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            tabSearchValue.SelectedIndex = 0;
            btn_clclctnSave.Text = b.l("UwBhAHYAZQA=");
        }

        /// <summary>
        /// Uses the same first-failure checks as ValidateUnitDetail, plus a required next-service
        /// mileage field. Description is not required here either.
        /// </summary>
        private bool ValidateMaintenance()
        {
            try
            {
                if (tabSearchValue.Text.Trim() == "" || tabSearchValue.Text.Trim() == b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"))
                {
                    MessageBox.Show(b.l("UwBlAGwAZQBjAHQAIAB1AG4AaQB0ACAAbgBhAG0AZQAgAGYAcgBvAG0AIAB0AGgAZQAgAGwAaQBzAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabSearchValue.Focus();
                    return false;
                }
                if (mc_CompanyName.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("RQBuAHQAZQByACAAYwBvAG0AcABhAG4AeQAgAG4AYQBtAGUALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mc_CompanyName.Focus();
                    return false;
                }
                if (mc_invcNumber.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("RQBuAHQAZQByACAAaQBuAHYAbwBpAGMAZQAgAG4AbwAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mc_invcNumber.Focus();
                    return false;
                }
                if (mc_amount.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("RQBuAHQAZQByACAAYQBtAG8AdQBuAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mc_amount.Focus();
                    return false;
                }
                if (mc_smile.Text.Trim() == "")
                {
                    MessageBox.Show(b.l("RQBuAHQAZQByACAAbQBpAGwAZQBhAGcAZQAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mc_smile.Focus();
                    return false;
                }
                if (mc_nxtSmile.Text.Trim() == "")
                {
                    MessageBox.Show(b.l(""), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mc_nxtSmile.Focus();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a fresh BL_UNIT_MAINTANANCE for each click, then validates, fills and saves it.
        /// Add reloads and then clears. Update reloads, clears and resets the caption. A false
        /// Update shows the not-saved message, while a false Add shows nothing.
        /// </summary>
        private void onMCSave(object sender, EventArgs e)
        {
            try
            {
                BL_UNIT_MAINTANANCE objUnitMaintenance = new BL_UNIT_MAINTANANCE();
                objUnitMaintenance.ConnectionString = connectionString;
                if (ValidateMaintenance())
                {
                    if (FillMaintenanceValues(ref objUnitMaintenance))
                    {
                        if (btn_clclctnSave.Text != b.l("VQBwAGQAYQB0AGUA"))
                        {
                            if (objUnitMaintenance.Add())
                            {
                                MessageBox.Show(b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAYQBkAGQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                isLoading = true;
                                LoadUnitMaintenance();
                                isLoading = false;
                                ClearMaintenanceControls();
                            }
                        }
                        else
                        {
                            // MC_id is the row id set by OnMaintenanceGridDoubleClick and
                            // ShowSelectedMaintenance when the user opened a record for editing.
                            if (objUnitMaintenance.Update(b.l("TQBBAEkATgBUAEUATgBBAE4AQwBFAF8ASQBEAA=="), MC_id))
                            {
                                MessageBox.Show(b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAdQBwAGQAYQB0AGUAZAAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // This reload runs with isLoading left false, unlike the reload in
                                // the add branch above.
                                LoadUnitMaintenance();
                                ClearMaintenanceControls();
                                btn_clclctnSave.Text = b.l("UwBhAHYAZQA=");
                            }
                            else
                                ShowNotSaved();
                        }
                    }
                }
            }
            catch
            {
                ShowNotSaved();
            }
        }

        /// <summary>
        /// Copies each selected row of dgv_unitDetail into the unit-detail inputs and m_id. With
        /// several rows selected the last one wins, and with none the inputs are left as they were.
        /// A null cell throws on ToString, and the catch stops the copy partway.
        /// </summary>
        private void ShowSelectedUnitDetail()
        {
            try
            {
                for (int row = 0; row < dgv_unitDetail.Rows.Count; row++)
                {
                    if (dgv_unitDetail.Rows[row].Selected == true)
                    {
                        cbo_Name.Text = dgv_unitDetail.Rows[row].Cells[b.l("VQBuAGkAdAAgAE4AYQBtAGUA")].Value.ToString();
                        mt_CompanyName.Text = dgv_unitDetail.Rows[row].Cells[b.l("")].Value.ToString();
                        mt_invcNo.Text = dgv_unitDetail.Rows[row].Cells[b.l("SQBuAHYAbwBpAGMAZQAgAE4AbwA=")].Value.ToString();
                        // Convert.ToDateTime parses the cell's text with the current culture, so a
                        // text that fails to parse ends the copy at this point.
                        dtp_Date.Value = Convert.ToDateTime(dgv_unitDetail.Rows[row].Cells[b.l("RABhAHQAZQA=")].Value.ToString());
                        mt_Amount.Text = dgv_unitDetail.Rows[row].Cells[b.l("QQBtAG8AdQBuAHQA")].Value.ToString();
                        mt_Description.Text = dgv_unitDetail.Rows[row].Cells[b.l("RABpAHMAYwByAGkAcAB0AGkAbwBuAA==")].Value.ToString();
                        mt_mileage.Text = dgv_unitDetail.Rows[row].Cells[b.l("")].Value.ToString();
                        m_id = dgv_unitDetail.Rows[row].Cells[b.l("UgBlAHAAYQBpAHIAZQAgAEkAZAA=")].Value.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does for dgv_Search what ShowSelectedUnitDetail does for its grid, filling the
        /// maintenance inputs and MC_id. The service date is set through the picker's Text, which
        /// parses the string.
        /// </summary>
        private void ShowSelectedMaintenance()
        {
            try
            {
                for (int row = 0; row < dgv_Search.Rows.Count; row++)
                {
                    if (dgv_Search.Rows[row].Selected == true)
                    {
                        tabSearchValue.Text = dgv_Search.Rows[row].Cells[b.l("VQBuAGkAdAAgAE4AYQBtAGUA")].Value.ToString();
                        mc_invcNumber.Text = dgv_Search.Rows[row].Cells[b.l("SQBuAHYAbwBpAGMAZQAgAE4AbwA=")].Value.ToString();
                        mtp_serDate.Text = dgv_Search.Rows[row].Cells[b.l("UwBlAHIAdgBpAGMAZQAgAEQAYQB0AGUA")].Value.ToString();
                        mc_amount.Text = dgv_Search.Rows[row].Cells[b.l("QQBtAG8AdQBuAHQA")].Value.ToString();
                        mc_discription.Text = dgv_Search.Rows[row].Cells[b.l("RABpAHMAYwByAGkAcAB0AGkAbwBuAA==")].Value.ToString();
                        mc_smile.Text = dgv_Search.Rows[row].Cells[b.l("UwBlAHIAdgBpAGMAZQAgAE0AaQBsAGUAYQBnAGUA")].Value.ToString();
                        mc_nxtSmile.Text = dgv_Search.Rows[row].Cells[b.l("")].Value.ToString();
                        mc_CompanyName.Text = dgv_Search.Rows[row].Cells[b.l("")].Value.ToString();
                        MC_id = dgv_Search.Rows[row].Cells[b.l("")].Value.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the current maintenance row for editing unless another login holds it. The
        /// record's edit flag and last-reviser value are read through Medical.General, and the form
        /// switches to update mode only when the method does not return early.
        /// </summary>
        private void OnMaintenanceGridDoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dgv_Search.Rows.Count > 0)
                {
                    if (dgv_Search.SelectedRows.Count > 0)
                    {
                        MC_id = dgv_Search.CurrentRow.Cells[b.l("")].Value.ToString();
                        Medical.General objUnitMaintenance = new Medical.General();
                        // The lookup is by table name, id column and MC_id. A null result or empty
                        // first table skips the hold check entirely.
                        DataSet dsUnitMaintenance = objUnitMaintenance.GetEditModeValue(session.connectionString, b.l("VQBOAEkAVABfAE0AQQBJAE4AVABFAE4AQQBOAEMARQA="), b.l("TQBBAEkATgBUAEUATgBBAE4AQwBFAF8ASQBEAA=="), MC_id.ToString());
                        if (dsUnitMaintenance != null && dsUnitMaintenance.Tables[0].Rows.Count > 0)
                        {
                            // Convert.ToInt32 throws on a DBNull flag. The outer catch swallows
                            // that, so the form is neither filled nor switched.
                            int editMode = Convert.ToInt32(dsUnitMaintenance.Tables[0].Rows[0][b.l("RQBEAEkAVABNAE8ARABFAA==")]);
                            string lastEditedLoginName = dsUnitMaintenance.Tables[0].Rows[0][b.l("UgBFAFYASQBTAEUARABCAFkA")].ToString();
                            try
                            {
                                // This first clears the edit flag on rows whose last-reviser
                                // column, the same column read above, matches the current user
                                // code, releasing any earlier holds. Its errors are ignored so the
                                // hold check still runs.
                                objUnitMaintenance.UpdateEditModeZero(session.connectionString, b.l("VQBOAEkAVABfAE0AQQBJAE4AVABFAE4AQQBOAEMARQA="), b.l("UgBFAFYASQBTAEUARABCAFkA"), session.userCode);
                            }
                            catch
                            {
                            }
                            // Flag 0 means free, so the record is marked as held by this user
                            // through UpdateEditModeOne.
                            if (editMode == 0)
                            {
                                objUnitMaintenance.UpdateEditModeOne(session.connectionString, b.l("VQBOAEkAVABfAE0AQQBJAE4AVABFAE4AQQBOAEMARQA="), b.l("TQBBAEkATgBUAEUATgBBAE4AQwBFAF8ASQBEAA=="), MC_id.ToString(), session.userCode);
                            }
                            else
                            {
                                // A held record may be reopened only by the login recorded as its
                                // last reviser. Anyone else gets a message, and the method returns
                                // before filling the form.
                                if (session.LoginName != lastEditedLoginName)
                                {
                                    MessageBox.Show(b.l("QQBuAG8AdABoAGUAcgAgAHUAcwBlAHIAIABpAHMAIABtAG8AZABpAGYAeQBpAG4AZwAgAHQAaABlACAAZABhAHQAYQAgAG8AZgAgAHQAaABpAHMAIABwAGEAdABpAGUAbgB0AC4AWQBvAHUAIABjAGEAbgAgAG4AbwB0ACAAbwBwAGUAbgAgAHQAaABpAHMAIAByAGUAYwBvAHIAZAAgAG4AbwB3AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                objUnitMaintenance.UpdateEditModeOne(session.connectionString, b.l("VQBOAEkAVABfAE0AQQBJAE4AVABFAE4AQQBOAEMARQA="), b.l("TQBBAEkATgBUAEUATgBBAE4AQwBFAF8ASQBEAA=="), MC_id.ToString(), session.userCode);
                            }
                        }
                        // This is also reached when the lookup returned no rows, so the form is
                        // filled and put in update mode without setting a hold.
                        ShowSelectedMaintenance();
                        btn_clclctnSave.Text = b.l("VQBwAGQAYQB0AGUA");
                    }
                }
            }
            catch
            {
            }
        }

        #endregion maintainenceEvents

        #region LocationEvents

        /// <summary>
        /// Acts only when the location panel is hidden, so clicking the tab again does not reload
        /// it. It hides each other panel, docks pnt_locationParams to fill, resets
        /// cbo_locationList, and loads the grid through dgvLocation with isLoading raised.
        /// </summary>
        private void OnTabLocation(object sender, EventArgs e)
        {
            try
            {
                if (!pnt_locationParams.Visible)
                {
                    pnt_EmployeeName.Visible = false;
                    pnt_insurance.Visible = false;
                    pnt_particular.Visible = false;
                    pnt_discription.Visible = false;
                    pnt_patientId.Visible = false;
                    pnt_reAuthrize.Visible = false;
                    pnt_InsuranceLabel.Visible = false;
                    PN_pnt_Signature.Visible = false;
                    pnt_Insurance_Details.Visible = false;
                    pnt_Maintainence.Visible = false;
                    pnt_locationParams.Visible = true;
                    pnt_locationParams.Dock = DockStyle.Fill;
                    this.Refresh();
                    cbo_locationList.Text = b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A");

                    // With the Add_Location permission, the entry group eBUKstTw4R is cleared and
                    // enabled, du gets the save caption, and focus goes to XKFKIAU79I. Without it,
                    // the group is disabled but the grid still loads.
                    if (Medical.Session.Add_Location)
                    {
                        ClearLocationControls();
                        EnableEntryControls(eBUKstTw4R);
                        du.Text = b.l("UwBhAHYAZQA=");
                        XKFKIAU79I.Focus();
                    }
                    else
                    {
                        DisableEntryControls(eBUKstTw4R);
                    }
                    isLoading = true;
                    dgvLocation();
                    isLoading = false;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to Medical.ErrorLogger with the exception message, instead of a
                // message box as in the maintenance handlers.
                Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Works like OnTabLocation for pnt_insurance. It resets cbo_InsCompanys, sets up
        /// grpInsurance by the Add_Insurance_Company permission, and loads the company list with
        /// isLoading raised.
        /// </summary>
        private void onTabInsurance(object sender, EventArgs e)
        {
            try
            {
                if (!pnt_insurance.Visible)
                {
                    pnt_EmployeeName.Visible = false;
                    pnt_locationParams.Visible = false;
                    pnt_particular.Visible = false;
                    pnt_discription.Visible = false;
                    pnt_patientId.Visible = false;
                    pnt_reAuthrize.Visible = false;
                    pnt_InsuranceLabel.Visible = false;
                    PN_pnt_Signature.Visible = false;
                    pnt_Insurance_Details.Visible = false;
                    pnt_Maintainence.Visible = false;
                    pnt_insurance.Visible = true;
                    pnt_insurance.Dock = DockStyle.Fill;
                    this.Refresh();
                    cbo_InsCompanys.Text = b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A");

                    // With the permission, the inputs are cleared and enabled, GTRX0CKlnC gets the
                    // save caption, and focus goes to jgCtnwTRWr. Without it, grpInsurance is
                    // disabled.
                    if (Medical.Session.Add_Insurance_Company)
                    {
                        ClearInsuControls();
                        EnableEntryControls(grpInsurance);
                        GTRX0CKlnC.Text = b.l("UwBhAHYAZQA=");
                        jgCtnwTRWr.Focus();
                    }
                    else
                    {
                        DisableEntryControls(grpInsurance);
                    }

                    isLoading = true;
                    LoadInsuranceCompanies();
                    isLoading = false;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the same module and form names as the location handler,
                // and nothing is shown to the user.
                Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), b.l(""), ex.Message);
            }
        }

        #endregion LocationEvents
    }
}
