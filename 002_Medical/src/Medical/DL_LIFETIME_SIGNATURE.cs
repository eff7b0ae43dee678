/*
 * Reads and writes rows of one signature table through DBInterface, with ConnectionString passed
 * unchanged to each call. Each public method asks a private Build*Sql helper for SQL text and then
 * hands it to a new DBInterface. Any exception is turned into false or null, so callers never see
 * one. Caller-supplied field names go through Column, and a refused name makes the builder return
 * null instead of text. Values are handled in one of two ways: some methods double their single
 * quotes with Escape, and others bind them as the "@value" parameter.
 */
namespace Medical
{
    using System;
    using System.Data;

    public class DL_LIFETIME_SIGNATURE
    {
        private const string TableName = "LIFETIME_SIGNATURE";
        /// <summary>
        /// These six column constants make up the whole list that Column checks caller-supplied
        /// field names against.
        /// </summary>
        private const string SignFormIdField = "SIGNFORM_ID";
        private const string PatientIdField = "PATIENT_ID";
        private const string FormAttachField = "FORM_ATTACH";
        private const string FileNameField = "FILENAME";
        private const string CreationDateField = "CREATION_DATE";
        private const string CreatedByField = "CREATEDBY";
        /// <summary>
        /// Defaults to empty, so the caller has to assign it before any database call can reach a
        /// server.
        /// </summary>
        public string ConnectionString = "";
        private string signFormId = "";
        private string patientId = "";
        private string formAttach = "";
        private string fileName = "";

