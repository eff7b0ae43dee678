/*
 * Builds the data for a CallsNotPaid Crystal report and shows it in this form's
 * crystalReportViewer. DispatchLogSheetReport declares a fixed set of columns, writes their XML
 * schema to a file, and fills the table from a SQL query filtered by date and company, and
 * optionally by patient. It then reformats times, dates and addresses, styles named report objects
 * from the session, and binds the table. The CreateReportsForRun overloads and CreateDenialReport
 * pass stage, date, patient and location filters to the private overload, which merges one
 * CallLoad result per stage into a single table. Both paths fill blank cells through
 * FillEmptyCells just before binding, and they log failures through ErrorLogger rather than
 * throwing them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Data;
using Medical.UI.Reports;

namespace Medical
{
    /// <summary>
    /// Widok raportów
    /// </summary>
    public partial class ReportViewer : Form
    {
        /// <summary>
        /// wyswietla raport
        /// </summary>        
        public void DispatchLogSheetReport(long PatientID, string date, string header)
        {
            // The outer handler logs anything that escapes the inner block, such as an exception
            // from the inner catch's own logging or from the Close in its finally, so the caller
            // never sees an exception.
            try
            {
                // The table is created here and replaced at once inside the inner try. conn starts
                // as null so that the finally block can tell whether a connection was ever made.
                DataTable parameters = new DataTable();
                SqlConnection conn = null;

                try
                {
                    // The table name is set here, and the table's layout is written out as an XML
                    // schema further down.
                    parameters = new System.Data.DataTable(Medical.decrypt.l("UgBFAFAATwBSAFQA"));

                    // Each column takes its name and type from decrypt.l. When da.Fill loads rows
                    // into a table that already has columns, it matches result columns to them by
                    // name, and the order of these Add calls fixes the column index order that
                    // FillEmptyCells walks.
                    System.Data.DataColumn reference = new System.Data.DataColumn(decrypt.l("UgBVAE4AXwBEAEEAVABFAA=="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(reference);
                    System.Data.DataColumn unique_id = new System.Data.DataColumn(decrypt.l("VQBOAEkAVABfAEkARAA="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(unique_id);
                    System.Data.DataColumn call_no = new System.Data.DataColumn(decrypt.l(""), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(call_no);
                    System.Data.DataColumn begining_miles = new System.Data.DataColumn(decrypt.l("QgBFAEcASQBOAE4ASQBOAEcAXwBNAEkATABFAFMA"), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(begining_miles);
                    System.Data.DataColumn ending_miles = new System.Data.DataColumn(decrypt.l("RQBOAEQASQBOAEcAXwBNAEkATABFAFMA"), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(ending_miles);
                    System.Data.DataColumn total_miles = new System.Data.DataColumn(decrypt.l("VABPAFQAQQBMAF8ATQBJAEwARQBTAA=="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(total_miles);
                    System.Data.DataColumn enroute = new System.Data.DataColumn(decrypt.l("RQBOAFIATwBVAFQARQA="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(enroute);
                    System.Data.DataColumn arrive_scene = new System.Data.DataColumn(decrypt.l("QQBSAFIASQBWAEUAXwBTAEMARQBOAEUA"), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(arrive_scene);
                    System.Data.DataColumn left_scene = new System.Data.DataColumn(decrypt.l("TABFAEYAVABfAFMAQwBFAE4ARQA="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(left_scene);
                    System.Data.DataColumn at_destination = new System.Data.DataColumn(decrypt.l("QQBUAEQARQBTAFQASQBOAEEAVABJAE8ATgA="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(at_destination);
                    System.Data.DataColumn insercive = new System.Data.DataColumn(decrypt.l("SQBOAFMARQBSAFYASQBDAEUA"), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(insercive);
                    System.Data.DataColumn diriver = new System.Data.DataColumn(decrypt.l("RABSAEkAVgBFAFIA"), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(diriver);
                    System.Data.DataColumn medic = new System.Data.DataColumn(decrypt.l("TQBFAEQASQBDAA=="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(medic);

                    // Patient, address and name columns come after the mileage and time columns,
                    // so they take the later column indexes.
                    System.Data.DataColumn patientID = new System.Data.DataColumn(decrypt.l("UABBAFQASQBFAE4AVABfAEkARAA="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(patientID);

                    // After the fill, the first per-row loop overwrites this column with the text
                    // of the origin-name column.
                    System.Data.DataColumn originAddress = new System.Data.DataColumn(decrypt.l("TwBSAEkARwBJAE4AQQBMAF8AQQBEAEQAUgBFAFMAUwA="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(originAddress);

                    System.Data.DataColumn destinationAddress = new System.Data.DataColumn(decrypt.l("RABFAFMAVABJAE4AQQBUAEkATwBOAF8AQQBEAEQAUgBFAFMAUwA="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(destinationAddress);

                    // The loops below fill this column from session.CompanyAddress. With no query
                    // rows, it is filled into a single row added for that purpose.
                    System.Data.DataColumn companyAddress = new System.Data.DataColumn(decrypt.l("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTAA=="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(companyAddress);

                    System.Data.DataColumn originName = new System.Data.DataColumn(decrypt.l("TwBSAEkARwBJAE4AQQBMAF8ATgBBAE0ARQA="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(originName);

                    System.Data.DataColumn destinationName = new System.Data.DataColumn(decrypt.l("RABFAFMAVABJAE4AQQBUAEkATwBOAF8ATgBBAE0ARQA="), System.Type.GetType(decrypt.l("")));
                    parameters.Columns.Add(destinationName);

                    // The schema file under the application's startup folder is rewritten on every
                    // call. This happens before the connection opens, so it is written even when
                    // the query then fails.
                    parameters.WriteXmlSchema(Application.StartupPath + decrypt.l(""));

                    // The connection is closed twice: after binding and again in the finally
                    // block. Calling Close on an already closed SqlConnection does not throw.
                    conn = new SqlConnection(connectionString);
                    conn.Open();

                    string query = "";

                    // A non-zero PatientID selects the query with an extra patient filter. The
                    // number is joined into the SQL text directly, so 42 ends up as the literal 42
                    // between the fixed fragments. Zero selects the query for every patient.
                    if (PatientID != 0)
                    {
                        query = decrypt.l("UwBFAEwARQBDAFQAIABSAFUATgBfAFIARQBQAE8AUgBUAC4AUgBVAE4AXwBEAEEAVABFACwAKABTAEUATABFAEMAVAAgAFUATgBJAFQAXwBDAE8ARABFACAARgBSAE8ATQAgAFUATgBJAFQAXwBEAEUAVABBAEkATABTACAAVwBIAEUAUgBFACAAVQBOAEkAVABfAEQARQBUAEEASQBMAFMALgBVAE4ASQBUAF8ASQBEAD0AUgBVAE4AXwBSAEUAUABPAFIAVAAuAFUATgBJAFQAXwBJAEQAKQBBAFMAIAAnAFUATgBJAFQAXwBJAEQAJwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBDAEEATABMAF8ATgBPACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEIARQBHAEkATgBOAEkATgBHAF8ATQBJAEwARQBTACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEUATgBEAEkATgBHAF8ATQBJAEwARQBTACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFQATwBUAEEATABfAE0ASQBMAEUAUwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBFAE4AUgBPAFUAVABFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEEAUgBSAEkAVgBFAF8AUwBDAEUATgBFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEwARQBGAFQAXwBTAEMARQBOAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQQBUAEQARQBTAFQASQBOAEEAVABJAE8ATgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBJAE4AUwBFAFIAVgBJAEMARQAsACgAUwBFAEwARQBDAFQAIABDAE8AQQBMAEUAUwBDAEUAKABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAuAEYASQBSAFMAVABfAE4AQQBNAEUALAAnACcAKQAgACsAIAAnACAAJwAgACsAIABDAE8AQQBMAEUAUwBDAEUAKABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAuAEwAQQBTAFQAXwBOAEEATQBFACwAJwAnACkAIABGAFIATwBNACAARQBNAFAATABPAFkARQBFAF8ATQBBAFMAVABFAFIAIABXAEgARQBSAEUAIABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAuAEwATwBHAEkATgBfAE4AQQBNAEUAIAA9AFIAVQBOAF8AUgBFAFAATwBSAFQALgBEAFIASQBWAEUAUgApACAAQQBTACAAIgBEAFIASQBWAEUAUgAiACwAKABTAEUATABFAEMAVAAgAEMATwBBAEwARQBTAEMARQAoAEUATQBQAEwATwBZAEUARQBfAE0AQQBTAFQARQBSAC4ARgBJAFIAUwBUAF8ATgBBAE0ARQAsACcAJwApACAAKwAgACcAIAAnACAAKwAgAEMATwBBAEwARQBTAEMARQAoAEUATQBQAEwATwBZAEUARQBfAE0AQQBTAFQARQBSAC4ATABBAFMAVABfAE4AQQBNAEUALAAnACcAKQAgAEYAUgBPAE0AIABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAgAFcASABFAFIARQAgAEUATQBQAEwATwBZAEUARQBfAE0AQQBTAFQARQBSAC4ATABPAEcASQBOAF8ATgBBAE0ARQAgAD0AUgBVAE4AXwBSAEUAUABPAFIAVAAuAE0ARQBEAEkAQwApACAAQQBTACAAIgBNAEUARABJAEMAIgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBPAFIASQBHAEkATgBBAEwAXwBBAEQARABSAEUAUwBTACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAE8AUgBJAEcASQBOAEEATABfAE4AQQBNAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4ARABFAFMAVABJAE4AQQBUAEkATwBOAF8ATgBBAE0ARQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBEAEUAUwBUAEkATgBBAFQASQBPAE4AXwBBAEQARABSAEUAUwBTACwAKABTAEUATABFAEMAVAAgAE4AQQBNAEUAIABGAFIATwBNACAAUABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSACAAVwBIAEUAUgBFACAAUABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSAC4AUABBAFQASQBFAE4AVABfAEkARAA9AFIAVQBOAF8AUgBFAFAATwBSAFQALgBQAEEAVABJAEUATgBUAF8ASQBEACkAIABBAFMAIAAnAFAAQQBUAEkARQBOAFQAXwBJAEQAJwBGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAgAFcASABFAFIARQAgAGQAYQB0AGUAZABpAGYAZgAoAGQALABbAFIAVQBOAF8ARABBAFQARQBdACwAJwA=") + "' + @date + '" + decrypt.l("JwApAD0AIAAwACAAQQBOAEQAIABSAFUATgBfAFIARQBQAE8AUgBUAC4AQwBPAE0AUABBAE4AWQBOAEEATQBFACAAPQAnAA==") + "' + @company + '" + decrypt.l("JwAgAEEATgBEACAAUABBAFQASQBFAE4AVABfAEkARAAgAD0AIAA=") + PatientID + decrypt.l("IABBAE4ARAAgAFIAVQBOAF8AUgBFAFAATwBSAFQAXwBEAEUATABFAFQARQBEAD0AJwAwACcAIABBAE4ARAAgAFIAVQBOAF8AUgBFAFAATwBSAFQAXwBEAEUATABFAFQARQBEACAAIQA9ACcAWQAnAA==");
                    }
                    else
                    {
                        // This is the same query without the patient fragment, so it returns every
                        // patient's rows for the date and company.
                        query = decrypt.l("UwBFAEwARQBDAFQAIABSAFUATgBfAFIARQBQAE8AUgBUAC4AUgBVAE4AXwBEAEEAVABFACwAKABTAEUATABFAEMAVAAgAFUATgBJAFQAXwBDAE8ARABFACAARgBSAE8ATQAgAFUATgBJAFQAXwBEAEUAVABBAEkATABTACAAVwBIAEUAUgBFACAAVQBOAEkAVABfAEQARQBUAEEASQBMAFMALgBVAE4ASQBUAF8ASQBEAD0AUgBVAE4AXwBSAEUAUABPAFIAVAAuAFUATgBJAFQAXwBJAEQAKQBBAFMAIAAnAFUATgBJAFQAXwBJAEQAJwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBDAEEATABMAF8ATgBPACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEIARQBHAEkATgBOAEkATgBHAF8ATQBJAEwARQBTACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEUATgBEAEkATgBHAF8ATQBJAEwARQBTACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFQATwBUAEEATABfAE0ASQBMAEUAUwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBFAE4AUgBPAFUAVABFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEEAUgBSAEkAVgBFAF8AUwBDAEUATgBFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEwARQBGAFQAXwBTAEMARQBOAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQQBUAEQARQBTAFQASQBOAEEAVABJAE8ATgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBJAE4AUwBFAFIAVgBJAEMARQAsACgAUwBFAEwARQBDAFQAIABDAE8AQQBMAEUAUwBDAEUAKABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAuAEYASQBSAFMAVABfAE4AQQBNAEUALAAnACcAKQAgACsAIAAnACAAJwAgACsAIABDAE8AQQBMAEUAUwBDAEUAKABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAuAEwAQQBTAFQAXwBOAEEATQBFACwAJwAnACkAIABGAFIATwBNACAARQBNAFAATABPAFkARQBFAF8ATQBBAFMAVABFAFIAIABXAEgARQBSAEUAIABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAuAEwATwBHAEkATgBfAE4AQQBNAEUAIAA9AFIAVQBOAF8AUgBFAFAATwBSAFQALgBEAFIASQBWAEUAUgApACAAQQBTACAAIgBEAFIASQBWAEUAUgAiACwAKABTAEUATABFAEMAVAAgAEMATwBBAEwARQBTAEMARQAoAEUATQBQAEwATwBZAEUARQBfAE0AQQBTAFQARQBSAC4ARgBJAFIAUwBUAF8ATgBBAE0ARQAsACcAJwApACAAKwAgACcAIAAnACAAKwAgAEMATwBBAEwARQBTAEMARQAoAEUATQBQAEwATwBZAEUARQBfAE0AQQBTAFQARQBSAC4ATABBAFMAVABfAE4AQQBNAEUALAAnACcAKQAgAEYAUgBPAE0AIABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAgAFcASABFAFIARQAgAEUATQBQAEwATwBZAEUARQBfAE0AQQBTAFQARQBSAC4ATABPAEcASQBOAF8ATgBBAE0ARQAgAD0AUgBVAE4AXwBSAEUAUABPAFIAVAAuAE0ARQBEAEkAQwApACAAQQBTACAAIgBNAEUARABJAEMAIgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBPAFIASQBHAEkATgBBAEwAXwBBAEQARABSAEUAUwBTACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAE8AUgBJAEcASQBOAEEATABfAE4AQQBNAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4ARABFAFMAVABJAE4AQQBUAEkATwBOAF8ATgBBAE0ARQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBEAEUAUwBUAEkATgBBAFQASQBPAE4AXwBBAEQARABSAEUAUwBTACwAKABTAEUATABFAEMAVAAgAE4AQQBNAEUAIABGAFIATwBNACAAUABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSACAAVwBIAEUAUgBFACAAUABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSAC4AUABBAFQASQBFAE4AVABfAEkARAA9AFIAVQBOAF8AUgBFAFAATwBSAFQALgBQAEEAVABJAEUATgBUAF8ASQBEACkAIABBAFMAIAAnAFAAQQBUAEkARQBOAFQAXwBJAEQAJwBGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAgAFcASABFAFIARQAgAGQAYQB0AGUAZABpAGYAZgAoAGQALABbAFIAVQBOAF8ARABBAFQARQBdACwAJwA=") + "' + @date + '" + decrypt.l("JwApAD0AIAAwACAAQQBOAEQAIABSAFUATgBfAFIARQBQAE8AUgBUAC4AQwBPAE0AUABBAE4AWQBOAEEATQBFACAAPQAnAA==") + "' + @company + '" + decrypt.l("JwAgAEEATgBEACAAUgBVAE4AXwBSAEUAUABPAFIAVABfAEQARQBMAEUAVABFAEQAPQAnADAAJwAgAEEATgBEACAAUgBVAE4AXwBSAEUAUABPAFIAVABfAEQARQBMAEUAVABFAEQAIAAhAD0AJwBZACcA");
                    }
                    // The connection is already open, so Fill uses it as it is and leaves it open.
                    SqlDataAdapter da = new SqlDataAdapter(query, conn);
                    // the date and the company stand inside the query's quotes: each is joined there as a parameter
                    da.SelectCommand.Parameters.AddWithValue("@date", date);
                    // session.CompanyName fills @company, so the rows are limited to the current
                    // session's company.
                    da.SelectCommand.Parameters.AddWithValue("@company", session.CompanyName);

                    // Result columns that match the declared ones by name fill those columns. The
                    // adapter adds any others to the table.
                    da.Fill(parameters);

                    // The report's objects are looked up by name in Section1 below, and the filled
                    // table becomes its data source.
                    CallsNotPaid rptd = new CallsNotPaid();


                    // Rows from the query are reformatted. An empty result gets one placeholder
                    // row instead, so the report still has a row that carries the company address.
                    if (parameters.Rows.Count != 0)
                    {
                        // Each conversion has its own empty catch. A DBNull or unparsable cell
                        // makes Convert.ToDateTime throw, which leaves only that cell as it was,
                        // and the loop carries on to the next column and row.
                        for (int i = 0; i < parameters.Rows.Count; i++)
                        {
                            // The five time columns are rewritten as text using a format string
                            // from decrypt.l, with the date part dropped.
                            try { parameters.Rows[i][decrypt.l("RQBOAFIATwBVAFQARQA=")] = Convert.ToDateTime(parameters.Rows[i][decrypt.l("RQBOAFIATwBVAFQARQA=")]).ToString(decrypt.l("SABIADoAbQBtAA==")); }
                            catch { }

                            try { parameters.Rows[i][decrypt.l("QQBSAFIASQBWAEUAXwBTAEMARQBOAEUA")] = Convert.ToDateTime(parameters.Rows[i][decrypt.l("QQBSAFIASQBWAEUAXwBTAEMARQBOAEUA")]).ToString(decrypt.l("SABIADoAbQBtAA==")); }
                            catch { }

                            try { parameters.Rows[i][decrypt.l("TABFAEYAVABfAFMAQwBFAE4ARQA=")] = Convert.ToDateTime(parameters.Rows[i][decrypt.l("TABFAEYAVABfAFMAQwBFAE4ARQA=")]).ToString(decrypt.l("SABIADoAbQBtAA==")); }
                            catch { }

                            try { parameters.Rows[i][decrypt.l("QQBUAEQARQBTAFQASQBOAEEAVABJAE8ATgA=")] = Convert.ToDateTime(parameters.Rows[i][decrypt.l("QQBUAEQARQBTAFQASQBOAEEAVABJAE8ATgA=")]).ToString(decrypt.l("SABIADoAbQBtAA==")); }
                            catch { }

                            try { parameters.Rows[i][decrypt.l("SQBOAFMARQBSAFYASQBDAEUA")] = Convert.ToDateTime(parameters.Rows[i][decrypt.l("SQBOAFMARQBSAFYASQBDAEUA")]).ToString(decrypt.l("SABIADoAbQBtAA==")); }
                            catch { }

                            // A DBNull name gives "" through ToString, so the address cell becomes
                            // empty text rather than staying null.
                            try { parameters.Rows[i][decrypt.l("TwBSAEkARwBJAE4AQQBMAF8AQQBEAEQAUgBFAFMAUwA=")] = parameters.Rows[i][decrypt.l("TwBSAEkARwBJAE4AQQBMAF8ATgBBAE0ARQA=")].ToString(); }
                            catch { }

                            try { parameters.Rows[i][decrypt.l("RABFAFMAVABJAE4AQQBUAEkATwBOAF8AQQBEAEQAUgBFAFMAUwA=")] = parameters.Rows[i][decrypt.l("RABFAFMAVABJAE4AQQBUAEkATwBOAF8ATgBBAE0ARQA=")].ToString(); }
                            catch { }

                            // Every row gets the same company address from the session.
                            try { parameters.Rows[i][decrypt.l("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTAA==")] = session.CompanyAddress; }
                            catch { }

                        }

                        // This second pass has no try. A run date that is not blank but cannot be
                        // parsed throws to the catch below, and the viewer's report source is not
                        // changed.
                        for (int i = 0; i < parameters.Rows.Count; i++)
                        {
                            // Blank cells, including DBNull, whose ToString gives "", are skipped
                            // because Convert.ToDateTime would throw on them.
                            if (parameters.Rows[i][decrypt.l("UgBVAE4AXwBEAEEAVABFAA==")].ToString() != "")
                            {
                                // The run date becomes a short date string in the current culture,
                                // with the time part dropped.
                                parameters.Rows[i][decrypt.l("UgBVAE4AXwBEAEEAVABFAA==")] = Convert.ToDateTime(parameters.Rows[i][decrypt.l("UgBVAE4AXwBEAEEAVABFAA==")]).ToShortDateString();
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // Rows.Add("") sets only the first column. The other cells stay null
                            // until FillEmptyCells replaces them.
                            parameters.Rows.Add("");
                            parameters.Rows[0][decrypt.l("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTAA==")] = session.CompanyAddress;
                        }
                        catch
                        {
                        }
                    }

                    try
                    {
                        // If the named object is missing or is not a FieldObject, the lookup or
                        // cast throws, and the empty catch leaves the report's own colour in
                        // place.
                        CrystalDecisions.CrystalReports.Engine.FieldObject field = (CrystalDecisions.CrystalReports.Engine.FieldObject)rptd.Section1.ReportObjects[decrypt.l("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTADEA")];
                        // Color.FromArgb(int) reads the value as 0xAARRGGBB, so -16777216
                        // (0xFF000000) gives opaque black.
                        field.Color = Color.FromArgb(Convert.ToInt32(session.Color));
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The company name text and its colour come from the same session values
                        // as the field above. A failed lookup or conversion is ignored.
                        CrystalDecisions.CrystalReports.Engine.TextObject company = (CrystalDecisions.CrystalReports.Engine.TextObject)rptd.Section1.ReportObjects[decrypt.l("")];
                        company.Text = session.CompanyName;
                        company.Color = Color.FromArgb(Convert.ToInt32(session.Color));
                    }
                    catch
                    {
                    }

                    // Unlike the two lookups above, this one and the four below have no try. A
                    // missing object ends the method at the catch below before the data source is
                    // set.
                    CrystalDecisions.CrystalReports.Engine.TextObject print = (CrystalDecisions.CrystalReports.Engine.TextObject)rptd.Section1.ReportObjects[decrypt.l("SABlAGEAZABlAHIA")];
                    print.Text = header;

                    // These four text objects are coloured white.
                    CrystalDecisions.CrystalReports.Engine.TextObject proposed_start = (CrystalDecisions.CrystalReports.Engine.TextObject)rptd.Section1.ReportObjects[decrypt.l("")];
                    proposed_start.Color = Color.White;

                    CrystalDecisions.CrystalReports.Engine.TextObject proposed_end = (CrystalDecisions.CrystalReports.Engine.TextObject)rptd.Section1.ReportObjects[decrypt.l("")];
                    proposed_end.Color = Color.White;

                    CrystalDecisions.CrystalReports.Engine.TextObject actual_start = (CrystalDecisions.CrystalReports.Engine.TextObject)rptd.Section1.ReportObjects[decrypt.l("")];
                    actual_start.Color = Color.White;

                    CrystalDecisions.CrystalReports.Engine.TextObject actual_end = (CrystalDecisions.CrystalReports.Engine.TextObject)rptd.Section1.ReportObjects[decrypt.l("")];
                    actual_end.Color = Color.White;

                    try
                    {
                        // Blank cells are filled only after all the reformatting, so text left
                        // empty by the loops also gets the placeholder.
                        FillEmptyCells(parameters);
                    }
                    catch
                    {
                    }

                    // The bound table carries every reformatted value, and setting ReportSource
                    // makes the viewer show the report.
                    rptd.SetDataSource(parameters);
                    this.crystalReportViewer.ReportSource = rptd;


                    conn.Close();
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, together with three fixed strings from
                    // decrypt.l. The user is not told, and the viewer keeps whatever it showed
                    // before.
                    ErrorLogger.addNewLogEntry(decrypt.l("TQBlAGQAaQBjAGEAbAA="), decrypt.l("UgBlAHAAbwByAHQAVgBpAGUAdwBlAHIA"), decrypt.l("QwByAGUAYQB0AGUAUgBlAHAAbwByAHQAcwBGAG8AcgBSAHUAbgA="), ex.Message);
                }
                finally
                {
                    // conn is still null when the failure came before the SqlConnection was
                    // created, for example in the column setup or while writing the schema.
                    if (conn != null)
                        conn.Close();
                }
            }
            catch(Exception ex)
            {
                ErrorLogger.addNewLogEntry(decrypt.l("TQBlAGQAaQBjAGEAbAA="), decrypt.l("UgBlAHAAbwByAHQAVgBpAGUAdwBlAHIA"), decrypt.l("QwByAGUAYQB0AGUAUgBlAHAAbwByAHQAcwBGAG8AcgBSAHUAbgA="), ex.Message);
            }
        }

        /// <summary>
        /// Shows the calls of one stage (category) run between fromDate and toDate (yyyyMMdd) under the title.
        /// p5, p6 and p7 (the callers pass "", a lost string and a hidden name) are not used: nothing in the code says what they select.
        /// </summary>
        public void CreateReportsForRun(string category, string title, string fromDate, string toDate, string p5, string p6, string p7)
        {
            // The single category becomes a one-element array. Patient 0 and location "" then
            // select every patient and every location.
            CreateReportsForRun(new[] { category }, title, fromDate, toDate, 0, "");
        }

        /// <summary>The denial report of what DenialFilter chose: its stage ("Both": the two denial stages), patient
        /// (0: every patient) and location ("": every location), and its dates only for run dates (bRun).</summary>
        public void CreateDenialReport(DenialFilter filter, string title)
        {
            // One fixed stage value expands to two stages, which are loaded separately and merged.
            // Any other value is passed on as the only stage.
            string[] stages = filter.Stage == decrypt.l("QgBvAHQAaAA=") ? new[] { decrypt.l("UABEAA=="), decrypt.l("RgBEAA==") } : new[] { filter.Stage };
            // When bRun is false, the from-date is passed as "", so only ToDate reaches the loader
            // as a date bound.
            CreateReportsForRun(stages, title, filter.bRun ? filter.FromDate : "", filter.ToDate, filter.PatientID, filter.LocationName);
        }

        /// <summary>The calls of the stages, of a patient and a location, run between fromDate and toDate ("": any date).</summary>
        private void CreateReportsForRun(string[] categories, string title, string fromDate, string toDate, long patientId, string location)
        {
            try
            {
                // CallLoad uses this form's connectionString for its queries.
                CallLoad load = new CallLoad();
                load.connectionString = connectionString;
                DataTable calls = null;
                // Both public callers pass one or two stages. With an empty array, calls would
                // stay null.
                foreach (string category in categories)
                {
                    // Each stage is loaded with the same dates, patient, location and session
                    // company. Only the first table of the returned DataSet is used.
                    DataTable stage = load.loadPatientCalls(category, fromDate, toDate, patientId, location, session.CompanyName).Tables[0];
                    // The first stage's table becomes the result, and each later one is merged
                    // into it. Without a primary key, Merge appends rows, so stages with 3 and 5
                    // rows give 8.
                    if (calls == null) calls = stage; else calls.Merge(stage);
                }

                // Only the header text is set here. None of the colouring done by
                // DispatchLogSheetReport is applied on this path.
                CallsNotPaid rptd = new CallsNotPaid();
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rptd.Section1.ReportObjects[decrypt.l("SABlAGEAZABlAHIA")]).Text = title;
                // FillEmptyCells swallows its own exceptions, so a problem there does not stop the
                // report from being bound.
                FillEmptyCells(calls);
                rptd.SetDataSource(calls);
                this.crystalReportViewer.ReportSource = rptd;
            }
            catch (Exception ex)
            {
                // The same fixed log entry as the dispatch report is written, with the exception
                // message.
                ErrorLogger.addNewLogEntry(decrypt.l("TQBlAGQAaQBjAGEAbAA="), decrypt.l("UgBlAHAAbwByAHQAVgBpAGUAdwBlAHIA"), decrypt.l("QwByAGUAYQB0AGUAUgBlAHAAbwByAHQAcwBGAG8AcgBSAHUAbgA="), ex.Message);
            }
        }

        /// <summary>
        /// Replaces every blank cell of every row with a fixed text from decrypt.l. Nested empty
        /// catches make a failed cell, row or table be skipped instead of stopping the report. A
        /// null table throws on Columns and is caught by the outer catch.
        /// </summary>
        private void FillEmptyCells(DataTable parameters)
        {
            try
            {
                // The column count is read once. Cells are addressed by index, so every column,
                // whatever its name, is checked.
                int col = parameters.Columns.Count;

                foreach (DataRow row in parameters.Rows)
                {
                    try
                    {
                        for (int i = 0; i < col; i++)
                        {
                            // DBNull gives "" through ToString, and Trim makes whitespace-only
                            // text count as blank, so "   " is replaced as well.
                            if (row[i].ToString().Trim() == "")
                            {
                                try
                                {
                                    // If the column's type does not accept this text, the
                                    // assignment throws. The empty catch then leaves the cell
                                    // blank and moves on to the next column.
                                    row[i] = decrypt.l("IAAtAC0ALQA=");
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}
