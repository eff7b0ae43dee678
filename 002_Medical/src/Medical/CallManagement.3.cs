/*
 * Event handlers for the CallManagement form that act on rows selected in the KTLQqoLCOJ grid,
 * reload lists and close the form. Two delete handlers check Session.Delete_Invoice and
 * SyncForm.CheckSyncProcess, then look up each selected run's edit lock through
 * General.GetEditModeValue. They ask the user about runs held by another login, pass each
 * remaining runId to BL_RUN_REPORT.Update, and then call another form method. Report handlers
 * check a Session permission flag, require exactly one selected row, and open a maximized
 * ReportViewer under the same MDI parent. Load-all handlers set a bload… flag field before calling
 * a reload method, and most handlers log exceptions through ErrorLogger instead of rethrowing.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Medical
{
	public partial class CallManagement : Form
	{
		/// <summary>
		/// Deletes the runs selected in KTLQqoLCOJ, updates the np label from a computed count,
		/// restarts loadAllCallsfordisplay on a background thread when isAllLoaded is set, and
		/// clears the three detail grids when nothing is selected.
		/// </summary>
		void ob(object sender, EventArgs args)
		{
			try
			{
				// Without the Delete_Invoice permission, the handler only shows an error box and
				// touches no data.
				if (Session.Delete_Invoice)
				{
					SyncForm syncForm = new SyncForm();
					// Deletion is refused while CheckSyncProcess returns true for this session's
					// connection string; the else branch shows an error instead.
					if (!syncForm.CheckSyncProcess(this.session.connectionString))
					{
						// With an empty selection this block is skipped, but the detail grids are
						// still cleared further down.
						if (KTLQqoLCOJ.SelectedRows.Count > 0)
						{
							System.Collections.ArrayList runIds = new System.Collections.ArrayList();
							runIds.Clear();
							string lockedCalls = "";
							DataGridViewSelectedRowCollection selectedRows = KTLQqoLCOJ.SelectedRows;
							// Sorts each selected row into runIds (to delete) or lockedCalls (to
							// report). Example: run A in edit mode 1 revised by another login, run
							// B in edit mode 1 revised by the current login, run C with no
							// edit-mode row; lockedCalls becomes A plus a separator, and runIds
							// holds B and C.
							for (int i = 0; i < selectedRows.Count; i++)
							{
								// Value.ToString() throws on a null cell, which ends the whole
								// handler in the outer catch before anything is deleted.
								string runId = KTLQqoLCOJ.Rows[selectedRows[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString();
								General general = new General();
								// Only Tables[0] of the returned DataSet is used; its first row
								// carries the edit mode and the reviser for this runId.
								DataTable editTable = general.GetEditModeValue(this.session.connectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="), b.l("UgBVAE4AXwBJAEQA"), runId.ToString()).Tables[0];
								if (editTable != null && editTable.Rows.Count > 0)
								{
									int editMode = Convert.ToInt32(editTable.Rows[0][b.l("RQBEAEkAVABNAE8ARABFAA==")]);
									string revisedBy = editTable.Rows[0][b.l("UgBFAFYASQBTAEUARABCAFkA")].ToString();
									// Edit mode 1 blocks deletion only when the recorded reviser
									// differs from session.LoginName, so runs the current user
									// holds open are still deleted.
									if (editMode == 1)
									{
										if (this.session.LoginName != revisedBy)
										{
											lockedCalls = lockedCalls + runId + b.l("LAAKAA==");
										}
										else
										{
											runIds.Add(KTLQqoLCOJ.Rows[selectedRows[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString());
										}
									}
									else
									{
										runIds.Add(KTLQqoLCOJ.Rows[selectedRows[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString());
									}
								}
								else
								{
									// A run with no edit-mode row is treated as unlocked and
									// queued for deletion.
									runIds.Add(KTLQqoLCOJ.Rows[selectedRows[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString());
								}
							}
							// Listing locked runs turns the prompt into a continue question; No
							// cancels the unlocked runs too, and Yes deletes only what is in
							// runIds.
							if (lockedCalls != "")
							{
								DialogResult continueResult = MessageBox.Show(b.l("TABpAHMAdABlAGQAIABjAGEAbABsAHMAIABjAGEAbgBuAG8AdAAgAGIAZQAgAGQAZQBsAGUAdABlAGQALAAgAEIAZQBjAGEAdQBzAGUAIAB0AGgAZQB5ACAAYQByAGUAIABiAGUAaQBuAGcAIABtAG8AZABpAGYAaQBlAGQAIABiAHkAIABvAHQAaABlAHIAIAB1AHMAZQByACgAcwApAC4ACgA=") + lockedCalls + b.l("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABjAG8AbgB0AGkAbgB1AGUAIAB3AGkAdABoACAAcgBlAHMAdAAgAG8AZgAgAHQAaABlACAAcwBlAGwAZQBjAHQAZQBkACAAYwBhAGwAbABzAD8A"), this.session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
								if (continueResult == DialogResult.No) return;
							}
							else
							{
								DialogResult confirmResult = MessageBox.Show(b.l("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAGMAYQBsAGwAKABzACkAPwA="), this.session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
								if (confirmResult == DialogResult.No) return;
							}
							// deletedCount counts only the Update calls that returned true; the
							// label total below is based on it.
							int deletedCount = 0;
							for (int i = 0; i < runIds.Count; i++)
							{
								BL_RUN_REPORT runReport = new BL_RUN_REPORT();
								runReport.ConnectionString = connectionString;
								// Each run gets its own BL_RUN_REPORT with the form's
								// connectionString, a fixed second argument and the user code; a
								// false result shows an error box and the loop moves on to the
								// next run.
								if (!runReport.Update(runIds[i].ToString(), b.l("MQA="), this.session.userCode.ToString()))
									MessageBox.Show(b.l(""), this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
								else deletedCount++;
							}
							O3ZXqMUNi();
							if (this.isAllLoaded)
							{
								// The total is computed rather than reread. With nv.Rows.Count at
								// 40 and 3 successful updates, np shows 37 between the two fixed
								// strings.
								this.np.Text = b.l("QQBsAGwAIABDAGEAbABsAHMAIAAoAA==") + Convert.ToString(nv.Rows.Count - deletedCount) + b.l("KQA=");
								try
								{
									// The thread is kept in pUh2476ReS; if creating or starting it
									// throws, the error is ignored and the label keeps its
									// computed value.
									pUh2476ReS = new System.Threading.Thread(loadAllCallsfordisplay);
									pUh2476ReS.Start();
								}
								catch
								{ }
							}
						}
						// Each detail grid is unbound in its own try, so a failure on one does not
						// stop the others from being cleared.
						if (KTLQqoLCOJ.SelectedRows.Count == 0)
						{
							try
							{
								if (this.HNKQVRPfkX.Rows.Count > 0)
									this.HNKQVRPfkX.DataSource = null;
							}
							catch { }
							try
							{
								if (this.s6wQLc6MFp.Rows.Count > 0)
									this.s6wQLc6MFp.DataSource = null;
							}
							catch { }
							try
							{
								if (this.AfqQnPTx3q.Rows.Count > 0)
									this.AfqQnPTx3q.DataSource = null;
							}
							catch { }
						}
					}
					else
					{
						MessageBox.Show(b.l("QwBhAG4AJwB0ACAAZABlAGwAZQB0AGUAIAB0AGgAZQAgAHIAZQBjAG8AcgBkACAAdwBoAGUAbgAgAHMAeQBuAGMAaAByAG8AbgBpAHoAYQB0AGkAbwBuACAAcAByAG8AYwBlAHMAcwAgAGkAcwAgAHIAdQBuAG4AaQBuAGcALgA="),
							this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					MessageBox.Show(b.l(""), this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				// Exceptions from any step, including the lock lookup and Update, are logged here,
				// and the user sees nothing.
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
			}
		}

		/// <summary>
		/// Passes the patient id for the j73QOv6OCX selection to x3vGDG7cf as a string. The id is 0
		/// when the first item or no item is selected, or when the text is empty.
		/// </summary>
		void avaWy9Ef9(object sender, EventArgs args)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				long patientId = 0;
				// The nw list is offset by one from the combo items, so combo index 3 reads nw[2].
				// The -1 computed for index 0 is never used, because the guard below skips it.
				int patientIndex = j73QOv6OCX.SelectedIndex - 1;
				if (j73QOv6OCX.SelectedIndex > 0 && j73QOv6OCX.Text != b.l(""))
				{
					patientId = Convert.ToInt64(nw[patientIndex]);
					x3vGDG7cf(patientId.ToString());
				}
				else
				{
					x3vGDG7cf(patientId.ToString());
				}
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l("YwBtAGIAVQBuAHAAYQBpAGQAUABhAHQAaQBlAG4AdABfAFMAZQBsAGUAYwB0AGUAZABJAG4AZABlAHgAQwBoAGEAbgBnAGUAZAA="), ex.Message);
			}
		}

		/// <summary>
		/// Runs the same permission, sync and lock checks and the same Update loop as ob. It keeps
		/// no success count and ends by calling cTs34E4K9 instead of adjusting labels or clearing
		/// detail grids.
		/// </summary>
		void hOjNBnDjv(object sender, EventArgs args)
		{
			try
			{
				if (Session.Delete_Invoice)
				{
					SyncForm syncForm = new SyncForm();
					if (!syncForm.CheckSyncProcess(this.session.connectionString))
					{
						if (KTLQqoLCOJ.SelectedRows.Count > 0)
						{
							System.Collections.ArrayList runIds = new System.Collections.ArrayList();
							runIds.Clear();
							string lockedCalls = "";
							DataGridViewSelectedRowCollection selectedRows = KTLQqoLCOJ.SelectedRows;
							for (int i = 0; i < selectedRows.Count; i++)
							{
								string runId = KTLQqoLCOJ.Rows[selectedRows[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString();
								General general = new General();
								DataTable editTable = general.GetEditModeValue(this.session.connectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="), b.l("UgBVAE4AXwBJAEQA"), runId.ToString()).Tables[0];
								if (editTable != null && editTable.Rows.Count > 0)
								{
									int editMode = Convert.ToInt32(editTable.Rows[0][b.l("RQBEAEkAVABNAE8ARABFAA==")]);
									string revisedBy = editTable.Rows[0][b.l("UgBFAFYASQBTAEUARABCAFkA")].ToString();
									if (editMode == 1)
									{
										if (this.session.LoginName != revisedBy)
										{
											lockedCalls = lockedCalls + runId + b.l("LAAKAA==");
										}
										else
										{
											runIds.Add(KTLQqoLCOJ.Rows[selectedRows[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString());
										}
									}
									else
									{
										runIds.Add(KTLQqoLCOJ.Rows[selectedRows[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString());
									}
								}
								else
								{
									runIds.Add(KTLQqoLCOJ.Rows[selectedRows[i].Index].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString());
								}
							}
							if (lockedCalls != "")
							{
								DialogResult continueResult = MessageBox.Show(b.l("TABpAHMAdABlAGQAIABjAGEAbABsAHMAIABjAGEAbgBuAG8AdAAgAGIAZQAgAGQAZQBsAGUAdABlAGQALAAgAEIAZQBjAGEAdQBzAGUAIAB0AGgAZQB5ACAAYQByAGUAIABiAGUAaQBuAGcAIABtAG8AZABpAGYAaQBlAGQAIABiAHkAIABvAHQAaABlAHIAIAB1AHMAZQByACgAcwApAC4ACgA=") + lockedCalls + b.l("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABjAG8AbgB0AGkAbgB1AGUAIAB3AGkAdABoACAAcgBlAHMAdAAgAG8AZgAgAHQAaABlACAAcwBlAGwAZQBjAHQAZQBkACAAYwBhAGwAbABzAD8A"), this.session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
								if (continueResult == DialogResult.No) return;
							}
							else
							{
								DialogResult confirmResult = MessageBox.Show(b.l("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAGMAYQBsAGwAKABzACkAPwA="), this.session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
								if (confirmResult == DialogResult.No) return;
							}
							// A failed Update shows an error box and the loop continues, so
							// earlier and later runs are still updated.
							for (int i = 0; i < runIds.Count; i++)
							{
								BL_RUN_REPORT runReport = new BL_RUN_REPORT();
								runReport.ConnectionString = connectionString;
								if (!runReport.Update(runIds[i].ToString(), b.l("MQA="), this.session.userCode.ToString()))
									MessageBox.Show(b.l(""), this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							// cTs34E4K9 is called only when rows were selected and the user
							// confirmed the prompt.
							cTs34E4K9();
						}
					}
					else
					{
						MessageBox.Show(b.l("QwBhAG4AJwB0ACAAZABlAGwAZQB0AGUAIAB0AGgAZQAgAHIAZQBjAG8AcgBkACAAdwBoAGUAbgAgAHMAeQBuAGMAaAByAG8AbgBpAHoAYQB0AGkAbwBuACAAcAByAG8AYwBlAHMAcwAgAGkAcwAgAHIAdQBuAG4AaQBuAGcALgA="),
							this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					MessageBox.Show(b.l(""), this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
			}
		}

		/// <summary>
		/// Opens the run report for one selected call when Session.PartiallyPaid_Calls_Report is
		/// set. The selection is checked before the permission, so users without the right still
		/// get the one-row message.
		/// </summary>
		void xR1AIlNKu(object sender, EventArgs args)
		{
			try
			{
				// An empty selection returns silently, and more than one selected row shows an
				// informational box and returns.
				if (KTLQqoLCOJ.SelectedRows.Count == 0)
					return;
				if (KTLQqoLCOJ.SelectedRows.Count > 1)
				{
					MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABzAGUAbABlAGMAdAAgAG8AbgBlACAAYwBhAGwAbAAgAGEAdAAgAGEAIAB0AGkAbQBlAC4A"),
						this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (Session.PartiallyPaid_Calls_Report)
				{
					string runId = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString();
					string patientId = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
					ReportViewer viewer = new ReportViewer();
					// The viewer joins this form's MDI parent and takes the same connection string
					// and session object.
					viewer.MdiParent = this.MdiParent;
					viewer.WindowState = FormWindowState.Maximized;
					viewer.connectionString = this.connectionString;
					viewer.session = this.session;
					// Show runs before CreateRunReport, so the window is visible while the report
					// for patientId and runId is built.
					viewer.Show();
					viewer.CreateRunReport(patientId, runId);
				}
				else
					MessageBox.Show(b.l("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAHAAYQByAHQAaQBhAGwAbAB5ACAAcABhAGkAZAAgAGMAYQBsAGwAcwAgAHIAZQBwAG8AcgB0AC4A"), this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
			}
		}

		/// <summary>
		/// Closes the form; CgXHfCOUY, vJKZ0yrlmY, od and Mf0ZQY01vO do the same.
		/// </summary>
		void OwGSplKTJ(object sender, EventArgs args)
		{
			Close();
		}

		/// <summary>
		/// Sets bloadPartialPaidAll before calling O3ZXqMUNi. Unlike the other load-all handlers,
		/// its catch discards errors without logging them.
		/// </summary>
		private void oc(object sender, EventArgs args)
		{
			try
			{
				bloadPartialPaidAll = true;
				this.Cursor = Cursors.WaitCursor;
				O3ZXqMUNi();
				this.Cursor = Cursors.Default;
			}
			catch
			{ }
		}

		/// <summary>
		/// Calls O3ZXqMUNi without touching bloadPartialPaidAll, so the flag keeps whatever value
		/// an earlier handler left.
		/// </summary>
		private void hnxr0ROx3(object sender, EventArgs args)
		{
			O3ZXqMUNi();
		}

		private void iTDT8T6fG(object sender, EventArgs args)
		{
			this.Cursor = Cursors.WaitCursor;
			cTs34E4K9();
			this.Cursor = Cursors.Default;
		}

		private void COd12wM2T(object sender, EventArgs args)
		{
			// Both date pickers are formatted with the same format string; qpkQbbFffh goes first
			// and WFWQKkYR3Q second.
			dxCM2r0a3(qpkQbbFffh.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA=")),
				WFWQKkYR3Q.Value.ToString(b.l("TQBNAC8AZABkAC8AeQB5AHkAeQA=")));
		}

		void CgXHfCOUY(object sender, EventArgs args)
		{
			Close();
		}

		/// <summary>
		/// Sets bloadFinalDenialAll before calling A8iOGLFME8 under a wait cursor.
		/// </summary>
		private void kmYwe1sXG(object sender, EventArgs args)
		{
			try
			{
				bloadFinalDenialAll = true;
				this.Cursor = Cursors.WaitCursor;
				A8iOGLFME8();
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
			}
		}

		/// <summary>
		/// Opens the run report for one selected call. Here Session.Calls_FinalDenial is checked
		/// before the selection, so users without the right see the rights error even with no
		/// selection.
		/// </summary>
		void QpkzHCvf2(object sender, EventArgs args)
		{
			try
			{
				if (Session.Calls_FinalDenial)
				{
					if (KTLQqoLCOJ.SelectedRows.Count == 0)
						return;
					if (KTLQqoLCOJ.SelectedRows.Count > 1)
					{
						MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABzAGUAbABlAGMAdAAgAG8AbgBlACAAYwBhAGwAbAAgAGEAdAAgAGEAIAB0AGkAbQBlAC4A"),
							this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					string runId = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString();
					string patientId = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
					ReportViewer viewer = new ReportViewer();
					viewer.MdiParent = this.MdiParent;
					viewer.WindowState = FormWindowState.Maximized;
					viewer.connectionString = this.connectionString;
					viewer.session = this.session;
					viewer.Show();
					viewer.CreateRunReport(patientId, runId);
				}
				else
				{
					MessageBox.Show(b.l("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAGQAZQBuAGkAYQBsACAAYwBhAGwAbABzACAAcgBlAHAAbwByAHQALgA="),
						this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
			}
		}

		void vJKZ0yrlmY(object sender, EventArgs args)
		{
			Close();
		}

		/// <summary>
		/// Sets bloadInprocessAll before calling ny under a wait cursor.
		/// </summary>
		private void VU5ZZSsMI4(object sender, EventArgs args)
		{
			try
			{
				bloadInprocessAll = true;
				this.Cursor = Cursors.WaitCursor;
				ny();
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
			}
		}

		private void DALZOdVwnA(object sender, EventArgs args)
		{
			// Passes KTLQqoLCOJ together with d7BQUTFnaX to JNnZGJBWAo.
			JNnZGJBWAo(KTLQqoLCOJ, d7BQUTFnaX);
		}

		private void od(object sender, EventArgs args)
		{
			Close();
		}

		/// <summary>
		/// Matches QpkzHCvf2 but is gated by Session.Calls_In_Process. Session and connection
		/// string are assigned in the opposite order, and both are set before Show.
		/// </summary>
		void gVbZm2dnHU(object sender, EventArgs args)
		{
			try
			{
				if (Session.Calls_In_Process)
				{
					if (KTLQqoLCOJ.SelectedRows.Count == 0)
						return;
					if (KTLQqoLCOJ.SelectedRows.Count > 1)
					{
						MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABzAGUAbABlAGMAdAAgAG8AbgBlACAAYwBhAGwAbAAgAGEAdAAgAGEAIAB0AGkAbQBlAC4A"),
							this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					string runId = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString();
					string patientId = KTLQqoLCOJ.SelectedRows[0].Cells[b.l("UABBAFQASQBFAE4AVABfAEkARAA=")].Value.ToString();
					ReportViewer viewer = new ReportViewer();
					viewer.MdiParent = this.MdiParent;
					viewer.WindowState = FormWindowState.Maximized;
					viewer.session = this.session;
					viewer.connectionString = this.connectionString;
					viewer.Show();
					viewer.CreateRunReport(patientId, runId);
				}
				else
				{
					MessageBox.Show(b.l("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAdgBpAGUAdwAgAEkAbgBwAHIAbwBjAGUAcwBzACAAYwBhAGwAbABzACAAcgBlAHAAbwByAHQALgA="),
						this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
			}
		}

		/// <summary>
		/// Sets bloadUnpaidAll before calling nx under a wait cursor.
		/// </summary>
		void ARxZqas97D(object sender, EventArgs args)
		{
			try
			{
				bloadUnpaidAll = true;
				this.Cursor = Cursors.WaitCursor;
				nx();
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
			}
		}

		void Mf0ZQY01vO(object sender, EventArgs args)
		{
			Close();
		}

		/// <summary>
		/// Opens the selected run for editing in whichever grid is passed, provided that grid has
		/// the same named columns. It requires Edit_Run_Report, a single selected row, a matching
		/// user or a fixed session level, and no lock held by another login.
		/// </summary>
		void qICZ2ERKaT(DataGridView grid)
		{
			try
			{
				if (Session.Edit_Run_Report)
				{
					if (grid.SelectedRows.Count == 0)
						return;
					if (grid.SelectedRows.Count > 1)
					{
						MessageBox.Show(b.l("UABsAGUAYQBzAGUAIABzAGUAbABlAGMAdAAgAG8AbgBlACAAYwBhAGwAbAAgAGEAdAAgAGEAIAB0AGkAbQBlAC4A")
							, this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					string user = grid.SelectedRows[0].Cells[b.l("VQBTAEUAUgBJAEQA")].Value.ToString();
					// Access is granted when the row's user cell equals session.userCode or when
					// session.level equals a fixed value; anyone else gets an error and nothing
					// opens.
					if (user == session.userCode || session.level == b.l("TQA="))
					{
						string runId = grid.SelectedRows[0].Cells[b.l("UgBVAE4AXwBJAEQA")].Value.ToString();
						string secondValue = grid.SelectedRows[0].Cells[b.l("")].Value.ToString();
						string paymentStage = grid.SelectedRows[0].Cells[b.l("UABBAFkATQBFAE4AVABTAFQAQQBHAEUA")].Value.ToString();
						string status = grid.SelectedRows[0].Cells[b.l("UwBUAEEAVABVAFMA")].Value.ToString();
						General gen = new General();
						DataSet ds = gen.GetEditModeValue(session.connectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="), b.l("UgBVAE4AXwBJAEQA"), runId.ToString());
						// Unlike the delete handlers, a run locked by another login stops here
						// with a message. A missing edit-mode row, or any mode other than 1,
						// proceeds to ALeohKGZt.
						if (ds != null && ds.Tables[0].Rows.Count > 0)
						{
							int mode = Convert.ToInt32(ds.Tables[0].Rows[0][b.l("RQBEAEkAVABNAE8ARABFAA==")]);
							string lockedby = ds.Tables[0].Rows[0][b.l("UgBFAFYASQBTAEUARABCAFkA")].ToString();
							if (mode == 1)
							{
								if (this.session.LoginName != lockedby)
								{
									MessageBox.Show(b.l("QQBuAG8AdABoAGUAcgAgAHUAcwBlAHIAIABpAHMAIABtAG8AZABpAGYAeQBpAG4AZwAgAHMAZQBsAGUAYwB0AGUAZAAgAHIAdQBuACAAcgBlAHAAbwByAHQALgBDAGEAbgBuAG8AdAAgAGUAZABpAHQAIABhAHQAIAB0AGgAaQBzACAAdABpAG0AZQAuAA==")
										, this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
									return;
								}
							}
						}
						// The run id, the second cell value, the payment stage, the status and the
						// row's user are passed in that order.
						ALeohKGZt(runId, secondValue, paymentStage, status, user);
					}
					else
					{
						MessageBox.Show(b.l("WQBvAHUAIABhAHIAZQAgAG4AbwB0ACAAYQBsAGwAbwB3AGUAZAAgAHQAbwAgAHYAaQBlAHcAIAB0AGgAaQBzACAAcgBlAHAAbwByAHQALgA=")
							, this.session.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				else
				{
					// This box uses a fixed caption rather than session.MsgTitle.
					MessageBox.Show(b.l("UwBvAHIAcgB5ACwAIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHIAaQBnAGgAdABzACAAdABvACAAZQBkAGkAdAAvAHYAaQBlAHcAIAByAHUAbgAgAHIAZQBwAG8AcgB0AC4A")
						, b.l("RgBpAHIAcwB0ACAATQBlAGQAaQBjAGEAbAAgAFIAZQBzAHAAbwBuAGQA"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				ErrorLogger.addNewLogEntry(b.l("TQBlAGQAaQBjAGEAbAA="), b.l(""), b.l(""), ex.Message);
			}
		}
	}
}
