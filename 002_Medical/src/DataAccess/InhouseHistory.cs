/*
 * Holds one in-house history row in public fields and runs Insert, Update, Delete or lookup by
 * call number as SQL text built by concatenation and sent through Medical.DBInterface. Table and
 * column names come from Utility.Decrypt. Strings pass through Escape and ids through NumericId.
 * Each public method catches every exception and returns false or null instead.
 */
using System;
using System.Globalization;

namespace DataAccess
{
	class InhouseHistory
	{
		public long InhouseId;

		public string CallNumber;

		public string InvoiceNo;

		public string InhouseDate;

		public string CreationDate;

		public string CreatedBy;

		/// <summary>
		/// Passed unchanged as the database argument of every DBInterface call.
		/// </summary>
		public string Database = "";

		/// <summary>
		/// Decoded per instance and used both in the SQL text and as the DataSet table name in
		/// GetByCallNumber.
		/// </summary>
		private string tableName = Utility.Decrypt("SQBOAEgATwBVAFMARQBfAEgASQBTAFQATwBSAFkA");

		/// <summary>
		/// Returns what updateDatabase reports; an exception while building or running the
		/// statement yields false.
		/// </summary>
		public bool Insert()
		{
			bool result;
			try
			{
				string query = BuildInsertQuery();
				Medical.DBInterface dBInterface = new Medical.DBInterface();
				result = dBInterface.updateDatabase(query, Database);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private string BuildInsertQuery()
		{
			string result;
			try
			{
				string str = Utility.Decrypt("SQBuAHMAZQByAHQAIABpAG4AdABvACAA") + tableName;
				string columns, values;
				string[] columnParts = new string[13]
				{ Utility.Decrypt("IAAoAA=="), Columns.InhouseId, Utility.Decrypt("LAA="), Columns.CallNumber, Utility.Decrypt("LAAgAA=="), Columns.InvoiceNo, Utility.Decrypt("LAA="), Columns.InhouseDate, Utility.Decrypt("LAA="), Columns.CreationDate, Utility.Decrypt("LAA="), Columns.CreatedBy, Utility.Decrypt("KQA=") };
				columns = columnParts[0] + columnParts[1] + columnParts[2] + columnParts[3] + columnParts[4] + columnParts[5] + columnParts[6] + columnParts[7] + columnParts[8] + columnParts[9] + columnParts[10] + columnParts[11] + columnParts[12];
				// Values follow the order of columnParts, separated by the literal "','"; a null
				// field becomes empty text because string.Concat skips nulls.
				object[] array = new object[13] { Utility.Decrypt("IABWAGEAbAB1AGUAcwAgACgAJwA="), InhouseId, ("','"), Escape(CallNumber), ("','"), Escape(InvoiceNo), ("','"), Escape(InhouseDate), ("','"), Escape(CreationDate), ("','"), Escape(CreatedBy), Utility.Decrypt("JwApAA==") };
				values = string.Concat(array);
				result = str + columns + values;
			}
			catch
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Changes only InvoiceNo and InhouseDate; a non-numeric or out-of-range id throws inside
		/// NumericId, so the method returns false before reaching the database.
		/// </summary>
		public bool Update(string id)
		{
			bool result;
			try
			{
				string query = Utility.Decrypt("VQBQAEQAQQBUAEUAIAA=") + tableName + Utility.Decrypt("IABzAGUAdAAgAA==") + Columns.InvoiceNo + Utility.Decrypt("PQAgACcA") + Escape(InvoiceNo) + ("', ") + Columns.InhouseDate + Utility.Decrypt("PQAgACcA") + Escape(InhouseDate) + Utility.Decrypt("JwAgAFcASABFAFIARQAgAEkATgBIAE8AVQBTAEUAXwBJAEQAIAA9AA==") + NumericId(id);
				Medical.DBInterface dBInterface = new Medical.DBInterface();
				result = dBInterface.updateDatabase(query, Database);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The first argument is ignored; any exception gives null, so callers must check the
		/// result.
		/// </summary>
		public System.Data.DataSet GetByCallNumber(string unused, string callNumber)
		{
			System.Data.DataSet result;
			try
			{
				string query = Utility.Decrypt("UwBFAEwARQBDAFQAIABJAE4ASABPAFUAUwBFAF8ASQBEACwAQwBBAEwATABOAFUATQBCAEUAUgAsAEkATgBWAE8ASQBDAEUAXwBOAE8ALABJAE4ASABPAFUAUwBFAF8ARABBAFQARQAgAEYAUgBPAE0AIAA=") + tableName + Utility.Decrypt("IABXAEgARQBSAEUAIABDAEEATABMAE4AVQBNAEIARQBSAD0A") + "'" + Escape(callNumber) + "'";
				Medical.DBInterface dBInterface = new Medical.DBInterface();
				result = dBInterface.retriveDatabase(query, Database, tableName);
			}
			catch
			{
				result = null;
			}
			return result;
		}

		public bool Delete(string id)
		{
			bool result;
			try
			{
				string query = Utility.Decrypt("RABFAEwARQBUAEUAIABGAFIATwBNACAA") + tableName + Utility.Decrypt("IABXAEgARQBSAEUAIABJAE4ASABPAFUAUwBFAF8ASQBEAD0A") + NumericId(id);
				Medical.DBInterface dBInterface = new Medical.DBInterface();
				result = dBInterface.updateDatabase(query, Database);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Doubles each single quote so it stays inside a quoted SQL literal, e.g. O'Neil becomes
		/// O''Neil; null stays null.
		/// </summary>
		private static string Escape(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Round-trips through long with the invariant culture, so " 42 " becomes "42" and "+7"
		/// becomes "7"; "4a" throws FormatException and too-large values throw OverflowException.
		/// </summary>
		private static string NumericId(string id)
		{
			return long.Parse(id, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Decoded once when the class is first used and shared by all instances.
		/// </summary>
		public class Columns
		{
			public static string InhouseId = Utility.Decrypt("SQBOAEgATwBVAFMARQBfAEkARAA=");

			public static string CallNumber = Utility.Decrypt("QwBBAEwATABOAFUATQBCAEUAUgA=");

			public static string InvoiceNo = Utility.Decrypt("SQBOAFYATwBJAEMARQBfAE4ATwA=");

			public static string InhouseDate = Utility.Decrypt("SQBOAEgATwBVAFMARQBfAEQAQQBUAEUA");

			public static string CreationDate = Utility.Decrypt("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=");

			public static string CreatedBy = Utility.Decrypt("QwBSAEUAQQBUAEUARABCAFkA");
		}
	}
}
