namespace Medical
{
    using System.Data;

    /// <summary>The run reports (the calls), on the columns of Run_Constants.</summary>
    public class BL_RUN_REPORT
    {
        public string ConnectionString = "";

        /// <summary>The amount to pay of a call, or "" when there is none.</summary>
        public string LoadAmtOfSelectedCall(string callNo)
        {
            DataSet set = BLQuery.Fetch(ConnectionString, "RUN_REPORT", "SELECT " + Run_Constants.AMUOUNTTOPAY + " FROM RUN_REPORT WHERE CALL_NO = @p0", callNo);
            if (set == null || set.Tables[0].Rows.Count == 0)
                return "";
            return set.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>Marks a run report deleted (flag) by the user.</summary>
        public bool Update(string runId, string flag, string userCode)
        {
            return BLQuery.Run(ConnectionString, "UPDATE RUN_REPORT SET " + Run_Constants.RUN_REPORT_DELETED + " = @p0, " + Run_Constants.RUN_REPORT_DELETEDBY
                + " = @p1 WHERE " + Run_Constants.RUN_ID + " = @p2", flag, userCode, runId);
        }
    }
}
