/*
 * Holds the values of one login as instance fields. The machine address and the group rights are
 * static, so they are shared by every Session.
 */
namespace Medical
{
    /// <summary>The signed-in employee, the company and the rights of the employee's group, filled by the start after a good login.</summary>
    public class Session
    {
        public string MsgTitle = "";
        public string connectionString = "";
        public string userCode = "";
        public string LoginName = "";
        public string level = "";
        public string CompanyName = "";
        public string CompanyAddress = "";
        public string Color = "0";
        public string TakenRecordIsModified = "";
        public string RecordDeleted = "";
        public string TakenRecordIsNotDeleted = "";

        /// <summary>
        /// Not a bool, so the reflection loop in AfterLogin skips it.
        /// </summary>
        public static string CurrentIPAddress = "";

        /// <summary>
        /// Set by name from the EMPLOYEE_GROUP columns, so adding a bool here needs a matching
        /// column.
        /// </summary>
        public static bool Add_Employee, Add_Insurance_Company, Add_Location, Billing_Office, Calls_FinalDenial,
            Calls_In_Process, Calls_Not_Paid, Calls_ProcessDenial, Delete_Invoice, Delete_Location, Delete_Payment,
            Edit_Employee, Edit_Insurance_Company, Edit_Location, Edit_Run_Report, FullyPaid_Calls_Report, Hold_Calls,
            Inhouse_Calls, PartiallyPaid_Calls_Report;
    }
}
