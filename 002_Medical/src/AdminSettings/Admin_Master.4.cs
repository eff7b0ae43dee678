/*
 * Handlers and helpers for an admin form that manages employees, locations, insurance companies
 * and unit repair details. Menu handlers switch which Panel is visible and then refill the
 * matching grid. Save handlers copy trimmed control text into a BL_ object and choose Add or
 * Update by comparing a button caption with a fixed string. On success they show a message, clear
 * the controls and reload the grid. The unit double-click and the insurance delete first read
 * General.GetEditModeValue, so a record held by another user is refused. Each handler that calls a
 * BL_ object or General catches exceptions and logs them to ErrorLogger instead of rethrowing.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Medical;
using BusinessEntities.Inquiry;

namespace AdminSettings
{
    public partial class Admin_Master : Form
    {
        /// <summary>
        /// The form opens on the employee view, so the employee grid is filled before any user
        /// action.
        /// </summary>
        private void Admin_Master_Load(object sender, EventArgs e)
        {
            OnTabEmployee(sender, e);
        }

        /// <summary>
        /// Hides every Panel placed directly on the form except pnlMenu and shows only the one
        /// passed in; a panel not among the form's own Controls leaves them all hidden. Nested
        /// panels are not visited and keep their visibility.
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            foreach (Control control in Controls)
            {
                if (control is Panel && control != pnlMenu)
                    control.Visible = control == panel;
            }
        }

        /// <summary>
        /// Session.Add_Employee decides between emptying the entry controls for a new record and
        /// disabling the controls inside SC72g6arQm; the grid is reloaded either way.
        /// </summary>
        private void OnTabEmployee(object sender, EventArgs e)
        {
            ShowPanel(pnt_EmployeeName);
            if (Session.Add_Employee)
                ClearEmpControls();
            else
                DisableEntryControls(SC72g6arQm);
            LoadEmployees();
        }

        private void OnTabMaintenance(object sender, EventArgs e)
        {
            ShowPanel(pnt_Maintainence);
            // Assigning SelectedIndex the value it already holds raises no change, so when index 1
            // is already selected OnMaintenanceTabChanged is called directly.
            if (togleSearch.SelectedIndex == 1)
                OnMaintenanceTabChanged(sender, e);
            else
                togleSearch.SelectedIndex = 1;
        }

        /// <summary>
        /// Only direct children of container are touched; controls inside an inner panel or group
        /// box keep their state. Text boxes also get ReadOnly cleared, since setting Enabled does
        /// not change it.
        /// </summary>
        private void EnableEntryControls(Control container)
        {
            foreach (Control control in container.Controls)
            {
                control.Enabled = true;
                if (control is TextBoxBase)
                    ((TextBoxBase)control).ReadOnly = false;
            }
        }

        /// <summary>
        /// Leaves ReadOnly as it is, so only EnableEntryControls restores typing into text boxes.
        /// </summary>
        private void DisableEntryControls(Control container)
        {
            foreach (Control control in container.Controls)
                control.Enabled = false;
        }

        /// <summary>
        /// Enables the direct children of eBUKstTw4R for editing before LoadLocationControls runs.
        /// </summary>
        private void DisableLocationRelatedTxt()
        {
            EnableEntryControls(eBUKstTw4R);
            LoadLocationControls();
        }

        /// <summary>
        /// Needs a current row in FsMtYdMBrl with values in cells 1 and 2; CurrentRow is otherwise
        /// null, and this method has no catch of its own.
        /// </summary>
        private void DisableInsuRelatedTxt()
        {
            EnableEntryControls(grpInsurance);
            jgCtnwTRWr.Text = FsMtYdMBrl.CurrentRow.Cells[1].Value.ToString();
            NFZtmtXCaN.Text = FsMtYdMBrl.CurrentRow.Cells[2].Value.ToString();
        }

        private void ClearInsuControls()
        {
            // Controls are enabled again only when Session.Add_Insurance_Company allows adding;
            // otherwise they keep whatever state they had.
            RZp8BYS3u2.clearValues(grpInsurance);
            if (Session.Add_Insurance_Company)
                EnableEntryControls(grpInsurance);
            // OnInsuranceSave compares GTRX0CKlnC's caption against the same b.l argument, so
            // resetting it here makes the next save an add rather than an update.
            GTRX0CKlnC.Text = b.l("UwBhAHYAZQA=");
        }

        private void OnNewEmployee(object sender, EventArgs e)
        {
            ClearEmpControls();
        }

        private void OnEmployeeGridDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OnMouseLeftDblClickEmployee();
        }

        private void OnLocationGridDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OnMouseLeftDblClickLocation();
        }

        private void OnInsuranceGridDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnAddMouseLeftClick();
        }

        private void OnUnitDetailGridDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no current row, for example in an empty grid, there is nothing to open.
                if (dgv_unitDetail.CurrentRow == null)
                    return;
                // m_id is a field, not a local, so the chosen id outlives this handler.
                m_id = dgv_unitDetail.CurrentRow.Cells[b.l("UgBlAHAAYQBpAHIAZQAgAEkAZAA=")].Value.ToString();
                General ge = new General();
                DataSet editModeDataSet = ge.GetEditModeValue(session.connectionString, b.l("VQBOAEkAVABfAFIARQBQAEEASQBSAA=="), b.l("UgBFAFAAQQBJAFIAXwBJAEQA"), m_id);
                // A null result or an empty table means no lock row exists, and the record opens
                // without being marked.
                if (editModeDataSet != null && editModeDataSet.Tables[0].Rows.Count > 0)
                {
                    int editMode = Convert.ToInt32(editModeDataSet.Tables[0].Rows[0][b.l("RQBEAEkAVABNAE8ARABFAA==")]);
                    string editModeUserName = editModeDataSet.Tables[0].Rows[0][b.l("UgBFAFYASQBTAEUARABCAFkA")].ToString();
                    // The record is refused only when the flag is non-zero and the recorded user
                    // differs from LoginName. For example, with flag 1 and recorded user "A", user
                    // "A" reopens the record while user "B" is stopped.
                    if (editMode != 0 && session.LoginName != editModeUserName)
                    {
                        MessageBox.Show(b.l("QQBuAG8AdABoAGUAcgAgAHUAcwBlAHIAIABpAHMAIABtAG8AZABpAGYAeQBpAG4AZwAgAHQAaABlACAAZABhAHQAYQAgAG8AZgAgAHQAaABpAHMAIABwAGEAdABpAGUAbgB0AC4AWQBvAHUAIABjAGEAbgAgAG4AbwB0ACAAbwBwAGUAbgAgAHQAaABpAHMAIAByAGUAYwBvAHIAZAAgAG4AbwB3AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The record is marked with session.userCode before its details are shown.
                    ge.UpdateEditModeOne(session.connectionString, b.l("VQBOAEkAVABfAFIARQBQAEEASQBSAA=="), b.l("UgBFAFAAQQBJAFIAXwBJAEQA"), m_id, session.userCode);
                }
                ShowSelectedUnitDetail();
                btn_MaintenanceSave.Text = b.l("VQBwAGQAYQB0AGUA");
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; any step already done, such as the edit mark,
                // stays in place.
                ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), "OnUnitDetailGridDoubleClick", ex.Message);
            }
        }

        private void LoadEmployees()
        {
            try
            {
                // Columns and rows are both cleared and InitEmployeeSearchGrid rebuilds the
                // columns, so repeated calls neither stack columns nor duplicate rows.
                bm.Columns.Clear();
                bm.Rows.Clear();
                InitEmployeeSearchGrid();
                BL_EMPLOYEE_MASTER obj = new BL_EMPLOYEE_MASTER();
                obj.ConnectionString = connectionString;
                DataSet ds = obj.FetchDataSet();
                // the grid's columns in the order InitEmployeeSearchGrid adds them; EMPLOYEE_Constants.PASSWORD is quoted for SQL,
                // and the cell number's name (EMPLOYEE_Constants.CELL_NO) is an empty hidden string
                string[] columns = { "PASSWORD", EMPLOYEE_Constants.LOGIN_NAME, EMPLOYEE_Constants.EMPLOYEE_LEVEL, EMPLOYEE_Constants.HIRED_DATE,
                    EMPLOYEE_Constants.FIRST_NAME, EMPLOYEE_Constants.LAST_NAME, EMPLOYEE_Constants.EMP_ADDRESS, EMPLOYEE_Constants.EMP_CITY, EMPLOYEE_Constants.EMP_STATE,
                    EMPLOYEE_Constants.ZIPCODE, EMPLOYEE_Constants.PHONE_NO, null, EMPLOYEE_Constants.PHONE_OTHER, EMPLOYEE_Constants.GENDER,
                    EMPLOYEE_Constants.SSN, EMPLOYEE_Constants.DRIVER_LICENSE_NO, EMPLOYEE_Constants.DRIVER_LICENSE_EXPDATE, EMPLOYEE_Constants.CERTIFICATE_NO,
                    EMPLOYEE_Constants.CERTIFICATE_TYPE, EMPLOYEE_Constants.CERTIFICATE_EXPDATE, EMPLOYEE_Constants.ACTIVE, EMPLOYEE_Constants.EDUCATION, EMPLOYEE_Constants.GROUPNAME };
                // Each data row adds one grid row, and cell c is filled from the data column named
                // columns[c]. A null entry, as at index 11, leaves that cell empty.
                // Convert.ToString turns DBNull into an empty string.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    int i = bm.Rows.Add();
                    for (int c = 0; c < columns.Length; c++)
                        if (columns[c] != null)
                            bm.Rows[i].Cells[c].Value = Convert.ToString(row[columns[c]]);
                }
                // No row is left selected after a reload.
                bm.ClearSelection();
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), "LoadEmployees", ex.Message);
            }
        }

        private void LoadInsuranceCompanies()
        {
            try
            {
                BL_INSURANCE_COMPANY obj = new BL_INSURANCE_COMPANY();
                obj.ConnectionString = connectionString;
                DataSet ds = obj.FetchDataSet();
                // A null DataSet leaves the grid bound to its previous table; ClearSelection still
                // runs.
                if (ds != null)
                    FsMtYdMBrl.DataSource = ds.Tables[0];
                FsMtYdMBrl.ClearSelection();
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), "LoadInsuranceCompanies", ex.Message);
            }
        }

        private void OnLocationSave(object sender, EventArgs e)
        {
            try
            {
                BL_LOCATION obj = new BL_LOCATION();
                obj.ConnectionString = connectionString;
                obj.LOCATION_NAME = XKFKIAU79I.Text.Trim();
                obj.LOCATION_ADDRESS = dq.Text.Trim();
                obj.LOCATION_CITY = agXKS7uWCt.Text.Trim();
                obj.LOCATION_STATE = deFKF9X1HI.Text.Trim();
                obj.LOCATION_ZIPCODE = OgnKzmw3Ke.Text.Trim();
                obj.LOCATION_PHONE = GjDKRh054G.Text.Trim();
                // BILL is stored as "1" or "0" from the check box, and NoteView as a fixed string
                // or an empty one.
                obj.BILL = GjRK5nuVwS.Checked ? 1.ToString() : 0.ToString();
                obj.Note = er.Text.Trim();
                obj.NoteView = fEf3QT92xm.Checked ? b.l("WQBlAHMA") : "";
                // The caption of du decides the mode: matching the fixed string means add,
                // anything else means update.
                bool added = du.Text == b.l("UwBhAHYAZQA=");
                // Update takes a key passed through ApplicationBase.T together with the value held
                // in es. When either call returns false nothing is shown and the controls keep
                // their text.
                if (added ? obj.Add() : obj.Update(ApplicationBase.T("TABPAEMAQQBUAEkATwBOAF8ATgBBAE0ARQA="), es))
                {
                    ShowSaved(added);
                    ClearLocationControls();
                    dgvLocation();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), "OnLocationSave", ex.Message);
            }
        }

        /// <summary>The message of a record added (the Save caption) or updated.</summary>
        private void ShowSaved(bool added)
        {
            MessageBox.Show(added ? b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAYQBkAGQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=") : b.l("SQBuAGYAbwByAG0AYQB0AGkAbwBuACAAdQBwAGQAYQB0AGUAZAAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The message of a record that could not be saved.</summary>
        private void ShowNotSaved()
        {
            MessageBox.Show("The record could not be saved.", session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void OnInsuranceSave(object sender, EventArgs e)
        {
            try
            {
                BL_INSURANCE_COMPANY obj = new BL_INSURANCE_COMPANY();
                obj.ConnectionString = connectionString;
                // Only the name and address are set on the company object.
                obj.CO_NAME = jgCtnwTRWr.Text.Trim();
                obj.CO_ADDRESS = NFZtmtXCaN.Text.Trim();
                bool added = GTRX0CKlnC.Text == b.l("UwBhAHYAZQA=");
                // Update matches on the CompanyName field, so that field, not the text typed into
                // jgCtnwTRWr, picks the row that changes.
                if (added ? obj.Add() : obj.Update(ApplicationBase.T("QwBPAF8ATgBBAE0ARQA="), CompanyName))
                {
                    ShowSaved(added);
                    ClearInsuControls();
                    LoadInsuranceCompanies();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), "OnInsuranceSave", ex.Message);
            }
        }

        private void DeleteBtnInsuCmp()
        {
            try
            {
                // Deletion needs exactly one selected row; cell 1 of that row is the company value
                // used for the lock check, the plan lookup and Remove.
                if (FsMtYdMBrl.SelectedRows.Count != 1)
                    return;
                string company = FsMtYdMBrl.SelectedRows[0].Cells[1].Value.ToString();
                General ge = new General();
                DataSet editModeDataSet = ge.GetEditModeValue(session.connectionString, ApplicationBase.T("SQBOAFMAVQBSAEEATgBDAEUAXwBDAE8ATQBQAEEATgBZAA=="), ApplicationBase.T("QwBPAF8ATgBBAE0ARQA="), company);
                // Unlike the unit check, this one refuses only when the flag equals exactly 1 and
                // the recorded user differs from LoginName.
                if (editModeDataSet != null && editModeDataSet.Tables[0].Rows.Count > 0
                    && Convert.ToInt32(editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("RQBEAEkAVABNAE8ARABFAA==")]) == 1
                    && editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("UgBFAFYASQBTAEUARABCAFkA")].ToString() != session.LoginName)
                {
                    MessageBox.Show(ApplicationBase.T("QQBuAG8AdABoAGUAcgAgAHUAcwBlAHIAIABpAHMAIABtAG8AZABpAGYAeQBpAG4AZwAgAHQAaABlACAAZABhAHQAYQAgAG8AZgAgAHQAaABpAHMAIABJAG4AcwB1AHIAYQBuAGMAZQAgAEMAbwBtAHAAYQBuAHkALgBZAG8AdQAgAGMAYQBuACAAbgBvAHQAIABvAHAAZQBuACAAdABoAGkAcwAgAHIAZQBjAG8AcgBkACAAbgBvAHcALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MasterRecordCheck insuChk = new MasterRecordCheck();
                insuChk.ConnectionString = connectionString;
                DataTable plans = insuChk.GetPlanIdsOfInsuranceCompany(company);
                // Each plan of the company is checked in turn. The delete stops at the first plan
                // whose check fails (Result false) or whose count is above zero, so a failed check
                // also blocks deletion.
                foreach (DataRow plan in plans.Rows)
                {
                    result used = insuChk.CheckPlanExistence(Convert.ToInt64(plan[ApplicationBase.T("UABBAFQASQBFAE4AVABfAEkARAA=")].ToString()));
                    if (!used.Result || used.count > 0)
                    {
                        MessageBox.Show("The insurance company is in use, it cannot be deleted.", session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // The user is asked to confirm only after every check passes; answering No changes
                // nothing.
                if (MessageBox.Show("Are you sure you want to delete the selected insurance company?", session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    BL_INSURANCE_COMPANY obj = new BL_INSURANCE_COMPANY();
                    obj.ConnectionString = connectionString;
                    if (obj.Remove(ApplicationBase.T("QwBPAF8ATgBBAE0ARQA="), company))
                    {
                        ClearInsuControls();
                        LoadInsuranceCompanies();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), "DeleteBtnInsuCmp", ex.Message);
            }
        }

        private void OnEmployeeSave(object sender, EventArgs e)
        {
            try
            {
                // SSN comes from the field C5v8mdJrmq rather than a control, and both expiry dates
                // are formatted from their pickers' Value using the same argument that is passed
                // for the creation dates.
                BL_EMPLOYEE_MASTER obj = new BL_EMPLOYEE_MASTER();
                obj.ConnectionString = connectionString;
                obj.LOGIN_NAME = KoWpAuZmuh.Text.Trim();
                obj.PASSWORD = lxFpBakBZV.Text.Trim();
                obj.EMPLOYEE_LEVEL = RT3p6y9BmC.Text.Trim();
                obj.HIRED_DATE = uMX2xYsAI7.Text.Trim();
                obj.FIRST_NAME = CMtt6Vy3HC.Text.Trim();
                obj.LAST_NAME = cz.Text.Trim();
                obj.EMP_ADDRESS = AERtoCoMvG.Text.Trim();
                obj.EMP_CITY = g77tVQTvhC.Text.Trim();
                obj.EMP_STATE = kO1pCLCxul.Text.Trim();
                obj.ZIPCODE = bz.Text.Trim();
                obj.PHONE_NO = xxspleET5E.Text.Trim();
                obj.PHONE_OTHER = YR02ELjJZg.Text.Trim();
                obj.GENDER = db.Text.Trim();
                obj.DOB = hHV2eAHPqH.Text.Trim();
                obj.SSN = C5v8mdJrmq;
                obj.DRIVER_LICENSE_NO = da.Text.Trim();
                obj.DRIVER_LICENSE_EXPDATE = Ajq26dc1ve.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                obj.CERTIFICATE_NO = PkPpcROvRN.Text.Trim();
                obj.CERTIFICATE_TYPE = klb2U3NSBw.Text.Trim();
                obj.CERTIFICATE_EXPDATE = OyQpEcEWfG.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                obj.ACTIVE = fQL2dnAgyh.Text.Trim();
                obj.EDUCATION = UZU2c2IJwP.Text.Trim();
                obj.GROUPNAME = a2X3NF70WU.Text.Trim();
                bool added = nmup4bMIil.Text == b.l("UwBhAHYAZQA=");
                // An add sets the creation date and creator, while an update sets REVISED, the
                // reviser and the revision date, so each save fills only one of the two groups.
                if (added)
                {
                    obj.CREATION_DATE = DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                    obj.CREATEDBY = session.userCode;
                }
                else
                {
                    obj.REVISED = b.l("MQA=");
                    obj.REVISEDBY = session.userCode;
                    obj.REVISED_DATE = DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                }
                // Updates match on the login name typed into KoWpAuZmuh, so that text is the key
                // of the record being changed.
                if (added ? obj.Add() : obj.Update(EMPLOYEE_Constants.LOGIN_NAME, obj.LOGIN_NAME))
                {
                    // A signature is stored only after the employee row has been saved and only if
                    // the file still exists. Any earlier signature for the login is removed, the
                    // whole file is read in and added, and signFile is then reset so the same file
                    // is not stored again on the next save.
                    if (signFile != null && File.Exists(signFile))
                    {
                        BL_EMPLOYEE_SIGN sign = new BL_EMPLOYEE_SIGN();
                        sign.ConnectionString = connectionString;
                        sign.Remove(Emp_Sign_Constants.LOGIN_NAME, obj.LOGIN_NAME);
                        sign.LOGIN_NAME = obj.LOGIN_NAME;
                        sign.EMP_SIGN = File.ReadAllBytes(signFile);
                        sign.CREATION_DATE = DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                        sign.CREATEDBY = session.userCode;
                        sign.Add();
                        signFile = null;
                    }
                    ShowSaved(added);
                    ClearEmpControls();
                    // The signature preview is cleared along with the entry controls.
                    oKSp9Rrsey.Image = null;
                    LoadEmployees();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), "OnEmployeeSave", ex.Message);
            }
        }
    }
}
