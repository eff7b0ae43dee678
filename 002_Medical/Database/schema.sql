-- The program's database in its plainest PostgreSQL form: the tables and columns its own SQL reads and writes,
-- reached through the SQL Server stand-in (stubs/SqlServer). Loaded by ./run.sh into a new database.

-- start: the rights of each employee group (one column a right) and the signed-in users kept alive by the heartbeat
CREATE TABLE EMPLOYEE_GROUP (
    GROUPNAME varchar(50) PRIMARY KEY,
    Add_Employee boolean NOT NULL DEFAULT false, Add_Insurance_Company boolean NOT NULL DEFAULT false,
    Add_Location boolean NOT NULL DEFAULT false, Billing_Office boolean NOT NULL DEFAULT false,
    Calls_FinalDenial boolean NOT NULL DEFAULT false, Calls_In_Process boolean NOT NULL DEFAULT false,
    Calls_Not_Paid boolean NOT NULL DEFAULT false, Calls_ProcessDenial boolean NOT NULL DEFAULT false,
    Delete_Invoice boolean NOT NULL DEFAULT false, Delete_Location boolean NOT NULL DEFAULT false,
    Delete_Payment boolean NOT NULL DEFAULT false, Edit_Employee boolean NOT NULL DEFAULT false,
    Edit_Insurance_Company boolean NOT NULL DEFAULT false, Edit_Location boolean NOT NULL DEFAULT false,
    Edit_Run_Report boolean NOT NULL DEFAULT false, FullyPaid_Calls_Report boolean NOT NULL DEFAULT false,
    Hold_Calls boolean NOT NULL DEFAULT false, Inhouse_Calls boolean NOT NULL DEFAULT false,
    PartiallyPaid_Calls_Report boolean NOT NULL DEFAULT false
);
CREATE TABLE ONLINE_USERS (
    USER_CODE varchar(50) NOT NULL,
    IP_ADDRESS varchar(50) NOT NULL,
    LAST_BEAT timestamp
);
