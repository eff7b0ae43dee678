/*
 * Event handlers for the CallManagement form. Most handlers first read rGxiws071E.SelectedIndex,
 * which picks the action: 5 and 6 open the two denial views, 7 and 8 the two cheque searches, 9
 * and 10 other views. Each handler checks its conditions before it writes anything: a Session
 * permission flag, a lock on the call record read through General.GetEditModeValue, or
 * SyncForm.CheckSyncProcess before a delete. Writes go through BL_ entity objects or CallTransfer,
 * given a connection string. After a write, the handler either refreshes AfqQnPTx3q and the
 * related grids or edits the changed cells in place. Most failures are logged through ErrorLogger
 * or shown in a message box, so they do not reach the caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace Medical
{
    #region CallManagement Class
    /// <summary>
    /// This Class contains the methods and functions to handle all the Call Management Functionality.
    /// </summary>
    public partial class CallManagement : Form
    {
        #region Control Events
        /// <summary>
        /// Opens one of the two denial views. Index 5 calls JV3KCo4sQ only when
        /// Session.Calls_ProcessDenial is true. Index 6 calls ExEm5uIdR only when
        /// Session.Calls_FinalDenial is true. Any other index does nothing.
        /// </summary>
        private void ShowDenialReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: with index 5 selected and Calls_ProcessDenial false, the user only sees
                // the error message box and no view is opened.
                if (rGxiws071E.SelectedIndex == 5)
                {
                    if (Session.Calls_ProcessDenial)
                        JV3KCo4sQ();
                    else
                        MessageBox.Show(b.l("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAHAAcgBvAGMAZQBzAHMAIABkAGUAbgBpAGEAbAAgAGMAYQBsAGwAcwAgAHIAZQBwAG8AcgB0AC4A"), session.MsgTitle,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (rGxiws071E.SelectedIndex == 6)
                    {
                        if (Session.Calls_FinalDenial)
                            ExEm5uIdR();
                        else
                            MessageBox.Show(b.l("UwBvAHIAcgB5ACwAWQBvAHUAIABkAG8AIABuAG8AdAAgAGgAYQB2AGUAIAByAGkAZwBoAHQAcwAgAHQAbwAgAHYAaQBlAHcAIABkAGUAbgBpAGEAbAAgAHIAZQBhAHMAbwBuACAAcgBlAHAAbwByAHQALgA="),
                                session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either view are only logged, with an empty second and third
                // argument, so the form stays open.
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
            }
        }
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passes KTLQqoLCOJ and d7BQUTFnaX to JNnZGJBWAo and does nothing else.
        /// </summary>
        private void FindCallButton_Click(object sender, EventArgs e)
        {
            JNnZGJBWAo(KTLQqoLCOJ, d7BQUTFnaX);
        }

        /// <summary>
        /// Runs a cheque search from the text in rNlQFuUHvC. Index 7 sends it to OYXZbi11jJ and
        /// index 8 to cGlOBFORXM; any other index ignores the click. The two branches differ in how
        /// they handle exceptions.
        /// </summary>
        private void SearchCheque_Click(object sender, EventArgs e)
        {
            if (rGxiws071E.SelectedIndex == 7)
            {
                try
                {
                    // The text is trimmed before the empty check, so input of spaces only counts
                    // as empty. Focus goes back to the box so the user can type a number.
                    if (rNlQFuUHvC.Text.Trim() == "")
                    {
                        MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABlAG4AdABlAHIAIABDAGgAZQBxAHUAZQAgAE4AbwAuAA=="), session.MsgTitle,
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                        rNlQFuUHvC.Focus();
                        return;
                    }
                    //Showing Wait Cursor
                    this.Cursor = Cursors.WaitCursor;
                    // The search receives the trimmed text, and the cursor is set back to default
                    // once it returns.
                    OYXZbi11jJ(rNlQFuUHvC.Text.Trim());
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
                }
            }
            else if (rGxiws071E.SelectedIndex == 8)
            {
                try
                {
                    if (rNlQFuUHvC.Text.Trim() == "")
                    {
                        MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABlAG4AdABlAHIAIABDAGgAZQBxAHUAZQAgAE4AbwAuAA=="), session.MsgTitle,
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                        rNlQFuUHvC.Focus();
                        return;
                    }
                    //Showing Wait Cursor
                    this.Cursor = Cursors.WaitCursor;
                    // Index 8 search. Its catch puts the cursor back and reports through Log under
                    // the handler's name, whereas the index 7 branch writes to ErrorLogger.
                    cGlOBFORXM(rNlQFuUHvC.Text.Trim());
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    // Without this reset, the wait cursor would stay on after a failed search.
                    this.Cursor = Cursors.Default;
                    Log("SearchCheque_Click", ex);
                }
            }
        }

        /// <summary>
        /// Edits the denial entry selected in AfqQnPTx3q. The grid columns used are: cell 0 for the
        /// id, cell 2 for the reason and cell 3 for the date.
        /// </summary>
        private void EditDenialHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when no row is selected; only the first selected row is edited.
                if (AfqQnPTx3q.SelectedRows.Count == 0)
                    return;
                // The dialog starts with the row's current date and reason. If the user does not
                // confirm it (isSelected false), nothing is saved.
                DenailForm denailForm = new DenailForm(1);
                denailForm.SetDenialDate = AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[3].Value.ToString();
                denailForm.SetDenialReason = AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[2].Value.ToString();
                denailForm.ShowDialog();
                if (!denailForm.isSelected)
                {
                    return;
                }
                string reason = denailForm.Reason;
                string date = denailForm.Date;
                // The call number saved with the entry comes from EYZQaFVTYT, not from the grid
                // row.
                string callNo = EYZQaFVTYT.Text;

                //Updates denial details to the database
                BL_DENIAL entBLDenial = new BL_DENIAL();
                entBLDenial.ConnectionString = session.connectionString;
                // Convert.ToInt64 throws on a non-numeric id. The outer catch then shows the same
                // failure message as a failed update.
                entBLDenial.DENAIL_ID = Convert.ToInt64(AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[0].Value.ToString());
                entBLDenial.DENAIL_REASON = reason;
                entBLDenial.CALLNUMBER = callNo;
                entBLDenial.DENAIL_DATE = date;
                // The update is keyed by a column name and the id text from cell 0.
                if (entBLDenial.Update(b.l("RABFAE4AQQBJAEwAXwBJAEQA"), AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[0].Value.ToString()))
                {
                    MessageBox.Show(b.l("RABlAG4AaQBhAGwAIABoAGkAcwB0AG8AcgB5ACAAdQBwAGQAYQB0AGUAZAAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5AC4A"), session.MsgTitle,
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // On success the new date and reason are written straight into cells 3 and 2,
                    // so the grid matches the database without a reload.
                    AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[3].Value = date;
                    AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[2].Value = reason;

                }
                else
                    MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIAB1AHAAZABhAHQAZQAgAGQAZQBuAGkAYQBsACAAaABpAHMAdABvAHIAeQAuAA=="), session.MsgTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch
            {
                // Any exception, including those from the dialog or a missing cell value, ends
                // here as the failure message and is not logged.
                MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIAB1AHAAZABhAHQAZQAgAGQAZQBuAGkAYQBsACAAaABpAHMAdABvAHIAeQAuAA=="), session.MsgTitle,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected denial entry. It runs only when there is a selection, no sync
        /// process is running and the user answers Yes.
        /// </summary>
        private void DeleteDenialHistory_Click(object sender, EventArgs e)
        {
            try
            {
                if (AfqQnPTx3q.SelectedRows.Count == 0)
                    return;
                //To check that sync process is not running
                SyncForm SynF = new SyncForm();
                // CheckSyncProcess returning true blocks the delete and shows the error in the
                // else branch.
                if (!SynF.CheckSyncProcess(session.connectionString))
                {
                    // Answering No leaves the data as it is and shows nothing else.
                    if (MessageBox.Show(b.l("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAGQAZQBuAGkAYQBsACAAaABpAHMAdABvAHIAeQA/AA=="), session.MsgTitle,
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //Deletes details from the Denial history
                        BL_DENIAL entBLDenial = new BL_DENIAL();
                        entBLDenial.ConnectionString = session.connectionString;
                        // The row is removed by the id in cell 0. On success the whole history
                        // grid is reloaded through XboP3hinK for the call number in EYZQaFVTYT,
                        // rather than the row being removed in place.
                        if (entBLDenial.Remove(b.l("RABFAE4AQQBJAEwAXwBJAEQA"), AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[0].Value.ToString()))
                        {
                            //Loads all the available history details
                            XboP3hinK(EYZQaFVTYT.Text.Trim(), AfqQnPTx3q);
                        }
                        else
                            MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAGQAZQBuAGkAYQBsACAAaABpAHMAdABvAHIAeQAuAA=="),
                                                        session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // This message is shown while synchronisation is running, and nothing is
                    // deleted.
                    MessageBox.Show(b.l("QwBhAG4AJwB0ACAAZABlAGwAZQB0AGUAIAB0AGgAZQAgAHIAZQBjAG8AcgBkACAAdwBoAGUAbgAgAHMAeQBuAGMAaAByAG8AbgBpAHoAYQB0AGkAbwBuACAAcAByAG8AYwBlAHMAcwAgAGkAcwAgAHIAdQBuAG4AaQBuAGcALgA="),
                                        session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAGQAZQBuAGkAYQBsACAAaABpAHMAdABvAHIAeQAuAA=="),
                    session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// KeyValue 13 is the Enter key. Pressing it in the cheque box runs the same search as the
        /// button.
        /// </summary>
        private void ChequeNoTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                // This check is on the untrimmed text. Example: a single space passes here, and
                // SearchCheque_Click then treats it as empty and shows its message.
                if (rNlQFuUHvC.Text != "")
                    SearchCheque_Click(sender, e);
            }
        }

        /// <summary>
        /// Only index 10 reacts, by calling Oc95jJ845. The timer refresh calls the same method for
        /// one of its tab codes.
        /// </summary>
        private void PaymentReviewShow_Click(object sender, EventArgs e)
        {
            if (rGxiws071E.SelectedIndex == 10)
                Oc95jJ845();
        }

        /// <summary>
        /// Index 9 calls KpcZESTnuB. Every other index passes KTLQqoLCOJ to qICZ2ERKaT, and any
        /// exception from that call is ignored.
        /// </summary>
        private void CallsGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (rGxiws071E.SelectedIndex != 9)
            {
                try
                {
                    qICZ2ERKaT(KTLQqoLCOJ);
                }
                catch
                {
                }
            }
            else
            {
                KpcZESTnuB();
            }
        }

        /// <summary>
        /// Calls qDJZNMf8Oc with an empty argument. ReportMenuItem_Click makes the same call.
        /// </summary>
        private void ReportButton_Click(object sender, EventArgs e)
        {
            qDJZNMf8Oc(b.l(""));
        }

        /// <summary>
        /// Follows the same steps as EditDenialHistory_Click but writes a BL_HOLD_HISTORY entry. It
        /// uses the same DenailForm dialog and the same cells: 0 for the id, 2 for the reason and 3
        /// for the date.
        /// </summary>
        private void EditHoldHistory_Click(object sender, EventArgs e)
        {
            try
            {
                if (AfqQnPTx3q.SelectedRows.Count == 0)
                    return;
                DenailForm denailForm = new DenailForm(1);
                denailForm.SetDenialDate = AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[3].Value.ToString();
                denailForm.SetDenialReason = AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[2].Value.ToString();
                denailForm.ShowDialog();
                if (!denailForm.isSelected)
                {
                    return;
                }
                string reason = denailForm.Reason;
                string date = denailForm.Date;
                string callNo = EYZQaFVTYT.Text;

                //Updates hold details to the database
                BL_HOLD_HISTORY entBLDenial = new BL_HOLD_HISTORY();
                // Uses the form's connectionString field here, while the delete path uses
                // session.connectionString.
                entBLDenial.ConnectionString = connectionString;
                entBLDenial.HOLD_ID = Convert.ToInt64(AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[0].Value.ToString());
                entBLDenial.HOLD_REASON = reason;
                entBLDenial.CALLNUMBER = callNo;
                entBLDenial.HOLD_DATE = date;

                // The update is keyed by its own column name and the id text from cell 0.
                if (entBLDenial.Update(b.l("SABPAEwARABfAEkARAA="), AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[0].Value.ToString()))
                {
                    // The success text comes from session.TakenRecordIsModified. After it, cells 3
                    // and 2 are updated in place, as in the denial edit.
                    MessageBox.Show(session.TakenRecordIsModified, session.MsgTitle,
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                    AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[3].Value = date;
                    AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[2].Value = reason;
                }
                else
                    MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIAB1AHAAZABhAHQAZQAgAGgAbwBsAGQAIABoAGkAcwB0AG8AcgB5AC4A"), session.MsgTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception ex)
            {
                // Unlike the denial edit, exceptions here are logged and not shown to the user.
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Deletes the selected hold entry once no sync process is running and the user confirms.
        /// On success the history is reloaded through D6xflWt8w.
        /// </summary>
        private void DeleteHoldHistory_Click(object sender, EventArgs e)
        {
            try
            {
                //To check that sync process is not running
                SyncForm SynF = new SyncForm();
                // The same sync check as the denial delete; a running sync leads to the error
                // message in the else branch.
                if (!SynF.CheckSyncProcess(session.connectionString))
                {
                    if (MessageBox.Show(b.l("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAGgAbwBsAGQAIABoAGkAcwB0AG8AcgB5AD8A"), session.MsgTitle,
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //Deletes details from the hold history
                        BL_HOLD_HISTORY entBLDenial = new BL_HOLD_HISTORY();
                        entBLDenial.ConnectionString = session.connectionString;
                        // Removes the entry by the id in cell 0 of the first selected row of
                        // AfqQnPTx3q.
                        if (entBLDenial.Remove(b.l("SABPAEwARABfAEkARAA="), AfqQnPTx3q.Rows[AfqQnPTx3q.SelectedRows[0].Index].Cells[0].Value.ToString()))
                        {
                            //Loads all the available history details
                            D6xflWt8w(EYZQaFVTYT.Text.Trim(), AfqQnPTx3q);
                        }
                        else
                            MessageBox.Show(b.l("RgBhAGkAbABlAGQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAGgAbwBsAGQAIABoAGkAcwB0AG8AcgB5AC4A"), session.MsgTitle,
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(b.l("QwBhAG4AJwB0ACAAZABlAGwAZQB0AGUAIAB0AGgAZQAgAHIAZQBjAG8AcgBkACAAdwBoAGUAbgAgAHMAeQBuAGMAaAByAG8AbgBpAHoAYQB0AGkAbwBuACAAcAByAG8AYwBlAHMAcwAgAGkAcwAgAHIAdQBuAG4AaQBuAGcALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Marks the single selected call as fully paid through
        /// CallTransfer.PaymentReceivedFromFullyPaid, unless another user holds the record in edit
        /// mode.
        /// </summary>
        private void FullPaymentReceived_Click(object sender, EventArgs e)
        {
            string user;
            int mode;
            General gnl;
            DataTable dt;

            try
            {
                // No selection returns without a message; more than one selected row shows a
                // message and stops. Exactly one row is needed.
                if (KTLQqoLCOJ.SelectedRows.Count == 0)
                    return;
                if (KTLQqoLCOJ.SelectedRows.Count > 1)
                {
                    MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABzAGUAbABlAGMAdAAgAG8AbgBlACAAYwBhAGwAbAAgAGEAdAAgAGEAIAB0AGkAbQBlAA=="), session.MsgTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                // This cell value is the key used to look up the record's edit mode.
                string callNo1 = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString();
                gnl = new General();
                // GetEditModeValue returns a DataSet. Its first table is read, and an empty table
                // means there is no lock to check.
                dt = gnl.GetEditModeValue(session.connectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="), b.l("UgBVAE4AXwBJAEQA"), callNo1).Tables[0];
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                   
                    // Example: mode 1 with a user name other than session.LoginName blocks the
                    // payment. Mode 1 with the current user's own name, or any other mode, lets it
                    // go ahead.
                    mode = Convert.ToInt32(dt.Rows[0][b.l("RQBEAEkAVABNAE8ARABFAA==")]);
                    user = dt.Rows[0][b.l("UgBFAFYASQBTAEUARABCAFkA")].ToString();
                    if (mode == 1)
                    {
                        if (session.LoginName != user)
                        {

                            MessageBox.Show(b.l("QQBuAG8AdABoAGUAcgAgAHUAcwBlAHIAIABpAHMAIABtAG8AZABpAGYAeQBpAG4AZwAgAHMAZQBsAGUAYwB0AGUAZAAgAHIAdQBuACAAcgBlAHAAbwByAHQALgAgAEMAYQBuAG4AbwB0ACAAcgBlAGMAZQBpAHYAZQAgAGYAdQBsAGwAIABwAGEAeQBtAGUAbgB0AC4A"), session.MsgTitle,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                    }

                }
                // The transfer object gets two cell values of the row, the connection string and
                // the session before PaymentReceivedFromFullyPaid is called. These fields must be
                // set first.
                CallTransfer ctsfr = new CallTransfer();
                ctsfr.CNo = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("")].Value.ToString();
                ctsfr.callNumber = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString();
                ctsfr.connectionString = connectionString;
                ctsfr.session = session;
                ctsfr.PaymentReceivedFromFullyPaid();
                // WFWQKkYR3Q is set to the current time after the payment is recorded.
                WFWQKkYR3Q.Value = DateTime.Now;
                // The detail grids HNKQVRPfkX and s6wQLc6MFp are unbound only when the selection
                // is empty at this point. Each unbind ignores its own exceptions.
                if (KTLQqoLCOJ.SelectedRows.Count == 0)
                {
                    try
                    {
                        if (HNKQVRPfkX.Rows.Count > 0)
                            HNKQVRPfkX.DataSource = null;
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (s6wQLc6MFp.Rows.Count > 0)
                            s6wQLc6MFp.DataSource = null;
                    }
                    catch
                    {
                    }   
                }
                // The payment history in AfqQnPTx3q is reloaded for the call number in EYZQaFVTYT.
                // A failure here is ignored and does not undo the payment.
                try
                {
                    w7uIojNy7(EYZQaFVTYT.Text.Trim(), AfqQnPTx3q);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Reloads the current tab when the server's call count for TabCode and the company differs
        /// from TabItemCount.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            CallLoad callLoad = new CallLoad();
            callLoad.connectionString = connectionString;
            // GetCurrnetCallCount returns a long. This runs a database query on each tick.
            long num = callLoad.GetCurrnetCallCount(TabCode, session.CompanyName);
            // A TabItemCount of 0 never triggers a reload. Example: TabItemCount 12 and a count of
            // 13 reloads; 12 and 12 does not.
            if (TabItemCount != 0 && TabItemCount != num)
            {
                // lI3QcBgOOn is disabled while the reload for the tab runs and enabled again
                // afterwards. An exception in the reload skips the re-enable, because this handler
                // has no catch.
                lI3QcBgOOn.Enabled = false;
                // Each TabCode value maps to one reload method. A code matching none of them only
                // toggles lI3QcBgOOn.
                if (TabCode == b.l("VQA="))
                    nx();
                else if (TabCode == b.l("SAA="))
                    hNIVDVeov();
                else if (TabCode == b.l("QgA="))
                    uuTuqcBsq();
                else if (TabCode == b.l("SQA="))
                    ny();
                else if (TabCode == b.l("UABEAA=="))
                    vYaD9ks1f();
                else if (TabCode == b.l("RgBEAA=="))
                    A8iOGLFME8();
                else if (TabCode == b.l("UAA="))
                    O3ZXqMUNi();
                else if (TabCode == b.l("RgBQAA=="))
                    cNEnOl0Ni();
                else if (TabCode == b.l("TwBMAEQA"))
                    Oc95jJ845();
                lI3QcBgOOn.Enabled = true;
            }
        }

        /// <summary>
        /// Deleting a payment is only offered for indexes 7 and 8, the same indexes that run the
        /// cheque searches.
        /// </summary>
        private void DeletePayment_Click(object sender, EventArgs e)
        {
            if ((rGxiws071E.SelectedIndex == 7) || (rGxiws071E.SelectedIndex == 8))
                DeletePayment();
        }
        /// <summary>
        /// Deletes one payment after a Session.Delete_Payment permission check and a Yes/No
        /// confirmation. On success the payment grid is reloaded.
        /// </summary>
        private void DeletePayment()
        {
            try
            {
                // Without the permission the user sees an error message and nothing is asked.
                if (Session.Delete_Payment)
                {
                    BL_CALLPAYMENTINFO bo = new BL_CALLPAYMENTINFO();
                    bo.ConnectionString = session.connectionString;
                    if (MessageBox.Show(b.l("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB0AG8AIABkAGUAbABlAHQAZQAgAHQAaABlACAAcwBlAGwAZQBjAHQAZQBkACAAcgBlAGMAbwByAGQAPwA="), session.MsgTitle,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The payment is found by the call number in EYZQaFVTYT plus the cheque
                        // column of the first selected row in AfqQnPTx3q.
                        if (bo.DeletePayment(EYZQaFVTYT.Text.Trim(), AfqQnPTx3q.SelectedRows[0].Cells[b.l("QwBoAGUAcQB1AGUAIABOAG8A")].Value.ToString()))
                        {
                            MessageBox.Show(session.RecordDeleted, session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Reloads the grid through w7uIojNy7, the same reload the full-payment
                            // handler uses.
                            w7uIojNy7(EYZQaFVTYT.Text.Trim(), AfqQnPTx3q);
                        }
                        else
                        {
                            MessageBox.Show(session.TakenRecordIsNotDeleted, session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(b.l("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAZABlAGwAZQB0AGUAIABwAGEAeQBtAGUAbgB0ACAAaQBuAGYAbwAuAA=="), session.MsgTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Calls qDJZNMf8Oc with a fixed, non-empty encoded argument. Any exception is logged.
        /// </summary>
        private void InProcessReport_Click(object sender, EventArgs e)
        {
            try
            {
                qDJZNMf8Oc(b.l("SQBuACAAUAByAG8AYwBlAHMAcwA="));
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Calls qDJZNMf8Oc with another fixed encoded argument, with the same logging on failure.
        /// </summary>
        private void ProcessDenialReport_Click(object sender, EventArgs e)
        {
            try
            {
                qDJZNMf8Oc(b.l("UAByAG8AYwBlAHMAcwAgAEQAZQBuAGkAYQBsAA=="));
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Calls qDJZNMf8Oc with an empty argument, like ReportButton_Click, but inside a try that
        /// logs failures.
        /// </summary>
        private void ReportMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                qDJZNMf8Oc(b.l(""));
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// The button and the menu item both call LHLOOhRkdB with the same empty argument.
        /// </summary>
        private void PrintListButton_Click(object sender, EventArgs e)
        {
            LHLOOhRkdB(b.l(""));
        }

        private void PrintListMenuItem_Click(object sender, EventArgs e)
        {
            LHLOOhRkdB(b.l(""));
        }

        /// <summary>
        /// Menu and button entry point; all the work is in MoveToInHouseCalls.
        /// </summary>
        private void MoveToInHouse_Click(object sender, EventArgs e)
        {
            MoveToInHouseCalls();
        }
        /// <summary>
        /// Moves every selected call in KTLQqoLCOJ to in-house. Calls that another user holds in
        /// edit mode are left out. The visible lists are then refreshed.
        /// </summary>
        private void MoveToInHouseCalls()
        {
            try
            {
                // With no selection the method does nothing.
                if (KTLQqoLCOJ.SelectedRows.Count > 0)
                {
                    ArrayList callNumbers = new ArrayList();
                    callNumbers.Clear();
                    string editCalls = "";
                    DataGridViewSelectedRowCollection Dv = KTLQqoLCOJ.SelectedRows;
                    // Each selected row is sorted into one of two lists. Calls locked by another
                    // user go into editCalls, which is only used for the message text. All other
                    // calls go into callNumbers, which are transferred.
                    for (int i = 0; i < Dv.Count; i++)
                    {
                        string callNo1 = KTLQqoLCOJ.Rows[Dv[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString();
                        General gnl = new General();
                        // Each row gets its own lock query, so the number of database calls grows
                        // with the number of selected rows.
                        DataTable dt = gnl.GetEditModeValue(session.connectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="), b.l("UgBVAE4AXwBJAEQA"), callNo1).Tables[0];
                        if ((dt != null) && (dt.Rows.Count > 0))
                        {

                            int mode = Convert.ToInt32(dt.Rows[0][b.l("RQBEAEkAVABNAE8ARABFAA==")]);
                            string user = dt.Rows[0][b.l("UgBFAFYASQBTAEUARABCAFkA")].ToString();
                            if (mode == 1)
                            {
                                // Example: three rows are selected and one has mode 1 owned by
                                // another user. editCalls holds that one call number plus a
                                // separator, and callNumbers holds the other two.
                                if (session.LoginName != user)
                                    editCalls = editCalls + callNo1 + b.l("LAAKAA==");
                                else
                                    callNumbers.Add(KTLQqoLCOJ.Rows[Dv[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString());
                            }
                            else
                            {
                                callNumbers.Add(KTLQqoLCOJ.Rows[Dv[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString());
                            }

                        }
                        else
                        {

                            // A call with no edit-mode row counts as unlocked and is transferred.
                            callNumbers.Add(KTLQqoLCOJ.Rows[Dv[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString());

                        }


                    }

                    // The transfer object is created before the prompt so MessageDisplayed can be
                    // set on it when the user chooses to continue.
                    CallTransfer ctsfr = new CallTransfer();

                    // The prompt lists the skipped call numbers. No cancels the whole move,
                    // including the unlocked calls. Yes transfers only callNumbers.
                    if(editCalls!="")
                    {
                        DialogResult dr = MessageBox.Show(b.l("TABpAHMAdABlAGQAIABjAGEAbABsAHMAIAB3AGkAbABsACAAbgBvAHQAIABiAGUAIAB0AHIAYQBuAHMAZgBlAHIAZQBkACwAIABCAGUAYwBhAHUAcwBlACAAdABoAGUAeQAgAGEAcgBlACAAYgBlAGkAbgBnACAAbQBvAGQAaQBmAGkAZQBkACAAYgB5ACAAbwB0AGgAZQByACAAdQBzAGUAcgBzAC4ACgA=") + editCalls + b.l("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABjAG8AbgB0AGkAbgB1AGUAIAB3AGkAdABoACAAcgBlAHMAdAAgAG8AZgAgAHQAaABlACAAcwBlAGwAZQBjAHQAZQBkACAAYwBhAGwAbABzAD8A"),
                                  session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.No)
                        {
                            ctsfr = null;
                            return;
                        }
                        else
                            ctsfr.MessageDisplayed = true;
                    }


                    // ToInHouseCalls needs session, CallNo and connectionString set before it is
                    // called.
                    ctsfr.session = session;
                    ctsfr.CallNo = callNumbers;
                    ctsfr.connectionString = connectionString;
                    // After the transfer, uuTuqcBsq runs first, then whichever of the all-calls or
                    // in-house views has already been loaded.
                    ctsfr.ToInHouseCalls();
                    uuTuqcBsq();
                    // The all-calls reload runs on a new background thread stored in pUh2476ReS.
                    // Errors starting the thread are ignored.
                    if (isAllLoaded)
                    {
                        try
                        {
                            pUh2476ReS = new Thread(loadAllCallsfordisplay);
                            pUh2476ReS.Start();
                        }
                        catch
                        {
                        }
                    }

                    // The in-house reload runs on the UI thread, unlike the all-calls reload.
                    if (isInhouseLoaded)
                        loadInHouseCallsforDisplay();

                    // Both detail grids are unbound, because their contents belonged to calls that
                    // may have moved.
                    HNKQVRPfkX.DataSource = null;
                    s6wQLc6MFp.DataSource = null;
                    // This repeats the unbind inside swallowed try blocks when the selection is
                    // empty. Each grid is only touched if it has rows.
                    if (KTLQqoLCOJ.SelectedRows.Count == 0)
                    {

                        try
                        {
                            if (HNKQVRPfkX.Rows.Count > 0)
                                HNKQVRPfkX.DataSource = null;
                        }
                        catch
                        {
                        }

                        try
                        {
                            if (s6wQLc6MFp.Rows.Count > 0)
                                s6wQLc6MFp.DataSource = null;
                        }
                        catch
                        {
                        }   
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Empty handler; opening the context menu changes nothing.
        /// </summary>
        private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Each selection change passes KTLQqoLCOJ to qICZ2ERKaT. Unlike the cell-click path, there
        /// is no try here and no index check.
        /// </summary>
        private void CallsGrid_SelectionChanged(object sender, EventArgs e)
        {
            qICZ2ERKaT(KTLQqoLCOJ);
        }

        /// <summary>
        /// Entering the details tab passes KTLQqoLCOJ and HNKQVRPfkX to ifpZrxc9xo, so this runs
        /// again on every entry.
        /// </summary>
        private void DetailsTab_Enter(object sender, EventArgs e)
        {
            ifpZrxc9xo(KTLQqoLCOJ, HNKQVRPfkX);
        }

        /// <summary>
        /// Entering the history tab passes KTLQqoLCOJ and s6wQLc6MFp to y3PZz19rf2, so this runs
        /// again on every entry.
        /// </summary>
        private void HistoryTab_Enter(object sender, EventArgs e)
        {
            y3PZz19rf2(KTLQqoLCOJ, s6wQLc6MFp);
        }

        #endregion
    }
    #endregion
}
