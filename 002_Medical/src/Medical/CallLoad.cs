namespace Medical
{
    using System;
    using System.Data;

    /// <summary>The call lists of CallManagement: the run reports of a payment stage and company, not deleted,
    /// by run date and patient.</summary>
    public class CallLoad
    {
        public string connectionString = "";

        /// <summary>The columns CallManagement reads: the patient's name and the unit under the names its grid shows
        /// (ApplyViewSetting), and the run's own columns.</summary>
        private static string Select()
        {
            return "SELECT " + Run_Constants.RUN_ID + ", CALL_NO, " + Run_Constants.PATIENT_ID
                + ", (SELECT NAME FROM PATIENT_MASTER WHERE PATIENT_MASTER.PATIENT_ID = RUN_REPORT.PATIENT_ID) AS '" + b.l("UABBAFQASQBFAE4AVABfAE4AQQBNAEUA") + "', "
                + Run_Constants.UNIT_ID + " AS '" + b.l("VQBOAEkAVAAgAE4ATwA=") + "', " + Run_Constants.RUN_DATE + ", TRANSFER_DATE, "
                + Run_Constants.TRANS_TYPE + ", " + Run_Constants.TOTAL_MILES + ", " + Run_Constants.MEDIC + ", " + Run_Constants.DRIVER + ", "
                + Run_Constants.PAYMENTSTAGE + ", " + Run_Constants.STATUS + ", " + Run_Constants.USERID
                + " FROM RUN_REPORT WHERE " + Run_Constants.PAYMENTSTAGE + " = @p0 AND " + Run_Constants.COMPANYNAME + " = @p1 AND "
                + Run_Constants.RUN_REPORT_DELETED + " = 0";
        }

        /// <summary>The calls of a stage run between two dates (from, to: the run-date range, both included).</summary>
        public DataSet loadPatientCall(string status, string from, string to, string company)
        {
            return loadPatientCalls(status, from, to, 0, "", company);
        }

        /// <summary>The calls of a stage and one patient (patientFilter: the patient id) run between two dates.</summary>
        public DataSet loadPatientCalls(string status, string from, string to, string patientFilter, string company)
        {
            return loadPatientCalls(status, from, to, Convert.ToInt64(patientFilter), "", company);
        }

        /// <summary>The calls of a stage, of one patient (patientId; 0: every patient), from or to one location (the run's
        /// ORIGINAL_NAME or DESTINATION_NAME; "": every location), run between two dates (from "": any date).</summary>
        public DataSet loadPatientCalls(string status, string from, string to, long patientId, string location, string company)
        {
            string where = (from == "" ? "" : " AND " + Run_Constants.RUN_DATE + " BETWEEN @p2 AND @p3")
                + (patientId == 0 ? "" : " AND " + Run_Constants.PATIENT_ID + " = @p4")
                + (location == "" ? "" : " AND (" + Run_Constants.ORIGINAL_NAME + " = @p5 OR " + Run_Constants.DESTINATION_NAME + " = @p5)");
            return BLQuery.Fetch(connectionString, "RUN_REPORT", Select() + where + " ORDER BY " + Run_Constants.RUN_DATE, status, company, from, to, patientId, location);
        }

        /// <summary>All the calls of a stage.</summary>
        public DataSet loadPatientCalls(string status, string company)
        {
            return loadPatientCalls(status, "", "", 0, "", company);
        }

        /// <summary>How many calls the tab of this code holds now (the refresh timer reloads the tab when it changes):
        /// the calls of that payment stage, or the old calls for the Old-calls tab's code.</summary>
        public long GetCurrnetCallCount(string tabCode, string company)
        {
            DataSet set = tabCode == b.l("TwBMAEQA")
                ? BLQuery.Fetch(connectionString, "OLDCALLSMG", "SELECT COUNT(*) FROM OLDCALLSMG")
                : BLQuery.Fetch(connectionString, "RUN_REPORT", "SELECT COUNT(*) FROM RUN_REPORT WHERE " + Run_Constants.PAYMENTSTAGE + " = @p0 AND "
                    + Run_Constants.COMPANYNAME + " = @p1 AND " + Run_Constants.RUN_REPORT_DELETED + " = 0", tabCode, company);
            return set == null ? 0 : Convert.ToInt64(set.Tables[0].Rows[0][0]);
        }
    }
}
