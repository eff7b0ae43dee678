/*
 * Handles edit and delete actions on the form for employees, locations and insurance companies
 * picked from their grids. The three edit-entry methods share one pattern. Each checks a session
 * permission and reads an edit-mode row through General.GetEditModeValue. It refuses when another
 * login holds that row, otherwise claims it with UpdateEditModeOne, and only then unlocks the
 * related input controls. The single-click handlers clear inputs and set the action caption back
 * to the text the edit methods replace, so clicks and double clicks switch the form between two
 * caption states. The delete buttons run their delete routine only when SyncForm.CheckSyncProcess
 * returns false. The shared flag glR8hGTLf5 is raised while the location grid is rebuilt, and each
 * edit-entry method does nothing while it is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using Medical;
using BusinessEntities.Inquiry;
namespace AdminSettings
{
    public partial class Admin_Master : System.Windows.Forms.Form  
    {
        #region ' Methods '
        /// <summary>
        /// Opens the selected employee for editing. The login name comes from a named column of
        /// bm's current row, but the online check uses cell 1 of the first selected row. Exceptions
        /// from the permission and lock logic are caught by the inner handler, which logs with an
        /// empty third field, so the outer handler sees little beyond what happens outside that
        /// block.
        /// </summary>
        private void OnMouseLeftDblClickEmployee()
        {
            OnlineUsers on;
            General ge;
            DataSet editModeDataSet;
            int editMode;
            string editModeUserName;
            try
            {
                // The method does nothing while glR8hGTLf5 is set. Location raises that flag
                // around dgvLocation, so a call made during the location grid reload cannot start
                // an edit.
                if (!glR8hGTLf5)
                {
                    cc.Enabled = false;
                    try
                    {
                        // With no rows or no selected row the method returns silently, with no
                        // message.
                        if (this.bm.Rows.Count > 0)
                        {
                            if (this.bm.SelectedRows.Count > 0)
                            {
                                // Without the edit permission, an error is shown and nothing is
                                // queried or locked.
                                if (Session.Edit_Employee)
                                {
                                    LoginName = bm.CurrentRow.Cells[ApplicationBase.T("FdmpT2l8Tcvy_2tXm8.JEH9qA")].Value.ToString();
                                    on = new OnlineUsers(session);
                                    // A user reported as online cannot be edited. The method shows
                                    // an error and returns before any edit-mode row is read or
                                    // changed.
                                    if (on.CheckforOnLineUser(this.bm.SelectedRows[0].Cells[1].Value.ToString()))
                                    {

                                        MessageBox.Show(ApplicationBase.T("WQBvAHUAIABjAGEAbgBuAG8AdAAgAGUAZABpAHQAIABhACAAdQBzAGUAcgAnAHMAIABpAG4AZgBvAHIAbQBhAHQAaQBvAG4AIAB3AGgAZQBuACAAaABlAC8AcwBoAGUAIABpAHMAIABvAG4AbABpAG4AZQAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    else
                                    {
                                        // Editing the record whose login equals session.LoginName
                                        // is refused. The lock logic below runs only for other
                                        // users.
                                        if (LoginName != session.LoginName)

                                        {

                                            ge = new General();
                                            // The edit-mode row is looked up by the login name,
                                            // and only the first row of the first table is used.
                                            // When the call returns null or no rows, the lock step
                                            // is skipped entirely and the controls still load.
                                            editModeDataSet = ge.GetEditModeValue(session.connectionString, ApplicationBase.T("RQBNAFAATABPAFkARQBFAF8ATQBBAFMAVABFAFIA"), ApplicationBase.T("TABPAEcASQBOAF8ATgBBAE0ARQA="), LoginName.ToString());
                                            if ((editModeDataSet != null) && (editModeDataSet.Tables[0].Rows.Count > 0))
                                            {
                                                // Convert.ToInt32 throws on DBNull or non-numeric
                                                // text. The inner catch then logs the error, and
                                                // LoadEmployeeControls is never reached.
                                                editMode = Convert.ToInt32(editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("RQBEAEkAVABNAE8ARABFAA==")]);
                                                editModeUserName = editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("UgBFAFYASQBTAEUARABCAFkA")].ToString();
                                                try
                                                {
                                                    // Called with the session's user code before the
                                                    // decision below. Any exception it raises is
                                                    // swallowed, so a failure here never stops the lock
                                                    // check from running.
                                                    ge.UpdateEditModeZero(session.connectionString, ApplicationBase.T("RQBNAFAATABPAFkARQBFAF8ATQBBAFMAVABFAFIA"), ApplicationBase.T("UgBFAFYASQBTAEUARABCAFkA"), session.userCode);
                                                }
                                                catch
                                                {
                                                }//Whith the help sp he/she will reset the EM_EDIT_MODE flag so that
                                                //problem occured while updating this flag if record is open then we need to handel that 
                                                if (editMode == 0)
                                                {

                                                    // editMode 0 means the row is free, so it is claimed
                                                    // for session.userCode. A nonzero editMode whose
                                                    // editModeUserName equals session.LoginName is
                                                    // claimed again by the same call. A nonzero editMode
                                                    // held by any other name shows a message and returns
                                                    // before the controls load.
                                                    ge.UpdateEditModeOne(session.connectionString, ApplicationBase.T("RQBNAFAATABPAFkARQBFAF8ATQBBAFMAVABFAFIA"), ApplicationBase.T("TABPAEcASQBOAF8ATgBBAE0ARQA="), LoginName.ToString(), session.userCode);
                                                }
                                                else
                                                {
                                                    // The != comparison is ordinal and case-sensitive. A
                                                    // holder name that differs from session.LoginName
                                                    // only in letter case is treated as another user and
                                                    // blocks the edit.
                                                    if (session.LoginName != editModeUserName)
                                                    {
                                                        MessageBox.Show(ApplicationBase.T("QQBuAG8AdABoAGUAcgAgAHUAcwBlAHIAIABpAHMAIABtAG8AZABpAGYAeQBpAG4AZwAgAHQAaABlACAAZABhAHQAYQAgAG8AZgAgAHQAaABpAHMAIABlAG0AcABsAG8AeQBlAGUALgBZAG8AdQAgAGMAYQBuACAAbgBvAHQAIABvAHAAZQBuACAAdABoAGkAcwAgAHIAZQBjAG8AcgBkACAAbgBvAHcALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        return;
                                                    }
                                                    
                                                    ge.UpdateEditModeOne(session.connectionString, ApplicationBase.T("RQBNAFAATABPAFkARQBFAF8ATQBBAFMAVABFAFIA"), ApplicationBase.T("TABPAEcASQBOAF8ATgBBAE0ARQA="), LoginName.ToString(), session.userCode);

                                                }
                                                
                                            }

                                            // Reached after a successful claim or when no
                                            // edit-mode row was found. Focus and the caption
                                            // change happen only on this path, so every early
                                            // return above leaves them as they were.
                                            LoadEmployeeControls();
                                            

                                                lxFpBakBZV.Focus();
                                                cc.Enabled = true;
                                                // This is the same text that the location and
                                                // insurance edit methods assign. It is the other
                                                // state from the text set by OnClickEmployeeGrid.
                                                nmup4bMIil.Text = ApplicationBase.T("VQBwAGQAYQB0AGUA");
                                        }
                                        else
                                        {
                                            MessageBox.Show(ApplicationBase.T("QwBhAG4AIABuAG8AdAAgAGUAZABpAHQAIABsAG8AZwBpAG4AIAB1AHMAZQByACAAaQBuAGYAbwAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }//end of else
                                }
                                else
                                {
                                    MessageBox.Show(ApplicationBase.T("UwBvAHIAcgB5ACwAWQBvAHUAIABkAG8AIABuAG8AdAAgAGgAYQB2AGUAIAByAGkAZwBoAHQAcwAgAHQAbwAgAGUAZABpAHQAIABlAG0AcABsAG8AeQBlAGUALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The inner handler logs with an empty third field. The outer handler
                        // below passes its own text there instead.
                        ErrorLogger.addNewLogEntry(ApplicationBase.T("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), ApplicationBase.T("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), "", ex.Message);
                    }
                }
            }
            catch (Exception error)
            {
                ErrorLogger.addNewLogEntry(ApplicationBase.T("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), ApplicationBase.T("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), ApplicationBase.T("ZABnAEUAbQBwAGwAbwB5AGUAZQBfAFIAbwB3AEUAbgB0AGUAcgA="), error.Message);
            }
        }

        /// <summary>
        /// A single cell click only sets nmup4bMIil's text back to the value the double-click path
        /// replaces. Unlike the location and insurance click handlers, it does not clear any input
        /// controls.
        /// </summary>
        private void OnClickEmployeeGrid(object sender, DataGridViewCellEventArgs e)
        {
            nmup4bMIil.Text = ApplicationBase.T("UwBhAHYAZQA=");
        }
    

        #region 'Location '
        /// <summary>
        /// Opens the selected location for editing with the same lock pattern as the employee
        /// method. It is keyed on the location name from a named column of the current row, and it
        /// has no online-user or self-edit check.
        /// </summary>
        private void OnMouseLeftDblClickLocation()
        {
            try
            {
                if (!glR8hGTLf5)
                {
                    if (this.mayb2D7EHs.Rows.Count > 0)
                    {
                        if (this.mayb2D7EHs.SelectedRows.Count > 0)
                        {
                            if (Session.Edit_Location)
                            {
                                // OnMouseClickLocation reads the same named cell on a right click.
                                es = mayb2D7EHs.CurrentRow.Cells[ApplicationBase.T("YwBvAGwATABvAGMAYQB0AGkAbwBuAE4AYQBtAGUA")].Value.ToString();
                                General ge = new General();
                                DataSet editModeDataSet = ge.GetEditModeValue(session.connectionString, ApplicationBase.T("TABPAEMAQQBUAEkATwBOAA=="), ApplicationBase.T("TABPAEMAQQBUAEkATwBOAF8ATgBBAE0ARQA="), es.ToString());
                                int editMode;
                                string editModeUserName;
                                // A null result or an empty first table skips the lock step. The
                                // usage check below still runs.
                                if ((editModeDataSet != null) && (editModeDataSet.Tables[0].Rows.Count > 0))
                                {
                                    editMode = Convert.ToInt32(editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("RQBEAEkAVABNAE8ARABFAA==")]);
                                    editModeUserName = editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("UgBFAFYASQBTAEUARABCAFkA")].ToString();
                                    try
                                    {
                                        // Any exception is swallowed, so the edit-mode decision
                                        // still runs even if this call fails.
                                        ge.UpdateEditModeZero(session.connectionString, ApplicationBase.T("TABPAEMAQQBUAEkATwBOAA=="), ApplicationBase.T("UgBFAFYASQBTAEUARABCAFkA"), session.userCode);
                                    }
                                    catch
                                    {
                                    }
                                    // Same decision as for employees: 0 claims the row, a nonzero
                                    // value held by the same login claims it again, and a nonzero
                                    // value held by another name blocks the edit.
                                    if (editMode == 0)
                                    {
                                        ge.UpdateEditModeOne(session.connectionString, ApplicationBase.T("TABPAEMAQQBUAEkATwBOAA=="), ApplicationBase.T("TABPAEMAQQBUAEkATwBOAF8ATgBBAE0ARQA="), es.ToString(), session.userCode);
                                    }
                                    else
                                    {
                                        // Ordinal, case-sensitive comparison of the holder name
                                        // with session.LoginName.
                                        if (session.LoginName != editModeUserName)
                                        {
                                            MessageBox.Show(ApplicationBase.T("QQBuAG8AdABoAGUAcgAgAHUAcwBlAHIAIABpAHMAIABtAG8AZABpAGYAeQBpAG4AZwAgAHQAaABpAHMAIABsAG8AYwBhAHQAaQBvAG4AIABpAG4AZgBvAHIAbQBhAHQAaQBvAG4ALgAgAEMAYQBuAG4AbwB0ACAAbwBwAGUAbgAgAHQAaABpAHMAIAByAGUAYwBvAHIAZAAgAG4AbwB3AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }

                                        ge.UpdateEditModeOne(session.connectionString, ApplicationBase.T("TABPAEMAQQBUAEkATwBOAA=="), ApplicationBase.T("TABPAEMAQQBUAEkATwBOAF8ATgBBAE0ARQA="), es.ToString(), session.userCode);
                                    }
                                }
                                // Runs after the lock step whether or not an edit-mode row
                                // existed.
                                DisableLocationRelatedTxt();
                                MasterRecordCheck locationChk = new MasterRecordCheck();
                                locationChk.ConnectionString = connectionString;
                                // The usage check is queried by the same named cell. A false
                                // Result leads to an error and a return before the caption is set.
                                // With a true Result, a count above zero makes XKFKIAU79I
                                // read-only, and a count of zero gives XKFKIAU79I focus so it can
                                // be edited.
                                result chkLocationExistence = locationChk.CheckLocationExistence(mayb2D7EHs.CurrentRow.Cells[ApplicationBase.T("YwBvAGwATABvAGMAYQB0AGkAbwBuAE4AYQBtAGUA")].Value.ToString());
                                if (chkLocationExistence.Result)
                                {
                                    if (chkLocationExistence.count > 0)
                                    {
                                        XKFKIAU79I.ReadOnly = true;
                                        dq.Focus();
                                    }
                                    else
                                    {
                                        XKFKIAU79I.Focus();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(ApplicationBase.T("RQByAHIAbwByACAAbwBjAGMAdQByAGUAZAAgAHcAaABpAGwAZQAgAHYAZQByAGkAZgB5AGkAbgBnACAAdABoAGUAIABkAGEAdABhAGIAYQBzAGUAIABmAG8AcgAgAEwAbwBjAGEAdABpAG8AbgAgAGUAeABpAHMAdABhAG4AYwBlAC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                // The caption is set last, so it changes only when the usage check
                                // succeeded.
                                du.Text = ApplicationBase.T("VQBwAGQAYQB0AGUA");
                            }
                            else
                            {
                                MessageBox.Show(ApplicationBase.T("UwBvAHIAcgB5ACwAWQBvAHUAIABkAG8AIABuAG8AdAAgAGgAYQB2AGUAIAByAGkAZwBoAHQAcwAgAHQAbwAgAGUAZABpAHQAIABsAG8AYwBhAHQAaQBvAG4ALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                ErrorLogger.addNewLogEntry(ApplicationBase.T("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), ApplicationBase.T("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), ApplicationBase.T("TABvAGMAYQB0AGkAbwBuAFIAbwB3AEMAbABpAGMAawA="), error.Message);
            }
        }
        /// <summary>
        /// A single click clears the location inputs and sets the caption back to the state that
        /// the double-click path replaces.
        /// </summary>
        private void OnClickLocationGrid(object sender, DataGridViewCellEventArgs e)
        {
            ClearLocationControls();
            du.Text = ApplicationBase.T("UwBhAHYAZQA=");
        }
        /// <summary>
        /// The delete runs only when CheckSyncProcess returns false for the session connection
        /// string. A true result shows a message, and nothing is queried or removed.
        /// </summary>
        private void OnClickBtnDelLocation(object sender,EventArgs e)
        {

            SyncForm syncForm = new SyncForm();
            bool SyncFlag = syncForm.CheckSyncProcess(session.connectionString);
            if (!SyncFlag)
            {
                Location();
            }
            else
            {
                MessageBox.Show(ApplicationBase.T("QwBhAG4AJwB0ACAAZABlAGwAZQB0AGUAIAB0AGgAZQAgAHIAZQBjAG8AcgBkACAAdwBoAGUAbgAgAHMAeQBuAGMAaAByAG8AbgBpAHoAYQB0AGkAbwBuACAAcAByAG8AYwBlAHMAcwAgAGkAcwAgAHIAdQBuAG4AaQBuAGcALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);   
            }
        }
        /// <summary>
        /// Deletes the selected location after checks on permission, edit mode and usage, followed
        /// by a confirmation, in that order. It needs exactly one selected row and reads the
        /// location name from cell 1 of that row. With no rows, or any other selection count, it
        /// returns silently, because the permission-denied message is tied only to the outer
        /// permission test.
        /// </summary>
        private void Location()
        {
            try
            {
                if(Session.Delete_Location)
                {
                // This object is used only for the final Remove call.
                BL_LOCATION locationCheck = new BL_LOCATION();
                locationCheck.ConnectionString = connectionString;
                if (mayb2D7EHs.Rows.Count > 0)
                {
                    if (mayb2D7EHs.SelectedRows.Count == 1)
                    {
                        General ge = new General();
                        DataSet editModeDataSet = ge.GetEditModeValue(session.connectionString, ApplicationBase.T("TABPAEMAQQBUAEkATwBOAA=="), ApplicationBase.T("TABPAEMAQQBUAEkATwBOAF8ATgBBAE0ARQA="), mayb2D7EHs.SelectedRows[0].Cells[1].Value.ToString());
                        
                        int editMode;
                        string editModeUserName;
                        // Unlike the edit methods, this path reads edit mode but never claims or
                        // resets it. Only editMode 1 held by another login blocks the delete, so
                        // 0, any other value, or the caller's own lock lets it continue. For
                        // example, editMode 1 with editModeUserName equal to session.LoginName
                        // goes on to the usage check.
                        if ((editModeDataSet != null) && (editModeDataSet.Tables[0].Rows.Count > 0))
                        {
                            editMode = Convert.ToInt32(editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("RQBEAEkAVABNAE8ARABFAA==")]);
                            editModeUserName = editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("UgBFAFYASQBTAEUARABCAFkA")].ToString();
                            if (editMode == 1)
                            {//this field is logical (Edit_Mode)
                                //if 1 then already someone is modifying this selected location
                                //therefore do not send to delete
                                if (editModeUserName != session.LoginName)
                                {
                                    MessageBox.Show(ApplicationBase.T("QQBuAG8AdABoAGUAcgAgAHUAcwBlAHIAIABpAHMAIABtAG8AZABpAGYAeQBpAG4AZwAgAHMAZQBsAGUAYwB0AGUAZAAgAGwAbwBjAGEAdABpAG8AbgAsACAAQwBhAG4AbgBvAHQAIABkAGUAbABlAHQAZQAgAGEAdAAgAHQAaABpAHMAIAB0AGkAbQBlAC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                        MasterRecordCheck locationChk = new MasterRecordCheck();
                        locationChk.ConnectionString = connectionString;
                        // A count above zero blocks the delete: a message is shown, XKFKIAU79I is
                        // cleared and focused, and the method returns. A false Result also
                        // returns, so the delete continues only when the check succeeds with a
                        // count of zero.
                        result chkLocationExistence = locationChk.CheckLocationExistence(mayb2D7EHs.SelectedRows[0].Cells[1].Value.ToString());
                        if (chkLocationExistence.Result)
                        {
                            if (chkLocationExistence.count > 0)
                            {
                                MessageBox.Show(ApplicationBase.T("VABoAGUAIABsAG8AYwBhAHQAaQBvAG4AIABlAHgAaQBzAHQAcwAgAGkAbgAgAGMAYQBsAGwAIABoAGkAcwB0AG8AcgB5ACwAIABZAG8AdQAgAGMAYQBuAG4AbwB0ACAAZABlAGwAZQB0AGUAIABpAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                XKFKIAU79I.Clear();
                                XKFKIAU79I.Focus();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(ApplicationBase.T("RQByAHIAbwByACAAbwBjAGMAdQByAGUAZAAgAHcAaABpAGwAZQAgAHYAZQByAGkAZgB5AGkAbgBnACAAdABoAGUAIABkAGEAdABhAGIAYQBzAGUAIABmAG8AcgAgAEwAbwBjAGEAdABpAG8AbgAgAGUAeABpAHMAdABhAG4AYwBlAC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        //no location remove
                        DialogResult dialogResult = MessageBox.Show(ApplicationBase.T("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAGwAbwBjAGEAdABpAG8AbgA/AA=="), session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Any answer other than Yes only clears the location inputs, and the grid
                        // is left untouched.
                        if (dialogResult == DialogResult.Yes)
                        {
                            // Remove takes the key column name and the value of cell 1 of the
                            // selected row. A false return shows an error and keeps the grid and
                            // inputs as they are.
                            if (!locationCheck.Remove(ApplicationBase.T("TABPAEMAQQBUAEkATwBOAF8ATgBBAE0ARQA="), mayb2D7EHs.SelectedRows[0].Cells[1].Value.ToString()))
                                MessageBox.Show(ApplicationBase.T("RgBhAGkAbABlAGQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAGwAbwBjAGEAdABpAG8AbgAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                ClearLocationControls();
                                // After a successful remove, the grid's columns are cleared and
                                // dgvLocation rebuilds it with glR8hGTLf5 raised. Any edit-entry
                                // method called during the reload therefore returns at once, and
                                // the flag is lowered straight after.
                                mayb2D7EHs.Columns.Clear();
                                glR8hGTLf5 = true;
                                dgvLocation();
                                glR8hGTLf5 = false;
                                MessageBox.Show(ApplicationBase.T("bABvAGMAYQB0AGkAbwBuACAAaABhAHMAIABiAGUAZQBuACAAZABlAGwAZQB0AGUAZAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            ClearLocationControls();
                        }
                    }
                }
            }
                else
                {
                    MessageBox.Show(ApplicationBase.T("UwBvAHIAcgB5ACwAWQBvAHUAIABkAG8AIABuAG8AdAAgAGgAYQB2AGUAIAByAGkAZwBoAHQAcwAgAHQAbwAgAGQAZQBsAGUAdABlACAAbABvAGMAYQB0AGkAbwBuAC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception err)
            {
                // Any exception in the delete path, including one thrown by Remove or by the grid
                // reload, is logged here and no message is shown to the user.
                ErrorLogger.addNewLogEntry(ApplicationBase.T("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), ApplicationBase.T("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), ApplicationBase.T("RABlAGwAZQB0AGUATABvAGMAYQB0AGkAbwBuAA=="), err.Message);
            }
        }

        /// <summary>
        /// Hit-tests the mouse position on mayb2D7EHs. Every row is deselected first, whatever the
        /// button. A left click then selects the row under the pointer. A right click on a row
        /// selects it, stores its location name and shows WvH2DhXNh9. A click outside any row,
        /// where RowIndex is -1, leaves nothing selected, and other buttons only deselect.
        /// </summary>
        private void OnMouseClickLocation(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hitInfo = mayb2D7EHs.HitTest(e.X, e.Y);
                foreach (DataGridViewRow dgvr in mayb2D7EHs.Rows)
                {
                    dgvr.Selected = false;
                }
                if ((e.Button == MouseButtons.Left))
                {
                    if (hitInfo.RowIndex != -1)
                    {
                        mayb2D7EHs.Rows[hitInfo.RowIndex].Selected = true;
                    }
                }
                Point p;
                if ((e.Button == MouseButtons.Right))
                {
                    
                    if ((hitInfo.RowIndex != -1))
                    {
                        if((mayb2D7EHs.Rows.Count > 0))
                        {
                            p = new Point(e.X, e.Y);
                            mayb2D7EHs.Rows[hitInfo.RowIndex].Selected = true;
                            es = mayb2D7EHs.Rows[hitInfo.RowIndex].Cells[ApplicationBase.T("YwBvAGwATABvAGMAYQB0AGkAbwBuAE4AYQBtAGUA")].Value.ToString();
                            // e.X and e.Y are relative to mayb2D7EHs, and they are passed on
                            // together with that grid.
                            WvH2DhXNh9.Show(this.mayb2D7EHs, p);
                            return;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                ErrorLogger.addNewLogEntry(ApplicationBase.T("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), ApplicationBase.T("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), ApplicationBase.T("ZABnAEwAbwBjAGEAdABpAG8AbgBfAE0AbwB1AHMAZQBVAHAA"), error.Message);
            }
        }
        #endregion

        #region 'Insurance company'
        /// <summary>
        /// Opens the selected insurance company in FsMtYdMBrl for editing with the same edit-mode
        /// lock pattern, keyed on CompanyName from a named column. The plans linked to the company
        /// then decide whether jgCtnwTRWr stays editable.
        /// </summary>
        private void btnAddMouseLeftClick()
        {
            try
            {
                if (!glR8hGTLf5)
                {
                    if (this.FsMtYdMBrl.Rows.Count > 0)
                    {
                        if (this.FsMtYdMBrl.SelectedRows.Count > 0)
                        {
                            if (Session.Edit_Insurance_Company)
                            {
                                CompanyName = FsMtYdMBrl.CurrentRow.Cells[ApplicationBase.T("RT4jGtTNLVzLQtltm4.UfwuhA")].Value.ToString();
                                General ge = new General();
                                DataSet editModeDataSet = ge.GetEditModeValue(session.connectionString, ApplicationBase.T("SQBOAFMAVQBSAEEATgBDAEUAXwBDAE8ATQBQAEEATgBZAA=="), ApplicationBase.T("QwBPAF8ATgBBAE0ARQA="), CompanyName.ToString());
                                int editMode;
                                string editModeUserName;
                                // A null or empty result skips locking, and the plan checks below
                                // still run.
                                if ((editModeDataSet != null) && (editModeDataSet.Tables[0].Rows.Count > 0))
                                {
                                    editMode = Convert.ToInt32(editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("RQBEAEkAVABNAE8ARABFAA==")]);
                                    editModeUserName = editModeDataSet.Tables[0].Rows[0][ApplicationBase.T("UgBFAFYASQBTAEUARABCAFkA")].ToString();
                                    try
                                    {
                                        // Exceptions here are swallowed so that the lock decision
                                        // still runs.
                                        ge.UpdateEditModeZero(session.connectionString, ApplicationBase.T("SQBOAFMAVQBSAEEATgBDAEUAXwBDAE8ATQBQAEEATgBZAA=="), ApplicationBase.T("UgBFAFYASQBTAEUARABCAFkA"), session.userCode);
                                    }
                                    catch
                                    {
                                    }//Whith the help sp he/she will reset the EM_EDIT_MODE flag so that
                                    //problem occured while updating this flag if record is open then we need to handel that 
                                    if (editMode == 0)
                                    {

                                        ge.UpdateEditModeOne(session.connectionString, ApplicationBase.T("SQBOAFMAVQBSAEEATgBDAEUAXwBDAE8ATQBQAEEATgBZAA=="), ApplicationBase.T("QwBPAF8ATgBBAE0ARQA="), CompanyName.ToString(), session.userCode);
                                    }
                                    else
                                    {

                                        // Ordinal, case-sensitive comparison. Only a different
                                        // holder name blocks the edit.
                                        if (session.LoginName != editModeUserName)
                                        {
                                            MessageBox.Show(ApplicationBase.T("QQBuAG8AdABoAGUAcgAgAHUAcwBlAHIAIABpAHMAIABtAG8AZABpAGYAeQBpAG4AZwAgAHQAaABlACAAZABhAHQAYQAgAG8AZgAgAHQAaABpAHMAIABJAG4AcwB1AHIAYQBuAGMAZQAgAEMAbwBtAHAAYQBuAHkALgBZAG8AdQAgAGMAYQBuACAAbgBvAHQAIABvAHAAZQBuACAAdABoAGkAcwAgAHIAZQBjAG8AcgBkACAAbgBvAHcALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }

                                        ge.UpdateEditModeOne(session.connectionString, ApplicationBase.T("SQBOAFMAVQBSAEEATgBDAEUAXwBDAE8ATQBQAEEATgBZAA=="), ApplicationBase.T("QwBPAF8ATgBBAE0ARQA="), CompanyName.ToString(), session.userCode);
                                    }
                                }
                                // Runs after the lock step whether or not an edit-mode row
                                // existed.
                                DisableInsuRelatedTxt();
                                MasterRecordCheck insuChk = new MasterRecordCheck();
                                insuChk.ConnectionString = connectionString;
                                // Plan ids are fetched by cell 1 of the current row, not by
                                // CompanyName. A null table or no rows skips straight to focusing
                                // jgCtnwTRWr.
                                System.Data.DataTable insuChkRecord = insuChk.GetPlanIdsOfInsuranceCompany(FsMtYdMBrl.CurrentRow.Cells[1].Value.ToString());
                                if (insuChkRecord != null && insuChkRecord.Rows.Count > 0)
                                {
                                        // Plans are checked in order until one reports a count
                                        // above zero. That plan makes jgCtnwTRWr read-only, moves
                                        // focus to NFZtmtXCaN and stops the loop. For example,
                                        // counts 0 then 3 first focus jgCtnwTRWr and then lock it
                                        // on the second pass, while counts 0 and 0 leave it
                                        // editable and focused.
                                        for (int plan = 0; plan < insuChkRecord.Rows.Count; plan++)
                                        {
                                            // The id is parsed with Convert.ToInt64 from its
                                            // string form. An empty or non-numeric value throws,
                                            // the outer catch logs it, and the caption update is
                                            // skipped.
                                            result checkExistencePlan = insuChk.CheckPlanExistence(Convert.ToInt64(insuChkRecord.Rows[plan][ApplicationBase.T("UABBAFQASQBFAE4AVABfAEkARAA=")].ToString()));
                                            if (checkExistencePlan.Result)
                                            {
                                                if (checkExistencePlan.count > 0)
                                                {
                                                    jgCtnwTRWr.ReadOnly = true;
                                                    NFZtmtXCaN.Focus();
                                                    break;
                                                }
                                                else
                                                {
                                                    jgCtnwTRWr.Focus();
                                                }
                                            }
                                            else
                                            {
                                                // A failed check on any plan shows an error and
                                                // returns in the middle of the loop, before the
                                                // caption is set, even when earlier plans passed.
                                                MessageBox.Show(ApplicationBase.T("RQByAHIAbwByACAAbwBjAGMAdQByAGUAZAAgAHcAaABpAGwAZQAgAHYAZQByAGkAZgB5AGkAbgBnACAAdABoAGUAIABkAGEAdABhAGIAYQBzAGUAIABmAG8AcgAgAEkAbgBzAHUAcgBhAG4AYwBlACAAYwBvAG0AcABhAG4AeQAgAGUAeABpAHMAdABhAG4AYwBlAC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }
                                            
                                        }
                                }
                                else
                                {

                                    jgCtnwTRWr.Focus();
                                }
                                // Reached only after every plan check has succeeded, or when the
                                // company has no plans.
                                GTRX0CKlnC.Text = ApplicationBase.T("VQBwAGQAYQB0AGUA");
                            }
                            else
                            {
                                MessageBox.Show(ApplicationBase.T("UwBvAHIAcgB5ACwAWQBvAHUAIABkAG8AIABuAG8AdAAgAGgAYQB2AGUAIAByAGkAZwBoAHQAcwAgAHQAbwAgAGUAZABpAHQAIABpAG4AcwB1AHIAYQBuAGMAZQAgAGMAbwBtAHAAYQBuAHkALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }//operationIsDone
            }
            catch (Exception error)
            {
                ErrorLogger.addNewLogEntry(ApplicationBase.T("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), ApplicationBase.T("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), ApplicationBase.T("THLsaCwWkDNnhYzTEH.1Yacq9"), error.Message);
            }
        }
        /// <summary>
        /// A single click clears the insurance inputs and sets the caption back to the state that
        /// btnAddMouseLeftClick replaces.
        /// </summary>
        private void OnClickInsuCompany(object sender, DataGridViewCellEventArgs e)
        {
            ClearInsuControls();
            GTRX0CKlnC.Text = ApplicationBase.T("UwBhAHYAZQA=");
        }
        /// <summary>
        /// Same guard as the location delete. DeleteBtnInsuCmp runs only when CheckSyncProcess
        /// returns false, and a true result only shows a message.
        /// </summary>
        private void OnClickBtnDelInsuCompany(object sender, EventArgs EventArgs)
        {

            SyncForm syncForm = new SyncForm();
            bool SyncFlag = syncForm.CheckSyncProcess(session.connectionString);
            if (!SyncFlag)
            {
                DeleteBtnInsuCmp();
            }
            else
            {
                MessageBox.Show(ApplicationBase.T("QwBhAG4AJwB0ACAAZABlAGwAZQB0AGUAIAB0AGgAZQAgAHIAZQBjAG8AcgBkACAAdwBoAGUAbgAgAHMAeQBuAGMAaAByAG8AbgBpAHoAYQB0AGkAbwBuACAAcAByAG8AYwBlAHMAcwAgAGkAcwAgAHIAdQBuAG4AaQBuAGcALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);   
            }
            
         }
        #endregion
        #endregion
    }
}
