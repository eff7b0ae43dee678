/*
 * Rebuilds the form's shared grid and controls whenever the tab control's selection changes. The
 * change handler calls ShowSelectedTab, which first hides and clears a common set of controls,
 * then, for selected index 0 to 10, shows that tab's controls and, if its loaded flag is set,
 * binds its cached table to the single grid KTLQqoLCOJ, hides the columns, calls the two grid
 * helpers and that tab's row method, and records the row count in TabItemCount. Each branch also
 * sets TabCode to a short per-tab code. The tables and flags are fields that nothing here fills,
 * so a tab whose flag is false shows an empty grid with a count of zero. Any exception is handed
 * to ErrorLogger with its message.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Medical.Properties;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using Glass;
using System.ServiceProcess;
using System.DirectoryServices;

namespace Medical
{
    public partial class CallManagement : Form
    {
        /// <summary>
        /// Runs whenever the tab control's selection changes, including selection changes made in
        /// code, and redraws everything for the new index.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object e, System.EventArgs f)
        {
            ShowSelectedTab(rGxiws071E.SelectedIndex);
        }

        /// <summary>
        /// Resets the view, then picks a branch by reading rGxiws071E.SelectedIndex directly; an
        /// index outside 0 to 10 gets only the reset, with TabItemCount left at 0 and TabCode
        /// unchanged.
        /// </summary>
        private void ShowSelectedTab(int iRowSelected)
        {
            try
            {
                // Starts at zero so a tab whose data is not loaded reports no items; each branch
                // overwrites it only inside its loaded check.
                this.TabItemCount = 0;
                // Fill is the default for every tab; only index 10 switches it to None after this
                // reset.
                this.KTLQqoLCOJ.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                // Hides and blanks the controls that only some tabs use, so a branch needs only to
                // show what it wants. Cm4Q20VV9F, jG5Qgh4Fbp and l64QXPURc6 are not part of this
                // reset, so a branch that leaves them alone keeps the state the previous tab gave
                // them.
                this.MlqQfdVWg6.Visible = false;
                this.sPmQyaDoRD.Visible = false;
                this.syLQs165bS.Visible = false;
                this.EcqQBDKDZt.Visible = false;

                // Clearing every grid here means the main grid stays empty whenever the chosen
                // tab's flag is false or its table is null, and a later assignment always rebinds,
                // even to the same table object.
                this.KTLQqoLCOJ.DataSource = null;
                this.HNKQVRPfkX.DataSource = null;
                this.s6wQLc6MFp.DataSource = null;
                this.AfqQnPTx3q.DataSource = null;
                this.UiRQxtIIij.Visible = false;
                this.sHvQjyrSjt.Visible = false;
                this.pZvQDIL0SB.Visible = false;
                this.LxcQpvLMIi.Visible = false;
                this.EYZQaFVTYT.Text = "";
                this.WGXQ6cwpWr.Text = "";
                this.nn.Text = "";
                this.Wg0Q3ixYLj.Text = "";
                this.d7BQUTFnaX.Text = "";
                this.mu.Visible = false;
                this.RZamP3ILgL.Visible = false;
                this.SwYmyc6lkt.Visible = false;
                this.orIQtxSyZ4.Visible = false;
                this.rNlQFuUHvC.Visible = false;
                this.lwXQ96VjE2.Visible = false;
                this.fJNQQBLM4d.Visible = true;
                // Sets a one-month range ending now; AddMonths clamps the day, so the 31st becomes
                // the last day of a shorter previous month.
                this.qpkQbbFffh.Value = DateTime.Now.AddMonths(-1);
                this.WFWQKkYR3Q.Value = DateTime.Now;
                // -1 clears the combo's selection rather than choosing an item.
                this.j73QOv6OCX.SelectedIndex = -1;

                // Puts focus on the start of the range so the user can change it right away.
                this.qpkQbbFffh.Focus();

                // Each branch below follows the same pattern: set the headings, bind that tab's
                // cached table if its flag is set, hide all columns, call PsY4IDtx0 and then
                // Zbg6of4VZ with the grid, and pass the first selected row's index to a row method
                // that belongs to that tab alone.
                if (this.rGxiws071E.SelectedIndex == 0)
                {
                    this.UiRQxtIIij.Visible = true;
                    // The heading text comes from obfusc.l decoding a string literal at run time;
                    // each tab passes its own literal.
                    this.UiRQxtIIij.Text = obfusc.l("VQBuAHAAYQBpAGQAIABDAGEAbABsAHMAIABSAGUAcABvAHIAdAA=");
                    this.sHvQjyrSjt.Visible = true;
                    this.sHvQjyrSjt.Text = obfusc.l("");
                    this.l64QXPURc6.Visible = false;
                    this.Cm4Q20VV9F.Visible = true;
                    this.jG5Qgh4Fbp.Visible = true;
                    // If the flag is set but the table is null, the grid stays empty, and the
                    // Rows.Count read below throws; the outer catch then logs it, and TabCode
                    // keeps its old value.
                    if (isUnpaidLoaded)
                    {
                        if (YAS25JJuWJ != null)
                        {
                            this.KTLQqoLCOJ.DataSource = null;
                            this.KTLQqoLCOJ.DataSource = YAS25JJuWJ;
                            // Builds the count label from a prefix, the row count and a closing
                            // suffix that every tab shares; for 12 rows the middle text is "12".
                            this.JBaQEfCVTI.Text = obfusc.l("") + YAS25JJuWJ.Rows.Count.ToString() + obfusc.l("KQA=");
                        }
                        foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                        {
                            c.Visible = false;
                        }

                        PsY4IDtx0(this.KTLQqoLCOJ);
                        Zbg6of4VZ(this.KTLQqoLCOJ);
                        this.KTLQqoLCOJ.Refresh();
                        // The guard keeps an empty table from reaching SelectedRows; the grid's
                        // current selection decides which row index the tab's method receives.
                        if (this.KTLQqoLCOJ.Rows.Count > 0) ElO99Yvya(this.KTLQqoLCOJ.SelectedRows[0].Index);

                        // Read from the cached table rather than from the grid, so the count
                        // matches the bound data.
                        this.TabItemCount = YAS25JJuWJ.Rows.Count;
                    }
                    // The same encoded literals reappear in the index 9 branch as values of the
                    // stage column, so each per-tab code matches one stored stage value.
                    this.TabCode = obfusc.l("VQA=");
                }
                //2
                else if (this.rGxiws071E.SelectedIndex == 1)
                {
                    this.UiRQxtIIij.Visible = true;
                    this.UiRQxtIIij.Text = obfusc.l("SABvAGwAZAAgAEMAYQBsAGwAcwAgAFIAZQBwAG8AcgB0AA==");
                    this.sHvQjyrSjt.Visible = true;
                    this.sHvQjyrSjt.Text = obfusc.l("");
                    // Unlike index 0, this tab shows l64QXPURc6 as well.
                    this.l64QXPURc6.Visible = true;
                    this.l64QXPURc6.Text = obfusc.l("");
                    this.Cm4Q20VV9F.Visible = true;
                    this.jG5Qgh4Fbp.Visible = true;
                    if (isHoldLoaded)
                    {
                        if (sPE2G4V8DE != null)
                        {
                            this.KTLQqoLCOJ.DataSource = null;
                            this.KTLQqoLCOJ.DataSource = sPE2G4V8DE;
                            this.Mk5QCxs1HV.Text = obfusc.l("") + sPE2G4V8DE.Rows.Count.ToString() + obfusc.l("KQA=");
                        }
                        foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                        {
                            c.Visible = false;
                        }

                        PsY4IDtx0(this.KTLQqoLCOJ);
                        Zbg6of4VZ(this.KTLQqoLCOJ);
                        this.KTLQqoLCOJ.Refresh();
                        // Same pattern as index 0; only the table, the count label and the row
                        // method differ.
                        if (this.KTLQqoLCOJ.Rows.Count > 0) YP3tnDgmo(this.KTLQqoLCOJ.SelectedRows[0].Index);

                        this.TabItemCount = sPE2G4V8DE.Rows.Count;
                    }
                    this.TabCode = obfusc.l("SAA=");
                }
                //3
                else if (this.rGxiws071E.SelectedIndex == 2)
                {
                    this.UiRQxtIIij.Visible = true;
                    this.UiRQxtIIij.Text = obfusc.l("");
                    this.sHvQjyrSjt.Visible = true;
                    this.sHvQjyrSjt.Text = obfusc.l("");
                    this.l64QXPURc6.Visible = false;
                    this.Cm4Q20VV9F.Visible = true;
                    this.jG5Qgh4Fbp.Visible = true;
                    if (isBillingLoaded)
                    {
                        if (mlv26xlXyQ != null)
                        {
                            this.KTLQqoLCOJ.DataSource = null;
                            this.KTLQqoLCOJ.DataSource = mlv26xlXyQ;
                            this.y0yQIMSW4L.Text = obfusc.l("") + mlv26xlXyQ.Rows.Count.ToString() + obfusc.l("KQA=");
                        }
                        foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                        {
                            c.Visible = false;
                        }
                        PsY4IDtx0(this.KTLQqoLCOJ);
                        Zbg6of4VZ(this.KTLQqoLCOJ);
                        this.KTLQqoLCOJ.Refresh();
                        // Billing's row method gets the first selected row, as in the branches
                        // above.
                        if (this.KTLQqoLCOJ.Rows.Count > 0) idoslTQC4(this.KTLQqoLCOJ.SelectedRows[0].Index);

                        this.TabItemCount = mlv26xlXyQ.Rows.Count;
                    }
                    this.TabCode = obfusc.l("QgA=");
                }
                //4
                else if (this.rGxiws071E.SelectedIndex == 3)
                {
                    // This branch does not set Cm4Q20VV9F or jG5Qgh4Fbp, and the reset at the top
                    // skips them, so they stay as the previous tab left them.
                    this.l64QXPURc6.Visible = false;
                    this.UiRQxtIIij.Visible = true;
                    this.UiRQxtIIij.Text = obfusc.l("SQBuAGgAbwB1AHMAZQAgAEMAYQBsAGwAcwAgAFIAZQBwAG8AcgB0AA==");
                    this.sHvQjyrSjt.Visible = true;
                    this.sHvQjyrSjt.Text = obfusc.l("");
                    if (isInhouseLoaded)
                    {
                        if (hsF2kgJnhY != null)
                        {
                            this.KTLQqoLCOJ.DataSource = null;
                            this.KTLQqoLCOJ.DataSource = hsF2kgJnhY;
                            // Unlike the earlier tabs, this count label gets a non-empty prefix
                            // literal.
                            this.uYr20sqEJg.Text = obfusc.l("SQBuACAASABvAHUAcwBlACAAKAA=") + hsF2kgJnhY.Rows.Count.ToString() + obfusc.l("KQA=");
                        }
                        foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                        {
                            c.Visible = false;
                        }
                        PsY4IDtx0(this.KTLQqoLCOJ);
                        Zbg6of4VZ(this.KTLQqoLCOJ);
                        this.KTLQqoLCOJ.Refresh();
                        if (this.KTLQqoLCOJ.Rows.Count > 0) UbfFvSHyE(this.KTLQqoLCOJ.SelectedRows[0].Index);

                        this.TabItemCount = hsF2kgJnhY.Rows.Count;
                    }
                    this.TabCode = obfusc.l("SQBIAA==");
                }
                //5
                else if (this.rGxiws071E.SelectedIndex == 4)
                {
                    // l64QXPURc6 is set visible and given its heading here, and UiRQxtIIij gets
                    // its text before it is made visible.
                    this.l64QXPURc6.Visible = true;
                    this.l64QXPURc6.Text = obfusc.l("SQBuAGgAbwB1AHMAZQAgAEgAaQBzAHQAbwByAHkA");
                    this.UiRQxtIIij.Text = obfusc.l("SQBuAHAAcgBvAGMAZQBzAHMAIABDAGEAbABsAHMAIABSAGUAcABvAHIAdAA=");
                    this.UiRQxtIIij.Visible = true;
                    this.sHvQjyrSjt.Visible = true;
                    this.Cm4Q20VV9F.Visible = true;
                    this.jG5Qgh4Fbp.Visible = true;
                    if (isInProcessLoaded)
                    {
                        if (cXG2dPB7Nu != null)
                        {
                            this.KTLQqoLCOJ.DataSource = null;
                            this.KTLQqoLCOJ.DataSource = cXG2dPB7Nu;
                            this.mm.Text = obfusc.l("SQBuACAAUAByAG8AYwBlAHMAcwAgACgA") + cXG2dPB7Nu.Rows.Count.ToString() + obfusc.l("KQA=");
                        }
                        foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                        {
                            c.Visible = false;
                        }
                        PsY4IDtx0(this.KTLQqoLCOJ);
                        this.isInProcessLoaded = true;
                        Zbg6of4VZ(this.KTLQqoLCOJ);
                        this.KTLQqoLCOJ.Refresh();
                        // The In Process row method receives the first selected row.
                        if (this.KTLQqoLCOJ.Rows.Count > 0) wl8BlyVPu(this.KTLQqoLCOJ.SelectedRows[0].Index);

                        this.TabItemCount = cXG2dPB7Nu.Rows.Count;
                    }
                    this.TabCode = obfusc.l("SQA=");
                }
                //6
                else if (this.rGxiws071E.SelectedIndex == 5)
                {
                    this.l64QXPURc6.Visible = true;
                    this.l64QXPURc6.Text = obfusc.l("");
                    // Here UiRQxtIIij is hidden, and, as with index 3, Cm4Q20VV9F and jG5Qgh4Fbp
                    // keep their previous state.
                    this.UiRQxtIIij.Visible = false;
                    this.sHvQjyrSjt.Visible = true;
                    if (isProcessDenialLoaded)
                    {
                        if (XCN2MM8odI != null)
                        {
                            this.KTLQqoLCOJ.DataSource = null;
                            this.KTLQqoLCOJ.DataSource = XCN2MM8odI;
                            this.UUkmIAG0oo.Text = obfusc.l("UAByAG8AYwBlAHMAcwAgAEQAZQBuAGkAYQBsACAAKAA=") + XCN2MM8odI.Rows.Count.ToString() + obfusc.l("KQA=");
                        }
                        foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                        {
                            c.Visible = false;
                        }
                        PsY4IDtx0(this.KTLQqoLCOJ);

                        this.isProcessDenialLoaded = true;
                        Zbg6of4VZ(this.KTLQqoLCOJ);
                        this.KTLQqoLCOJ.Refresh();
                        // As above, the row method runs only when the grid has rows.
                        if (this.KTLQqoLCOJ.Rows.Count > 0) rc6vuxNcg(this.KTLQqoLCOJ.SelectedRows[0].Index);

                        this.TabItemCount = XCN2MM8odI.Rows.Count;
                    }

                    this.TabCode = obfusc.l("UABEAA==");
                }
                //7
                else if (this.rGxiws071E.SelectedIndex == 6)
                {
                    // Unlike index 5, this tab also shows Cm4Q20VV9F and jG5Qgh4Fbp.
                    this.l64QXPURc6.Visible = true;
                    this.l64QXPURc6.Text = obfusc.l("");
                    this.UiRQxtIIij.Visible = false;
                    this.sHvQjyrSjt.Visible = true;
                    this.Cm4Q20VV9F.Visible = true;
                    this.jG5Qgh4Fbp.Visible = true;
                    if (isFinalDenialLoaded)
                    {
                        if (Ndr23GMO3c != null)
                        {
                            this.KTLQqoLCOJ.DataSource = null;
                            this.KTLQqoLCOJ.DataSource = Ndr23GMO3c;
                            this.eoZi1x7k3Q.Text = obfusc.l("") + Ndr23GMO3c.Rows.Count.ToString() + obfusc.l("KQA=");
                        }
                        foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                        {
                            c.Visible = false;
                        }
                        PsY4IDtx0(this.KTLQqoLCOJ);
                        this.isFinalDenialLoaded = true;
                        Zbg6of4VZ(this.KTLQqoLCOJ);
                        this.KTLQqoLCOJ.Refresh();
                        if (this.KTLQqoLCOJ.Rows.Count > 0) npdRdLovv(this.KTLQqoLCOJ.SelectedRows[0].Index);

                        this.TabItemCount = Ndr23GMO3c.Rows.Count;
                    }
                    this.TabCode = obfusc.l("RgBEAA==");
                }
                //8
                else if (this.rGxiws071E.SelectedIndex == 7)
                {
                    this.l64QXPURc6.Visible = true;
                    this.l64QXPURc6.Text = obfusc.l("");
                    this.Cm4Q20VV9F.Visible = true;
                    this.jG5Qgh4Fbp.Visible = true;
                    this.UiRQxtIIij.Visible = true;
                    this.UiRQxtIIij.Text = obfusc.l("UABhAHIAdABpAGEAbABsAHkAIABQAGEAaQBkACAAUgBlAHAAbwByAHQA");
                    this.sHvQjyrSjt.Visible = true;
                    // This tab and index 8 also show the three controls orIQtxSyZ4, rNlQFuUHvC and
                    // lwXQ96VjE2, which the reset at the top hides.
                    this.orIQtxSyZ4.Visible = true;
                    this.rNlQFuUHvC.Visible = true;
                    this.lwXQ96VjE2.Visible = true;

                    if (isPartialPaidLoaded)
                    {
                        if (nu != null)
                        {
                            this.KTLQqoLCOJ.DataSource = null;
                            this.KTLQqoLCOJ.DataSource = nu;
                            this.NHMiTbhpwI.Text = obfusc.l("") + nu.Rows.Count.ToString() + obfusc.l("KQA=");
                        }

                        foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                        {
                            c.Visible = false;
                        }
                        PsY4IDtx0(this.KTLQqoLCOJ);
                        Zbg6of4VZ(this.KTLQqoLCOJ);
                        this.KTLQqoLCOJ.Refresh();
                        // The row method runs before the flag and the count are set, so an
                        // exception inside it leaves TabItemCount at 0.
                        if (this.KTLQqoLCOJ.Rows.Count > 0) qS7CHa5XI(this.KTLQqoLCOJ.SelectedRows[0].Index);
                        this.isPartialPaidLoaded = true;
                        this.TabItemCount = nu.Rows.Count;
                    }

                    this.TabCode = obfusc.l("UAA=");
                }
                //9
                else if (this.rGxiws071E.SelectedIndex == 8)
                {
                    this.l64QXPURc6.Visible = true;
                    this.l64QXPURc6.Text = obfusc.l("");
                    this.UiRQxtIIij.Visible = true;
                    this.UiRQxtIIij.Text = obfusc.l("");
                    this.sHvQjyrSjt.Visible = true;
                    this.orIQtxSyZ4.Visible = true;
                    this.rNlQFuUHvC.Visible = true;
                    this.lwXQ96VjE2.Visible = true;
                    this.Cm4Q20VV9F.Visible = true;
                    this.jG5Qgh4Fbp.Visible = true;
                    if (isFullyPaidLoaded)
                    {
                        if (SiU2aPq79I != null)
                        {
                            // There is no nulling step before this assignment, but the reset at
                            // the top has already cleared DataSource, so the rebind still takes
                            // place.
                            this.KTLQqoLCOJ.DataSource = SiU2aPq79I;
                            this.mw.Text = obfusc.l("") + SiU2aPq79I.Rows.Count.ToString() + obfusc.l("KQA=");
                        }

                        foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                        {
                            c.Visible = false;
                        }
                        PsY4IDtx0(this.KTLQqoLCOJ);

                        this.isFullyPaidLoaded = true;
                        Zbg6of4VZ(this.KTLQqoLCOJ);
                        this.KTLQqoLCOJ.Refresh();
                        if (this.KTLQqoLCOJ.Rows.Count > 0) EvdE1avwu(this.KTLQqoLCOJ.SelectedRows[0].Index);

                        this.TabItemCount = SiU2aPq79I.Rows.Count;
                    }

                    this.TabCode = obfusc.l("RgBQAA==");
                }
                //10
                else if (this.rGxiws071E.SelectedIndex == 9)
                {

                    // The combined view hides the header, filter and extra controls, including
                    // fJNQQBLM4d, which every other tab leaves visible.
                    this.UiRQxtIIij.Visible = false;
                    this.sHvQjyrSjt.Visible = false;
                    this.pZvQDIL0SB.Visible = false;
                    this.LxcQpvLMIi.Visible = false;
                    this.rNlQFuUHvC.Visible = false;
                    this.orIQtxSyZ4.Visible = false;
                    this.lwXQ96VjE2.Visible = false;

                    this.fJNQQBLM4d.Visible = false;
                    // Here the count and the column changes are inside the null check, but
                    // TabItemCount is read outside it, so a null table with the flag set throws
                    // and the catch logs it.
                    if (isAllLoaded)
                    {
                        if (nv != null)
                        {
                            this.KTLQqoLCOJ.DataSource = nv;
                            this.np.Text = obfusc.l("QQBsAGwAIABDAGEAbABsAHMAIAAoAA==") + nv.Rows.Count.ToString() + obfusc.l("KQA=");

                            foreach (DataGridViewColumn c in this.KTLQqoLCOJ.Columns)
                            {
                                c.Visible = false;
                            }


                            // Rewrites each row's stage cell in place, turning a stored code, the
                            // same literals that other branches use as TabCode, into display text;
                            // the checks run in sequence on the current value.
                            try
                            {
                                foreach (DataGridViewRow row in this.KTLQqoLCOJ.Rows)
                                {
                                    // A null cell value makes ToString throw; the empty catch
                                    // below then stops the rewrite at that row and leaves later
                                    // rows with their raw codes.
                                    if (row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value.ToString() == obfusc.l("SQA="))
                                        row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value = obfusc.l("SQBuACAAUAByAG8AYwBlAHMAcwA=");
                                    if (row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value.ToString() == obfusc.l("VQA="))
                                        row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value = obfusc.l("");
                                    if (row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value.ToString() == obfusc.l("QgA="))
                                        row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value = obfusc.l("");
                                    if (row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value.ToString() == obfusc.l("SAA="))
                                        row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value = obfusc.l("");
                                    if (row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value.ToString() == obfusc.l("UABEAA=="))
                                        row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value = obfusc.l("UAByAG8AYwBlAHMAcwAgAEQAZQBuAGkAYQBsAA==");
                                    if (row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value.ToString() == obfusc.l("RgBEAA=="))
                                        row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value = obfusc.l("");
                                    if (row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value.ToString() == obfusc.l("UAA="))
                                        row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value = obfusc.l("");
                                    if (row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value.ToString() == obfusc.l("RgBQAA=="))
                                        row.Cells[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value = obfusc.l("");
                                }
                            }
                            catch { }

                            // Of all the hidden columns, only the stage column is shown again, and
                            // it is moved to the first display position.
                            this.KTLQqoLCOJ.Columns[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Visible = true;
                            this.KTLQqoLCOJ.Columns[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].DisplayIndex = 0;
                            PsY4IDtx0(this.KTLQqoLCOJ);
                            this.isAllLoaded = true;
                            // The header text is set after the helper call, so it overrides any
                            // header that PsY4IDtx0 may set for this column.
                            this.KTLQqoLCOJ.Columns[obfusc.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].HeaderText = obfusc.l("");
                            Zbg6of4VZ(this.KTLQqoLCOJ);
                            this.KTLQqoLCOJ.Refresh();
                            // Clears the selection rather than calling a row method, so no single
                            // row is treated as current in the combined view.
                            if (this.KTLQqoLCOJ.Rows.Count > 0)
                            {
                                foreach (DataGridViewRow row in this.KTLQqoLCOJ.Rows)
                                    row.Selected = false;
                            }
                        }

                        this.TabItemCount = nv.Rows.Count;
                    }

                    this.TabCode = obfusc.l("QQBMAEwA");
                }
                //11
                else if (this.rGxiws071E.SelectedIndex == 10)
                {

                    // Turns off Fill sizing for this tab only, so column widths are not spread
                    // across the grid; the next tab change sets Fill again at the top.
                    this.KTLQqoLCOJ.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    this.UiRQxtIIij.Visible = false;
                    this.sHvQjyrSjt.Visible = false;
                    this.pZvQDIL0SB.Visible = false;
                    this.LxcQpvLMIi.Visible = false;
                    this.rNlQFuUHvC.Visible = false;
                    this.orIQtxSyZ4.Visible = false;
                    this.lwXQ96VjE2.Visible = false;
                    // Shows this tab's own controls (mu, RZamP3ILgL, SwYmyc6lkt, syLQs165bS,
                    // EcqQBDKDZt, MlqQfdVWg6, sPmQyaDoRD) and hides the shared header and action
                    // controls.
                    this.mu.Visible = true;
                    this.RZamP3ILgL.Visible = true;
                    this.SwYmyc6lkt.Visible = true;
                    this.Cm4Q20VV9F.Visible = false;
                    this.jG5Qgh4Fbp.Visible = false;
                    this.l64QXPURc6.Visible = false;

                    this.syLQs165bS.Visible = true;
                    this.EcqQBDKDZt.Visible = true;
                    this.EcqQBDKDZt.Text = "";
                    this.MlqQfdVWg6.Visible = true;
                    this.sPmQyaDoRD.Visible = true;
                    this.fJNQQBLM4d.Visible = true;

                    // Unlike the other tabs, this one does not hide the columns or call the two
                    // grid helpers, so every column of the table is shown as generated.
                    if (isOldCallLoaded)
                    {
                        if (CrM2UZ4pg2 != null)
                        {
                            this.KTLQqoLCOJ.DataSource = null;
                            this.KTLQqoLCOJ.DataSource = CrM2UZ4pg2;
                            this.U0PmRn8n37.Text = obfusc.l("TwBsAGQAIABDAGEAbABsAHMAIAAoAA==") + CrM2UZ4pg2.Rows.Count.ToString() + obfusc.l("KQA=");

                            // Sets the grid visible once per row, so the grid is made visible only
                            // when the table has at least one row.
                            foreach (DataGridViewRow row in this.KTLQqoLCOJ.Rows)
                            {
                                this.KTLQqoLCOJ.Visible = true;
                            }
                            this.KTLQqoLCOJ.Refresh();
                            // The row method is called inside the null check, so a null table
                            // skips it; the count read below then throws and is logged.
                            if (this.KTLQqoLCOJ.Rows.Count > 0) LqSZlgIrle(this.KTLQqoLCOJ.SelectedRows[0].Index);
                        }
                        this.isOldCallLoaded = true;
                        this.TabItemCount = CrM2UZ4pg2.Rows.Count;
                    }

                    this.TabCode = obfusc.l("TwBMAEQA");
                }
            }
            catch (Exception ex)
            {
                // Logs through ErrorLogger with four arguments, the last being the exception
                // message, and nothing is rethrown. Controls already changed before the failure
                // stay as they are, so the view can be left partly reset.
                ErrorLogger.addNewLogEntry(obfusc.l("TQBlAGQAaQBjAGEAbAA="), obfusc.l(""), obfusc.l("VABhAGIAQwBvAG4AdAByAG8AbABfAFMAZQBsAGUAYwB0AGUAZABJAG4AZABlAHgAQwBoAGEAbgBnAGUAZAA="), ex.Message);
            }

        }




    }
}
