/*
 * Adds and reads a patient's insurance rows through BLQuery, and finds the patient's current
 * insurance as the row with the largest INSURANCE_ID.
 */
namespace Medical
{
    using System;
    using System.Data;

    /// <summary>A patient's insurance; a change is added as a new row.</summary>
    public class BL_PATIENT_INSURANCEINFO
    {
        private const string TableName = "PATIENT_INSURANCEINFO";
        public string ConnectionString = "";
        public long PATIENT_ID;
        public long INSURANCE_ID;
        public string PAN;
        public string PAN_ISSUE_DATE;
        public string PAN_EXPIRE_DATE;
        public string PRI_INSURANCE;
        public string POLICY_NO;
        public string GROUP_NO;
        public string PH_NO_INS;

        public bool Add()
        {
            // INSURANCE_ID is taken from the field as it stands and not generated here; the nine
            // values go as @p0 to @p8.
            return BLQuery.Run(ConnectionString, "INSERT INTO " + TableName + " (INSURANCE_ID,PATIENT_ID,PAN,PAN_ISSUE_DATE,PAN_EXPIRE_DATE,PRI_INSURANCE,POLICY_NO,GROUP_NO,PH_NO_INS) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
                INSURANCE_ID, PATIENT_ID, PAN, PAN_ISSUE_DATE, PAN_EXPIRE_DATE, PRI_INSURANCE, POLICY_NO, GROUP_NO, PH_NO_INS);
        }

        public DataSet FetchDataSet(string fieldName, string value)
        {
            return BLQuery.Fetch(ConnectionString, TableName, "SELECT * FROM " + TableName + " WHERE " + fieldName + "=@p0", value);
        }

        /// <summary>The patient's current insurance: the newest of its rows; 0 if none.</summary>
        public long GetInsuranceId(long patientId)
        {
            // MAX over no matching rows still returns one row holding NULL, so the DBNull check
            // below is needed as well as the row count.
            DataSet set = BLQuery.Fetch(ConnectionString, TableName, "SELECT MAX(INSURANCE_ID) FROM " + TableName + " WHERE PATIENT_ID=@p0", patientId);
            // A missing DataSet, no rows or a NULL maximum all give 0; rows with ids 3 and 7 give
            // 7.
            return set == null || set.Tables[0].Rows.Count == 0 || set.Tables[0].Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt64(set.Tables[0].Rows[0][0]);
        }
    }
}
