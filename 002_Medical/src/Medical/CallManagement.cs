/*
 * Fills one shared DataGridView, KTLQqoLCOJ, with patient calls for one status at a time and shows
 * the details of a selected call. Each loader passes a status code and either the range from the
 * two date pickers or no range to CallLoad, then binds the resulting table to the grid. It then
 * reformats the date columns in place, hides every column and re-shows a fixed set through
 * ApplyViewSetting, sets its own loaded flag and updates a count label. Each loader then fills the
 * detail area for row 0 through a per-status method, or clears it when the grid is empty. The
 * detail methods fill the text boxes from grid cells, fetch an amount through BL_RUN_REPORT, and
 * fill up to three side grids by the call id. Every method catches its own exceptions and passes
 * ex.Message to ErrorLogger, so the form keeps running after a failed load.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Web;

namespace Medical
{
    public partial class CallManagement : System.Windows.Forms.Form
    {
        #region Utils

        /// <summary>
        /// Makes a fixed set of eight grid columns visible, and two more depending on rGxiws071E.
        /// It only turns columns on, so callers hide every column first. A missing column name
        /// makes the indexer return null and the assignment throw; no caller catches that here, but
        /// every caller's own try/catch logs it.
        /// </summary>
        private void ApplyViewSetting(DataGridView grid)
        {
            grid.Columns[b.l("UABBAFQASQBFAE4AVABfAE4AQQBNAEUA")].Visible = true;
            grid.Columns[b.l("VQBOAEkAVAAgAE4ATwA=")].Visible = true;
            grid.Columns[b.l("jo3JHWhVb/1cuyMct8RMxw")].Visible = true;
            grid.Columns[b.l("VABSAEEATgBTAF8AVABZAFAARQA=")].Visible = true;
            grid.Columns[b.l("UgBVAE4AXwBEAEEAVABFAA==")].Visible = true;
            grid.Columns[b.l("VABPAFQAQQBMAF8ATQBJAEwARQBTAA==")].Visible = true;
            grid.Columns[b.l("TQBFAEQASQBDAA==")].Visible = true;
            grid.Columns[b.l("RABSAEkAVgBFAFIA")].Visible = true;
            // The two extra columns appear only when rGxiws071E has a selection other than index 0
            // or 9. For example, index 3 shows them, while index 0, index 9 or no selection (-1)
            // leaves them hidden.
            if (rGxiws071E.SelectedIndex != -1 && rGxiws071E.SelectedIndex != 0 && rGxiws071E.SelectedIndex != 9)
            {
                grid.Columns[b.l("VABSAEEATgBTAEIAWQBXAEgATwBNAA==")].Visible = true;
                grid.Columns[b.l("VABSAEEATgBTAEYARQBSAF8ARABBAFQARQA=")].Visible = true;
            }
        }

        #endregion

        #region LoadData
        /// <summary>
        /// Loads calls of one status into the grid, filtered by filterString when j73QOv6OCX holds
        /// a usable choice. After binding, it either shows row 0 in the detail area through
        /// wl8BlyVPu or blanks that area.
        /// </summary>
        private void loadProcessRemark(string filterString)
        {
            try
            {
                CallLoad load = new CallLoad();
                load.connectionString = connectionString;

                // The status code passed to CallLoad decides which calls come back; each loader in
                // this file uses its own code.
                string callStatus = b.l("SQA=");

                // Uses the filtered query only when an item past index 0 is selected and its text
                // differs from one excluded value. Otherwise it uses the date-range query without
                // a filter.
                if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != b.l("LggfHm2tuS2NsfEU4WJbjg"))
                {
                    // If the text is empty in the filtered branch, no query runs and cXG2dPB7Nu
                    // keeps whatever table it held before, so the grid shows the previous result
                    // again.
                    if (j73QOv6OCX.Text != "")
                        cXG2dPB7Nu = load.loadPatientCalls(callStatus, qpkQbbFffh.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), WFWQKkYR3Q.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), filterString, session.CompanyName).Tables[0];
                }
                else
                    cXG2dPB7Nu = load.loadPatientCall(callStatus, qpkQbbFffh.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), WFWQKkYR3Q.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), session.CompanyName).Tables[0];

                // When the field is null, the grid keeps its old binding, but the columns are
                // still re-hidden and the detail logic below still runs.
                if (cXG2dPB7Nu != null)
                {


                    // Clearing DataSource first makes the grid rebind even when the same DataTable
                    // instance is assigned again.
                    KTLQqoLCOJ.DataSource = null;
                    KTLQqoLCOJ.DataSource = cXG2dPB7Nu;
                    // Each row's date cell is overwritten with the text of that date in the given
                    // pattern. The grid shows the change because it is bound to this same table.
                    for (int intI = 0; intI < cXG2dPB7Nu.Rows.Count; intI++)
                    {
                        cXG2dPB7Nu.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")] = Convert.ToDateTime(cXG2dPB7Nu.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")]).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                    }
                    mm.Text = b.l("SQBuACAAUAByAG8AYwBlAHMAcwAgACgA") + cXG2dPB7Nu.Rows.Count.ToString() + b.l("KQA=");
                }
                // Hides all columns so that only those re-enabled by ApplyViewSetting stay
                // visible, whatever columns the query returned.
                foreach (DataGridViewColumn dc in KTLQqoLCOJ.Columns)
                {
                    dc.Visible = false;
                }
                ApplyViewSetting(KTLQqoLCOJ);

                // The flag is set even when the query returned nothing, so it records that a load
                // was attempted, not that rows exist.
                isInProcessLoaded = true;
                Zbg6of4VZ(KTLQqoLCOJ);
                KTLQqoLCOJ.Refresh();
                qXma6QAjy();

                // Row 0 exists only when Rows.Count is above zero. That guard keeps the detail
                // method from indexing into an empty grid.
                if (KTLQqoLCOJ.Rows.Count > 0)
                    wl8BlyVPu(0);
                else
                {
                    // With no rows, every detail text box and the three side grids are blanked, so
                    // the details of a call from an earlier load are not left on screen.
                    EYZQaFVTYT.Text = System.String.Empty;
                    Wg0Q3ixYLj.Text = System.String.Empty;
                    WGXQ6cwpWr.Text = System.String.Empty;
                    nn.Text = System.String.Empty;
                    HNKQVRPfkX.DataSource = null;
                    s6wQLc6MFp.DataSource = null;
                    AfqQnPTx3q.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                // The last argument is the exception message; the method returns without changing
                // the grid any further.
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l("bABvAGEAZABJAG4AUAByAG8AYwBlAHMAcwBDAGEAbABsAHMA"), ex.Message);
            }
        }

        
        /// <summary>
        /// Loads calls of another status code. The bloadProcessDenialAll flag decides between the
        /// date-picker range and no range at all.
        /// </summary>
        private void loadProcessDenial()
        {
            try
            {
                string callStatus = b.l("UABEAA==");
                string fromDateTime = qpkQbbFffh.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA=="));
                string toDateTime = WFWQKkYR3Q.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA=="));
                CallLoad load = new CallLoad();
                load.connectionString = connectionString;
                // When the flag is false, the range comes from the two pickers with no widening.
                // When it is true, the CallLoad overload without dates is used.
                if(!bloadProcessDenialAll)XCN2MM8odI = load.loadPatientCall(callStatus, fromDateTime, toDateTime, session.CompanyName).Tables[0];
                else XCN2MM8odI = load.loadPatientCalls(callStatus, session.CompanyName).Tables[0];

                if (XCN2MM8odI != null)
                {

                    KTLQqoLCOJ.DataSource = null;
                    // Layout is suspended while the rows are rewritten and resumed after the loop,
                    // so the grid does not lay itself out again for each changed cell.
                    KTLQqoLCOJ.SuspendLayout();
                    KTLQqoLCOJ.DataSource = XCN2MM8odI;
                    for (int intI = 0; intI < XCN2MM8odI.Rows.Count; intI++)
                    {
                        XCN2MM8odI.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")] = Convert.ToDateTime(XCN2MM8odI.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")]).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));

                        // The second date column is reformatted as date plus time. A value that
                        // Convert.ToDateTime cannot handle, such as DBNull, throws and is skipped,
                        // so that row keeps its original value and the loop goes on.
                        try
                        {
                            XCN2MM8odI.Rows[intI][b.l("VABSAEEATgBTAEYARQBSAF8ARABBAFQARQA=")] = Convert.ToDateTime(XCN2MM8odI.Rows[intI][b.l("VABSAEEATgBTAEYARQBSAF8ARABBAFQARQA=")]).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQAgAGgAaAA6AG0AbQA="));
                        }
                        catch { }
                    }
                    KTLQqoLCOJ.ResumeLayout();
                    UUkmIAG0oo.Text = b.l("UAByAG8AYwBlAHMAcwAgAEQAZQBuAGkAYQBsACAAKAA=") + XCN2MM8odI.Rows.Count.ToString() + b.l("KQA=");
                }
                foreach (DataGridViewColumn dc in KTLQqoLCOJ.Columns)
                {
                    dc.Visible = false;
                }
                ApplyViewSetting(KTLQqoLCOJ);

                isProcessDenialLoaded = true;
                Zbg6of4VZ(KTLQqoLCOJ);
                KTLQqoLCOJ.Refresh();
                // Row 0 is shown through rc6vuxNcg here, not through the lastComment methods
                // below.
                if (KTLQqoLCOJ.Rows.Count > 0)
                    rc6vuxNcg(0);
                // TabItemCount reads XCN2MM8odI after the null check. A null table throws here and
                // ends in the catch below.
                TabItemCount = XCN2MM8odI.Rows.Count;
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l("bABvAGEAZABEAGUAbgBhAGkAbABDAGEAbABsAHMA"), ex.Message);
            }
        }

        /// <summary>
        /// Follows the same steps as loadProcessRemark with a different status code, target field
        /// and count label. The first row's details come from lastCommentLoad.
        /// </summary>
        private void loadFinalDenial(string filterString)
        {
            try
            {
                CallLoad load = new CallLoad();
                load.connectionString = connectionString;

                string callStatus = b.l("RgBEAA==");

                // Uses the same selector test as loadProcessRemark, so an empty selector text in
                // the filtered branch also leaves Ndr23GMO3c unchanged.
                if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != b.l("LggfHm2tuS2NsfEU4WJbjg"))
                {
                    if (j73QOv6OCX.Text != "")
                        Ndr23GMO3c = load.loadPatientCalls(callStatus, qpkQbbFffh.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), WFWQKkYR3Q.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), filterString, session.CompanyName).Tables[0];
                }
                else
                    Ndr23GMO3c = load.loadPatientCall(callStatus, qpkQbbFffh.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), WFWQKkYR3Q.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), session.CompanyName).Tables[0];
                if (Ndr23GMO3c != null)
                {

                    KTLQqoLCOJ.DataSource = null;
                    KTLQqoLCOJ.DataSource = Ndr23GMO3c;

                    for (int intI = 0; intI < Ndr23GMO3c.Rows.Count; intI++)
                    {
                        Ndr23GMO3c.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")] = Convert.ToDateTime(Ndr23GMO3c.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")]).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                    }
                    eoZi1x7k3Q.Text = b.l("gCp3p3q/nrSb2TpvwNRWCA") + Ndr23GMO3c.Rows.Count.ToString() + b.l("KQA=");
                }
                foreach (DataGridViewColumn dc in KTLQqoLCOJ.Columns)
                {
                    dc.Visible = false;
                }
                ApplyViewSetting(KTLQqoLCOJ);

                isFinalDenialLoaded = true;
                Zbg6of4VZ(KTLQqoLCOJ);
                KTLQqoLCOJ.Refresh();
                // When rows exist, lastCommentLoad fills the detail area from row 0. Otherwise the
                // same controls as in loadProcessRemark are cleared.
                if (KTLQqoLCOJ.Rows.Count > 0)
                    lastCommentLoad(0);
                else
                {
                    EYZQaFVTYT.Text = System.String.Empty;
                    Wg0Q3ixYLj.Text = System.String.Empty;
                    WGXQ6cwpWr.Text = System.String.Empty;
                    nn.Text = System.String.Empty;
                    HNKQVRPfkX.DataSource = null;
                    s6wQLc6MFp.DataSource = null;
                    AfqQnPTx3q.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l("bABvAGEAZABEAGUAbgBhAGkAbABDAGEAbABsAHMA"), ex.Message);
            }
        }

        /// <summary>
        /// Copies one grid row into the detail controls and loads the side grids for that call.
        /// nIndex must be a valid row index; an out-of-range index throws, and the exception is
        /// logged.
        /// </summary>
        private void lastCommentLoad(int nIndex)
        {
            try
            {
                // Everything is cleared first, so a failure partway through leaves blanks rather
                // than a mix of this row and the previous one.
                HNKQVRPfkX.DataSource = null;
                AfqQnPTx3q.DataSource = null;
                s6wQLc6MFp.DataSource = null;
                EYZQaFVTYT.Text = "";
                nn.Text = "";
                Wg0Q3ixYLj.Text = "";
                WGXQ6cwpWr.Text = "";
                d7BQUTFnaX.Text = "";

                // The value read into EYZQaFVTYT is used below as the call id, both for the amount
                // lookup and for the side-grid loaders.
                EYZQaFVTYT.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString();
                // The row's date is read from the cell that the loader already turned into text,
                // converted back to a DateTime and shown in long date form.
                Wg0Q3ixYLj.Text = Convert.ToDateTime(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UgBVAE4AXwBEAEEAVABFAA==")].Value).ToLongDateString();
                nn.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("VABPAFQAQQBMAF8ATQBJAEwARQBTAA==")].Value.ToString();
                WGXQ6cwpWr.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UABBAFQASQBFAE4AVABfAE4AQQBNAEUA")].Value.ToString();
                BL_RUN_REPORT bl_report = new BL_RUN_REPORT();
                bl_report.ConnectionString = connectionString;
                // The amount text comes from BL_RUN_REPORT, keyed by the same cell value as
                // EYZQaFVTYT.
                d7BQUTFnaX.Text = bl_report.LoadAmtOfSelectedCall(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString());
                // Side grids are loaded only for a non-blank id. A blank id leaves them empty, as
                // set at the top of the method.
                if (EYZQaFVTYT.Text.Trim() != "")
                {
                    // Each side-grid loader has its own try/catch, so a failure in one still lets
                    // the next ones run.
                    try { XTbQEUjhS(EYZQaFVTYT.Text.Trim(), HNKQVRPfkX); }
                    catch { }
                    try { XboP3hinK(EYZQaFVTYT.Text.Trim(), AfqQnPTx3q); }
                    catch { }
                    try { CSg2oY612(EYZQaFVTYT.Text.Trim(), s6wQLc6MFp); }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l(""), ex.Message);
            }
        }

        #endregion


        #region PartialPaid
        /// <summary>
        /// Loads calls of another status code and fills the detail area for row 0 through
        /// qS7CHa5XI. The bloadPartialPaidAll flag chooses between a widened date range and no
        /// range.
        /// </summary>
        private void loadPartialPaid()
        {
            try
            {
                CallLoad load = new CallLoad();
                load.connectionString = connectionString;

                string callStatus = b.l("UAA=");

                // The range is widened by one day on each side. Pickers set to days 10 and 12
                // produce strings for days 9 and 13. AddDays carries over month and year
                // boundaries.
                DateTime thisday = qpkQbbFffh.Value;
                thisday = thisday.AddDays(-1);
                
                string fromDateTime = thisday.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA=="));
                thisday = WFWQKkYR3Q.Value;
                thisday = thisday.AddDays(1);
                string toDateTime = thisday.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA=="));

                // When bloadPartialPaidAll is true, the widened strings are built but not used,
                // because the overload without dates is called.
                if (!bloadPartialPaidAll)nu = load.loadPatientCall(callStatus, fromDateTime, toDateTime, session.CompanyName).Tables[0];
                else nu = load.loadPatientCalls(callStatus, session.CompanyName).Tables[0];

                if (nu != null)
                {
                    // DataSource is not cleared before this assignment, unlike in
                    // loadProcessRemark.
                    KTLQqoLCOJ.SuspendLayout();
                    KTLQqoLCOJ.DataSource = nu;
                    for (int intI = 0; intI < nu.Rows.Count; intI++)
                    {
                        nu.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")] = Convert.ToDateTime(nu.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")]).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                        try
                        {
                            nu.Rows[intI][b.l("VABSAEEATgBTAEYARQBSAF8ARABBAFQARQA=")] = Convert.ToDateTime(nu.Rows[intI][b.l("VABSAEEATgBTAEYARQBSAF8ARABBAFQARQA=")]).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQAgAGgAaAA6AG0AbQA="));
                        }
                        catch { }
                    }
                    KTLQqoLCOJ.ResumeLayout();
                    NHMiTbhpwI.Text = b.l("UABhAHIAdABpAGEAbAAgAFAAYQBpAGQAIAAoAA==") + nu.Rows.Count.ToString() + b.l("KQA=");
                    // Here the column hiding, the flag, the detail load and TabItemCount all sit
                    // inside the null check. A null table therefore leaves the grid, the flag and
                    // the count unchanged.
                    foreach (DataGridViewColumn dc in KTLQqoLCOJ.Columns)
                    {
                        dc.Visible = false;
                    }
                    ApplyViewSetting(KTLQqoLCOJ);

                    isPartialPaidLoaded = true;
                    Zbg6of4VZ(KTLQqoLCOJ);
                    KTLQqoLCOJ.Refresh();
                    if (KTLQqoLCOJ.Rows.Count > 0)
                        qS7CHa5XI(0);
                    TabItemCount = nu.Rows.Count;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l(""), ex.Message);
            }
        }

        #endregion


        #region FullyPaid
        /// <summary>
        /// Works like loadPartialPaid with its own status code, bloadFullyPaidAll flag, target
        /// field and label. The first row's details come from lastCommentLoadFullyPaid.
        /// </summary>
        private void loadFullyPaid()
        {
            try
            {
                CallLoad load = new CallLoad();
                load.connectionString = connectionString;

                string callStatus = b.l("RgBQAA==");

                // The same one-day widening applies: the start moves back a day and the end
                // forward a day before formatting.
                DateTime thisday = qpkQbbFffh.Value;
                thisday = thisday.AddDays(-1);

                string fromDateTime = thisday.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA=="));
                thisday = WFWQKkYR3Q.Value;
                thisday = thisday.AddDays(1);
                string toDateTime = thisday.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA=="));

                if (!bloadFullyPaidAll)SiU2aPq79I = load.loadPatientCall(callStatus, fromDateTime, toDateTime, session.CompanyName).Tables[0];
                else SiU2aPq79I = load.loadPatientCalls(callStatus, session.CompanyName).Tables[0];

                if (SiU2aPq79I != null)
                {
                    KTLQqoLCOJ.SuspendLayout();
                    KTLQqoLCOJ.DataSource = SiU2aPq79I;
                    for (int intI = 0; intI < SiU2aPq79I.Rows.Count; intI++)
                    {
                        SiU2aPq79I.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")] = Convert.ToDateTime(SiU2aPq79I.Rows[intI][b.l("UgBVAE4AXwBEAEEAVABFAA==")]).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
                        try
                        {
                            SiU2aPq79I.Rows[intI][b.l("VABSAEEATgBTAEYARQBSAF8ARABBAFQARQA=")] = Convert.ToDateTime(SiU2aPq79I.Rows[intI][b.l("VABSAEEATgBTAEYARQBSAF8ARABBAFQARQA=")]).ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQAgAGgAaAA6AG0AbQA="));
                        }
                        catch { }
                    }
                    KTLQqoLCOJ.ResumeLayout();
                    mw.Text = b.l("aG82DVAPK3+8mCB0aWrPoA") + SiU2aPq79I.Rows.Count.ToString() + b.l("KQA=");
                    foreach (DataGridViewColumn dc in KTLQqoLCOJ.Columns)
                    {
                        dc.Visible = false;
                    }
                    ApplyViewSetting(KTLQqoLCOJ);

                    isFullyPaidLoaded = true;
                    Zbg6of4VZ(KTLQqoLCOJ);
                    KTLQqoLCOJ.Refresh();
                    if (KTLQqoLCOJ.Rows.Count > 0)
                        lastCommentLoadFullyPaid(0);
                    TabItemCount = SiU2aPq79I.Rows.Count;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l(""), ex.Message);
            }
        }

        #endregion


        #region ClickEvents
        /// <summary>
        /// Shows one row's details like lastCommentLoad. The third side grid, AfqQnPTx3q, is filled
        /// by w7uIojNy7 instead of XboP3hinK.
        /// </summary>
        private void lastCommentLoadFullyPaid(int nIndex)
        {
            try
            {
                // Only two side grids are cleared here. AfqQnPTx3q keeps its previous binding
                // until w7uIojNy7 replaces it.
                HNKQVRPfkX.DataSource = null;
                s6wQLc6MFp.DataSource = null;

                EYZQaFVTYT.Text = "";
                nn.Text = "";
                Wg0Q3ixYLj.Text = "";
                d7BQUTFnaX.Text = "";
                WGXQ6cwpWr.Text = "";

                EYZQaFVTYT.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString();
                Wg0Q3ixYLj.Text = Convert.ToDateTime(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UgBVAE4AXwBEAEEAVABFAA==")].Value).ToLongDateString();
                nn.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("VABPAFQAQQBMAF8ATQBJAEwARQBTAA==")].Value.ToString();
                WGXQ6cwpWr.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UABBAFQASQBFAE4AVABfAE4AQQBNAEUA")].Value.ToString();
                BL_RUN_REPORT bl_report = new BL_RUN_REPORT();
                bl_report.ConnectionString = connectionString;
                d7BQUTFnaX.Text = bl_report.LoadAmtOfSelectedCall(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString());
                // The three loaders are guarded separately, so any one of them may fail while the
                // others still show data.
                if (EYZQaFVTYT.Text.Trim() != "")
                {
                    try { XTbQEUjhS(EYZQaFVTYT.Text.Trim(), HNKQVRPfkX); }
                    catch { }
                    try { CSg2oY612(EYZQaFVTYT.Text.Trim(), s6wQLc6MFp); }
                    catch { }
                    try { w7uIojNy7(EYZQaFVTYT.Text.Trim(), AfqQnPTx3q); }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                // This catch gets only failures from the text-box and amount steps, because the
                // side-grid calls swallow their own exceptions.
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l("L/F1Cz3rXhZaSXQ4saBP5LgPu+jtl7MKapf0EO19yYW5o+4rNn28JQ=="), ex.Message);
            }
        }
        /// <summary>
        /// Fills the text boxes and amount from row nIndex, then loads only the XTbQEUjhS and
        /// CSg2oY612 side grids. AfqQnPTx3q is neither cleared nor reloaded.
        /// </summary>
        private void lastCommentLoadProcessDenial(int nIndex)
        {
            try
            {
                HNKQVRPfkX.DataSource = null;
                s6wQLc6MFp.DataSource = null;
                EYZQaFVTYT.Text = "";
                Wg0Q3ixYLj.Text = "";
                nn.Text = "";
                WGXQ6cwpWr.Text = "";
                d7BQUTFnaX.Text = "";

                EYZQaFVTYT.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString();
                Wg0Q3ixYLj.Text = Convert.ToDateTime(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UgBVAE4AXwBEAEEAVABFAA==")].Value).ToLongDateString();
                nn.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("VABPAFQAQQBMAF8ATQBJAEwARQBTAA==")].Value.ToString();
                WGXQ6cwpWr.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UABBAFQASQBFAE4AVABfAE4AQQBNAEUA")].Value.ToString();
                BL_RUN_REPORT bl_report = new BL_RUN_REPORT();
                bl_report.ConnectionString = connectionString;
                d7BQUTFnaX.Text = bl_report.LoadAmtOfSelectedCall(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString());
                if (EYZQaFVTYT.Text.Trim() != "")
                {
                    try { XTbQEUjhS(EYZQaFVTYT.Text.Trim(), HNKQVRPfkX); }
                    catch { }
                    try { CSg2oY612(EYZQaFVTYT.Text.Trim(), s6wQLc6MFp); }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l("bABvAGEAZABVAG4AcABhAGkAZABDAGEAbABsAEQAZQB0AGEAaQBsAA=="), ex.Message);
            }
        }

        /// <summary>
        /// Has the same body as lastCommentLoadProcessDenial. Only the text passed to ErrorLogger
        /// differs.
        /// </summary>
        private void lastCommentLoadPartialPaid(int nIndex)
        {
            try
            {
                HNKQVRPfkX.DataSource = null;
                s6wQLc6MFp.DataSource = null;

                EYZQaFVTYT.Text = "";
                Wg0Q3ixYLj.Text = "";
                nn.Text = "";
                WGXQ6cwpWr.Text = "";
                d7BQUTFnaX.Text = "";

                EYZQaFVTYT.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString();
                Wg0Q3ixYLj.Text = Convert.ToDateTime(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UgBVAE4AXwBEAEEAVABFAA==")].Value).ToLongDateString();
                nn.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("VABPAFQAQQBMAF8ATQBJAEwARQBTAA==")].Value.ToString();
                WGXQ6cwpWr.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UABBAFQASQBFAE4AVABfAE4AQQBNAEUA")].Value.ToString();
                BL_RUN_REPORT bl_report = new BL_RUN_REPORT();
                bl_report.ConnectionString = connectionString;
                d7BQUTFnaX.Text = bl_report.LoadAmtOfSelectedCall(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString());
                if (EYZQaFVTYT.Text.Trim() != "")
                {
                    try { XTbQEUjhS(EYZQaFVTYT.Text.Trim(), HNKQVRPfkX); }
                    catch { }
                    try { CSg2oY612(EYZQaFVTYT.Text.Trim(), s6wQLc6MFp); }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l("bABvAGEAZABJAG4ASABvAHUAcwBlAEQAZQB0AGEAaQBsAA=="), ex.Message);
            }
        }
        /// <summary>
        /// Shows one row's details and fills three side grids. The third side grid, AfqQnPTx3q,
        /// gets the hold history for the call.
        /// </summary>
        private void lastCommentLoadFinalDenial(int nIndex)
        {
            try
            {
                HNKQVRPfkX.DataSource = null;
                s6wQLc6MFp.DataSource = null;

                EYZQaFVTYT.Text = "";
                Wg0Q3ixYLj.Text = "";
                nn.Text = "";
                WGXQ6cwpWr.Text = "";
                d7BQUTFnaX.Text = "";

                EYZQaFVTYT.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString();
                Wg0Q3ixYLj.Text = Convert.ToDateTime(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UgBVAE4AXwBEAEEAVABFAA==")].Value).ToLongDateString();
                nn.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("VABPAFQAQQBMAF8ATQBJAEwARQBTAA==")].Value.ToString();
                WGXQ6cwpWr.Text = KTLQqoLCOJ.Rows[nIndex].Cells[b.l("UABBAFQASQBFAE4AVABfAE4AQQBNAEUA")].Value.ToString();
                BL_RUN_REPORT bl_report = new BL_RUN_REPORT();
                bl_report.ConnectionString = connectionString;
                d7BQUTFnaX.Text = bl_report.LoadAmtOfSelectedCall(KTLQqoLCOJ.Rows[nIndex].Cells[b.l("")].Value.ToString());
                if (EYZQaFVTYT.Text.Trim() != "")
                {
                    try { XTbQEUjhS(EYZQaFVTYT.Text.Trim(), HNKQVRPfkX); }
                    catch { }
                    try { CSg2oY612(EYZQaFVTYT.Text.Trim(), s6wQLc6MFp); }
                    catch { }
                    // loadHoldHistory binds AfqQnPTx3q without clearing it first. If that load
                    // fails, the grid keeps the previous call's rows.
                    try { loadHoldHistory(EYZQaFVTYT.Text.Trim(), AfqQnPTx3q); }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l("L/F1Cz3rXhZaSXQ4saBP5LgPu+jtl7MKHTFP9BzcHrQ6N7Ve3Vw81w=="), ex.Message);
            }
        }

        #endregion


        #region Misc
        /// <summary>
        /// Binds the first table returned by InhouseHistory.GetByCallNumber for the given id to the
        /// grid. It hides the first two columns and sets headers on the next two. The table must
        /// have at least four columns; fewer makes the column index throw, and the exception is
        /// logged.
        /// </summary>
        private void loadCallComment(string id, DataGridView grid)
        {
            try
            {
                DataAccess.InhouseHistory bl_cd = new DataAccess.InhouseHistory();
                bl_cd.Database = connectionString;
                DataSet ds = null;

                // The first argument names the field matched against id. A DataSet without tables
                // makes Tables[0] throw, and that lands in the catch below.
                ds = bl_cd.GetByCallNumber(b.l("QwBBAEwATABOAFUATQBCAEUAUgA="), id);
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        grid.DataSource = ds.Tables[0];
                        // Columns are addressed by position, so the layout depends on the column
                        // order of the returned table.
                        grid.Columns[0].Visible = false;
                        grid.Columns[1].Visible = false;
                        grid.Columns[2].HeaderText = b.l("SQBuAHYAbwBpAGMAZQAgAE4AbwA=");
                        grid.Columns[3].HeaderText = b.l("RABhAHQAZQA=");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l(""), ex.Message);
            }
        }

        /// <summary>
        /// Does the same as loadCallComment, but gets its data from BL_HOLD_HISTORY.FetchDataSet
        /// and uses its own header text for the third column.
        /// </summary>
        private void loadHoldHistory(string id, DataGridView grid)
        {
            try
            {
                BL_HOLD_HISTORY bl_cd = new BL_HOLD_HISTORY();
                bl_cd.ConnectionString = connectionString;
                DataSet ds = null;

                ds = bl_cd.FetchDataSet(b.l("QwBBAEwATABOAFUATQBCAEUAUgA="), id);
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        grid.DataSource = ds.Tables[0];
                        // As in loadCallComment, the first two positional columns are hidden and
                        // the third and fourth get new headers. A table with fewer than four
                        // columns throws and is logged.
                        grid.Columns[0].Visible = false;
                        grid.Columns[1].Visible = false;
                        grid.Columns[2].HeaderText = b.l("+Gjo4wYF5s+YpoWyA2BgbA==");
                        grid.Columns[3].HeaderText = b.l("RABhAHQAZQA=");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l("uUR4WZJZw13ifs7hm3G5rCPKrl1dJrvp"), b.l(""), ex.Message);
            }
        }
        #endregion
    }
}
