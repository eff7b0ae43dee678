namespace Medical
{
    using System;
    using System.Data;

    public class DL_LIFETIME_SIGNATURE
    {
        private const string TableName = "LIFETIME_SIGNATURE";
        private const string SignFormIdField = "SIGNFORM_ID";
        private const string PatientIdField = "PATIENT_ID";
        private const string FormAttachField = "FORM_ATTACH";
        private const string FileNameField = "FILENAME";
        private const string CreationDateField = "CREATION_DATE";
        private const string CreatedByField = "CREATEDBY";
        public string ConnectionString = "";
        private string signFormId = "";
        private string patientId = "";
        private string formAttach = "";
        private string fileName = "";

        public void Add(BL_LIFETIME_SIGNATURE bl_LIFETIME_SIGNATURE)
        {
            try
            {
                string sql = this.BuildInsertSql(bl_LIFETIME_SIGNATURE);
                new DBInterface().updateDatabase(sql, this.ConnectionString);
            }
            catch (Exception)
            {
            }
        }

        public bool AddWithBlob(BL_LIFETIME_SIGNATURE bl_LIFETIME_SIGNATURE, byte[] blobData)
        {
            try
            {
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
                string sql = this.BuildUpdateBlobSql(bl_LIFETIME_SIGNATURE, fieldName, value);
                return new DBInterface().updateDatabaseSingleBlob(sql, this.ConnectionString, blobData);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Remove(string fieldName, string value)
        {
            try
            {
                new DBInterface().updateDatabase(this.BuildDeleteSql(fieldName, value), this.ConnectionString);
            }
            catch (Exception)
            {
            }
        }

        public DataSet FetchDataSet(string fieldName, string value)
        {
            try
            {
                string sql = this.BuildSelectSql(fieldName, value);
                DBInterface @interface = new DBInterface();
                return @interface.retriveDatabase(sql, this.ConnectionString, b.l("TABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUA"));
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
                return (b.l("VQBQAEQAQQBUAEUAIABMAEkARgBFAFQASQBNAEUAXwBTAEkARwBOAEEAVABVAFIARQAgAHMAZQB0ACAAJwBzAFAAQQBUAEkARQBOAFQAXwBJAEQAPQAgACcA") + e.PATIENT_ID + b.l("JwAgACwARgBPAFIATQBfAEEAVABUAEEAQwBIAD0AIAAnAA==") + e.FORM_ATTACH + b.l("JwAgACwARgBJAEwARQBOAEEATQBFAD0AIAAnAA==") + e.fileName + b.l("JwAgAFcASABFAFIARQAgAA==") + fieldName + b.l("PQAnAA==") + value + b.l("JwA="));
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
                return (b.l("VQBQAEQAQQBUAEUAIABMAEkARgBFAFQASQBNAEUAXwBTAEkARwBOAEEAVABVAFIARQAgAHMAZQB0ACAARgBPAFIATQBfAEEAVABUAEEAQwBIAD0AIABAAEIARAAgACwARgBJAEwARQBOAEEATQBFACAAPQAgACcA") + e.fileName + b.l("JwAgACAAVwBIAEUAUgBFACAA") + fieldName + b.l("PQA=") + value);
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
                return (b.l("RABFAEwARQBUAEUAIABGAFIATwBNACAATABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUAIABXAEgARQBSAEUAIAAgAA==") + fieldName + b.l("PQA=") + value);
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
                return (b.l("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEwASQBGAEUAVABJAE0ARQBfAFMASQBHAE4AQQBUAFUAUgBFACAAVwBIAEUAUgBFACAAIAA=") + fieldName + b.l("PQA=") + value);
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

        public bool isFormExist(long patientID)
        {
            try
            {
                string sql = b.l("UwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAATABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUAIAB3AGgAZQByAGUAIABQAEEAVABJAEUATgBUAF8ASQBEACAAPQA=") + patientID.ToString();
                DataSet set = null;
                DBInterface @interface = new DBInterface();
                set = @interface.retriveDatabase(sql, this.ConnectionString, b.l("TABJAEYARQBUAEkATQBFAF8AUwBJAEcATgBBAFQAVQBSAEUA"));
                if (set != null)
                {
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
                return (b.l("VQBQAEQAQQBUAEUAIABMAEkARgBFAFQASQBNAEUAXwBTAEkARwBOAEEAVABVAFIARQAgAHMAZQB0ACAAUABBAFQASQBFAE4AVABfAEkARAA9ACAAJwA=") + e.PATIENT_ID + b.l("JwAgAFcASABFAFIARQAgAA==") + fieldName + b.l("PQAnAA==") + value + b.l("JwA="));
            }
            catch
            {
                return null;
            }
        }
    }
}
