/*
 * Builds and shows one patient's run report on this form and can also send it to a printer.
 * printRunReport reads one address row for the patient and uses schema lookups on an open
 * connection to build a DataTable with columns from two tables plus a fixed set of extra ones. It
 * then fills that table with a parameterised query for the patient, the run and the session's
 * company, and rewrites first-row fields one by one: dates, times, signature images, joined text
 * and the age. Finally it binds the table to a ReportForPendingRunReport, optionally prints it,
 * and logs any error that escapes. connectionString and session must be set before either public
 * report method is called.
 */
using System; 
using System.Collections.Generic; 
using System.Drawing; 
using System.Data; 
using System.Data.SqlClient; 
using System.IO; 
using System.Windows.Forms; 
using CrystalDecisions.Shared; 
using Medical.UI.Reports; 
using Medical.Utility; 
using CrystalDecisions.CrystalReports.Engine; 
 
 
 
namespace Medical 
{ 
	public partial class ReportViewer : Form 
	{ 
		/// <summary>
		/// Must be set before printRunReport runs. The first adapter, the schema connection and
		/// CompanyAd in AjustCompanyAddress all use this same string.
		/// </summary>
		public string connectionString; 
		/// <summary>
		/// Supplies the company name for the report query and the company address, name and colour
		/// shown on the report. If it is null, the first use throws, and the outer catch in
		/// printRunReport logs the error.
		/// </summary>
		public Session session; 
 
		/// <summary>
		/// Only runs the designer set-up. The caller must assign connectionString and session
		/// afterwards, because nothing here reads them.
		/// </summary>
		public ReportViewer() 
		{ 
			InitializeComponent(); 
		} 
 
		/// <summary>Shows the run report of one call: printRunReport with no printer, so nothing is printed.</summary> 
		public void CreateRunReport(string patientId, string runId) 
		{ 
			// The viewer control still gets the report as its source. The copies value of 0 is
			// never read because the print branch is skipped.
			printRunReport(patientId, runId, null, 0); 
		} 
 
		/// <summary>Puts the company address kept by CompanyAd, where one is kept, in place of the session's in every row.</summary> 
		private void AjustCompanyAddress(DataTable dt) 
		{ 
			CompanyAd companyAd = new CompanyAd(); 
			companyAd.connectionString = connectionString; 
			string address = companyAd.retriveCompanyAddress(); 
			// An empty result leaves every row with the address already put there from the session
			// in printRunReport.
			if(address == "") 
				return; 
			// With zero rows the loop does nothing. Each row gets the same value.
			for(int i = 0; i<dt.Rows.Count; i++) 
			{ 
				dt.Rows[i][enc.decode("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTAA==")] = address; 
			} 
		} 
 
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
		/// O'Neil becomes O''Neil. A null input stays null and adds nothing when concatenated into
		/// the query.
		/// </summary>
		private static string EscapeSqlValue(string value) 
		{ 
			return value == null ? null : value.Replace("'", "''"); 
		} 
 
