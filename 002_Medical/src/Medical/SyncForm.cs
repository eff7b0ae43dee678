namespace Medical
{
    using System;
    using System.Data;

    /// <summary>The multi-database sync. Nothing in the program starts one; a running sync is a row of
    /// SYNCPROCESS with RUNNING = 1, which the program never writes, so deleting is never blocked by it.</summary>
    public class SyncForm
    {
        /// <summary>True while a sync runs (records must not be deleted then).</summary>
        public bool CheckSyncProcess(string connectionString)
        {
            DataSet set = BLQuery.Fetch(connectionString, "SYNCPROCESS", "SELECT COUNT(*) FROM SYNCPROCESS WHERE RUNNING = @p0", 1);
            return set != null && Convert.ToInt32(set.Tables[0].Rows[0][0]) > 0;
        }
    }
}
