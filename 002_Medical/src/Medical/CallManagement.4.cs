/*
 * Event handlers for the CallManagement form, all driven by the selected index of rGxiws071E (0 to
 * 10), which picks the helper that loads data, the handler for a grid row and the context menu to
 * show. Selecting an entry in j73QOv6OCX turns that entry into an id through the list nw and
 * passes it to the helper for the current mode. Mouse handlers on the grids KTLQqoLCOJ,
 * HNKQVRPfkX, s6wQLc6MFp and AfqQnPTx3q set row selection by hand and open a context menu.
 * Handlers share form state: db02pZt5La skips one selection event, bKeyDown carries a held Control
 * key from the key handler to the mouse handler, and cNo holds a cell value from the last
 * right-clicked row. Most failures are caught and logged through ErrorLogger.addNewLogEntry or Log
 * and are not shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;

namespace Medical
{
    public partial class CallManagement : Form
    {
        /// <summary>
        /// Runs when the selection in j73QOv6OCX changes and reloads data for the current
        /// rGxiws071E mode with the chosen entry's id. Every branch follows the same steps: wait
        /// cursor, id from nw, call the mode's helper, default cursor.
        /// </summary>
        private void pk(object sender, EventArgs e)
        {
            // db02pZt5La lets other code skip exactly one run of this handler: the flag is cleared
            // on the way out, so the next selection change runs normally.
            if (db02pZt5La)
            {
                db02pZt5La = false;
                return;
            }
            // An index of -1 means nothing is selected, so there is no list position to read an id
            // from.
            if (j73QOv6OCX.SelectedIndex == -1) return;
            long patientId;
            int listIndex;
            Exception error;
            // Only indices 0 through 10 are handled; any other index does nothing here apart from
            // resetting the cursor at the end.
            if (rGxiws071E.SelectedIndex == 0)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    // Item 0 of j73QOv6OCX has no entry in nw, so the lists are offset by one:
                    // picking item 3 reads nw[2]. Picking item 0 gives listIndex -1, which the
                    // check on the next line keeps from being used.
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    // When the check fails, patientId stays 0 and the helper is still called, with
                    // the string "0".
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String(""))) {
                        // Convert.ToInt64 throws on an entry that is not numeric, and nw throws if
                        // listIndex is past its end; either exception goes to the catch block and
                        // is logged, and the helper is not called.
                        patientId = Convert.ToInt64(nw[listIndex]);
                        x3vGDG7cf(patientId.ToString());
                    }
                    else x3vGDG7cf(patientId.ToString());
                    // The default cursor is restored only on success; when an exception is thrown,
                    // the reset at the end of the method restores it.
                    this.Cursor = Cursors.Default ;
                }
                catch (Exception ex) { error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("YwBtAGIAVQBuAHAAYQBpAGQAUABhAHQAaQBlAG4AdABfAFMAZQBsAGUAYwB0AGUAZABJAG4AZABlAHgAQwBoAGEAbgBnAGUAZAA=")), error.Message); }
            }
            else if (rGxiws071E.SelectedIndex == 1)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    // Same offset as mode 0: item n of j73QOv6OCX maps to nw[n - 1], and item 0
                    // sends id 0.
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String(""))) {
                        patientId = Convert.ToInt64(nw[listIndex]);
                        // Mode 1 passes the id to JGbZc7MPJZ.
                        JGbZc7MPJZ(patientId.ToString());
                    }
                    else JGbZc7MPJZ(patientId.ToString());
                    this.Cursor = Cursors.Default ;
                }
                catch (Exception ex) { error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), error.Message); }
            }
            else if (rGxiws071E.SelectedIndex == 2)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String(""))) {
                        patientId = Convert.ToInt64(nw[listIndex]);
                        // Mode 2 passes the id to UkHZek8qZW.
                        UkHZek8qZW(patientId.ToString());
                    }
                    else UkHZek8qZW(patientId.ToString());
                    this.Cursor = Cursors.Default ;
                }
                catch (Exception ex) { error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), error.Message); }
            }
            else if (rGxiws071E.SelectedIndex == 3)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String(""))) {
                        patientId = Convert.ToInt64(nw[listIndex]);
                        // Mode 3 passes the id to G5BZSIp6W4.
                        G5BZSIp6W4(patientId.ToString());
                    }
                    else G5BZSIp6W4(patientId.ToString());
                    this.Cursor = Cursors.Default ;
                }
                catch (Exception ex) { error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("YwBtAGIASQBuAGgAbwB1AHMAZQBfAFMAZQBsAGUAYwB0AGUAZABJAG4AZABlAHgAQwBoAGEAbgBnAGUAZAA=")), error.Message); }
            }
            else if (rGxiws071E.SelectedIndex == 4)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String(""))) {
                        patientId = Convert.ToInt64(nw[listIndex]);
                        // Mode 4 passes the id to Vpslah7yB.
                        Vpslah7yB(patientId.ToString());
                    }
                    else Vpslah7yB(patientId.ToString());
                    this.Cursor = Cursors.Default ;
                }
                catch (Exception ex) { error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("YwBtAGIASQBuAHAAcgBvAGMAZQBzAHMAUABhAHQAaQBlAG4AdABfAFMAZQBsAGUAYwB0AGUAZABJAG4AZABlAHgAQwBoAGEAbgBnAGUAZAA=")), error.Message); }
            }
            else if (rGxiws071E.SelectedIndex == 5)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String("")))
                    {
                        patientId = Convert.ToInt64(nw[listIndex]);
                        // Mode 5 passes the id to jbFO51HNQZ.
                        jbFO51HNQZ(patientId.ToString());
                    }
                    else
                    {
                        jbFO51HNQZ(patientId.ToString());
                    }
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex) { error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("YwBtAGIAUABhAHQAaQBlAG4AdABfAFAARABfAFMAZQBsAGUAYwB0AGUAZABJAG4AZABlAHgAQwBoAGEAbgBnAGUAZAA=")), error.Message); }
            }
            else if (rGxiws071E.SelectedIndex == 6)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String("")))
                    {
                        patientId = Convert.ToInt64(nw[listIndex]);
                        // Mode 6 passes the id to t3ipYrqLO.
                        t3ipYrqLO(patientId.ToString());
                    }
                    else
                    {
                        t3ipYrqLO(patientId.ToString());
                    }
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex) { error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), error.Message); }
            }
            else if (rGxiws071E.SelectedIndex == 7)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String("")))
                    {
                        patientId = Convert.ToInt64(nw[listIndex]);
                        // Mode 7 passes the id to iHFZWo9VJ2.
                        iHFZWo9VJ2(patientId.ToString());
                    }
                    else
                    {
                        iHFZWo9VJ2(patientId.ToString());
                    }
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex) { error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), error.Message); }
            }
            else if (rGxiws071E.SelectedIndex == 8)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String("")))
                    {
                        patientId = Convert.ToInt64(nw[listIndex]);
                        // Mode 8 passes the id to w2xOnH1ThF.
                        w2xOnH1ThF(patientId.ToString());
                    }
                    else
                    {
                        w2xOnH1ThF(patientId.ToString());
                    }
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    // Mode 8 logs through Log with this method's name, while the other modes call
                    // ErrorLogger.addNewLogEntry directly.
                    Log("pk", ex);
                }
            }
            else if (rGxiws071E.SelectedIndex == 9)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String(""))) {
                        patientId = Convert.ToInt64(nw[listIndex]);
                        // Mode 9 also needs the two Value properties of qpkQbbFffh and WFWQKkYR3Q,
                        // each formatted with the same fixed format string, so it sends a range
                        // along with the id.
                        YdvdJHlg8(qpkQbbFffh.Value.ToString( System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("eQB5AHkAeQBNAE0AZABkAA==")) ), WFWQKkYR3Q.Value.ToString(
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("eQB5AHkAeQBNAE0AZABkAA==")) ), patientId.ToString());
                    }
                    else YdvdJHlg8(qpkQbbFffh.Value.ToString(
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("eQB5AHkAeQBNAE0AZABkAA==")) ), WFWQKkYR3Q.Value.ToString(
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("eQB5AHkAeQBNAE0AZABkAA==")) ), patientId.ToString());
                    this.Cursor = Cursors.Default ;
                }
                catch (Exception ex) { error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), error.Message); }
            }
            else if (rGxiws071E.SelectedIndex == 10)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    patientId = 0L;
                    listIndex = j73QOv6OCX.SelectedIndex - 1;
                    // Mode 10 does not use nw: it passes the visible text of j73QOv6OCX, with the
                    // two values formatted by a different format string from mode 9. When the
                    // check fails, a fixed string is sent in place of the text.
                    if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != System.Text.Encoding.Unicode.GetString(
                        System.Convert.FromBase64String(""))) aSvZsxC5f2(qpkQbbFffh.Value.ToString( System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBNAC8AZABkAC8AeQB5AHkAeQA=")) ), WFWQKkYR3Q.Value
                            .ToString(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBNAC8AZABkAC8AeQB5AHkAeQA=")) ), j73QOv6OCX.Text);
                    else aSvZsxC5f2(qpkQbbFffh.Value.ToString(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBNAC8AZABkAC8AeQB5AHkAeQA=")) ), WFWQKkYR3Q.Value.ToString(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBNAC8AZABkAC8AeQB5AHkAeQA=")) ), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")));
                    this.Cursor = Cursors.Default ;
                }
                catch (Exception ex)
                {
                    error = ex; ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), error.Message);
                }
            }
            // Restores the cursor on every path through the mode branches, including those where a
            // helper threw before its own reset ran.
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Applies the text typed or chosen in j73QOv6OCX. When the text is not blank, it must
        /// match an autocomplete entry; then the mode picks a code for PfbZkjOdbF or, in mode 10, a
        /// call to aSvZsxC5f2.
        /// </summary>
        private void xUHiqq1DYq(object sender, EventArgs e)
        {
            try
            {

                // Text made only of spaces is checked as blank after Trim, so it skips the list
                // check and goes straight to the mode dispatch.
                if (j73QOv6OCX.Text.Trim() != System.Text.Encoding.Unicode.GetString(
                    System.Convert.FromBase64String("")) )
                {
                    // The trimmed text must equal an entry of AutoCompleteCustomSource. If it does
                    // not, the user is warned, focus goes back to the box and nothing is loaded.
                    if (!j73QOv6OCX.AutoCompleteCustomSource.Contains(j73QOv6OCX.Text.Trim()))
                    {
                        MessageBox.Show(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("UwBlAGwAZQBjAHQAIABwAHIAbwBwAGUAcgAgAHAAYQB0AGkAZQBuAHQAIABmAHIAbwBtACAAdABoAGUAIABsAGkAcwB0AC4A")), 
                            session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        j73QOv6OCX.Focus();
                        return;
                    }
                }
                // Modes 0 through 9 each pass the same box together with a fixed code string to
                // PfbZkjOdbF, and each mode has its own code. Mode 10 formats the two values as in
                // pk and passes the raw, untrimmed text.
                if (rGxiws071E.SelectedIndex == 0) PfbZkjOdbF(j73QOv6OCX, System.Text.Encoding.Unicode.GetString( System.Convert.FromBase64String("VQA=") )) ;
                else if (rGxiws071E.SelectedIndex == 1) PfbZkjOdbF(j73QOv6OCX, 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("SAA=") ));
                else if (rGxiws071E.SelectedIndex == 2) PfbZkjOdbF(j73QOv6OCX, 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("QgA=") ));
                else if (rGxiws071E.SelectedIndex == 3) PfbZkjOdbF(j73QOv6OCX, 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("SQBIAA==") ));
                else if (rGxiws071E.SelectedIndex == 4) PfbZkjOdbF(j73QOv6OCX, 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("SQA=") ));
                else if (rGxiws071E.SelectedIndex == 5) PfbZkjOdbF(j73QOv6OCX,
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("UABEAA==") ));
                else if (rGxiws071E.SelectedIndex == 6) PfbZkjOdbF(j73QOv6OCX, 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("RgBEAA==") ));
                else if (rGxiws071E.SelectedIndex == 7) PfbZkjOdbF(j73QOv6OCX,
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("UAA=") ));
                else if (rGxiws071E.SelectedIndex == 8) PfbZkjOdbF(j73QOv6OCX, 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("RgBQAA==") ));
                else if (rGxiws071E.SelectedIndex == 9) PfbZkjOdbF(j73QOv6OCX, System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")) );
                else if (rGxiws071E.SelectedIndex == 10) aSvZsxC5f2(qpkQbbFffh.Value.ToString(
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBNAC8AZABkAC8AeQB5AHkAeQA=")) ), WFWQKkYR3Q.Value.ToString(
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBNAC8AZABkAC8AeQB5AHkAeQA=")) ), j73QOv6OCX.Text);
            }
            catch (Exception ex) { Log("xUHiqq1DYq", ex); }
        }
        /// <summary>
        /// Handles the selected row of KTLQqoLCOJ with the helper for the current mode, then clears
        /// all selection in HNKQVRPfkX and s6wQLc6MFp. Mode 9 and indices above 10 have no row
        /// handler, so for them only the clearing step runs.
        /// </summary>
        private void MuOiQsCJ0V(object sender, EventArgs e)
        {
            try
            {
                // With no selected row, nothing is dispatched, but the clearing below still runs.
                if (KTLQqoLCOJ.SelectedRows.Count > 0)
                {
                    try
                    {
                        // Only the first entry of SelectedRows is used, and its grid index, not
                        // the row object, goes to the helper. Errors inside the helpers are logged
                        // through Log by the inner catch.
                        if (rGxiws071E.SelectedIndex == 0) ElO99Yvya(KTLQqoLCOJ.SelectedRows[0].Index) ;
                        else if (rGxiws071E.SelectedIndex == 1) YP3tnDgmo(KTLQqoLCOJ.SelectedRows[0].Index);
                        else if (rGxiws071E.SelectedIndex == 2) idoslTQC4(KTLQqoLCOJ.SelectedRows[0].Index);
                        else if (rGxiws071E.SelectedIndex == 3) UbfFvSHyE(KTLQqoLCOJ.SelectedRows[0].Index);
                        else if (rGxiws071E.SelectedIndex == 4) wl8BlyVPu(KTLQqoLCOJ.SelectedRows[0].Index);
                        else if (rGxiws071E.SelectedIndex == 5) rc6vuxNcg(KTLQqoLCOJ.SelectedRows[0].Index);
                        else if (rGxiws071E.SelectedIndex == 6) npdRdLovv(KTLQqoLCOJ.SelectedRows[0].Index);
                        else if (rGxiws071E.SelectedIndex == 7) qS7CHa5XI(KTLQqoLCOJ.SelectedRows[0].Index);
                        else if (rGxiws071E.SelectedIndex == 8) EvdE1avwu(KTLQqoLCOJ.SelectedRows[0].Index);
                        else if (rGxiws071E.SelectedIndex == 10) LqSZlgIrle(KTLQqoLCOJ.SelectedRows[0].Index);
                    }
                    catch (Exception ex) { Log("MuOiQsCJ0V", ex); }
                }
            }
            catch (Exception ex) { ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), ex.Message); }
            // This runs after both try blocks, so the two grids are cleared even when the dispatch
            // failed and its error was logged.
            DataGridViewRow row;
            foreach (object item in (IEnumerable)HNKQVRPfkX.Rows)
            {
                row = (DataGridViewRow)item;
                row.Selected = false;
            }
            foreach (object attachmentItem in (IEnumerable)s6wQLc6MFp.Rows)
            {
                row = (DataGridViewRow)attachmentItem;
                row.Selected = false;
            }
        }
        private void V4Fi2oo42r(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Key handler for mode 0 only: it records whether Control is held so that pm can add the
        /// next left-clicked row to the selection. In other modes bKeyDown keeps its last value.
        /// </summary>
        private void pl(object sender, KeyEventArgs e)
        {
            if (rGxiws071E.SelectedIndex == 0)
            {
                // This runs on each key event, so releasing Control alone does not clear the flag
                // here; it is set again on the next key event or cleared by pm after use.
                if (e.Control) bKeyDown = true; else bKeyDown = false;
            }
        }
        /// <summary>
        /// Pressing Enter hands KTLQqoLCOJ to qICZ2ERKaT, and any exception from that call is
        /// logged.
        /// </summary>
        private void sSNigwNi1E(object sender, KeyPressEventArgs e)
        {
            try
            {
                // '\r' is the character that KeyPress reports for the Enter key.
                if (e.KeyChar == '\r' ) qICZ2ERKaT(KTLQqoLCOJ) ;
            }
            catch (Exception ex)
            {
                Log("sSNigwNi1E", ex);
            }
        }
        /// <summary>
        /// Mouse handler for KTLQqoLCOJ. A left click while bKeyDown is set selects the clicked
        /// row. A right click on a row selects it, stores a cell value in cNo and opens the context
        /// menu for the current mode.
        /// </summary>
        private void pm(object sender, MouseEventArgs e)
        {
            try
            {
                // HitTest gives RowIndex -1 when the pointer is not over a data row, for example
                // over a header or the empty area, and each branch below skips that case.
                DataGridView.HitTestInfo hit = KTLQqoLCOJ.HitTest(e.X, e.Y);
                // The body does not use the loop variable: on the first pass where the conditions
                // hold, it selects the clicked row, clears bKeyDown so the extra selection applies
                // once, and breaks. When the conditions do not hold, the loop passes over the rows
                // with no effect.
                foreach (DataGridViewRow row in (IEnumerable)KTLQqoLCOJ.Rows)
                {
                    if (bKeyDown)
                    {
                        if (e.Button == MouseButtons.Left && hit.RowIndex != -1)
                        {
                            KTLQqoLCOJ.Rows[hit.RowIndex].Selected = true;
                            bKeyDown = false;
                            break;
                        }
                    }
                }
                Point location;
                // The Rows.Count check keeps the code from indexing an empty grid.
                if (e.Button == MouseButtons.Right && hit.RowIndex != -1)
                {
                    if (KTLQqoLCOJ.Rows.Count > 0)
                    {
                        location = new Point(e.X, e.Y);
                        KTLQqoLCOJ.Rows[hit.RowIndex].Selected = true;
                        // cNo is a form field, so its value stays after this handler returns.
                        // Value.ToString() throws if the cell is empty (null), and that exception
                        // is logged by the catch block, so no menu appears.
                        if (rGxiws071E.SelectedIndex != 9) cNo = KTLQqoLCOJ.Rows[hit.RowIndex].Cells[System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")) ].Value.ToString();
                        else cNo = KTLQqoLCOJ.Rows[hit.RowIndex].Cells[System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")) ].Value.ToString();
                        // Each mode from 0 to 10 has its own context menu; all of them are shown
                        // at the click point, relative to the grid.
                        if (rGxiws071E.SelectedIndex == 0) Ex3mZMTXmQ.Show(KTLQqoLCOJ, location);
                        else if (rGxiws071E.SelectedIndex == 1) KW4mb60WrD.Show(KTLQqoLCOJ, location);
                        else if (rGxiws071E.SelectedIndex == 2) yr9m7fZq2I.Show(KTLQqoLCOJ, location);
                        else if (rGxiws071E.SelectedIndex == 3) Sce2OHZHif.Show(KTLQqoLCOJ, location);
                        else if (rGxiws071E.SelectedIndex == 4) cy5mQJuHNJ.Show(KTLQqoLCOJ, location);
                        else if (rGxiws071E.SelectedIndex == 5) DVsmcOTYLX.Show(KTLQqoLCOJ, location);
                        else if (rGxiws071E.SelectedIndex == 6) g6sm5gVW3Y.Show(KTLQqoLCOJ, location);
                        else if (rGxiws071E.SelectedIndex == 7) ml.Show(KTLQqoLCOJ, location);
                        else if (rGxiws071E.SelectedIndex == 8) OOkqJsOL3E.Show(KTLQqoLCOJ, location);
                        else if (rGxiws071E.SelectedIndex == 9) {
                            JsRizAtZkB.Show(KTLQqoLCOJ, location);
                            // In mode 9, PDDm0mJems is visible only when the row's payment stage
                            // cell equals one of two fixed values. Visibility is set after the
                            // menu is shown and is recomputed on every right click.
                            if (KTLQqoLCOJ.Rows[hit.RowIndex].Cells[
                                System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")) ].Value.ToString() == System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("RgBVAEwATAA=")) || KTLQqoLCOJ.Rows[hit.RowIndex].Cells[
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")) ]
                                .Value.ToString() == System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("UABBAEMASwBBAEcARQA=")) ) PDDm0mJems.Visible = true;
                            else PDDm0mJems.Visible = false;
                        }
                        else if (rGxiws071E.SelectedIndex == 10) {
                            mr.Show(KTLQqoLCOJ, location);
                            // In mode 10, the STAGE cell decides two items independently:
                            // VuImvFWwWU is shown for one stage value and hENmCr9Tvh for another,
                            // and for any other value both are hidden.
                            if (KTLQqoLCOJ.Rows[hit.RowIndex].Cells[
                                System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("UwBUAEEARwBFAA==")) ].Value.ToString() == System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("UAA=")) ) VuImvFWwWU.Visible = true;
                            else VuImvFWwWU.Visible = false;
                            if (KTLQqoLCOJ.Rows[hit.RowIndex].Cells[
                                System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("UwBUAEEARwBFAA==")) ].Value.ToString() == System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("RAA=")) ) hENmCr9Tvh.Visible = true;
                            else hENmCr9Tvh.Visible = false;
                        }
                        // Returning here ends the handler once a menu is open.
                        return;
                    }
                }
            }
            catch (Exception ex) { ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("ZABnAFUAbgBwAGEAaQBkAEMAYQBsAGwAcwBfAE0AbwB1AHMAZQBVAHAA")), ex.Message); }
        }
        /// <summary>
        /// Hands both grids and the current mode index to KnfZIZI3dg.
        /// </summary>
        private void b3ei8I8qDe(object sender, EventArgs e)
        {
            KnfZIZI3dg(HNKQVRPfkX, KTLQqoLCOJ, rGxiws071E.SelectedIndex);
        }
        /// <summary>
        /// Mouse handler for HNKQVRPfkX. Any click first clears all selection. A left click on a
        /// row then selects only that row, and a right click on a row selects it and opens
        /// US0qIFD69R.
        /// </summary>
        private void k6si5ywR5H(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hit = HNKQVRPfkX.HitTest(e.X, e.Y);
                // Clearing first means a click outside the rows (RowIndex -1) leaves nothing
                // selected.
                foreach (DataGridViewRow row in (IEnumerable)HNKQVRPfkX.Rows)
                {
                    row.Selected = false;
                }
                if (e.Button == MouseButtons.Left && hit.RowIndex != -1)
                {
                    HNKQVRPfkX.Rows[hit.RowIndex].Selected = true;
                }
                Point location;
                // Unlike pm, this handler does not set cNo before the menu opens.
                if (e.Button == MouseButtons.Right && hit.RowIndex != -1)
                {
                    if (HNKQVRPfkX.Rows.Count > 0)
                    {
                        location = new Point(e.X, e.Y);
                        HNKQVRPfkX.Rows[hit.RowIndex].Selected = true;
                        US0qIFD69R.Show(HNKQVRPfkX, location);
                        return;
                    }
                }
            }
            catch (Exception ex) { ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), ex.Message); }
        }
        /// <summary>
        /// A grid cell event is forwarded to MuOiQsCJ0V. The call compiles because
        /// DataGridViewCellEventArgs derives from EventArgs.
        /// </summary>
        private void n9GiGAaB7N(object sender, DataGridViewCellEventArgs e)
        {
            MuOiQsCJ0V(sender, e);
        }
        /// <summary>
        /// Opens the attachment in the first selected row of s6wQLc6MFp by passing its ATTACHID
        /// cell value, with EYZQaFVTYT, to JMHLEwU4C.
        /// </summary>
        private void tb9i6F2RQu(object sender, EventArgs e)
        {
            try
            {
                // With no selected row, SelectedRows[0] throws; the catch logs the error and
                // nothing is opened. An empty ATTACHID cell fails the same way, in the ToString
                // call.
                string attachmentId = s6wQLc6MFp.SelectedRows[0].Cells[
                    System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("QQBUAFQAQQBDAEgASQBEAA==")) ].Value
                    .ToString();
                JMHLEwU4C(EYZQaFVTYT, attachmentId) ;
            }
            catch (Exception ex) { ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("ZABnAEEAdAB0AGEAYwBoAG0AZQBuAHQAXwBVAFAAXwBEAG8AdQBiAGwAZQBDAGwAaQBjAGsA")), ex.Message); }
        }
        /// <summary>
        /// Mouse handler for s6wQLc6MFp, with the same selection steps as k6si5ywR5H. A right click
        /// also stores a cell value of the row in cNo, replacing any value left by pm, before
        /// tgkqxG32cD is shown.
        /// </summary>
        private void rmEiktKawW(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hit = s6wQLc6MFp.HitTest(e.X, e.Y);
                foreach (DataGridViewRow row in (IEnumerable)s6wQLc6MFp.Rows)
                {
                    row.Selected = false;
                }
                if (e.Button == MouseButtons.Left && hit.RowIndex != -1)
                {
                    s6wQLc6MFp.Rows[hit.RowIndex].Selected = true;
                }
                Point location;
                if (e.Button == MouseButtons.Right && hit.RowIndex != -1)
                {
                    if (s6wQLc6MFp.Rows.Count > 0)
                    {
                        location = new Point(e.X, e.Y);
                        s6wQLc6MFp.Rows[hit.RowIndex].Selected = true;
                        // cNo is set before the menu is shown, so any code that runs after the
                        // menu opens sees this row's value.
                        cNo = s6wQLc6MFp.Rows[hit.RowIndex].Cells[System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")) ].Value.ToString();
                        tgkqxG32cD.Show(s6wQLc6MFp, location) ;
                        return;
                    }
                }
            }
            catch (Exception ex) { ErrorLogger.addNewLogEntry(System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("TQBlAGQAaQBjAGEAbAA=")), System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("")), 
System.Text.Encoding.Unicode.GetString(
System.Convert.FromBase64String("ZABnAEEAdAB0AGEAYwBoAG0AZQBuAHQAXwBVAFAAXwBNAG8AdQBzAGUAVQBwAA==")), ex.Message); }
        }
        /// <summary>
        /// Dispatches one event to a handler picked by mode: 5 and 6 go to hr5iDW6Was, 7 and 8 go
        /// to pc, 1 goes to vwEi98F8Rp, and 4 goes to pQOiWLrXIQ. Any other mode does nothing.
        /// </summary>
        private void ouTidvoSrc(object sender, EventArgs e)
        {
            if (rGxiws071E.SelectedIndex == 5 || rGxiws071E.SelectedIndex == 6) hr5iDW6Was(sender, e);
            else if (rGxiws071E.SelectedIndex == 7 || rGxiws071E.SelectedIndex == 8) pc(sender, e);
            else if (rGxiws071E.SelectedIndex == 1) vwEi98F8Rp(sender, e);
            else if (rGxiws071E.SelectedIndex == 4) pQOiWLrXIQ(sender, e);
        }
        /// <summary>
        /// Mouse handler for AfqQnPTx3q, which picks its context menu with the same mode groups as
        /// ouTidvoSrc. This handler has no try block, so an exception thrown here is not logged by
        /// this code.
        /// </summary>
        private void hIViMapC51(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = AfqQnPTx3q.HitTest(e.X, e.Y);
            // Each click clears the selection first, so a left click leaves just the clicked row
            // selected.
            foreach (DataGridViewRow row in (IEnumerable)AfqQnPTx3q.Rows) row.Selected = false;
            if (e.Button == MouseButtons.Left && hit.RowIndex != -1) AfqQnPTx3q.Rows[hit.RowIndex].Selected = true;
            Point location;
            // Right clicks outside a row, or in modes outside the groups below, select nothing new
            // and show no menu.
            if (e.Button == MouseButtons.Right && hit.RowIndex != -1) {
                if (AfqQnPTx3q.Rows.Count > 0) {
                    location = new Point(e.X, e.Y);
                    AfqQnPTx3q.Rows[hit.RowIndex].Selected = true;
                    // Modes 5 and 6 share eLgQYf359v and modes 7 and 8 share MfjqcSSOhQ, while
                    // modes 1 and 4 each have their own menu.
                    if (rGxiws071E.SelectedIndex == 5 || rGxiws071E.SelectedIndex == 6) eLgQYf359v.Show(AfqQnPTx3q, location);
                    else if (rGxiws071E.SelectedIndex == 7 || rGxiws071E.SelectedIndex == 8) MfjqcSSOhQ.Show(AfqQnPTx3q, location);
                    else if (rGxiws071E.SelectedIndex == 1) kM8QWgI7LA.Show(AfqQnPTx3q, location);
                    else if (rGxiws071E.SelectedIndex == 4) qhr2g120Df.Show(AfqQnPTx3q, location);
                }
            }
        }
    }
}
