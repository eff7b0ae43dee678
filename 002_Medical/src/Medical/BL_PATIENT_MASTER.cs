/*
 * Holds one patient record in public fields and reads or writes it in PATIENT_MASTER through
 * BLQuery, always with positional @pN parameters. Add and Update share three helpers.
 * PatientColumns lists the patient columns. PatientValues puts the field values in that same order
 * after the caller's leading values. PatientParams builds the matching placeholders, numbered from
 * where the leading values end. The fetch methods filter on a column the caller names, or list
 * every patient by Name, and GetAddressId reads back a single ADDRESSID.
 */
namespace Medical
{
    using System;
    using System.Data;
    using System.Linq;

    /// <summary>The patient master table; the patient's current address is the row of ADDRESS its ADDRESSID names.</summary>
    public class BL_PATIENT_MASTER
    {
        /// <summary>
        /// Every query of this class targets this table.
        /// </summary>
        private const string TableName = "PATIENT_MASTER";
        public string ConnectionString = "";
        public long PATIENT_ID;
        public long ADDRESSID;
        public string PATIENT_ADDEDBY;
        /// <summary>
        /// A null value makes Update leave the stored attachment and its file-name, creation-date
        /// and creator columns as they are.
        /// </summary>
        public byte[] ATTACH_FOEFACESHEET;
        public string FILENAME;
        public string CREATION_DATE;
        public string CREATEDBY;
        /// <summary>
        /// These fields and those on the next line must appear in PatientValues in the same order
        /// as their columns in PatientColumns; a new column needs an entry in both lists.
        /// </summary>
        public string Name, PHONE_NO, Note, NoteView, PATIENT_REGISTRATION_DATE, DOB, SEX, SSC, PICKUP_NAME, PICKUP_ADDRESS, PICKUP_CITY, PICKUP_STATE, PICKUP_ZIP, RACE, PICKUP_DAY, PICKUP_TIME, RETURN_TIME, TOTAL_MILES, MEDICARE_PHONE, MEDICATE_PHONE, FACILITY_NAME, FACILITY_ADDRESS, FACILITY_CITY, FACILITY_STATE, FACILITY_ZIP, FACILITY_PHONE, PHYSICIAN_NAME, PHYSICIAN_ADDRESS, PHYSICIAN_CITY, PHYSICIAN_PHONE, NAME_RP1, RELATIONSHIP_RP1, PHONE_RP1, CELL_RP1, NAME_RP2, RELATIONSHIP_RP2, PHONE_RP2, CELL_RP2, NAME_RP3, RELATIONSHIP_RP3, PHONE_RP3, CELL_RP3, MEDICAL_HISTORY, MEDI_NECESSITY_TRAN;
        public string ChiefComplaints, FamilyComplaints, Allergies, DocterNarrative;

        /// <summary>The patient's own columns (Add_Patient's; the names are those its edit mode reads), and their values in the same order after the given ones.</summary>
        private static readonly string PatientColumns = "Name,PHONE_NO,Note,NoteView,PATIENT_REGISTRATION_DATE,DOB,SEX,SSC,PICKUP_NAME,PICKUP_ADDRESS,PICKUP_CITY,PICKUP_STATE,PICKUP_ZIP,RACE,PICKUP_DAY,PICKUP_TIME,RETURN_TIME,TOTAL_MILES,MEDICARE_PHONE,MEDICATE_PHONE,FACILITY_NAME,FACILITY_ADDRESS,FACILITY_CITY,FACILITY_STATE,FACILITY_ZIP,FACILITY_PHONE,PHYSICIAN_NAME,PHYSICIAN_ADDRESS,PHYSICIAN_CITY,PHYSICIAN_PHONE,NAME_RP1,RELATIONSHIP_RP1,PHONE_RP1,CELL_RP1,NAME_RP2,RELATIONSHIP_RP2,PHONE_RP2,CELL_RP2,NAME_RP3,RELATIONSHIP_RP3,PHONE_RP3,CELL_RP3,MEDICAL_HISTORY,MEDI_NECESSITY_TRAN,"
            + b.l("TQBFAEQASQBDAEEAVABJAE8ATgBTAA==") + "," + b.l("QwBIAEkARQBGAF8AQwBPAE0AUABMAEEASQBOAFQA") + "," + b.l("QQBMAEwARQBSAEcASQBFAFMA") + "," + b.l("RABPAEMAVABPAFIAXwBOAEEAUgBSAEEAVABJAFYARQA=");

