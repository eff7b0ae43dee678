/*
 * Draws a left-to-right gradient background, filters keystrokes in text boxes, and moves location
 * and employee records between selected rows and entry controls. dgvLocation rebuilds the columns
 * of mayb2D7EHs through InitLocationGrid, fills one row per record from
 * Medical.BL_LOCATION.FetchDataSet and then clears the selection. LoadLocationControls copies a
 * selected row back into text and check boxes. LoadEmployeeControls does the same for the selected
 * row of bm and then calls FetchSignature, which looks up an image for that same row through
 * Medical.BL_EMPLOYEE_SIGN. The clear methods reset values through RZp8BYS3u2.clearValues and
 * re-enable entry only when the matching Medical.Session flag is set. Most methods catch every
 * exception and pass its message to Medical.ErrorLogger.addNewLogEntry, so failures never reach
 * the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Glass;
using System.Data.SqlClient;
using System.IO;
using System.Drawing.Printing;
namespace AdminSettings
{
    public partial class Admin_Master : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles the Paint event of the Admin_Master control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // The brush runs from Point(0, 0) to Point(Width, 0), so the colour changes only
            // horizontally, from SystemColors.MenuBar at the left edge to White at the right edge,
            // and is the same down every column of pixels.
            Graphics g = e.Graphics;
            // The brush is created on every paint and disposed by the using block as soon as the
            // client rectangle is filled.
            using (System.Drawing.Drawing2D.LinearGradientBrush br = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(this.Width, 0), SystemColors.MenuBar, Color.White))
                g.FillRectangle(br, this.ClientRectangle);
        }



        private void ResetDatePicker_Click(object sender, EventArgs e)
        {
            // Sets OyQpEcEWfG to the current date and time, not just today's date.
            OyQpEcEWfG.Value = DateTime.Now;
        }

        private void NameTextBox_Leave(object sender, EventArgs e)
        {
            // Only text that is not blank is changed. For example, "  smith " becomes "SMITH",
            // while text made only of spaces is left as it is.
            if (CMtt6Vy3HC.Text.Trim() != "") CMtt6Vy3HC.Text = CMtt6Vy3HC.Text.Trim().ToUpper();
        }

        private void LettersAndSpaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, whitespace and control characters such as Backspace pass through. Anything
            // else is marked handled so the box never receives it. For example, '7' and '-' are
            // dropped.
            if (!Char.IsLetter(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void LettersOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Stricter than LettersAndSpaces_KeyPress because whitespace is not allowed, so a
                // space is rejected as well as digits and punctuation.
                if (!Char.IsLetter(e.KeyChar) && !Char.IsControl(e.KeyChar)) e.Handled = true;
            }
            catch (Exception ex)
            {
                Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAGQAUABhAHQAaQBlAG4AdAA="), b.l("QQBkAGQAXwBQAGEAdABpAGUAbgB0AA=="), b.l("dAB4AHQAUABpAGMAawB1AHAAUwB0AGEAdABlAF8ASwBlAHkAUAByAGUAcwBzAA=="), ex.Message);
            }
        }

        private void NumbersOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char.IsNumber accepts Unicode numeric characters as well as '0' to '9'. The decimal
            // point and minus sign are rejected, so only whole unsigned numbers can be typed.
            if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        public void ClearLocationControls()
        {
            // Clears the values under eBUKstTw4R first and then unchecks both check boxes, which
            // clearValues does not reset in this code.
            RZp8BYS3u2.clearValues(eBUKstTw4R);
            GjRK5nuVwS.Checked = false;
            fEf3QT92xm.Checked = false;

            // Entry controls are re-enabled only for a session with Add_Location. Otherwise they
            // keep whatever enabled state they had before.
            if (Medical.Session.Add_Location)
            {
                EnableEntryControls(eBUKstTw4R);
            }
            du.Text = b.l("UwBhAHYAZQA=");

        }
        /// <summary>
        /// Gets the Location data.
        /// </summary>
        private void LoadLocationControls()
        {
            try
            {
                // The loop has no break, so if several rows are selected, the controls end up
                // holding the values of the last selected row.
                for (int i = 0; i < mayb2D7EHs.Rows.Count; i++)
                {
                    if (mayb2D7EHs.Rows[i].Selected)
                    {
                        es = mayb2D7EHs.Rows[i].Cells[b.l("YwBvAGwATABvAGMAYQB0AGkAbwBuAE4AYQBtAGUA")].Value.ToString();

                        XKFKIAU79I.Text = mayb2D7EHs.Rows[i].Cells[b.l("YwBvAGwATABvAGMAYQB0AGkAbwBuAE4AYQBtAGUA")].Value.ToString();
                        dq.Text = mayb2D7EHs.Rows[i].Cells[b.l("")].Value.ToString();
                        agXKS7uWCt.Text = mayb2D7EHs.Rows[i].Cells[b.l("")].Value.ToString();
                        deFKF9X1HI.Text = mayb2D7EHs.Rows[i].Cells[b.l("")].Value.ToString();
                        // Convert.ToString turns a null cell value into an empty string, whereas
                        // the .ToString() calls on the other cells throw on null and jump to the
                        // catch.
                        OgnKzmw3Ke.Text = Convert.ToString(mayb2D7EHs.Rows[i].Cells[b.l("")].Value);

                        GjDKRh054G.Text = mayb2D7EHs.Rows[i].Cells[b.l("")].Value.ToString();
                        // The box is checked only when the cell text is exactly "1". For example,
                        // "0", "True" or an empty cell all leave it unchecked.
                        if (mayb2D7EHs.Rows[i].Cells[b.l("")].Value.ToString() == 1.ToString())
                        {
                            GjRK5nuVwS.Checked = true;
                        }
                        else { GjRK5nuVwS.Checked = false; }

                        er.Text = mayb2D7EHs.Rows[i].Cells[b.l("")].Value.ToString();
                        // Checked only on an exact, case-sensitive match with the b.l value. Any
                        // other text unchecks it.
                        if (mayb2D7EHs.Rows[i].Cells[b.l("")].Value.ToString() == b.l("WQBlAHMA"))
                        {
                            fEf3QT92xm.Checked = true;
                        }
                        else { fEf3QT92xm.Checked = false; }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here stops the copy partway through. Controls already filled keep
                // their new values, and the rest keep their old ones.
                Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Inits the Location grid.
        /// </summary>
        private void InitLocationGrid()
        {
            int indx = 0;
            // Columns.Add(name, header) returns the new column's index, which is used to hide this
            // first column right away.
            indx = mayb2D7EHs.Columns.Add(b.l(""), b.l("TABvAGMAYQB0AGkAbwBuAF8ASQBEAA=="));
            mayb2D7EHs.Columns[indx].Visible = false;
            // The names given here are the keys that dgvLocation and LoadLocationControls use to
            // address cells, so a rename must be made in all three places.
            mayb2D7EHs.Columns.Add(b.l("YwBvAGwATABvAGMAYQB0AGkAbwBuAE4AYQBtAGUA"), b.l("TABvAGMAYQB0AGkAbwBuACAATgBhAG0AZQA="));
            mayb2D7EHs.Columns.Add(b.l(""), b.l("QQBkAGQAcgBlAHMAcwA="));
            mayb2D7EHs.Columns.Add(b.l(""), b.l("QwBpAHQAeQA="));
            mayb2D7EHs.Columns.Add(b.l(""), b.l("UwB0AGEAdABlAA=="));
            mayb2D7EHs.Columns.Add(b.l(""), b.l("WgBpAHAAIABDAG8AZABlAA=="));
            mayb2D7EHs.Columns.Add(b.l(""), b.l("UABoAG8AbgBlACAATgBvAC4A"));
            mayb2D7EHs.Columns.Add(b.l(""), b.l(""));
            mayb2D7EHs.Columns.Add(b.l(""), b.l("TgBvAHQAZQA="));
            mayb2D7EHs.Columns.Add(b.l(""), b.l("TgBvAHQAZQBWAGkAZQB3AA=="));
        }

        private void dgvLocation()
        {

            try
            {
                // Columns and rows are both cleared before InitLocationGrid, so calling this
                // method again rebuilds the grid rather than adding a second set of columns.
                mayb2D7EHs.Columns.Clear();
                mayb2D7EHs.Rows.Clear();

                InitLocationGrid();

                Medical.BL_LOCATION obj = new Medical.BL_LOCATION();

                // connectionString must already hold the database connection before FetchDataSet
                // is called.
                obj.ConnectionString = connectionString;
                DataSet ds = obj.FetchDataSet();

                // If FetchDataSet returns null, no rows are added, but the grid is still refreshed
                // and its selection is still cleared below.
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            System.Windows.Forms.DataGridViewRow row1 = new System.Windows.Forms.DataGridViewRow();
                            // An empty row is inserted at index i and then filled cell by cell by
                            // column name, so grid rows keep the order of the table rows.
                            mayb2D7EHs.Rows.Insert(i, row1);
                            mayb2D7EHs.Rows[i].Cells[b.l("")].Value = ds.Tables[0].Rows[i][b.l("TABPAEMAQQBUAEkATwBOAF8ASQBEAA==")].ToString();
                            mayb2D7EHs.Rows[i].Cells[b.l("YwBvAGwATABvAGMAYQB0AGkAbwBuAE4AYQBtAGUA")].Value = ds.Tables[0].Rows[i][b.l("TABPAEMAQQBUAEkATwBOAF8ATgBBAE0ARQA=")].ToString();
                            // Before display, this field and the next have every occurrence of one
                            // b.l string replaced with another.
                            mayb2D7EHs.Rows[i].Cells[b.l("")].Value = ds.Tables[0].Rows[i][b.l("TABPAEMAQQBUAEkATwBOAF8AQQBEAEQAUgBFAFMAUwA=")].ToString().Replace(b.l("DQAKAA=="), b.l("IAA="));
                            mayb2D7EHs.Rows[i].Cells[b.l("")].Value = ds.Tables[0].Rows[i][b.l("TABPAEMAQQBUAEkATwBOAF8AQwBJAFQAWQA=")].ToString().Replace(b.l("DQAKAA=="), b.l("IAA="));
                            mayb2D7EHs.Rows[i].Cells[b.l("")].Value = ds.Tables[0].Rows[i][b.l("TABPAEMAQQBUAEkATwBOAF8AUwBUAEEAVABFAA==")].ToString();
                            // The cell is filled only when the source text differs from the b.l
                            // value. Otherwise it stays empty instead of showing that value. The
                            // phone cell below follows the same rule.
                            if (ds.Tables[0].Rows[i][b.l("TABPAEMAQQBUAEkATwBOAF8AWgBJAFAAQwBPAEQARQA=")].ToString() != b.l("MAA="))
                            {
                                mayb2D7EHs.Rows[i].Cells[b.l("")].Value = ds.Tables[0].Rows[i][b.l("TABPAEMAQQBUAEkATwBOAF8AWgBJAFAAQwBPAEQARQA=")].ToString();
                            }
                            if (ds.Tables[0].Rows[i][b.l("TABPAEMAQQBUAEkATwBOAF8AUABIAE8ATgBFAA==")].ToString() != b.l("KAAgACAAIAApACAAIAAgACAALQA="))
                            {
                                mayb2D7EHs.Rows[i].Cells[b.l("")].Value = ds.Tables[0].Rows[i][b.l("TABPAEMAQQBUAEkATwBOAF8AUABIAE8ATgBFAA==")].ToString();
                            }
                            mayb2D7EHs.Rows[i].Cells[b.l("")].Value = ds.Tables[0].Rows[i][b.l("QgBJAEwATAA=")].ToString();
                            mayb2D7EHs.Rows[i].Cells[b.l("")].Value = ds.Tables[0].Rows[i][b.l("TgBvAHQAZQA=")].ToString();
                            // Convert.ToString is used for this field, so a null value gives an
                            // empty string instead of an exception.
                            mayb2D7EHs.Rows[i].Cells[b.l("")].Value = Convert.ToString(ds.Tables[0].Rows[i][b.l("TgBvAHQAZQBWAGkAZQB3AA==")]);
                        }
                        mayb2D7EHs.Columns[b.l("")].Visible = false;
                        mayb2D7EHs.Columns[b.l("")].Visible = false;
                        mayb2D7EHs.Columns[b.l("")].Visible = false;

                        JsbK4WeCVA.Text = "";
                        // The label shows the row count between two b.l strings. For example,
                        // twelve fetched rows put 12 between them.
                        JsbK4WeCVA.Text = b.l("KAA=") + ds.Tables[0].Rows.Count + b.l("KQA=");
                    }
                }
                ds = null;

                this.Refresh();

                // The grid may select a row when it is filled. Deselecting every row here means
                // LoadLocationControls finds nothing to copy until the user picks a row.
                for (int i = 0; i < mayb2D7EHs.Rows.Count; i++)
                {
                    mayb2D7EHs.Rows[i].Selected = false;
                }

            }
            catch (Exception ex)
            {
                // A failure partway through leaves the grid holding only the rows added so far.
                Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), b.l(""), ex.Message);
            }
        }

        public void ClearEmpControls()
        {
            // Clears the values under SC72g6arQm. The extra enabling below happens only for a
            // session with Add_Employee.
            RZp8BYS3u2.clearValues(SC72g6arQm);

            if (Medical.Session.Add_Employee)
            {
                EnableEntryControls(SC72g6arQm);
                B83pG9EXyt.Enabled = true;
                JW6Xo4gnIP.Enabled = true;
                ci.Enabled = true;
                // Restores the White back colour of KoWpAuZmuh, which LoadEmployeeControls changes
                // to Linen.
                KoWpAuZmuh.BackColor = System.Drawing.Color.White;
            }
            nmup4bMIil.Text = b.l("UwBhAHYAZQA=");

        }

        private void FetchSignature()
        {


            try
            {
                // If no row is selected, empID stays empty and the lookup still runs with that
                // empty value.
                string empID = "";
                Medical.BL_EMPLOYEE_SIGN obj = new Medical.BL_EMPLOYEE_SIGN();
                obj.ConnectionString = connectionString;

                // Unlike the location loader, this loop stops at the first selected row.
                for (int i = 0; i < bm.Rows.Count; i++)
                {
                    if (bm.Rows[i].Selected)
                    {
                        empID = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        break;
                    }
                }

                DataSet ds = obj.FetchDataSet(b.l("TABPAEcASQBOAF8ATgBBAE0ARQA="), empID);
                if (ds != null)
                {
                    DataTable dt = ds.Tables[0];
                    ds = null;

                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // The as cast gives null for DBNull or any value that is not a byte
                            // array, and that case clears the picture and returns.
                            byte[] img = dt.Rows[0][b.l("RQBNAFAAXwBTAEkARwBOAA==")] as byte[];
                            if (img == null)
                            {
                                oKSp9Rrsey.Image = null;
                                oKSp9Rrsey.Refresh();
                                return;
                            }
                            // The bytes are copied into a MemoryStream that is not disposed here.
                            // An Image created by Image.FromStream needs its stream to stay open
                            // for as long as the image is used.
                            MemoryStream ms = new MemoryStream();
                            ms.Write(img, 0, img.Length);
                            // With validateImageData set to true, bytes that are not a valid image
                            // throw ArgumentException, which the catch logs, leaving the picture
                            // as it was.
                            oKSp9Rrsey.Image = System.Drawing.Image.FromStream(ms, true, true);
                        }
                        else
                        {
                            // An empty result clears any image left from an earlier row.
                            oKSp9Rrsey.Image = null;
                            oKSp9Rrsey.Refresh();
                        }
                    }
                    dt = null;
                }
            }
            catch (Exception ex)
            {
                Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), b.l("RgBlAHQAYwBoAFMAaQBnAG4AYQB0AHUAcgBlAA=="), ex.Message);
            }
        }
        private void LoadEmployeeControls()
        {
            try
            {
                // Copies only the first selected row. The break at the end of the block skips any
                // later selected rows.
                for (int i = 0; i < bm.Rows.Count; i++)
                {
                    if (bm.Rows[i].Selected)
                    {
                        et = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        KoWpAuZmuh.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        lxFpBakBZV.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        // An empty cell clears the combo box selection with index -1. Setting Text
                        // to an empty string would not reliably clear it.
                        if (bm.Rows[i].Cells[b.l("")].Value.ToString() == "")
                        {
                            RT3p6y9BmC.SelectedIndex = -1;
                        }

                        else RT3p6y9BmC.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();


                        uMX2xYsAI7.Text = bm.Rows[i].Cells[b.l("YwBvAGwASABpAHIAZQBkAEQAYQB0AGUA")].Value.ToString();
                        CMtt6Vy3HC.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        cz.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        AERtoCoMvG.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        g77tVQTvhC.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        kO1pCLCxul.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        bz.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        xxspleET5E.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        DR1tjfUNCS.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        YR02ELjJZg.Text = bm.Rows[i].Cells[b.l("YwBvAGwAUABoAG8AbgBlAE8AdABoAGUAcgA=")].Value.ToString();
                        db.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        hHV2eAHPqH.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        C5v8mdJrmq = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        da.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        PkPpcROvRN.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        // The inner try keeps a bad date from aborting the whole load. If the cell
                        // is null or cannot be parsed, i5C8KRUBJr falls back to today's date in
                        // the same b.l format. Ajq26dc1ve keeps any text it was given before the
                        // failure.
                        try
                        {
                            Ajq26dc1ve.Text = bm.Rows[i].Cells[b.l("YwBvAGwARAByAGkATABpAGMARQB4AHAARABhAHQAZQA=")].Value.ToString();
                            i5C8KRUBJr = Convert.ToDateTime(bm.Rows[i].Cells[b.l("YwBvAGwARAByAGkATABpAGMARQB4AHAARABhAHQAZQA=")].Value).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                        }
                        catch
                        {
                            i5C8KRUBJr = DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                        }
                        PkPpcROvRN.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        klb2U3NSBw.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        // Uses the same fallback for OyQpEcEWfG and Mue8bri7GU. Setting the
                        // picker's Text to text it cannot parse throws, and that also falls back
                        // to today.
                        try
                        {
                            OyQpEcEWfG.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                            Mue8bri7GU = Convert.ToDateTime(bm.Rows[i].Cells[b.l("")].Value).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                        }
                        catch
                        {
                            Mue8bri7GU = DateTime.Now.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));

                        }
                        fQL2dnAgyh.Text = bm.Rows[i].Cells[b.l("YwBvAGwAQQBjAHQAaQB2AGUA")].Value.ToString();
                        UZU2c2IJwP.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        // A blank cell leaves the earlier text in a2X3NF70WU in place instead of
                        // clearing it.
                        if (bm.Rows[i].Cells[b.l("")].Value.ToString() != "")
                        {
                            a2X3NF70WU.Text = bm.Rows[i].Cells[b.l("")].Value.ToString();
                        }
                        // The picture is cleared before FetchSignature runs, so a failed lookup
                        // never shows the image of the previously selected row.
                        oKSp9Rrsey.Image = null;

                        FetchSignature();
                        // After a load, KoWpAuZmuh becomes read-only and turns Linen.
                        // ClearEmpControls sets its back colour back to White.
                        KoWpAuZmuh.ReadOnly = true;
                        KoWpAuZmuh.BackColor = System.Drawing.Color.Linen;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception before FetchSignature leaves the picture showing the previous image
                // and KoWpAuZmuh in its earlier editable state.
                Medical.ErrorLogger.addNewLogEntry(b.l("QQBkAG0AaQBuAFMAZQB0AHQAaQBuAGcAcwA="), b.l("QQBkAG0AaQBuAF8ATQBhAHMAdABlAHIA"), b.l("TABvAGEAZABFAG0AcABsAG8AeQBlAGUAQwBvAG4AdAByAG8AbABzAA=="), ex.Message);
            }

        }
        /// <summary>
        /// Inits the employee search grid.
        /// </summary>
        private void InitEmployeeSearchGrid()
        {
            int indx = 0;
            // The first column is hidden at once, using the index that Columns.Add returns.
            indx = bm.Columns.Add(b.l(""), b.l("UABhAHMAcwB3AG8AcgBkAA=="));
            bm.Columns[indx].Visible = false;
            bm.Columns.Add(b.l(""), b.l(""));
            bm.Columns.Add(b.l(""), b.l("TABlAHYAZQBsAA=="));
            // This name, and the other non-empty names in this method, are the keys that
            // LoadEmployeeControls uses to read cells, so they must stay in step with it.
            indx = bm.Columns.Add(b.l("YwBvAGwASABpAHIAZQBkAEQAYQB0AGUA"), b.l("SABpAHIAZQBkACAARABhAHQAZQA="));
            bm.Columns[indx].Visible = false;
            indx = bm.Columns.Add(b.l(""), b.l(""));
            // Fixed widths of 110, 110 and 160 pixels are set for three columns; the other columns
            // keep the default width.
            bm.Columns[indx].Width = 110;
            indx = bm.Columns.Add(b.l(""), b.l("TABhAHMAdAAgAE4AYQBtAGUA"));
            bm.Columns[indx].Width = 110;
            indx = bm.Columns.Add(b.l(""), b.l("QQBkAGQAcgBlAHMAcwA="));
            bm.Columns[indx].Width = 160;
            bm.Columns.Add(b.l(""), b.l("QwBpAHQAeQA="));
            bm.Columns.Add(b.l(""), b.l("UwB0AGEAdABlAA=="));
            bm.Columns.Add(b.l(""), b.l("WgBpAHAAIABDAG8AZABlAA=="));
            bm.Columns.Add(b.l(""), b.l("UABoAG8AbgBlACAATgBvAC4A"));
            bm.Columns.Add(b.l(""), b.l(""));
            bm.Columns.Add(b.l("YwBvAGwAUABoAG8AbgBlAE8AdABoAGUAcgA="), b.l("UABoAG8AbgBlACAATgBvAC4AKABPAHQAaABlAHIAKQA="));
            indx = bm.Columns.Add(b.l(""), b.l(""));
            bm.Columns[indx].Visible = false;
            indx = bm.Columns.Add(b.l(""), b.l("UwBTAE4A"));
            bm.Columns[indx].Visible = false;
            indx = bm.Columns.Add(b.l(""), b.l("RAByAGkAdgBlAHIAIABMAGkAYwBlAG4AcwBlACMA"));
            bm.Columns[indx].Visible = false;
            indx = bm.Columns.Add(b.l("YwBvAGwARAByAGkATABpAGMARQB4AHAARABhAHQAZQA="), b.l("RAByAGkAdgBlAHIAIABMAGkAYwAgAEUAeABwACAARABhAHQAZQA="));
            bm.Columns[indx].Visible = false;
            indx = bm.Columns.Add(b.l(""), b.l(""));
            bm.Columns[indx].Visible = false;
            indx = bm.Columns.Add(b.l(""), b.l(""));
            bm.Columns[indx].Visible = false;
            indx = bm.Columns.Add(b.l(""), b.l("QwBlAHIAdABpAGYAaQBjAGEAdABlACAARQB4AHAAIABEAGEAdABlAA=="));
            bm.Columns[indx].Visible = false;
            // Twenty-three columns are added in all, many of them hidden. Hidden columns still
            // hold the values that LoadEmployeeControls copies into the entry controls.
            indx = bm.Columns.Add(b.l("YwBvAGwAQQBjAHQAaQB2AGUA"), b.l("QQBjAHQAaQB2AGUA"));
            bm.Columns[indx].Visible = false;
            bm.Columns.Add(b.l(""), b.l(""));
            bm.Columns.Add(b.l(""), b.l(""));
        }


    }
}
