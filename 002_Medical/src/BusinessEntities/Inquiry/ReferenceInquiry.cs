/*
 * Answers lookups against a database through Medical.DBInterface: one method returns a table of
 * rows, and the rest report whether a matching record exists. Each public method joins b.l
 * fragments with its argument (string arguments first pass through Escape, which doubles single
 * quotes) into one query. It then runs the query with the shared ConnectionString. The existence
 * checks share one pattern: a null DataSet gives Result false; otherwise Result is true, and count
 * becomes 1 when HasRecords finds a positive number in the first cell. Apart from ConnectionString
 * the class holds no state, so once that is set the methods can be called in any order.
 */
using System;
using System.Data;
using Medical;


namespace BusinessEntities.Inquiry
{
    /// <summary>
    /// Each method builds its own DBInterface instead of keeping one in a field, so the only
    /// setting an instance carries is ConnectionString.
    /// </summary>
    class MasterRecordCheck
    {

        /// <summary>
        /// Every query method passes this value to retriveDatabase, so it has to be assigned before
        /// any of them is called.
        /// </summary>
        public string ConnectionString = "";
      
        /// <summary>
        /// Unlike the other methods, this returns rows rather than a result flag, so callers get
        /// the first table of the DataSet, or null when retriveDatabase returns null.
        /// </summary>
        public DataTable GetPlanIdsOfInsuranceCompany(string insurance)
        {
            // The company name is spliced between two quoted fragments after Escape, so a name
            // like O'Neil reaches the query as O''Neil.
            string query = b.l("UwBFAEwARQBDAFQAIABQAEEAVABJAEUATgBUAF8ASQBEACAARgBSAE8ATQAgAFAAQQBUAEkARQBOAFQAXwBJAE4AUwBVAFIAQQBOAEMARQBJAE4ARgBPACAAVwBIAEUAUgBFACAAUABSAEkAXwBJAE4AUwBVAFIAQQBOAEMARQAgAD0AIAAnAA==") + Escape(insurance) + b.l("JwA=");
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            DataSet plans = db.retriveDatabase(query, this.ConnectionString, b.l("UABBAFQASQBFAE4AVABfAEkATgBTAFUAUgBBAE4AQwBFAEkATgBGAE8A"));
            // Only the first table is handed back. The null check lets callers tell "no DataSet"
            // (null) apart from "no rows" (an empty table).
            return plans == null ? null : plans.Tables[0];
        }
        /// <summary>
        /// The patient id is a long, so string.Concat appends its decimal text (42 becomes "42")
        /// and Escape is not needed.
        /// </summary>
        public result CheckPlanExistence(long patientId)
        {
            string query = string.Concat(b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAgAFcASABFAFIARQAgAFIAVQBOAF8AUgBFAFAATwBSAFQALgBQAEEAVABJAEUATgBUAF8ASQBEACAAPQAgAA=="), patientId);
            result outcome = new result();
            DataSet data = null;
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            data = db.retriveDatabase(query, this.ConnectionString, b.l("SQBOAFMAVQBSAEEATgBDAEUAXwBDAE8ATQBQAEEATgBZAA=="));
            // A null DataSet is the only case reported as Result false. The caller should then
            // read it as "could not check", not as "not found".
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                // count is set only on a positive first cell and is never assigned otherwise, so
                // it stays at whatever default the result type gives it. A stored count of 5 still
                // yields count 1.
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// The escaped facility name is inserted twice, once after each quoted fragment, so a match
        /// on either compared column counts as a hit.
        /// </summary>
        public result CheckLocationExistence(string facilityName)
        {
            string query = string.Concat(b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAgAFcASABFAFIARQAgAE8AUgBJAEcASQBOAEEATABfAE4AQQBNAEUAIAA9ACAAJwA="), Escape(facilityName), b.l("JwAgAE8AUgAgAEQARQBTAFQASQBOAEEAVABJAE8ATgBfAE4AQQBNAEUAPQAgACcA"), Escape(facilityName), b.l("JwA="));
            result outcome = new result();
            DataSet data = null;
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            data = db.retriveDatabase(query, this.ConnectionString, b.l("SQBOAFMAVQBSAEEATgBDAEUAXwBDAE8ATQBQAEEATgBZAA=="));
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// Follows the same null-then-HasRecords pattern as CheckPlanExistence. Only the query
        /// text, built from the escaped group name, and the third argument to retriveDatabase
        /// differ.
        /// </summary>
        public result GroupHasEmployees(string groupName)
        {
            string query = b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAARQBNAFAATABPAFkARQBFAF8ATQBBAFMAVABFAFIAIABXAEgARQBSAEUAIABHAFIATwBVAFAATgBBAE0ARQAgAD0AIAAnAA==") + Escape(groupName) + b.l("JwA=");
            result outcome = new result();
            DataSet data = null;
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            data = db.retriveDatabase(query, this.ConnectionString, b.l("RwBSAE8AVQBQAF8ATQBBAE4AQQBHAEUA"));
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// Same pattern as CheckPlanExistence. The user id is escaped and placed between two quoted
        /// fragments.
        /// </summary>
        public result UserHasRunReports(string userId)
        {
            string query = b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAgAFcASABFAFIARQAgAFUAUwBFAFIASQBEACAAPQAgACcA") + Escape(userId) + b.l("JwA=");
            result outcome = new result();
            DataSet data = null;
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            data = db.retriveDatabase(query, this.ConnectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="));
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// Like CheckLocationExistence, the escaped crew member value appears twice in the query,
        /// so a record matching either condition makes count 1.
        /// </summary>
        public result CrewMemberHasRunReports(string crewMember)
        {
            string query = string.Concat(b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAgAFcASABFAFIARQAgAE0ARQBEAEkAQwAgAD0AIAAnAA=="), Escape(crewMember), b.l("JwAgAE8AUgAgAEQAUgBJAFYARQBSACAAPQAgACcA"), Escape(crewMember), b.l("JwA="));
            result outcome = new result();
            DataSet data = null;
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            data = db.retriveDatabase(query, this.ConnectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="));
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// Same existence pattern. The escaped user name is the only value spliced into the query.
        /// </summary>
        public result UserHasAddedPatients(string userName)
        {
            string query = b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAUABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSACAAVwBIAEUAUgBFACAAUABBAFQASQBFAE4AVABfAEEARABEAEUARABCAFkAIAA9ACAAJwA=") + Escape(userName) + b.l("JwA=");
            result outcome = new result();
            DataSet data = null;
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            data = db.retriveDatabase(query, this.ConnectionString, b.l("UABBAFQASQBFAE4AVABfAE0AQQBTAFQARQBSAA=="));
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// Same two-slot shape as CrewMemberHasRunReports, but the middle fragment is built by
        /// concatenating two b.l results before string.Concat joins everything.
        /// </summary>
        public result CrewMemberHasDispatches(string crewMember)
        {
            string query = string.Concat(b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAARABJAFMAUABBAFQAQwBIACAAVwBIAEUAUgBFACAATQBFAEQASQBDACAAPQAgACcA"), Escape(crewMember), b.l("JwA=") + b.l("IABPAFIAIABEAFIASQBWAEUAUgAgAD0AIAAnAA=="), Escape(crewMember), b.l("JwA="));
            result outcome = new result();
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            DataSet data = db.retriveDatabase(query, this.ConnectionString, b.l("RABJAFMAUABBAFQAQwBIAA=="));
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// Same existence pattern as the other checks, with the escaped unit id as the single
        /// inserted value.
        /// </summary>
        public result UnitHasRunReports(string unitId)
        {
            string query = string.Concat(b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAgAFcASABFAFIARQAgAFUATgBJAFQAXwBJAEQAIAA9ACAAJwA="), Escape(unitId), b.l("JwA="));
            result outcome = new result();
            DataSet data = null;
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            data = db.retriveDatabase(query, this.ConnectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="));
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// Same existence pattern, with the escaped transport type as the single inserted value.
        /// </summary>
        public result TransportTypeHasRunReports(string transportType)
        {
            string query = string.Concat(b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAgAFcASABFAFIARQAgAFQAUgBBAE4AUwBfAFQAWQBQAEUAIAA9ACAAJwA="), Escape(transportType), b.l("JwA="));
            result outcome = new result();
            DataSet data = null;
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            data = db.retriveDatabase(query, this.ConnectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="));
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// Same existence pattern, with the escaped call type as the single inserted value.
        /// </summary>
        public result CallTypeHasRunReports(string callType)
        {
            string query = string.Concat(b.l("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAUgBVAE4AXwBSAEUAUABPAFIAVAAgAFcASABFAFIARQAgAEMAQQBMAEwAXwBUAFkAUABFACAAPQAgACcA"), Escape(callType), b.l("JwA="));
            result outcome = new result();
            DataSet data = null;
            global::Medical.DBInterface db = new global::Medical.DBInterface();
            data = db.retriveDatabase(query, this.ConnectionString, b.l("UgBVAE4AXwBSAEUAUABPAFIAVAA="));
            if (data == null)
            {
                outcome.Result = false;
                return outcome;
            }
            else
            {
                if (this.HasRecords(data))
                {
                    outcome.count = 1;
                }
                outcome.Result = true;
                return outcome;
            }
        }
        /// <summary>
        /// Reads only the first column of the first row of the first table, expecting a count. For
        /// example, a cell holding 3 gives true, while 0 or an empty table gives false.
        /// </summary>
        public bool HasRecords(DataSet data)
        {
            int count = 0;
            try
            {
                // The null and row-count checks guard the common empty cases. A DataSet with no
                // tables, or a cell that Convert.ToInt32 cannot convert (such as DBNull), throws
                // inside the try instead.
                if (data != null && data.Tables[0] != null && data.Tables[0].Rows.Count > 0)
                    count = Convert.ToInt32(data.Tables[0].Rows[0][0]);
            }
            catch
            {
            }
            // Because the empty catch leaves count at 0, every failure above ends here as false
            // rather than propagating.
            if (count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Doubling each single quote lets a value containing an apostrophe stay inside the
        /// surrounding quoted literal. A null input returns null, which string concatenation then
        /// treats as empty text.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