        private object[] PatientValues(params object[] first)
        {
            return first.Concat(new object[] { Name, PHONE_NO, Note, NoteView, PATIENT_REGISTRATION_DATE, DOB, SEX, SSC, PICKUP_NAME, PICKUP_ADDRESS, PICKUP_CITY, PICKUP_STATE, PICKUP_ZIP, RACE, PICKUP_DAY, PICKUP_TIME, RETURN_TIME, TOTAL_MILES, MEDICARE_PHONE, MEDICATE_PHONE, FACILITY_NAME, FACILITY_ADDRESS, FACILITY_CITY, FACILITY_STATE, FACILITY_ZIP, FACILITY_PHONE, PHYSICIAN_NAME, PHYSICIAN_ADDRESS, PHYSICIAN_CITY, PHYSICIAN_PHONE, NAME_RP1, RELATIONSHIP_RP1, PHONE_RP1, CELL_RP1, NAME_RP2, RELATIONSHIP_RP2, PHONE_RP2, CELL_RP2, NAME_RP3, RELATIONSHIP_RP3, PHONE_RP3, CELL_RP3, MEDICAL_HISTORY, MEDI_NECESSITY_TRAN, ChiefComplaints, FamilyComplaints, Allergies, DocterNarrative }).ToArray();
        }

        private static string PatientParams(int first, bool set)
        {
            // Each column yields one comma-led piece: ",@p7" for an insert, or ",Name=@p2" for an
            // update when first is 2. The leading comma joins the pieces onto the list that comes
            // before them.
            return string.Concat(PatientColumns.Split(',').Select((c, i) => "," + (set ? c + "=" : "") + "@p" + (first + i)));
        }

        public bool Add()
        {
            // The seven leading columns take @p0..@p6, and the patient columns follow from @p7.
            // This matches the seven leading values passed to PatientValues.
            return BLQuery.Run(ConnectionString, "INSERT INTO " + TableName + " (" + BL_ATTACHMENT_Constants.PATIENT_ID + "," + ADDRESS_Constants.ADDRESSID + ",PATIENT_ADDEDBY," + BL_ATTACHMENT_Constants.ATTACH_FORFACESHEET + "," + BL_ATTACHMENT_Constants.FILENAME + "," + BL_ATTACHMENT_Constants.CREATION_DATE + "," + BL_ATTACHMENT_Constants.CREATEDBY + "," + PatientColumns + ") VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6" + PatientParams(7, false) + ")",
                PatientValues(PATIENT_ID, ADDRESSID, PATIENT_ADDEDBY, ATTACH_FOEFACESHEET, FILENAME, CREATION_DATE, CREATEDBY));
        }

        /// <summary>Writes the fields to the rows where fieldName is value; the attachment only when one is given (an unchanged one is not reloaded).</summary>
        public bool Update(string fieldName, string value)
        {
            // Without an attachment the patient placeholders start at @p2; with one, the four
            // attachment columns take @p2..@p5 and the patient placeholders start at @p6.
            string attachment = ATTACH_FOEFACESHEET == null ? "" : "," + BL_ATTACHMENT_Constants.ATTACH_FORFACESHEET + "=@p2," + BL_ATTACHMENT_Constants.FILENAME + "=@p3," + BL_ATTACHMENT_Constants.CREATION_DATE + "=@p4," + BL_ATTACHMENT_Constants.CREATEDBY + "=@p5";
            object[] values = ATTACH_FOEFACESHEET == null ? new object[] { value, ADDRESSID } : new object[] { value, ADDRESSID, ATTACH_FOEFACESHEET, FILENAME, CREATION_DATE, CREATEDBY };
            // @p0 is always the WHERE value and @p1 the ADDRESSID. values.Length, either 2 or 6,
            // sets where the patient placeholders begin.
            return BLQuery.Run(ConnectionString, "UPDATE " + TableName + " SET " + ADDRESS_Constants.ADDRESSID + "=@p1" + attachment + PatientParams(values.Length, true) + " WHERE " + fieldName + "=@p0",
                PatientValues(values));
        }

        public DataSet FetchDataSet(string fieldName, string value)
        {
            // Returns every column of the rows whose named column equals value.
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT * FROM " + TableName + " WHERE " + fieldName + "=@p0", value);
        }

        /// <summary>The saved patients by name: column 0 = PATIENT_ID, then the name and the date of birth.</summary>
        public DataSet FetchDataSet()
        {
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT PATIENT_ID, Name, DOB FROM " + TableName + " ORDER BY Name");
        }

        /// <summary>Rows[0][0] = the number of patients whose fieldName is value.</summary>
        public DataSet CheckDuplicationOfSSN(string fieldName, string value)
        {
            // A count above 0 means the value is already in use.
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT COUNT(*) FROM " + TableName + " WHERE " + fieldName + "=@p0", value);
        }

        /// <summary>The ADDRESSID of the patient's row; 0 if none.</summary>
        public long GetAddressId(long patientId)
        {
            DataSet set = BLQuery.Fetch(ConnectionString, TableName, "SELECT " + ADDRESS_Constants.ADDRESSID + " FROM " + TableName + " WHERE " + BL_ATTACHMENT_Constants.PATIENT_ID + "=@p0", patientId);
            // Returns 0 when the fetch gives no DataSet, when no row matches, or when the column
            // is NULL.
            return set == null || set.Tables[0].Rows.Count == 0 || set.Tables[0].Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt64(set.Tables[0].Rows[0][0]);
        }
    }
}
