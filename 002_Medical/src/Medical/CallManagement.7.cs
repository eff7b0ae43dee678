using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Medical
{
    /// <summary>CallManagement's fields, its first load, and the methods its other parts call that had no body.</summary>
    public partial class CallManagement : Form
    {
        public Session session;
        public string connectionString;

        // one table, one "loaded" flag and (some) one "show all" flag per tab, in tab order (ShowSelectedTab)
        private DataTable YAS25JJuWJ, sPE2G4V8DE, mlv26xlXyQ, hsF2kgJnhY, cXG2dPB7Nu, XCN2MM8odI, Ndr23GMO3c, nu, SiU2aPq79I, nv, CrM2UZ4pg2;
        private bool isUnpaidLoaded, isHoldLoaded, isBillingLoaded, isInhouseLoaded, isInProcessLoaded, isProcessDenialLoaded, isFinalDenialLoaded,
            isPartialPaidLoaded, isFullyPaidLoaded, isAllLoaded, isOldCallLoaded;
        private bool bloadUnpaidAll, bloadInprocessAll, bloadProcessDenialAll, bloadFinalDenialAll, bloadPartialPaidAll, bloadFullyPaidAll;
        private bool bKeyDown, db02pZt5La;
        private int TabItemCount;
        private string TabCode, cNo;
        private ArrayList nw = new ArrayList();
        private Thread pUh2476ReS;

        // the payment-stage code of each tab: ShowSelectedTab's TabCode tokens
        private static readonly string[] TabCodes = { "VQA=", "SAA=", "QgA=", "SQBIAA==", "SQA=", "UABEAA==", "RgBEAA==", "UAA=", "RgBQAA==", "QQBMAEwA", "TwBMAEQA" };

        public CallManagement()
        {
            InitializeComponent();
            foreach (TabPage page in rGxiws071E.TabPages)
                page.Tag = page.Text;
        }

        private static void Log(string method, Exception ex)
        {
            ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), "CallManagement", method, ex.Message);
        }

        #region Joins: calls to methods that exist under another name

        // the same "hide all columns, this, Zbg6of4VZ" step as in the loaders of CallManagement.cs
        private void PsY4IDtx0(DataGridView grid) { ApplyViewSetting(grid); }
        // row details: each is called where the tab's loader calls its detail (loadProcessDenial, loadPartialPaid, loadFullyPaid,
        // loadFinalDenial); lastCommentLoadFinalDenial is the only one loading hold history, which the Hold tab's menu edits
        private void rc6vuxNcg(int row) { lastCommentLoadProcessDenial(row); }
        private void qS7CHa5XI(int row) { lastCommentLoadPartialPaid(row); }
        private void EvdE1avwu(int row) { lastCommentLoadFullyPaid(row); }
        private void npdRdLovv(int row) { lastCommentLoad(row); }
        private void YP3tnDgmo(int row) { lastCommentLoadFinalDenial(row); }
        // reloads by TabCode (RefreshTimer_Tick) and "show all" (oc): the loaders of the same status code and flag
        private void O3ZXqMUNi() { loadPartialPaid(); }
        private void vYaD9ks1f() { loadProcessDenial(); }
        private void cNEnOl0Ni() { loadFullyPaid(); }
        // pk's patient filter of tabs 4 and 6: the loaders of those status codes that take the patient
        private void Vpslah7yB(string patientId) { loadProcessRemark(patientId); }
        private void t3ipYrqLO(string patientId) { loadFinalDenial(patientId); }
        // the (call number, grid) loaders: hold history after a hold delete; comments, first in every detail loader
        private void D6xflWt8w(string callNo, DataGridView grid) { loadHoldHistory(callNo, grid); }
        private void XTbQEUjhS(string callNo, DataGridView grid) { loadCallComment(callNo, grid); }
        // double-click on the history grid of the denial tabs and of the Hold tab: the edit of that history
        private void hr5iDW6Was(object sender, EventArgs e) { EditDenialHistory_Click(sender, e); }
        private void vwEi98F8Rp(object sender, EventArgs e) { EditHoldHistory_Click(sender, e); }
        // glassButton58 and ShowDenialReport_Click are the same button with the same rights
        private void printReportDetails() { JV3KCo4sQ(); }
        private void printCallDetails() { ExEm5uIdR(); }

        #endregion

        #region Loading the tabs

        private void CallManagement_Load(object sender, EventArgs e)
        {
            try
            {
                pZBUq8653uaDrbl05F.kpZlUpUadiX0Ks0xom patients = new pZBUq8653uaDrbl05F.kpZlUpUadiX0Ks0xom();
                patients.adg = connectionString;
                j73QOv6OCX.Items.Add(b.l("LQAtAC0AUwBlAGwAZQBjAHQALQAtAC0A"));
                foreach (DataRow row in patients.yKCZRbe1J().Tables[0].Rows)
                {
                    j73QOv6OCX.Items.Add(row[1].ToString());
                    j73QOv6OCX.AutoCompleteCustomSource.Add(row[1].ToString());
                    nw.Add(row[0].ToString());
                }
                qpkQbbFffh.Value = DateTime.Now.AddMonths(-1);
                WFWQKkYR3Q.Value = DateTime.Now;
                for (int tab = rGxiws071E.TabCount - 1; tab >= 0; tab--)
                    Reload(tab);
                ShowSelectedTab(0);
                lI3QcBgOOn.Enabled = true;
            }
            catch (Exception ex)
            {
                Log("CallManagement_Load", ex);
            }
        }

        /// <summary>Loads a tab again (the loader the refresh timer uses for its TabCode).</summary>
        private void Reload(int tab)
        {
            switch (tab)
            {
                case 0: nx(); break;
                case 1: hNIVDVeov(); break;
                case 2: uuTuqcBsq(); break;
                case 3: G5BZSIp6W4("0"); break;
                case 4: ny(); break;
                case 5: vYaD9ks1f(); break;
                case 6: A8iOGLFME8(); break;
                case 7: O3ZXqMUNi(); break;
                case 8: cNEnOl0Ni(); break;
                case 9: YdvdJHlg8(null, null, "0"); break;
                case 10: Oc95jJ845(); break;
            }
        }

        /// <summary>
        /// The calls of a tab's stage (tab 9: of every stage) for the date range, for all dates (all), for one patient (patientId
        /// other than "0") or paid by one cheque; counts them in the tab's caption and shows them in the calls grid when show is set.
        /// </summary>
        private DataTable LoadCalls(int tab, bool all, string patientId, bool show, string chequeNo = null)
        {
            DataTable table = null;
            try
            {
                CallLoad load = new CallLoad();
                load.connectionString = connectionString;
                string from = qpkQbbFffh.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), to = WFWQKkYR3Q.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA=="));
                for (int stage = tab == 9 ? 0 : tab; stage <= (tab == 9 ? 8 : tab); stage++)
                {
                    string code = b.l(TabCodes[stage]);
                    DataTable calls = (all ? load.loadPatientCalls(code, session.CompanyName) : patientId != "0"
                        ? load.loadPatientCalls(code, from, to, patientId, session.CompanyName) : load.loadPatientCall(code, from, to, session.CompanyName)).Tables[0];
                    if (table == null) table = calls; else table.Merge(calls);
                }
                if (chequeNo != null)
                {
                    HashSet<string> paid = new HashSet<string>(BLQuery.Fetch(connectionString, "CALLPAYMENTINFO",
                        "SELECT CALLNUMBER FROM CALLPAYMENTINFO WHERE CHEQUENO = @p0", chequeNo).Tables[0].Rows.Cast<DataRow>().Select(row => row[0].ToString()));
                    foreach (DataRow row in table.Select())
                        if (!paid.Contains(row["CALL_NO"].ToString()))
                            row.Delete();
                    table.AcceptChanges();
                }
                rGxiws071E.TabPages[tab].Text = rGxiws071E.TabPages[tab].Tag + " (" + table.Rows.Count + b.l("KQA=");
                if (show)
                {
                    KTLQqoLCOJ.DataSource = null;
                    KTLQqoLCOJ.DataSource = table;
                    TabItemCount = table.Rows.Count;
                    TabCode = b.l(TabCodes[tab]);
                    foreach (DataGridViewColumn column in KTLQqoLCOJ.Columns)
                        column.Visible = false;
                    PsY4IDtx0(KTLQqoLCOJ);
                    Zbg6of4VZ(KTLQqoLCOJ);
                }
            }
            catch (Exception ex)
            {
                Log("LoadCalls", ex);
            }
            return table;
        }

        private void nx() { YAS25JJuWJ = LoadCalls(0, bloadUnpaidAll, "0", true); isUnpaidLoaded = YAS25JJuWJ != null; }
        private void x3vGDG7cf(string patientId) { YAS25JJuWJ = LoadCalls(0, false, patientId, true); isUnpaidLoaded = YAS25JJuWJ != null; }
        private void hNIVDVeov() { sPE2G4V8DE = LoadCalls(1, false, "0", true); isHoldLoaded = sPE2G4V8DE != null; }
        private void JGbZc7MPJZ(string patientId) { sPE2G4V8DE = LoadCalls(1, false, patientId, true); isHoldLoaded = sPE2G4V8DE != null; }
        private void uuTuqcBsq() { mlv26xlXyQ = LoadCalls(2, false, "0", true); isBillingLoaded = mlv26xlXyQ != null; }
        private void UkHZek8qZW(string patientId) { mlv26xlXyQ = LoadCalls(2, false, patientId, true); isBillingLoaded = mlv26xlXyQ != null; }
        private void loadInHouseCallsforDisplay() { hsF2kgJnhY = LoadCalls(3, false, "0", false); isInhouseLoaded = hsF2kgJnhY != null; }
        private void G5BZSIp6W4(string patientId) { hsF2kgJnhY = LoadCalls(3, false, patientId, true); isInhouseLoaded = hsF2kgJnhY != null; }
        private void ny() { cXG2dPB7Nu = LoadCalls(4, bloadInprocessAll, "0", true); isInProcessLoaded = cXG2dPB7Nu != null; }
        private void jbFO51HNQZ(string patientId) { XCN2MM8odI = LoadCalls(5, false, patientId, true); isProcessDenialLoaded = XCN2MM8odI != null; }
        private void A8iOGLFME8() { Ndr23GMO3c = LoadCalls(6, bloadFinalDenialAll, "0", true); isFinalDenialLoaded = Ndr23GMO3c != null; }
        private void iHFZWo9VJ2(string patientId) { nu = LoadCalls(7, false, patientId, true); isPartialPaidLoaded = nu != null; }
        private void OYXZbi11jJ(string chequeNo) { nu = LoadCalls(7, true, "0", true, chequeNo); isPartialPaidLoaded = nu != null; }
        private void w2xOnH1ThF(string patientId) { SiU2aPq79I = LoadCalls(8, false, patientId, true); isFullyPaidLoaded = SiU2aPq79I != null; }
        private void cGlOBFORXM(string chequeNo) { SiU2aPq79I = LoadCalls(8, true, "0", true, chequeNo); isFullyPaidLoaded = SiU2aPq79I != null; }
        // from and to are the date pickers' values (pk passes them), which LoadCalls reads itself
        private void YdvdJHlg8(string from, string to, string patientId) { nv = LoadCalls(9, false, patientId, true); isAllLoaded = nv != null; }

        /// <summary>The thread that brings the All tab's list and count up to date after calls moved; the work runs on the form's thread.</summary>
        private void loadAllCallsfordisplay()
        {
            try
            {
                BeginInvoke((MethodInvoker)delegate { nv = LoadCalls(9, false, "0", false); isAllLoaded = nv != null; });
            }
            catch (Exception ex)
            {
                Log("loadAllCallsfordisplay", ex);
            }
        }

        /// <summary>The old calls (not deleted) of the dates from..to (MM/dd/yyyy) and, unless it is "", of the patient.</summary>
        private void aSvZsxC5f2(string from, string to, string patientName)
        {
            try
            {
                BL_OLDCALLSMG calls = new BL_OLDCALLSMG();
                calls.ConnectionString = connectionString;
                DataTable table = calls.FetchDataSet("OLDCALLDELETED", b.l("TgA=")).Tables[0];
                string format = b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA=");
                foreach (DataRow row in table.Select())
                {
                    DateTime day = Convert.ToDateTime(row[b.l("RABBAFQARQBPAEYAUwBFAFIAVgBJAEMARQA=")]).Date;
                    if (day < DateTime.ParseExact(from, format, null) || day > DateTime.ParseExact(to, format, null)
                        || (patientName != "" && row[b.l("UABBAFQASQBFAE4AVABOAEEATQBFAA==")].ToString() != patientName))
                        row.Delete();
                }
                table.AcceptChanges();
                CrM2UZ4pg2 = table;
                isOldCallLoaded = true;
                U0PmRn8n37.Text = U0PmRn8n37.Tag + " (" + table.Rows.Count + b.l("KQA=");
                KTLQqoLCOJ.DataSource = null;
                KTLQqoLCOJ.DataSource = table;
                TabItemCount = table.Rows.Count;
                TabCode = b.l(TabCodes[10]);
            }
            catch (Exception ex)
            {
                Log("aSvZsxC5f2", ex);
            }
        }

        private void Oc95jJ845()
        {
            aSvZsxC5f2(qpkQbbFffh.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA=")), WFWQKkYR3Q.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA=")),
                j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != b.l("") ? j73QOv6OCX.Text : b.l(""));
        }

        /// <summary>NewOldCall has added an old call: the Old calls tab loads again.</summary>
        public void refreshGrid(BL_OLDCALLSMG call)
        {
            Oc95jJ845();
        }

        /// <summary>Loads the shown tab again.</summary>
        private void cTs34E4K9()
        {
            Reload(rGxiws071E.SelectedIndex);
        }

        /// <summary>Loads the shown tab for the dates from..to (MM/dd/yyyy), no longer for all dates.</summary>
        private void dxCM2r0a3(string from, string to)
        {
            qpkQbbFffh.Value = DateTime.ParseExact(from, b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="), null);
            WFWQKkYR3Q.Value = DateTime.ParseExact(to, b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA="), null);
            bloadUnpaidAll = bloadInprocessAll = bloadProcessDenialAll = bloadFinalDenialAll = bloadPartialPaidAll = bloadFullyPaidAll = false;
            cTs34E4K9();
        }

        /// <summary>Shows the calls of the shown tab for the patient typed in the combo, as choosing the patient in its list does (pk).</summary>
        private void PfbZkjOdbF(ComboBox patients, string tabCode)
        {
            int index = patients.Text.Trim() == "" ? 0 : patients.FindStringExact(patients.Text.Trim());
            if (patients.SelectedIndex != index)
                patients.SelectedIndex = index;
            else
                pk(patients, EventArgs.Empty);
        }

        #endregion

        #region The grids

        /// <summary>Column headers from the column names, except those the caller has named.</summary>
        private void Zbg6of4VZ(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
                if (column.HeaderText == column.DataPropertyName)
                    column.HeaderText = column.DataPropertyName.Replace('_', ' ');
        }

        /// <summary>Selects the first call, whose details the In process load shows next.</summary>
        private void qXma6QAjy()
        {
            KTLQqoLCOJ.ClearSelection();
            if (KTLQqoLCOJ.Rows.Count > 0)
                KTLQqoLCOJ.Rows[0].Selected = true;
        }

        /// <summary>The details of a call of the Unpaid, Billing, In house, In process and All tabs, as lastCommentLoad shows them.</summary>
        private void CallDetail(int index)
        {
            try
            {
                HNKQVRPfkX.DataSource = null;
                s6wQLc6MFp.DataSource = null;
                AfqQnPTx3q.DataSource = null;
                DataGridViewRow row = KTLQqoLCOJ.Rows[index];
                EYZQaFVTYT.Text = row.Cells["CALL_NO"].Value.ToString();
                Wg0Q3ixYLj.Text = Convert.ToDateTime(row.Cells[Run_Constants.RUN_DATE].Value).ToLongDateString();
                nn.Text = row.Cells[Run_Constants.TOTAL_MILES].Value.ToString();
                WGXQ6cwpWr.Text = row.Cells[b.l("UABBAFQASQBFAE4AVABfAE4AQQBNAEUA")].Value.ToString();
                BL_RUN_REPORT report = new BL_RUN_REPORT();
                report.ConnectionString = connectionString;
                d7BQUTFnaX.Text = report.LoadAmtOfSelectedCall(EYZQaFVTYT.Text);
                XTbQEUjhS(EYZQaFVTYT.Text.Trim(), HNKQVRPfkX);
                CSg2oY612(EYZQaFVTYT.Text.Trim(), s6wQLc6MFp);
            }
            catch (Exception ex)
            {
                Log("CallDetail", ex);
            }
        }

        private void ElO99Yvya(int row) { CallDetail(row); }
        private void idoslTQC4(int row) { CallDetail(row); }
        private void UbfFvSHyE(int row) { CallDetail(row); }
        private void wl8BlyVPu(int row) { CallDetail(row); }
        private void KpcZESTnuB() { if (KTLQqoLCOJ.SelectedRows.Count > 0) CallDetail(KTLQqoLCOJ.SelectedRows[0].Index); }

        /// <summary>The details of an old call.</summary>
        private void LqSZlgIrle(int index)
        {
            try
            {
                DataGridViewRow row = KTLQqoLCOJ.Rows[index];
                EYZQaFVTYT.Text = row.Cells[b.l("QwBBAEwATABOAFUATQBCAEUAUgA=")].Value.ToString();
                Wg0Q3ixYLj.Text = Convert.ToDateTime(row.Cells[b.l("RABBAFQARQBPAEYAUwBFAFIAVgBJAEMARQA=")].Value).ToLongDateString();
                nn.Text = row.Cells[b.l("VABPAFQAQQBMAE0ASQBMAEUAUwA=")].Value.ToString();
                WGXQ6cwpWr.Text = row.Cells[b.l("UABBAFQASQBFAE4AVABOAEEATQBFAA==")].Value.ToString();
                d7BQUTFnaX.Text = row.Cells[b.l("QQBNAE8AVQBOAFQAQgBJAEwATABFAEQA")].Value.ToString();
            }
            catch (Exception ex)
            {
                Log("LqSZlgIrle", ex);
            }
        }

        /// <summary>A history of a call in a sub-grid, its first columns (id, call number) hidden, as loadHoldHistory shows it.</summary>
        private void ShowHistory(DataSet history, DataGridView grid, int hidden)
        {
            if (history == null)
                return;
            grid.DataSource = history.Tables[0];
            for (int i = 0; i < hidden; i++)
                grid.Columns[i].Visible = false;
            Zbg6of4VZ(grid);
        }

        private void XboP3hinK(string callNo, DataGridView grid)
        {
            BL_DENIAL denial = new BL_DENIAL();
            denial.ConnectionString = connectionString;
            ShowHistory(denial.FetchDataSet(b.l("QwBBAEwATABOAFUATQBCAEUAUgA="), callNo), grid, 2);
        }

        /// <summary>The payments of a call; DeletePayment reads the cheque number by its column name.</summary>
        private void w7uIojNy7(string callNo, DataGridView grid)
        {
            ShowHistory(BLQuery.Fetch(connectionString, "CALLPAYMENTINFO", "SELECT CALLNUMBER, CHEQUENO AS [" + b.l("QwBoAGUAcQB1AGUAIABOAG8A")
                + "], CHEQUE_DATE, AMOUNT FROM CALLPAYMENTINFO WHERE CALLNUMBER = @p0", callNo), grid, 1);
        }

        /// <summary>The attachments of a call; tb9i6F2RQu opens one by its ATTACHID.</summary>
        private void CSg2oY612(string callNo, DataGridView grid)
        {
            ShowHistory(BLQuery.Fetch(connectionString, "RUN_ATTACHMENT", "SELECT ATTACHID, CALL_NO, FILENAME, CREATION_DATE, CREATEDBY FROM RUN_ATTACHMENT WHERE CALL_NO = @p0",
                callNo), grid, 2);
        }

        /// <summary>Opens an attachment of the call with the program the system has for its file type.</summary>
        private void JMHLEwU4C(Control callNo, string attachmentId)
        {
            DataRow file = BLQuery.Fetch(connectionString, "RUN_ATTACHMENT", "SELECT FILENAME, ATTACHMENT FROM RUN_ATTACHMENT WHERE CALL_NO = @p0 AND ATTACHID = @p1",
                callNo.Text, attachmentId).Tables[0].Rows[0];
            string path = Path.Combine(Path.GetTempPath(), Path.GetFileName(file[0].ToString()));
            File.WriteAllBytes(path, (byte[])file[1]);
            Process.Start(path);
        }

        private void ifpZrxc9xo(DataGridView calls, DataGridView comments)
        {
            if (calls.SelectedRows.Count > 0 && EYZQaFVTYT.Text.Trim() != "")
                XTbQEUjhS(EYZQaFVTYT.Text.Trim(), comments);
        }

        private void y3PZz19rf2(DataGridView calls, DataGridView attachments)
        {
            if (calls.SelectedRows.Count > 0 && EYZQaFVTYT.Text.Trim() != "")
                CSg2oY612(EYZQaFVTYT.Text.Trim(), attachments);
        }

        /// <summary>Shows the whole text of the comment double-clicked.</summary>
        private void KnfZIZI3dg(DataGridView comments, DataGridView calls, int tab)
        {
            if (comments.SelectedRows.Count > 0)
                MessageBox.Show(comments.SelectedRows[0].Cells[2].Value.ToString(), session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Selects the first call whose row holds the text of the box (a call number, an amount, a name).</summary>
        private void JNnZGJBWAo(DataGridView grid, TextBox box)
        {
            foreach (DataGridViewRow row in grid.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    if (box.Text.Trim() != "" && Convert.ToString(cell.Value) == box.Text.Trim())
                    {
                        grid.ClearSelection();
                        row.Selected = true;
                        return;
                    }
        }

        // the double-click of the history grid on the Paid tabs and on the In process tab: nothing says what it did
        private void pc(object sender, EventArgs e) { }
        private void pQOiWLrXIQ(object sender, EventArgs e) { }

        #endregion

        #region Old calls

        private void NewOldCall_Click(object sender, EventArgs e)
        {
            using (NewOldCall call = new NewOldCall())
            {
                call.host = this;
                call.session = session;
                call.connectionString = connectionString;
                call.ShowDialog();
            }
        }

        private void EditOldCall_Click(object sender, EventArgs e)
        {
            if (KTLQqoLCOJ.SelectedRows.Count == 0)
                return;
            using (NewOldCall call = new NewOldCall())
            {
                call.host = this;
                call.session = session;
                call.connectionString = connectionString;
                call.mode = oldCallType.editOldCall;
                call.oldCallId = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("TwBMAEQASQBEAA==")].Value.ToString();
                call.ShowDialog();
                if (call.isEdited)
                    Oc95jJ845();
            }
        }

        #endregion

        #region Reports

        private ReportViewer Viewer()
        {
            ReportViewer viewer = new ReportViewer();
            viewer.MdiParent = this.MdiParent;
            viewer.WindowState = FormWindowState.Maximized;
            viewer.connectionString = connectionString;
            viewer.session = session;
            viewer.Show();
            return viewer;
        }

        /// <summary>The list report of the calls of a stage run between from and to (yyyyMMdd), as glassButton56 makes it.</summary>
        private void ListReport(string stage, string title, string from, string to)
        {
            Viewer().CreateReportsForRun(stage, title, from, to, "", "", b.l("UABBAFQASQBFAE4AVAAgAE4AQQBNAEUA"));
        }

        private void readCommand(string patientId, string runId) { Viewer().CreateRunReport(patientId, runId); }

        private void printProcess()
        {
            ListReport(b.l("SQA="), b.l("SQBuAHAAcgBvAGMAZQBzAHMAIABDAGEAbABsAHMAIABSAGUAcABvAHIAdAA="), DateTime.Now.AddYears(-1).ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")),
                DateTime.Now.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")));
        }

        private void printPartiallyPaidReport(string from, string to) { ListReport(b.l("UAA="), b.l("UABhAHIAdABpAGEAbABsAHkAIABQAGEAaQBkACAAUgBlAHAAbwByAHQA"), from, to); }
        private void printFullyPaidReport(string from, string to) { ListReport(b.l("RgBQAA=="), b.l("RgB1AGwAbABuAGUAcwBzACAAUgBlAHAAbwByAHQA"), from, to); }

        /// <summary>The list report of the shown tab for the dates of the pickers.</summary>
        private void LHLOOhRkdB(string title)
        {
            ListReport(b.l(TabCodes[rGxiws071E.SelectedIndex]), title, qpkQbbFffh.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")), WFWQKkYR3Q.Value.ToString(b.l("eQB5AHkAeQBNAE0AZABkAA==")));
        }

        /// <summary>The DenialFilter dialog, then the denial report of what was chosen there.</summary>
        private void qDJZNMf8Oc(string title)
        {
            using (DenialFilter filter = new DenialFilter())
            {
                filter.session = session;
                filter.ShowDialog();
                if (filter.bSuccess)
                    Viewer().CreateDenialReport(filter, title);
            }
        }

        private void JV3KCo4sQ() { qDJZNMf8Oc(b.l("UAByAG8AYwBlAHMAcwAgAEQAZQBuAGkAYQBsAA==")); }
        // no readable name of the final-denial stage is in the program (its captions are lost or unreadable)
        private void ExEm5uIdR() { qDJZNMf8Oc(""); }

        /// <summary>The run report of the selected call (the program holds no run-report editor form).</summary>
        private void ALeohKGZt(string runId, string callNo, string paymentStage, string status, string user)
        {
            readCommand(KTLQqoLCOJ.SelectedRows[0].Cells[Run_Constants.PATIENT_ID].Value.ToString(), runId);
        }

        #endregion
    }
}
