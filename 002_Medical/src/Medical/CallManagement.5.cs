/*
 * Routes three report buttons on the CallManagement form to report windows, print routines or a
 * per-call viewer, each guarded by a permission flag. glassButton56_Click matches the current text
 * of UiRQxtIIij against fixed labels. For the matching label it opens a maximized ReportViewer MDI
 * child for the span from one year ago until now, calls printProcess, printPartiallyPaidReport or
 * printFullyPaidReport, or shows a rights error. glassButton57_Click uses rGxiws071E.SelectedIndex
 * 0 to 8 to pick a flag and passes the first selected row of KTLQqoLCOJ to readCommand or to a
 * ReportViewer's CreateRunReport. glassButton58_Click handles only indexes 5 and 6, and failures
 * go to ErrorLogger.addNewLogEntry rather than to the user.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using Glass;
using System.Security.Cryptography;
using FirebirdSql.Data.FirebirdClient;

namespace Medical
{
    public partial class CallManagement : System.Windows.Forms.Form
    {
       
       /// <summary>
       /// Picks the report by the visible text of UiRQxtIIij, not by an index. A branch fires only
       /// when that text equals, character for character, the string strings.le returns for it. The
       /// branches are tested in order and at most one runs. Any other text, including an empty
       /// one, falls through every branch and the click does nothing.
       /// </summary>
       private void glassButton56_Click(object sender, System.EventArgs e)
        {
            if (this.UiRQxtIIij.Text == strings.le("VQBuAHAAYQBpAGQAIABDAGEAbABsAHMAIABSAGUAcABvAHIAdAA="))
            {
                try
                {

                    // Access comes from the static Session flag for this report or from a match
                    // between the upper-cased session.LoginName and a fixed value. Only the login
                    // name is upper-cased, so the fixed value is compared exactly as strings.le
                    // returns it. Because || short-circuits, LoginName is read only when the flag
                    // is false. A null LoginName then throws inside the try and is logged.
                    if (Session.Calls_Not_Paid || session.LoginName.ToUpper()  == strings.le("TQBBAFMAVABFAFIAVQBTAEUAUgA="))
                    {

                        // Category code passed as the first argument to CreateReportsForRun; each
                        // viewer branch sets its own.
                        string user_category = strings.le("VQA=");
                        // The viewer is parented to this form's MDI parent, not to this form, and
                        // opens maximized. Its connectionString and session are assigned from this
                        // form's fields before Show and before the report call.
                        ReportViewer reportViewer1 = new ReportViewer();
                        reportViewer1.MdiParent = this.MdiParent;
                        reportViewer1.WindowState = FormWindowState.Maximized;
                        reportViewer1.connectionString = connectionString;
                        reportViewer1.session = session;
                        reportViewer1.Show();
                        // The range runs from the current moment minus one year to the current
                        // moment, both written with the same format string. DateTime.Now is read
                        // twice, so the two ends can differ by the time between the reads.
                        // AddYears keeps month and day and clamps a leap day to the last day of
                        // February in the earlier year.
                        DateTime fromDate;
                        fromDate = DateTime.Now;
                        fromDate = fromDate.AddYears(-1);
                        string fromdate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        fromDate = DateTime.Now;
                        string todate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        // Arguments in order: the category code, the label that selected this
                        // branch, the two formatted dates, two blank values and a final fixed
                        // value. Show has already run, so the window is open before the report is
                        // built.
                        reportViewer1.CreateReportsForRun(user_category, strings.le("VQBuAHAAYQBpAGQAIABDAGEAbABsAHMAIABSAGUAcABvAHIAdAA="), fromdate, todate, "", strings.le(""), strings.le("UABBAFQASQBFAE4AVAAgAE4AQQBNAEUA"));


                    }
                    else
                    {
                        // A user without rights gets an error box titled with session.MsgTitle;
                        // nothing is logged and no window opens.
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAHUAbgBwAGEAaQBkACAAYwBhAGwAbABzACAAcgBlAHAAbwByAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                }
                catch (Exception ex)
                {
                    // Any exception in this branch is logged with its message only and shows no
                    // dialog. This includes one from the viewer setup or from CreateReportsForRun.
                    // A viewer that was already shown stays open.
                    ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le(""), ex.Message);
                }

            }
            else if (this.UiRQxtIIij.Text == strings.le("SABvAGwAZAAgAEMAYQBsAGwAcwAgAFIAZQBwAG8AcgB0AA=="))
            {

             try
                {

                    // Same gate as the first branch, but using the hold flag. The body below
                    // repeats the first branch except for the category code and the report label.
                    if (Session.Hold_Calls ||  session.LoginName.ToUpper() == strings.le("TQBBAFMAVABFAFIAVQBTAEUAUgA="))
                    {

                        string user_category = strings.le("SAA=");
                        ReportViewer reportViewer1 = new ReportViewer();
                        reportViewer1.MdiParent = this.MdiParent;
                        reportViewer1.WindowState = FormWindowState.Maximized;
                        reportViewer1.connectionString = connectionString;
                        reportViewer1.session = session;
                        reportViewer1.Show();
                        DateTime fromDate;
                        fromDate = DateTime.Now;
                        fromDate = fromDate.AddYears(-1);
                        string fromdate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        fromDate = DateTime.Now;
                        string todate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        // Only the category code and the label differ from the first branch; the
                        // date span and the trailing arguments are the same.
                        reportViewer1.CreateReportsForRun(user_category, strings.le("SABvAGwAZAAgAEMAYQBsAGwAcwAgAFIAZQBwAG8AcgB0AA=="), fromdate, todate, "", strings.le(""), strings.le("UABBAFQASQBFAE4AVAAgAE4AQQBNAEUA"));
                    }
                    else
                    {
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGgAbwBsAGQAIABjAGEAbABsAHMAIAByAGUAcABvAHIAdAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                                   
                }
                catch (Exception ex)
                {
                    // This catch passes a third value where the first branch's catch passes
                    // strings.le of an empty string, so entries from the two can be told apart in
                    // the log.
                    ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANQBfAEMAbABpAGMAawA="), ex.Message);
                }
            }
            else if (this.UiRQxtIIij.Text == strings.le("SQBuAGgAbwB1AHMAZQAgAEMAYQBsAGwAcwAgAFIAZQBwAG8AcgB0AA=="))
            {
            
                   

                try
                {
                    // Gated by the in-house flag or by the same login-name match as the branches
                    // above.
                    if (Session.Inhouse_Calls || session.LoginName.ToUpper() == strings.le("TQBBAFMAVABFAFIAVQBTAEUAUgA="))
                    {

                        string user_category = strings.le("SQBIAA==");
                        ReportViewer reportViewer1 = new ReportViewer();
                        reportViewer1.MdiParent = this.MdiParent;
                        reportViewer1.WindowState = FormWindowState.Maximized;
                        reportViewer1.connectionString = connectionString;
                        reportViewer1.session = session;
                        reportViewer1.Show();
                        DateTime fromDate;
                        fromDate = DateTime.Now;
                        fromDate = fromDate.AddYears(-1);
                        string fromdate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        fromDate = DateTime.Now;
                        string todate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        reportViewer1.CreateReportsForRun(user_category, strings.le("SQBuAGgAbwB1AHMAZQAgAEMAYQBsAGwAcwAgAFIAZQBwAG8AcgB0AA=="), fromdate, todate, "", strings.le(""), strings.le("UABBAFQASQBFAE4AVAAgAE4AQQBNAEUA"));


                    }
                    else
                    {
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAEkAbgBoAG8AdQBzAGUAIABjAGEAbABsAHMAIAByAGUAcABvAHIAdAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                }
                catch (Exception ex)
                {
                    // Logged with the same arguments as the first branch's catch, so entries from
                    // these two branches look alike in the log.
                    ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le(""), ex.Message);
                }
            }
            else if (this.UiRQxtIIij.Text == strings.le("QgBpAGwAbABpAG4AZwAgAEMAYQBsAGwAcwAgAFIAZQBwAG8AcgB0"))
            {
            

                try
                {
                    // Gated by the billing-office flag; the viewer setup and the one-year range
                    // follow the pattern of the branches above.
                    if (Session.Billing_Office || session.LoginName.ToUpper() == strings.le("TQBBAFMAVABFAFIAVQBTAEUAUgA="))
                    {

                        string user_category = strings.le("QgA=");
                        ReportViewer reportViewer1 = new ReportViewer();
                        reportViewer1.MdiParent = this.MdiParent;
                        reportViewer1.WindowState = FormWindowState.Maximized;
                        reportViewer1.connectionString = connectionString;
                        reportViewer1.session = session;
                        reportViewer1.Show();
                        DateTime fromDate;
                        fromDate = DateTime.Now;
                        fromDate = fromDate.AddYears(-1);
                        string fromdate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        fromDate = DateTime.Now;
                        string todate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        reportViewer1.CreateReportsForRun(user_category, strings.le(""), fromdate, todate, "", strings.le(""), strings.le("UABBAFQASQBFAE4AVAAgAE4AQQBNAEUA"));


                    }
                    else
                    {
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGIAaQBsAGwAaQBuAGcAIABjAGEAbABsAHMAIAByAGUAcABvAHIAdAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                }
                catch (Exception ex)
                {
                    ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le(""), ex.Message);
                }
            }
            else if (this.UiRQxtIIij.Text == strings.le("SQBuAHAAcgBvAGMAZQBzAHMAIABDAGEAbABsAHMAIABSAGUAcABvAHIAdAA="))
            {
            

                

                try
                {
                    // No braces: the if governs only the printProcess call and the else only the
                    // MessageBox call, so a statement added to either side needs braces first.
                    // This branch builds no date range and opens no viewer itself; everything
                    // shown comes from printProcess.
                    if (Session.Calls_In_Process || session.LoginName.ToUpper() == strings.le("TQBBAFMAVABFAFIAVQBTAEUAUgA="))

                        printProcess();
                    else
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAEkAbgBwAHIAbwBjAGUAcwBzACAAYwBhAGwAbABzACAAcgBlAHAAbwByAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    
                }
                catch (Exception ex)
                {
                    // Shares its third logging value with the hold and paid branches, so the log
                    // alone does not tell these branches apart.
                    ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANQBfAEMAbABpAGMAawA="), ex.Message);
                }

            }
            else if (this.UiRQxtIIij.Text == strings.le("UABhAHIAdABpAGEAbABsAHkAIABQAGEAaQBkACAAUgBlAHAAbwByAHQA"))
            {



                try
                {

                    // The date range is built the same way as in the viewer branches. It is then
                    // handed to printPartiallyPaidReport as two formatted strings instead of to a
                    // ReportViewer.
                    if (Session.PartiallyPaid_Calls_Report || session.LoginName.ToUpper() == strings.le("TQBBAFMAVABFAFIAVQBTAEUAUgA="))
                    {
                        DateTime fromDate;
                        fromDate = DateTime.Now;
                        fromDate = fromDate.AddYears(-1);
                        string fromdate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        fromDate = DateTime.Now;
                        string todate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));

                        // The start date goes first and the end date second; swapping them would
                        // pass a range that runs backwards.
                        printPartiallyPaidReport(fromdate, todate);
                    }
                    else
                    {
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAHAAYQByAHQAaQBhAGwAbAB5ACAAcABhAGkAZAAgAGMAYQBsAGwAcwAgAHIAZQBwAG8AcgB0AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }


                    
                }
                catch (Exception ex)
                {
                    ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANQBfAEMAbABpAGMAawA="), ex.Message);
                }
            }

            else if (this.UiRQxtIIij.Text == strings.le("RgB1AGwAbABuAGUAcwBzACAAUgBlAHAAbwByAHQA"))
            {
          

                try
                {
                    // Mirrors the partially paid branch, but is gated by the fully-paid flag and
                    // printed through printFullyPaidReport.
                    if (Session.FullyPaid_Calls_Report || session.LoginName.ToUpper() == strings.le("TQBBAFMAVABFAFIAVQBTAEUAUgA="))
                    {
                        DateTime fromDate;
                        fromDate = DateTime.Now;
                        fromDate = fromDate.AddYears(-1);
                        string fromdate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));
                        fromDate = DateTime.Now;
                        string todate = fromDate.ToString(strings.le("eQB5AHkAeQBNAE0AZABkAA=="));

                        printFullyPaidReport(fromdate, todate);
                    }
                    else
                    {
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGYAdQBsAGwAeQAgAHAAYQBpAGQAIABjAGEAbABsAHMAIAByAGUAcABvAHIAdAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANQBfAEMAbABpAGMAawA="), ex.Message);
                }
            }
        }


        /// <summary>
        /// Opens the detail for one call chosen in the KTLQqoLCOJ grid, with the report kind taken
        /// from rGxiws071E.SelectedIndex. Unlike glassButton56_Click, access rests only on the
        /// Session flag, with no login-name override. Indexes 0, 1, 2 and 5 send the row's two cell
        /// values to readCommand. Indexes 3, 4, 6, 7 and 8 open a new ReportViewer and call
        /// CreateRunReport. Any other index, including -1 when nothing is selected in rGxiws071E,
        /// does nothing.
        /// </summary>
        private void glassButton57_Click(object sender, System.EventArgs e)
        {
       

            // The outer try catches what the branches without their own try throw, namely indexes
            // 3 and 4. It logs them with a third value that differs from the inner catches.
            try
            {
                // Index 0 pairs with the unpaid flag. The index order here is not the branch order
                // of glassButton56_Click: billing is 2 and in-house is 3.
                if (this.rGxiws071E.SelectedIndex == 0)
                {
                    try
                    {
                        if (Session.Calls_Not_Paid)
                        {
                            // Only the first selected row is used, even when several rows are
                            // selected; with no selection the click does nothing and shows
                            // nothing.
                            if (KTLQqoLCOJ.SelectedRows.Count > 0)
                            {
                                // Cells are looked up by column name, so a renamed grid column
                                // throws here and the catch logs it. A cell whose Value is null
                                // also throws on ToString and is logged the same way.
                                string claimid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
                                string runid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UgBVAE4AXwBJAEQA")].Value.ToString();
                                // readCommand takes the claim value first and the run value
                                // second.
                                readCommand(claimid, runid);
                            }
                        }
                        else
                            MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAHUAbgBwAGEAaQBkACAAYwBhAGwAbABzACAAcgBlAHAAbwByAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANQBfAEMAbABpAGMAawA="), ex.Message);
                    }
                }

                else if (this.rGxiws071E.SelectedIndex == 1)
                {
                    try
                    {
                        // Index 1 is handled exactly like index 0, but gated by the hold flag.
                        if (Session.Hold_Calls)
                        {
                            if (KTLQqoLCOJ.SelectedRows.Count > 0)
                            {
                                string claimid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
                                string runid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UgBVAE4AXwBJAEQA")].Value.ToString();
                                readCommand(claimid, runid);
                            }
                        }
                        else
                            MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGgAbwBsAGQAIABjAGEAbABsAHMAIAByAGUAcABvAHIAdAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANQBfAEMAbABpAGMAawA="), ex.Message);
                    }
                }

                else if (this.rGxiws071E.SelectedIndex == 2)
                {
                    try
                    {
                        // Index 2 is handled like index 0, but gated by the billing-office flag.
                        if (Session.Billing_Office)
                        {
                            if (KTLQqoLCOJ.SelectedRows.Count > 0)
                            {
                                string claimid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
                                string runid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UgBVAE4AXwBJAEQA")].Value.ToString();
                                readCommand(claimid, runid);
                            }
                        }
                        else
                            MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGIAaQBsAGwAaQBuAGcAIABjAGEAbABsAHMAIAByAGUAcABvAHIAdAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANQBfAEMAbABpAGMAawA="), ex.Message);
                    }
                }

                else if (this.rGxiws071E.SelectedIndex == 3)
                {
                    // Index 3 has no try of its own, so a bad cell or a failure in the viewer
                    // reaches the outer catch.
                    if (Session.Inhouse_Calls)
                    {

                        if (KTLQqoLCOJ.SelectedRows.Count > 0)
                        {
                            // The run value is read before the claim value here, but
                            // CreateRunReport still receives the claim first and the run second.
                            string runid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UgBVAE4AXwBJAEQA")].Value.ToString();
                            string claimid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
                            // Each click creates a new viewer, a maximized child of the MDI
                            // parent. Nothing here closes an earlier one, so repeated clicks stack
                            // windows.
                            ReportViewer rrr = new ReportViewer();
                            rrr.MdiParent = this.MdiParent;
                            rrr.WindowState = FormWindowState.Maximized;
                            rrr.session = session;
                            rrr.connectionString = connectionString;
                            rrr.Show();
                            rrr.CreateRunReport(claimid, runid);
                        }
                    }
                    else
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAEkAbgBoAG8AdQBzAGUAIABjAGEAbABsAHMAIAByAGUAcABvAHIAdAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

                else if (this.rGxiws071E.SelectedIndex == 4)
                {
                    // Index 4 repeats index 3, gated by the in-process flag, and also relies on
                    // the outer catch.
                    if (Session.Calls_In_Process)
                    {
                        if (KTLQqoLCOJ.SelectedRows.Count > 0)
                        {
                            string runid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UgBVAE4AXwBJAEQA")].Value.ToString();
                            string claimid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
                            ReportViewer rrr = new ReportViewer();
                            rrr.MdiParent = this.MdiParent;
                            rrr.WindowState = FormWindowState.Maximized;
                            rrr.session = session;
                            rrr.connectionString = connectionString;
                            rrr.Show();
                            rrr.CreateRunReport(claimid, runid);
                        }
                    }
                    else
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAEkAbgBwAHIAbwBjAGUAcwBzACAAYwBhAGwAbABzACAAcgBlAHAAbwByAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);


                }
                else if (this.rGxiws071E.SelectedIndex == 5)
                {
                    try
                    {
                        // Index 5 returns to the readCommand path used by indexes 0 to 2 and is
                        // gated by the process-denial flag.
                        if (Session.Calls_ProcessDenial)
                        {
                            if (KTLQqoLCOJ.SelectedRows.Count > 0)
                            {
                                string claimid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
                                string runid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UgBVAE4AXwBJAEQA")].Value.ToString();
                                readCommand(claimid, runid);
                            }

                        }
                        else
                            MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAHAAcgBvAGMAZQBzAHMAIABkAGUAbgBpAGEAbAAgAGMAYQBsAGwAcwAgAHIAZQBwAG8AcgB0AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        // Logged with the same arguments as indexes 6, 7 and 8, unlike indexes 0
                        // to 2.
                        ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le(""), ex.Message);
                    }
                }

                else if (this.rGxiws071E.SelectedIndex == 6)
                {
                    try
                    {
                        // Indexes 6, 7 and 8 each open a viewer through CreateRunReport. They are
                        // gated by the final-denial, partially-paid and fully-paid flags in that
                        // order. Each has its own try, so failures are logged there rather than by
                        // the outer catch.
                        if (Session.Calls_FinalDenial)
                        {
                            if (KTLQqoLCOJ.SelectedRows.Count > 0)
                            {
                                string runid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UgBVAE4AXwBJAEQA")].Value.ToString();
                                string claimid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
                                ReportViewer rrr = new ReportViewer();
                                rrr.MdiParent = this.MdiParent;
                                rrr.WindowState = FormWindowState.Maximized;
                                rrr.connectionString = connectionString;
                                rrr.session = session;
                                rrr.Show();
                                rrr.CreateRunReport(claimid, runid);
                            }
                        }
                        else
                        {
                            MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGQAZQBuAGkAYQBsACAAYwBhAGwAbABzACAAcgBlAHAAbwByAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le(""), ex.Message);
                    }

                }
                else if (this.rGxiws071E.SelectedIndex == 7)
                {
                    try
                    {
                        // Index 7 mirrors index 6, gated by the partially-paid flag.
                        if (Session.PartiallyPaid_Calls_Report)
                        {
                            if (KTLQqoLCOJ.SelectedRows.Count > 0)
                            {
                                string runid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UgBVAE4AXwBJAEQA")].Value.ToString();
                                string claimid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
                                ReportViewer rrr = new ReportViewer();
                                rrr.MdiParent = this.MdiParent;
                                rrr.WindowState = FormWindowState.Maximized;
                                rrr.connectionString = connectionString;
                                rrr.session = session;
                                rrr.Show();
                                rrr.CreateRunReport(claimid, runid);
                            }
                        }
                        else
                        {
                            MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAHAAYQByAHQAaQBhAGwAbAB5ACAAcABhAGkAZAAgAGMAYQBsAGwAcwAgAHIAZQBwAG8AcgB0AC4A"), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le(""), ex.Message);
                    }

                }

                else if (this.rGxiws071E.SelectedIndex == 8)
                {
                    try
                    {
                        // Index 8 mirrors index 6, gated by the fully-paid flag.
                        if (Session.FullyPaid_Calls_Report)
                        {
                            if (KTLQqoLCOJ.SelectedRows.Count > 0)
                            {
                                string runid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UgBVAE4AXwBJAEQA")].Value.ToString();
                                string claimid = KTLQqoLCOJ.SelectedRows[0].Cells[strings.le("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
                                ReportViewer rrr = new ReportViewer();
                                rrr.MdiParent = this.MdiParent;
                                rrr.WindowState = FormWindowState.Maximized;
                                rrr.connectionString = connectionString;
                                rrr.session = session;
                                rrr.Show();
                                rrr.CreateRunReport(claimid, runid);
                            }
                        }
                        else
                        {
                            MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGYAdQBsAGwAeQAgAHAAYQBpAGQAIABjAGEAbABsAHMAIAByAGUAcABvAHIAdAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le(""), ex.Message);
                    }
                }
            }
            catch (Exception ee)
            {
                // Reached only by exceptions the inner catches do not handle, in practice those
                // from indexes 3 and 4.
                ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANgBfAEMAbABpAGMAawA="), ee.Message);
            }

        }

        /// <summary>
        /// Prints a summary for the list chosen in rGxiws071E. Index 5 calls printReportDetails and
        /// index 6 calls printCallDetails, each behind its own Session flag with no login-name
        /// override. Every other index makes the click do nothing.
        /// </summary>
        private void glassButton58_Click(object sender, System.EventArgs e)
        {
            if (this.rGxiws071E.SelectedIndex == 5)
            {
                try
                {
                    // Braceless if/else: only printReportDetails depends on the flag, so any added
                    // statement must come with braces or it will run unconditionally.
                    if (Session.Calls_ProcessDenial)

                    printReportDetails();
                    else
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGQAZQBuAGkAYQBsACAAcgBlAGEAcwBvAG4AIAByAGUAcABvAHIAdAAuAA=="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    
                }
                catch (Exception ex)
                {
                    // The two catches in this handler pass different third values, so the log
                    // shows which branch failed.
                    ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANwBfAEMAbABpAGMAawA="), ex.Message);
                }

            }
            else if (this.rGxiws071E.SelectedIndex == 6)
            {
                try
                {
                    // Same braceless form as the index 5 branch: the flag governs only
                    // printCallDetails, and the else governs only the error box.
                    if (Session.Calls_FinalDenial)
                    printCallDetails();
                    else
                        MessageBox.Show(strings.le("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGQAZQBuAGkAYQBsACAAYwBhAGwAbABzACAAcgBlAHAAbwByAHQALgA="), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                catch (Exception ex)
                {
                    ErrorLogger.addNewLogEntry(strings.le("TQBlAGQAaQBjAGEAbAA="), strings.le(""), strings.le("ZwBsAGEAcwBzAEIAdQB0AHQAbwBuADEANwBfAEMATABpAGMAawA="), ex.Message);
                }
            }
       
        }
    }
}