        public bool Add(BL_LIFETIME_SIGNATURE bl_LIFETIME_SIGNATURE)
        {
            // The builder's output goes straight to updateDatabase; a null from a failed builder
            // is not checked here.
            try
            {
                string sql = this.BuildInsertSql(bl_LIFETIME_SIGNATURE);
                return new DBInterface().updateDatabase(sql, this.ConnectionString);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool AddWithBlob(BL_LIFETIME_SIGNATURE bl_LIFETIME_SIGNATURE, byte[] blobData)
        {
            try
            {
                // The bytes travel to updateDatabaseSingleBlob as a separate argument rather than
                // inside the SQL text.
                string sql = this.BuildInsertWithBlobSql(bl_LIFETIME_SIGNATURE);
                return new DBInterface().updateDatabaseSingleBlob(sql, this.ConnectionString, blobData);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Update(BL_LIFETIME_SIGNATURE bl_LIFETIME_SIGNATURE, string fieldName, string value)
        {
            try
            {
                string sql = this.BuildUpdateSql(bl_LIFETIME_SIGNATURE, fieldName, value);
                return new DBInterface().updateDatabase(sql, this.ConnectionString);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool UpdateBlob(BL_LIFETIME_SIGNATURE bl_LIFETIME_SIGNATURE, string fieldName, string value, byte[] blobData)
        {
            try
            {
                // The literal "@value" is passed as the value, so the text ends in a placeholder;
                // the lambda binds the real value under that same name, and the two spellings must
                // stay identical.
                string sql = this.BuildUpdateBlobSql(bl_LIFETIME_SIGNATURE, fieldName, "@value");
                return new DBInterface().updateDatabaseSingleBlob(sql, this.ConnectionString, blobData, command => command.Parameters.AddWithValue("@value", value));
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Remove(string fieldName, string value)
        {
            try
            {
                // The same placeholder pattern as UpdateBlob. The callback runs against the
                // command DBInterface builds, so the value never enters the SQL text.
                return new DBInterface().Execute(this.BuildDeleteSql(fieldName, "@value"), this.ConnectionString, command => command.Parameters.AddWithValue("@value", value), "updateDatabase");
            }
            catch (Exception)
            {
                return false;
            }
        }

        public DataSet FetchDataSet(string fieldName, string value)
        {
            try
            {
                string sql = this.BuildSelectSql(fieldName, "@value");
                DBInterface @interface = new DBInterface();
                // A parameterised read: "@value" in the text and in AddWithValue must match.
                // Returns null rather than throwing on any failure.
                return @interface.Fill(sql, this.ConnectionString, b.l("TABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUA"), command => command.Parameters.AddWithValue("@value", value));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public DataSet FetchDataSet()
        {
            try
            {
                string sql = this.BuildSelectAllSql();
                DBInterface @interface = new DBInterface();
                // Takes no filter and returns whatever retriveDatabase produces, or null on an
                // exception.
                return @interface.retriveDatabase(sql, this.ConnectionString, b.l("TABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUA"));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string BuildInsertSql(BL_LIFETIME_SIGNATURE e)
        {
            try
            {
                // Joins b.l fragments with the entity's properties in the order SIGNFORM_ID,
                // PATIENT_ID, FORM_ATTACH, CREATION_DATE. None of them pass through Escape.
                return (b.l("SQBuAHMAZQByAHQAIABpAG4AdABvACAATABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUA") + b.l("IAAoAFMASQBHAE4ARgBPAFIATQBfAEkARAAsAFAAQQBUAEkARQBOAFQAXwBJAEQALABGAE8AUgBNAF8AQQBUAFQAQQBDAEgALABDAFIARQBBAFQASQBPAE4AXwBEAEEAVABFACwAQwBSAEUAQQBUAEUARABCAFkAKQA=") + b.l("IABWAGEAbAB1AGUAcwAgACgAJwA=") + e.SIGNFORM_ID + b.l("") + e.PATIENT_ID + b.l("") + e.FORM_ATTACH + b.l("") + e.CREATION_DATE + b.l(""));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string BuildInsertWithBlobSql(BL_LIFETIME_SIGNATURE e)
        {
            try
            {
                // Appends fileName where BuildInsertSql appends FORM_ATTACH and CREATION_DATE; the
                // binary content is supplied separately by AddWithBlob.
                return (b.l("SQBuAHMAZQByAHQAIABpAG4AdABvACAATABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUA") + b.l("IAAoAFMASQBHAE4ARgBPAFIATQBfAEkARAAsAFAAQQBUAEkARQBOAFQAXwBJAEQALABGAE8AUgBNAF8AQQBUAFQAQQBDAEgALABGAEkATABFAE4AQQBNAEUALABDAFIARQBBAFQASQBPAE4AXwBEAEEAVABFACwAQwBSAEUAQQBUAEUARABCAFkAKQA=") + b.l("IABWAGEAbAB1AGUAcwAgACgAJwA=") + e.SIGNFORM_ID + b.l("") + e.PATIENT_ID + b.l("") + e.fileName + b.l("JwAsACcAQwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQAnACwAJwBDAFIARQBBAFQARQBEAEIAWQAnACkA"));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string BuildUpdateSql(BL_LIFETIME_SIGNATURE e, string fieldName, string value)
        {
            try
            {
                // FORM_ATTACH, fileName and the filter value pass through Escape, and the filter
                // column passes through Column. A refused column throws into this method's own
                // catch, so the result becomes null.
                return (b.l("VQBQAEQAQQBUAEUAIABMAEkARgBFAFQASQBNAEUAXwBTAEkARwBOAEEAVABVAFIARQAgAHMAZQB0ACAAJwBzAFAAQQBUAEkARQBOAFQAXwBJAEQAPQAgACcA") + e.PATIENT_ID + b.l("JwAgACwARgBPAFIATQBfAEEAVABUAEEAQwBIAD0AIAAnAA==") + Escape(e.FORM_ATTACH) + b.l("JwAgACwARgBJAEwARQBOAEEATQBFAD0AIAAnAA==") + Escape(e.fileName) + b.l("JwAgAFcASABFAFIARQAgAA==") + Column(fieldName) + b.l("PQAnAA==") + Escape(value) + b.l("JwA="));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string BuildUpdateBlobSql(BL_LIFETIME_SIGNATURE e, string fieldName, string value)
        {
            try
            {
                // The value argument is appended raw as the final token, which is why UpdateBlob
                // passes the placeholder name rather than user data.
                return (b.l("VQBQAEQAQQBUAEUAIABMAEkARgBFAFQASQBNAEUAXwBTAEkARwBOAEEAVABVAFIARQAgAHMAZQB0ACAARgBPAFIATQBfAEEAVABUAEEAQwBIAD0AIABAAEIARAAgACwARgBJAEwARQBOAEEATQBFACAAPQAgACcA") + Escape(e.fileName) + b.l("JwAgACAAVwBIAEUAUgBFACAA") + Column(fieldName) + b.l("PQA=") + value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string BuildDeleteSql(string fieldName, string value)
        {
            try
            {
                // Like BuildSelectSql, this ends with the raw value argument, and Remove supplies
                // "@value" there.
                return (b.l("RABFAEwARQBUAEUAIABGAFIATwBNACAATABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUAIABXAEgARQBSAEUAIAAgAA==") + Column(fieldName) + b.l("PQA=") + value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string BuildSelectSql(string fieldName, string value)
        {
            try
            {
                // Column's ArgumentException for an unknown field is caught here, so FetchDataSet
                // receives null text rather than an exception.
                return (b.l("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEwASQBGAEUAVABJAE0ARQBfAFMASQBHAE4AQQBUAFUAUgBFACAAVwBIAEUAUgBFACAAIAA=") + Column(fieldName) + b.l("PQA=") + value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string BuildSelectAllSql()
        {
            try
            {
                return b.l("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEwASQBGAEUAVABJAE0ARQBfAFMASQBHAE4AQQBUAFUAUgBFAA==");
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>A field name that is one of the table's columns; any other name is refused.</summary>
        private static string Column(string fieldName)
        {
            // Array.IndexOf uses ordinal, case-sensitive string equality and returns -1 on no
            // match, so "patient_id" is refused while "PATIENT_ID" passes.
            if (Array.IndexOf(new[] { SignFormIdField, PatientIdField, FormAttachField, FileNameField, CreationDateField, CreatedByField }, fieldName) < 0)
                throw new ArgumentException(fieldName);
            return fieldName;
        }

        private static string Escape(string value)
        {
            // Doubling quotes is how SQL writes a quote inside a string literal, so it's becomes
            // it''s; null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        public bool isFormExist(long patientID)
        {
            try
            {
                // A long renders only as digits with an optional minus sign, so it is appended
                // without Escape.
                string sql = b.l("UwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAATABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUAIAB3AGgAZQByAGUAIABQAEEAVABJAEUATgBUAF8ASQBEACAAPQA=") + patientID.ToString();
                DataSet set = null;
                DBInterface @interface = new DBInterface();
                set = @interface.retriveDatabase(sql, this.ConnectionString, b.l("TABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUA"));
                if (set != null)
                {
                    // Reads the first cell of the first row as a number, and any value above zero
                    // counts as existing. Empty tables make the index throw, and the catch below
                    // returns false.
                    int num = Convert.ToInt32(set.Tables[0].Rows[0][0]);
                    if (num > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public bool UpdatePatient_ID(BL_LIFETIME_SIGNATURE bl_LIFETIME_SIGNATURE, string fieldName, string value)
        {
            try
            {
                // Built by BuildUpdatePatientIdSql, which writes the entity's PATIENT_ID and
                // filters on fieldName = value.
                string sql = this.BuildUpdatePatientIdSql(bl_LIFETIME_SIGNATURE, fieldName, value);
                return new DBInterface().updateDatabase(sql, this.ConnectionString);
            }
            catch
            {
                return false;
            }
        }

        private string BuildUpdatePatientIdSql(BL_LIFETIME_SIGNATURE e, string fieldName, string value)
        {
            try
            {
                // The filter value is escaped and the column is checked by Column. PATIENT_ID
                // itself is inserted as it stands.
                return (b.l("VQBQAEQAQQBUAEUAIABMAEkARgBFAFQASQBNAEUAXwBTAEkARwBOAEEAVABVAFIARQAgAHMAZQB0ACAAUABBAFQASQBFAE4AVABfAEkARAA9ACAAJwA=") + e.PATIENT_ID + b.l("JwAgAFcASABFAFIARQAgAA==") + Column(fieldName) + b.l("PQAnAA==") + Escape(value) + b.l("JwA="));
            }
            catch
            {
                return null;
            }
        }
    }
}