		/// <summary>
		/// Builds the report table in a fixed order: first the columns, then the rows, then the
		/// per-field rewrites, and only then the binding. The binding must come last because
		/// SetDataSource takes the table as it is at that moment. Any exception that is not caught
		/// by an inner handler skips the rest and is logged. In that case the viewer keeps whatever
		/// source it had before.
		/// </summary>
		public void printRunReport(string patientID, string runID, string printerName, int copies) 
		{ 
			// Starts out as an empty table so the variable is never null, even though it is
			// replaced before use.
			DataTable dt = new DataTable(); 
			// Kept null until the connection is opened so the finally block can tell whether there
			// is anything to close.
			SqlConnection connection = null; 
 
			try 
			{ 
				DataSet ds1 = new DataSet(); 
 
				// The patient id is escaped and placed between the quoted literal pieces. The
				// single address row this query returns is later copied over four fields of the
				// report's first row.
				string qry = enc.decode("UwBFAEwARQBDAFQAIABBAEQARABSAEUAUwBTAC4AUABBAFQASQBFAE4AVABfAEEARABEAFIARQBTAFMALABBAEQARABSAEUAUwBTAC4AQwBJAFQAWQAsAEEARABEAFIARQBTAFMALgBTAFQAQQBUAEUALABBAEQARABSAEUAUwBTAC4AWgBJAFAAQwBPAEQARQAsAFAAQQBUAEkARQBOAFQAXwBNAEEAUwBUAEUAUgAuAEEARABEAFIARQBTAFMASQBEACAARgBSAE8ATQAgAFAAQQBUAEkARQBOAFQAXwBNAEEAUwBUAEUAUgAsAEEARABEAFIARQBTAFMAIABXAEgARQBSAEUAIABQAEEAVABJAEUATgBUAF8ATQBBAFMAVABFAFIALgBBAEQARABSAEUAUwBTAEkARAA9AEEARABEAFIARQBTAFMALgBBAEQARABSAEUAUwBTAEkARAAgAEEATgBEACAAQQBEAEQAUgBFAFMAUwAuAFAAQQBUAEkARQBOAFQAXwBJAEQAPQAnAA==") + EscapeSqlValue(patientID) + enc.decode("JwAgAA=="); 
				// This adapter opens and closes its own connection during Fill, separately from
				// the connection used below.
				SqlDataAdapter da = new SqlDataAdapter(qry,connectionString); 
				da.Fill(ds1); 
 
				// Holds the table key used as the schema restriction in the first column lookup.
				string ownername = enc.decode("UgBVAE4AXwBSAEUAUABPAFIAVAA="); 
 
				dt = new DataTable(enc.decode("UgBFAFAATwBSAFQA")); 
				connection = new SqlConnection(connectionString); 
				connection.Open(); 
				SqlConnection sqlConnection1 = connection; 
				// Only the third restriction slot is set. The null entries put no limit on the
				// other slots.
				string[] restrictions = new string[3]; 
				restrictions[2] = ownername; 
				DataTable schema = sqlConnection1.GetSchema(enc.decode(""), restrictions); 
				// Each schema row supplies the new column's name from its value at index 3. Every
				// column is created with the same decoded type.
				for(int i = 0; i<schema.Rows.Count; i++) 
				{ 
					// Adding a name the table already has throws DuplicateNameException. The empty
					// catch turns that into a silent skip, so the first table's column wins any
					// name clash.
					try 
					{ 
						DataColumn dataColumn = new DataColumn(schema.Rows[i][3].ToString(),Type.GetType(enc.decode(""))); 
						dt.Columns.Add(dataColumn); 
					} 
					catch 
					{ 
					} 
				} 
 
				// The second lookup reuses the same open connection and appends this table's
				// columns after the first table's.
				ownername = enc.decode("UABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSAA=="); 
				SqlConnection sqlConnection2 = connection; 
				string column = enc.decode(""); 
				restrictions = new string[3]; 
				restrictions[2] = ownername; 
				schema = sqlConnection2.GetSchema(column, restrictions); 
				for(int i = 0; i<schema.Rows.Count; i++) 
				{ 
					try 
					{ 
						DataColumn dataColumn = new DataColumn(schema.Rows[i][3].ToString(),Type.GetType(enc.decode(""))); 
						dt.Columns.Add(dataColumn); 
					} 
					catch 
					{ 
					} 
				} 
				// These extra columns are added outside any try block. A name that clashes with a
				// schema column here throws to the outer catch, and no report is produced.
				DataColumn column1 = new DataColumn(enc.decode("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTAA=="),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column1); 
				DataColumn column2 = new DataColumn(enc.decode(""),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column2); 
				DataColumn column3 = new DataColumn(enc.decode(""),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column3); 
				DataColumn column4 = new DataColumn(enc.decode("RABlAHMAdABpAG4AYQB0AGkAbwBuAEMAaQB0AHkA"),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column4); 
				DataColumn column5 = new DataColumn(enc.decode("RABlAHMAdABpAG4AYQB0AGkAbwBuAHMAdABhAHQAZQA="),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column5); 
				DataColumn column6 = new DataColumn(enc.decode("RABSAEkAVgBFAFIAUwBJAEcATgA="),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column6); 
				DataColumn column7 = new DataColumn(enc.decode("TQBFAEQASQBDAFMASQBHAE4A"),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column7); 
				DataColumn column8 = new DataColumn(enc.decode("TgBVAFIAUwBFAFMASQBHAE4A"),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column8); 
				DataColumn column9 = new DataColumn(enc.decode("UABBAFQASQBFAE4AVABfAEEARABEAFIARQBTAFMA"),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column9); 
				DataColumn column10 = new DataColumn(enc.decode("QwBJAFQAWQA="),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column10); 
				DataColumn column11 = new DataColumn(enc.decode("UwBUAEEAVABFAA=="),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column11); 
				DataColumn column12 = new DataColumn(enc.decode("WgBJAFAAQwBPAEQARQA="),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column12); 
				DataColumn column13 = new DataColumn(enc.decode("UgBFAEYAVQBTAEEATABTAEkARwBOAA=="),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column13); 
				DataColumn column14 = new DataColumn(enc.decode("UwBJAEcATgBBAFUAVABIAE8A"),Type.GetType(enc.decode(""))); 
				dt.Columns.Add(column14); 
				// Rewrites the schema file under the startup folder on every call. If the write
				// fails, for example because the folder is read-only, the whole report is
				// abandoned.
				dt.WriteXmlSchema(Application.StartupPath + enc.decode("XAByAHUAbgBSAGUAcABvAHIAdAAuAHgAbQBsAA==")); 
 
 
				// The patient and run values are passed as command parameters below. Only the
				// company name is spliced in as an escaped, quoted literal.
				qry = enc.decode("UwBFAEwARQBDAFQAIABSAFUATgBfAFIARQBQAE8AUgBUAC4AUgBVAE4AXwBEAEEAVABFACwAKABTAEUATABFAEMAVAAgAFUATgBJAFQAXwBOAEEATQBFACAARgBSAE8ATQAgAFUATgBJAFQAXwBEAEUAVABBAEkATABTACAAVwBIAEUAUgBFACAAVQBOAEkAVABfAEQARQBUAEEASQBMAFMALgBVAE4ASQBUAF8AQwBPAEQARQA9AFIAVQBOAF8AUgBFAFAATwBSAFQALgBVAE4ASQBUAF8ASQBEACkAIABBAFMAIAAnAFUATgBJAFQAXwBJAEQAJwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBDAEEATABMAF8ATgBPACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFQAUgBBAE4AUwBfAFQAWQBQAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQgBFAEcASQBOAE4ASQBOAEcAXwBNAEkATABFAFMALABSAFUATgBfAFIARQBQAE8AUgBUAC4ARQBOAEQASQBOAEcAXwBNAEkATABFAFMALABSAFUATgBfAFIARQBQAE8AUgBUAC4AVABPAFQAQQBMAF8ATQBJAEwARQBTACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEQASQBTAFAAQQBUAEMASABfAFQASQBNAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4ARQBOAFIATwBVAFQARQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBBAFIAUgBJAFYARQBfAFMAQwBFAE4ARQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBMAEUARgBUAF8AUwBDAEUATgBFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEEAVABEAEUAUwBUAEkATgBBAFQASQBPAE4ALABSAFUATgBfAFIARQBQAE8AUgBUAC4ASQBOAFMARQBSAFYASQBDAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4AUgBBAEMARQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBQAEEAVABJAEUATgBUAF8AVwBFAEkARwBIAFQALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQQBDAEMAXwBOAE8AXwBNAEUARAAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBBAEMAQwBfAE4ATwBfAE0AQwBSACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFAAQQBOACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFAAQQBOAF8ASQBTAFMAVQBFAF8ARABBAFQARQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBFAFgAUABJAFIAQQBUAEkATwBOAF8ARABBAFQARQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBQAE8ATABJAEMAWQBfAE4ATwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBHAFIATwBVAFAAXwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBQAFIASQBfAEkATgBTAFUAUgBBAE4AQwBFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEkATgBTAFUAUgBBAE4AQwBFAF8AUABIAE8ATgBFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFcATwBSAEsAXwBSAEUATABBAFQARQBEACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEMAQQBMAEwAXwBUAFkAUABFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAE8AUgBJAEcASQBOAEEATABfAE4AQQBNAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4ATwBSAEkARwBJAE4AQQBMAF8AQQBEAEQAUgBFAFMAUwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBPAFIASQBHAEkATgBBAEwAXwBQAEgATwBOAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4ATwBSAEkARwBJAE4AQQBMAF8AWgBJAFAAQwBPAEQARQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBEAEUAUwBUAEkATgBBAFQASQBPAE4AXwBOAEEATQBFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEQARQBTAFQASQBOAEEAVABJAE8ATgBfAEEARABEAFIARQBTAFMALABSAFUATgBfAFIARQBQAE8AUgBUAC4ARABFAFMAVABJAE4AQQBUAEkATwBfAFAASABPAE4ARQAsAEQARQBTAFQASQBOAEEAVABJAE8ATgBfAFoASQBQAEMATwBEAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4AUwBVAEYARgBFAFIASQBOAEcAXwBGAE8AUgBNACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEMASABJAEUARgBfAEMATwBNAFAATABBAEkATgBUACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFAAVQBSAFAATwBTAEUATwBGAF8AUwBUAFIARQBBAEMASABFAFIALABSAFUATgBfAFIARQBQAE8AUgBUAC4ATQBFAEQASABYACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAE0ARQBEAFMALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQQBMAEwARQBSAEcASQBFAFMALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQgBQACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEIAUAAxACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFAALABSAFUATgBfAFIARQBQAE8AUgBUAC4AUAAxACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFIALABSAFUATgBfAFIARQBQAE8AUgBUAC4AUgAxACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFQALABSAFUATgBfAFIARQBQAE8AUgBUAC4AVAAxACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAE8AQQBSAFMAUABPADIALABSAFUATgBfAFIARQBQAE8AUgBUAC4ARgBJAFIAUwBUAF8ATwBBAFIAUwBQAE8AMgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBFAFkARQBTACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFMASwBJAE4ALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQgBTAF8ATQBNAEcASAAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBUAEkATQBFADEAUwBUAFYASQBUAEEATAAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBUAEkATQBFADIATgBEAFYASQBUAEEATAAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBPADIAXwBUAFkAUABFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAE4ATQBPAE4ASQBUAE8AUgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBSAEgAWQBUAEgAVQBNACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEQARQBGAEkAQgBUAEkATQBFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFQASQBNAEUAXwBJAFYALABSAFUATgBfAFIARQBQAE8AUgBUAC4ARgBMAFUASQBEACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEkATgBGAFUAUwBFAEQALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQwBBAFQASABOAFUATQBCAEUAUgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBTAEkAVABFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAE8AWABZAEcARQBOACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFAAVQBMAFMARQBPAFgALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQwBPADIATQBPAE4ASQBUAE8AUgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBUAEkATQBFAF8ASQBOAFQAVQBCAEEAVABJAE8ATgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBFAFQAUwBJAFoARQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBPAFIAQQBMAF8ATgBBAFMAQQBMACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFQASQBNAEUAXwBDAFAAUgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBCAFkAVwBIAE8ATQAsACgAUwBFAEwARQBDAFQAIABDAE8AQQBMAEUAUwBDAEUAKABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAuAEYASQBSAFMAVABfAE4AQQBNAEUALAAnACcAKQAgACsAIAAnACAAJwAgACsAIABDAE8AQQBMAEUAUwBDAEUAKABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAuAEwAQQBTAFQAXwBOAEEATQBFACwAJwAnACkAIABGAFIATwBNACAARQBNAFAATABPAFkARQBFAF8ATQBBAFMAVABFAFIAIABXAEgARQBSAEUAIABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAuAEwATwBHAEkATgBfAE4AQQBNAEUAIAA9AFIAVQBOAF8AUgBFAFAATwBSAFQALgBEAFIASQBWAEUAUgApACAAQQBTACAAIgBEAFIASQBWAEUAUgAiACwAKABTAEUATABFAEMAVAAgAEMATwBBAEwARQBTAEMARQAoAEUATQBQAEwATwBZAEUARQBfAE0AQQBTAFQARQBSAC4ARgBJAFIAUwBUAF8ATgBBAE0ARQAsACcAJwApACAAKwAgACcAIAAnACAAKwAgAEMATwBBAEwARQBTAEMARQAoAEUATQBQAEwATwBZAEUARQBfAE0AQQBTAFQARQBSAC4ATABBAFMAVABfAE4AQQBNAEUALAAnACcAKQAgAEYAUgBPAE0AIABFAE0AUABMAE8AWQBFAEUAXwBNAEEAUwBUAEUAUgAgAFcASABFAFIARQAgAEUATQBQAEwATwBZAEUARQBfAE0AQQBTAFQARQBSAC4ATABPAEcASQBOAF8ATgBBAE0ARQAgAD0AUgBVAE4AXwBSAEUAUABPAFIAVAAuAE0ARQBEAEkAQwApACAAQQBTACAAIgBNAEUARABJAEMAIgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBEAFIASQBWAEUAUgBfAEwARQBWAEUATAAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBNAEUARABJAEMAXwBMAEUAVgBFAEwALABSAFUATgBfAFIARQBQAE8AUgBUAC4AVABSAEEATgBTAF8AVgBFAE4AVABJAEwAQQBUAE8AUgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBBAEQAVQBMAFQAXwBQAEUARABJACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFQASQBUAEwARQBfAFYAQQBMAFUATQAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBSAEEAVABFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFMAVQBDAFQASQBPAE4ALABSAFUATgBfAFIARQBQAE8AUgBUAC4AQwBBAFQASABfAFMASQBaAEUALABEAFIASQBWAEUAUgBfAFMASQBHAE4AIABBAFMAIAAnAEQAUgBJAFYARQBSAFMASQBHAE4AJwAsAE0ARQBEAEkAQwBfAFMASQBHAE4AIABBAFMAIAAnAE0ARQBEAEkAQwBTAEkARwBOACcALAAoAFMARQBMAEUAQwBUACAAUwBJAEcATgAgAEYAUgBPAE0AIABOAFUAUgBTAEUAUwBJAEcATgAgAFcASABFAFIARQAgAEMAQQBMAEwASQBEAD0AUgBVAE4AXwBSAEUAUABPAFIAVAAuAEMAQQBMAEwAXwBOAE8AKQBBAFMAIAAnAE4AVQBSAFMARQBTAEkARwBOACcALAAoAFMARQBMAEUAQwBUACAATABPAEMAQQBUAEkATwBOAC4ATABPAEMAQQBUAEkATwBOAF8AQwBJAFQAWQAgAEYAUgBPAE0AIABMAE8AQwBBAFQASQBPAE4AIABXAEgARQBSAEUAIABMAE8AQwBBAFQASQBPAE4ALgBMAE8AQwBBAFQASQBPAE4AXwBOAEEATQBFAD0AUgBVAE4AXwBSAEUAUABPAFIAVAAuAE8AUgBJAEcASQBOAEEATABfAE4AQQBNAEUAKQBBAFMAIAAnAE8AUgBJAEcASQBOAEEATABDAEkAVABZACcALAAoAFMARQBMAEUAQwBUACAATABPAEMAQQBUAEkATwBOAC4ATABPAEMAQQBUAEkATwBOAF8AUwBUAEEAVABFACAAIABGAFIATwBNACAATABPAEMAQQBUAEkATwBOACAAVwBIAEUAUgBFACAATABPAEMAQQBUAEkATwBOAC4ATABPAEMAQQBUAEkATwBOAF8ATgBBAE0ARQA9AFIAVQBOAF8AUgBFAFAATwBSAFQALgBPAFIASQBHAEkATgBBAEwAXwBOAEEATQBFACkAQQBTACAAJwBPAFIASQBHAEkATgBBAEwAUwBUAEEAVABFACcALAAoAFMARQBMAEUAQwBUACAATABPAEMAQQBUAEkATwBOAC4ATABPAEMAQQBUAEkATwBOAF8AQwBJAFQAWQAgACAARgBSAE8ATQAgAEwATwBDAEEAVABJAE8ATgAgAFcASABFAFIARQAgAEwATwBDAEEAVABJAE8ATgAuAEwATwBDAEEAVABJAE8ATgBfAE4AQQBNAEUAPQBSAFUATgBfAFIARQBQAE8AUgBUAC4ARABFAFMAVABJAE4AQQBUAEkATwBOAF8ATgBBAE0ARQApAEEAUwAgACcARABFAFMAVABJAE4AQQBUAEkATwBOAEMASQBUAFkAJwAsACgAUwBFAEwARQBDAFQAIABMAE8AQwBBAFQASQBPAE4ALgBMAE8AQwBBAFQASQBPAE4AXwBTAFQAQQBUAEUAIAAgAEYAUgBPAE0AIABMAE8AQwBBAFQASQBPAE4AIABXAEgARQBSAEUAIABMAE8AQwBBAFQASQBPAE4ALgBMAE8AQwBBAFQASQBPAE4AXwBOAEEATQBFAD0AUgBVAE4AXwBSAEUAUABPAFIAVAAuAEQARQBTAFQASQBOAEEAVABJAE8ATgBfAE4AQQBNAEUAKQBBAFMAIAAnAEQARQBTAFQASQBOAEEAVABJAE8ATgBTAFQAQQBUAEUAJwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBXAEkAVABOAEUAUwBTAEUARABCAFkALABSAFUATgBfAFIARQBQAE8AUgBUAC4ATQBFAEQASQBDAEEAVABJAE8ATgBfAEcASQBWAEUATgAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBOAEEAUgBSAEEAVABJAFYARQAsAFAAQQBUAEkARQBOAFQAXwBNAEEAUwBUAEUAUgAuAE4AQQBNAEUALABSAFUATgBfAFIARQBQAE8AUgBUAC4AUgBFAEYAVQBTAEEATABfAFMASQBHAE4AIABBAFMAIAAnAFIARQBGAFUAUwBBAEwAUwBJAEcATgAnACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFIARQBGAFUAUwBBAEwAXwBOAEEATQBFACwAUgBVAE4AXwBSAEUAUABPAFIAVAAuAEIAQQBEAEcARQBfAE4ATwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBSAEUAQQBTAE8ATgBfAEEAVQBUAEgATwAsAFIAVQBOAF8AUgBFAFAATwBSAFQALgBTAEkARwBOAF8AQQBVAFQASABPACAAQQBTACAAJwBTAEkARwBOAEEAVQBUAEgATwAnACwAUABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSAC4AUABIAE8ATgBFAF8ATgBPACwAUABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSAC4ARABPAEIALABQAEEAVABJAEUATgBUAF8ATQBBAFMAVABFAFIALgBTAFMAQwAsAFAAQQBUAEkARQBOAFQAXwBNAEEAUwBUAEUAUgAuAFMARQBYACAAIABGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAsAFAAQQBUAEkARQBOAFQAXwBNAEEAUwBUAEUAUgAgAFcASABFAFIARQAgAFIAVQBOAF8AUgBFAFAATwBSAFQALgBQAEEAVABJAEUATgBUAF8ASQBEAD0AUABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSAC4AUABBAFQASQBFAE4AVABfAEkARAAgAEEATgBEACAAUABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSAC4AUABBAFQASQBFAE4AVABfAEkARAA9AA=="); 
				qry = qry + "@patientID" + enc.decode("IABBAE4ARAAgAFIAVQBOAF8AUgBFAFAATwBSAFQALgBDAE8ATQBQAEEATgBZAE4AQQBNAEUAPQAnAA=="); 
				qry = qry + EscapeSqlValue(session.CompanyName) + enc.decode("JwAgAEEATgBEACAAUgBVAE4AXwBSAEUAUABPAFIAVAAuAFIAVQBOAF8ASQBEACAAPQAgAA=="); 
				qry = qry + "@runID"; 
 
				// Runs on the connection already opened for the schema lookups.
				SqlCommand reportCommand = new SqlCommand(qry,connection); 
				// AddWithValue takes its SQL type from the runtime type of the value, which here
				// is string for both parameters.
				reportCommand.Parameters.AddWithValue("@patientID", patientID); 
				reportCommand.Parameters.AddWithValue("@runID", runID); 
				SqlDataAdapter sqlDataAdapter1 = new SqlDataAdapter(reportCommand); 
				// Fill matches result columns to the table's columns by name. Result columns the
				// table lacks are added to it, because MissingSchemaAction.Add is the adapter
				// default.
				sqlDataAdapter1.Fill(dt); 
				// The report document is created here but only receives data after all the row
				// edits below.
				ReportForPendingRunReport doc = new ReportForPendingRunReport(); 
				try 
				{ 
					// When the report query returned no rows, dt.Rows[0] throws, and the catch
					// skips the copy. The copy therefore happens only when both queries returned a
					// row.
					if(ds1 != null && ds1.Tables[0].Rows.Count>0) 
					{ 
						dt.Rows[0][enc.decode("UABBAFQASQBFAE4AVABfAEEARABEAFIARQBTAFMA")] = ds1.Tables[0].Rows[0][enc.decode("UABBAFQASQBFAE4AVABfAEEARABEAFIARQBTAFMA")].ToString(); 
						dt.Rows[0][enc.decode("QwBJAFQAWQA=")] = ds1.Tables[0].Rows[0][enc.decode("QwBJAFQAWQA=")].ToString(); 
						dt.Rows[0][enc.decode("UwBUAEEAVABFAA==")] = ds1.Tables[0].Rows[0][enc.decode("UwBUAEEAVABFAA==")].ToString(); 
						dt.Rows[0][enc.decode("WgBJAFAAQwBPAEQARQA=")] = ds1.Tables[0].Rows[0][enc.decode("WgBJAFAAQwBPAEQARQA=")].ToString(); 
					} 
				} 
				catch 
				{} 
 
 
				// Every rewrite below touches only the first row. Any further rows keep their raw
				// values, apart from the address set for all rows.
				if(dt.Rows.Count!=0) 
				{ 
					try 
					{ 
						// Each field has its own try so one bad value does not stop the others. A
						// DBNull makes Convert.ToDateTime throw InvalidCastException, and the
						// catch leaves that field as it was.
						dt.Rows[0][enc.decode("UgBVAE4AXwBEAEEAVABFAA==")] = Convert.ToDateTime(dt.Rows[0][enc.decode("UgBVAE4AXwBEAEEAVABFAA==")]).ToShortDateString(); 
					} 
					catch{} 
 
					// This short-date text is parsed again further down when the age is added, so
					// the two steps must agree on the current culture.
					try{dt.Rows[0][enc.decode("RABPAEIA")] = Convert.ToDateTime(dt.Rows[0][enc.decode("RABPAEIA")]).ToShortDateString();} 
					catch{} 
 
					// Time fields are rewritten with the decoded format pattern instead of a short
					// date. The next blocks apply the same pattern to other columns.
					try{dt.Rows[0][enc.decode("RABJAFMAUABBAFQAQwBIAF8AVABJAE0ARQA=")] = Convert.ToDateTime(dt.Rows[0][enc.decode("RABJAFMAUABBAFQAQwBIAF8AVABJAE0ARQA=")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("RQBOAFIATwBVAFQARQA=")] = Convert.ToDateTime(dt.Rows[0][enc.decode("RQBOAFIATwBVAFQARQA=")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("QQBSAFIASQBWAEUAXwBTAEMARQBOAEUA")] = Convert.ToDateTime(dt.Rows[0][enc.decode("QQBSAFIASQBWAEUAXwBTAEMARQBOAEUA")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("TABFAEYAVABfAFMAQwBFAE4ARQA=")] = Convert.ToDateTime(dt.Rows[0][enc.decode("TABFAEYAVABfAFMAQwBFAE4ARQA=")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("QQBUAEQARQBTAFQASQBOAEEAVABJAE8ATgA=")] = Convert.ToDateTime(dt.Rows[0][enc.decode("QQBUAEQARQBTAFQASQBOAEEAVABJAE8ATgA=")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("SQBOAFMARQBSAFYASQBDAEUA")] = Convert.ToDateTime(dt.Rows[0][enc.decode("SQBOAFMARQBSAFYASQBDAEUA")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("")] = Convert.ToDateTime(dt.Rows[0][enc.decode("")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("RABFAEYASQBCAFQASQBNAEUA")] = Convert.ToDateTime(dt.Rows[0][enc.decode("RABFAEYASQBCAFQASQBNAEUA")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("VABJAE0ARQBfAEkATgBUAFUAQgBBAFQASQBPAE4A")] = Convert.ToDateTime(dt.Rows[0][enc.decode("VABJAE0ARQBfAEkATgBUAFUAQgBBAFQASQBPAE4A")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("VABJAE0ARQBfAEMAUABSAA==")] = Convert.ToDateTime(dt.Rows[0][enc.decode("VABJAE0ARQBfAEMAUABSAA==")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					// Uses the short-date form like the run date, not the time pattern.
					try{dt.Rows[0][enc.decode("RQBYAFAASQBSAEEAVABJAE8ATgBfAEQAQQBUAEUA")] = Convert.ToDateTime(dt.Rows[0][enc.decode("RQBYAFAASQBSAEEAVABJAE8ATgBfAEQAQQBUAEUA")]).ToShortDateString(); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("VABJAE0ARQAxAFMAVABWAEkAVABBAEwA")] = Convert.ToDateTime(dt.Rows[0][enc.decode("VABJAE0ARQAxAFMAVABWAEkAVABBAEwA")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					try{dt.Rows[0][enc.decode("VABJAE0ARQAyAE4ARABWAEkAVABBAEwA")] = Convert.ToDateTime(dt.Rows[0][enc.decode("VABJAE0ARQAyAE4ARABWAEkAVABBAEwA")]).ToString(enc.decode("SABIADoAbQBtAA==") ); } 
					catch{} 
 
					// Every row gets the session's address first. AjustCompanyAddress may replace
					// it later.
					for(int i = 0; i<dt.Rows.Count; i++) 
					{ 
						dt.Rows[i][enc.decode("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTAA==")] = session.CompanyAddress; 
					} 
 
				} 
				else 
				{ 
					try 
					{ 
						// Adds one blank row so the later Rows[0] lookups and the report have a
						// row to work on. The one-item array fills only the first column. If the
						// first column cannot take a string, Add throws and the table stays empty.
						dt.Rows.Add(new object[]{""}); 
						dt.Rows[0][enc.decode("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTAA==")] = session.CompanyAddress; 
					} 
					catch 
					{} 
				} 
				try 
				{ 
					TextObject textObj1; 
					// The report object is looked up by a decoded name and cast to TextObject. A
					// missing name, a wrong type or a blank run date all end in the empty catch,
					// and the template text stays as it is.
					textObj1 = (TextObject)doc.Section2.ReportObjects[enc.decode("")]; 
					textObj1.Text = Convert.ToDateTime(dt.Rows[0][enc.decode("UgBVAE4AXwBEAEEAVABFAA==")]).ToLongDateString(); 
				} 
				catch{} 
 
				try 
				{ 
					TextObject textObj2; 
					textObj2 = (TextObject)doc.Section1.ReportObjects[enc.decode("")]; 
					textObj2.Text = session.CompanyName; 
					// The colour is read as a packed ARGB integer. For example, -16776961 is
					// 0xFF0000FF, which is opaque blue. Text that is not numeric throws, and the
					// colour stays unchanged.
					textObj2.Color = Color.FromArgb(Convert.ToInt32(session.Color)); 
				} 
				catch{} 
				try 
				{ 
					FieldObject fo; 
					fo = (FieldObject)doc.Section1.ReportObjects[enc.decode("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTADEA")]; 
					// Gives the field object the same session colour as the text object above.
					fo.Color = Color.FromArgb(Convert.ToInt32(session.Color)); 
				} 
				catch{} 
				try 
				{ 
					/////Signatures 
					try 
					{ 
						// A database null arrives as DBNull, which passes this check. The byte[]
						// cast on the next line then throws, and the catch skips the image.
						if(dt.Rows[0][enc.decode("RABSAEkAVgBFAFIAUwBJAEcATgA=")] != null) 
						{ 
							byte[] data = null; 
							byte[] dS = (byte[])dt.Rows[0][enc.decode("RABSAEkAVgBFAFIAUwBJAEcATgA=")]; 
							if(dS!=null) 
							{ 
								// The bytes are written out through BinaryConverter. The result is
								// used only when a file name comes back and that file exists.
								string fileName = BinaryConverter.convertBinaryToFile((byte[])dt.Rows[0][enc.decode("RABSAEkAVgBFAFIAUwBJAEcATgA=")],"jpg"); 
								if(fileName!=null && File.Exists(fileName)) 
								{ 
									// Loads the image and saves it again as JPEG into a fixed-name
									// temp file. It then reads that file back and stores the JPEG
									// bytes in the column in place of the original bytes.
									FileStream fs = new FileStream(Path.GetTempPath() + enc.decode("XABkAHMAMQAwADIANQAuAGoAcABnAA=="),FileMode.Create); 
									using(Image im = System.Drawing.Image.FromFile(fileName)) 
										im.Save(fs,System.Drawing.Imaging.ImageFormat.Jpeg); 
									// Save leaves the stream position at the end, so it is rewound
									// before the full length is read back.
									fs.Seek(0,System.IO.SeekOrigin.Begin); 
									BinaryReader binReader = new BinaryReader(fs); 
									data = binReader.ReadBytes((int)fs.Length); 
									binReader.Close(); 
									fs.Close(); 
									dt.Rows[0][enc.decode("RABSAEkAVgBFAFIAUwBJAEcATgA=")] = data; 
									// The fixed temp file is deleted once its bytes are in the
									// row, so the next call starts without it.
									File.Delete(Path.GetTempPath() + enc.decode("XABkAHMAMQAwADIANQAuAGoAcABnAA==")); 
								} 
							} 
						} 
					} 
					catch 
					{} 
					// Same re-encoding steps as the block above, with its own temp file name so
					// the image blocks never share a file.
					try 
					{ 
						if(dt.Rows[0][enc.decode("TQBFAEQASQBDAFMASQBHAE4A")] != null) 
						{ 
							byte[] data = null; 
							byte[] dS = (byte[])dt.Rows[0][enc.decode("TQBFAEQASQBDAFMASQBHAE4A")]; 
							if(dS!=null) 
							{ 
								string fileName = BinaryConverter.convertBinaryToFile((byte[])dt.Rows[0][enc.decode("TQBFAEQASQBDAFMASQBHAE4A")],"jpg"); 
								if(fileName!=null && File.Exists(fileName)) 
								{ 
									FileStream fs = new FileStream(Path.GetTempPath() + enc.decode("XABtAHMANQAyADAAMQAuAGoAcABnAA=="),FileMode.Create); 
									using(Image im = System.Drawing.Image.FromFile(fileName)) 
										im.Save(fs,System.Drawing.Imaging.ImageFormat.Jpeg); 
									fs.Seek(0,System.IO.SeekOrigin.Begin); 
									BinaryReader binReader = new BinaryReader(fs); 
									data = binReader.ReadBytes((int)fs.Length); 
									binReader.Close(); 
									fs.Close(); 
									dt.Rows[0][enc.decode("TQBFAEQASQBDAFMASQBHAE4A")] = data; 
									File.Delete(Path.GetTempPath() + enc.decode("XABtAHMANQAyADAAMQAuAGoAcABnAA==")); 
								} 
							} 
						} 
					} 
					catch{} 
 
					// Same re-encoding steps again, with another distinct temp file.
					try 
					{ 
						if(dt.Rows[0][enc.decode("UgBFAEYAVQBTAEEATABTAEkARwBOAA==")] != null) 
						{ 
							byte[] data = null; 
							byte[] dS = (byte[])dt.Rows[0][enc.decode("UgBFAEYAVQBTAEEATABTAEkARwBOAA==")]; 
							if(dS!=null) 
							{ 
								string fileName = BinaryConverter.convertBinaryToFile((byte[])dt.Rows[0][enc.decode("UgBFAEYAVQBTAEEATABTAEkARwBOAA==")],"jpg"); 
								if(fileName!=null && File.Exists(fileName)) 
								{ 
									FileStream fs = new FileStream(Path.GetTempPath() + enc.decode("XAByAHMANQA0ADAAMQAuAGoAcABnAA=="),FileMode.Create); 
									using(Image im = System.Drawing.Image.FromFile(fileName)) 
										im.Save(fs,System.Drawing.Imaging.ImageFormat.Jpeg); 
									fs.Seek(0,System.IO.SeekOrigin.Begin); 
									BinaryReader binReader = new BinaryReader(fs); 
									data = binReader.ReadBytes((int)fs.Length); 
									binReader.Close(); 
									fs.Close(); 
									dt.Rows[0][enc.decode("UgBFAEYAVQBTAEEATABTAEkARwBOAA==")] = data; 
									File.Delete(Path.GetTempPath() + enc.decode("XAByAHMANQA0ADAAMQAuAGoAcABnAA==")); 
								} 
							} 
						} 
					} 
					catch{} 
 
					// Last image block. It follows the same steps with its own temp file.
					try 
					{ 
						if(dt.Rows[0][enc.decode("UwBJAEcATgBBAFUAVABIAE8A")] != null) 
						{ 
							byte[] data = null; 
							byte[] dS = (byte[])dt.Rows[0][enc.decode("UwBJAEcATgBBAFUAVABIAE8A")]; 
							if(dS!=null) 
							{ 
								string fileName = BinaryConverter.convertBinaryToFile((byte[])dt.Rows[0][enc.decode("UwBJAEcATgBBAFUAVABIAE8A")],"jpg"); 
								if(fileName!=null && File.Exists(fileName)) 
								{ 
									FileStream fs = new FileStream(Path.GetTempPath() + enc.decode("XABhAHMAMAAwADAAMQAuAGoAcABnAA=="),FileMode.Create); 
									using(Image im = System.Drawing.Image.FromFile(fileName)) 
										im.Save(fs,System.Drawing.Imaging.ImageFormat.Jpeg); 
									fs.Seek(0,System.IO.SeekOrigin.Begin); 
									BinaryReader binReader = new BinaryReader(fs); 
									data = binReader.ReadBytes((int)fs.Length); 
									binReader.Close(); 
									fs.Close(); 
									dt.Rows[0][enc.decode("UwBJAEcATgBBAFUAVABIAE8A")] = data; 
									File.Delete(Path.GetTempPath() + enc.decode("XABhAHMAMAAwADAAMQAuAGoAcABnAA==")); 
								} 
							} 
						} 
					} 
					catch{} 
				} 
				catch{} 
				try 
				{ 
					// When the target field has text, the other field's text is put in front of it
					// with a decoded separator between them. Otherwise the target takes the other
					// field's text alone.
					if(dt.Rows[0][enc.decode("TQBFAEQASABYAA==")].ToString() != "")  
					{ 
						dt.Rows[0][enc.decode("TQBFAEQASABYAA==")] = dt.Rows[0][enc.decode("UwBVAEYARgBFAFIASQBOAEcAXwBGAE8AUgBNAA==")].ToString() + enc.decode("LAA=") + dt.Rows[0][enc.decode("TQBFAEQASABYAA==")].ToString(); 
					} 
					else{dt.Rows[0][enc.decode("TQBFAEQASABYAA==")] = dt.Rows[0][enc.decode("UwBVAEYARgBFAFIASQBOAEcAXwBGAE8AUgBNAA==")].ToString();} 
 
					try 
					{ 
						// If the leading field was empty, the joined value starts with the
						// separator. Trimming and removing the first character drops it, so "" +
						// sep + "x" becomes "x".
						if(dt.Rows[0][enc.decode("TQBFAEQASABYAA==")].ToString().Trim().StartsWith(enc.decode("LAA="))) 
						{ 
							dt.Rows[0][enc.decode("TQBFAEQASABYAA==")] = dt.Rows[0][enc.decode("TQBFAEQASABYAA==")].ToString().Trim().Remove(0,1); 
						} 
						if(dt.Rows[0][enc.decode("TQBFAEQASABYAA==")].ToString() != "") 
						{ 
							// Each separator in the trimmed value is then replaced by the decoded
							// replacement text.
							dt.Rows[0][enc.decode("TQBFAEQASABYAA==")] = dt.Rows[0][enc.decode("TQBFAEQASABYAA==")].ToString().Trim().Replace(enc.decode("LAA="),enc.decode("LAAgACAA")); 
						} 
					} 
					catch{} 
				} 
				catch{} 
				try 
				{ 
					// Appends the level field, wrapped in the decoded opening and closing pieces.
					// An empty level still adds the wrapper text.
					dt.Rows[0][enc.decode("RABSAEkAVgBFAFIA")] = dt.Rows[0][enc.decode("RABSAEkAVgBFAFIA")].ToString() + enc.decode("IAAoACAA") + dt.Rows[0][enc.decode("RABSAEkAVgBFAFIAXwBMAEUAVgBFAEwA")].ToString() + enc.decode("IAApAA=="); 
				} 
				catch{} 
				try 
				{ 
					// Same wrapping for the second level field.
					dt.Rows[0][enc.decode("TQBFAEQASQBDAA==")] = dt.Rows[0][enc.decode("TQBFAEQASQBDAA==")].ToString() + enc.decode("IAAoACAA") + dt.Rows[0][enc.decode("TQBFAEQASQBDAF8ATABFAFYARQBMAA==")].ToString() + enc.decode("IAApAA=="); 
				} 
				catch{} 
				try 
				{ 
					// The date of birth is parsed from the short-date text written earlier and
					// reformatted with the decoded pattern. The age from General.getAgeStatic is
					// then appended after the decoded label. A blank date of birth throws, and the
					// field is left as it was.
					string strDOB = Convert.ToDateTime(dt.Rows[0][enc.decode("RABPAEIA")]).ToString(enc.decode("TQBNAC8AZABkAC8AeQB5AHkAeQA=")); 
					DateTime dtDOB = Convert.ToDateTime(dt.Rows[0][enc.decode("RABPAEIA")]); 
					int personAge = General.getAgeStatic(dtDOB); 
					strDOB = strDOB  + enc.decode("IAAgACAAIAAgAEEAZwBlACAAOgAgAA==") + personAge.ToString(); 
					dt.Rows[0][enc.decode("RABPAEIA")] = strDOB; 
 
 
				} 
				catch{} 
 
 
				try 
				{ 
					// A failure inside AjustCompanyAddress is caught here, so the session address
					// set earlier stays in the rows.
					AjustCompanyAddress(dt); 
				} 
				catch{} 
				// Binding happens only after every edit because the report reads the table as it
				// is at this point.
				doc.SetDataSource(dt); 
				crystalReportViewer.ReportSource = doc; 
				// A null printer name means the report is only shown. The print options change
				// only for this document.
				if(printerName != null) 
				{ 
					doc.PrintOptions.PrinterName = printerName; 
					// Passes the copy count with collation off. Page numbers 0 and 0 mean the
					// whole report is printed.
					doc.PrintToPrinter(copies,false,0,0); 
				} 
				// Closing here and again in finally does no harm, because Close on a closed
				// connection does nothing.
				connection.Close(); 
			} 
			catch(Exception exc) 
			{ 
				// The error is only logged with the message text and decoded keys. Nothing is
				// rethrown, so the caller cannot tell that the report failed.
				ErrorLogger.addNewLogEntry(enc.decode("TQBlAGQAaQBjAGEAbAA="),enc.decode("UgBlAHAAbwByAHQAVgBpAGUAdwBlAHIA"), enc.decode("QwByAGUAYQB0AGUAUgB1AG4AUgBlAHAAbwByAHQA"), exc.Message); 
			} 
			finally 
			{ 
				// Runs after success or failure. It closes the connection only if it was created.
				if(connection != null) 
					connection.Close(); 
			} 
		} 
	} 
 
} 
