-- The program's database in its plainest PostgreSQL form: the tables and columns its own SQL reads and writes,
-- reached through the SQL Server stand-in (stubs/SqlServer). Loaded by ./run.sh into a new database.

-- The rights of each employee group (one column a right) and the signed-in users kept alive by the heartbeat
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

-- The calls (run reports) of CallManagement's lists with their edit lock, the hold and denial histories
-- and payments of the calls, the old calls entered by hand, and the multi-database sync flag
CREATE TABLE RUN_REPORT (
    RUN_ID bigint PRIMARY KEY,
    CALL_NO varchar(50),
    PATIENT_ID bigint,
    UNIT_ID varchar(50),
    RUN_DATE date,
    TRANSFER_DATE timestamp,
    TRANS_TYPE varchar(50),
    CALL_TYPE varchar(50),
    TOTAL_MILES real,
    ORIGINAL_NAME varchar(100),
    DESTINATION_NAME varchar(100),
    MEDIC varchar(50),
    DRIVER varchar(50),
    AMUOUNTTOPAY numeric(12,2),
    PAYMENTSTAGE varchar(10),
    STATUS varchar(10),
    USERID varchar(50),
    COMPANYNAME varchar(100),
    RUN_REPORT_DELETED integer NOT NULL DEFAULT 0,
    RUN_REPORT_DELETEDBY varchar(50),
    EDITMODE integer NOT NULL DEFAULT 0,
    REVISEDBY varchar(50)
);
CREATE TABLE HOLD_HISTORY (
    HOLD_ID bigint PRIMARY KEY,
    CALLNUMBER varchar(50),
    HOLD_REASON varchar(500),
    HOLD_DATE varchar(50)
);
CREATE TABLE DENIAL (
    DENAIL_ID bigint PRIMARY KEY,
    CALLNUMBER varchar(50),
    DENAIL_REASON varchar(500),
    DENAIL_DATE varchar(50)
);
CREATE TABLE CALLPAYMENTINFO (
    CALLNUMBER varchar(50),
    CHEQUENO varchar(50),
    CHEQUE_DATE date,
    AMOUNT numeric(12,2)
);
CREATE TABLE OLDCALLSMG (
    OLDID bigint PRIMARY KEY,
    CALLNUMBER bigint,
    PATIENTNAME varchar(100),
    DATEOFSERVICE date,
    PICKUPLOCATION varchar(100),
    DESTLOCATION varchar(100),
    CALLTYPE varchar(50),
    AMOUNTBILLED varchar(20),
    BEGININGMILES real,
    ENDINGMILES real,
    TOTALMILES real,
    ENROUT varchar(20),
    ONSCENE varchar(20),
    LOADING varchar(20),
    ATHOSPITAL varchar(20),
    INSERVICE varchar(20),
    DRIVER varchar(50),
    MEDIC varchar(50),
    PINSURANCE varchar(100),
    SINSURANCE varchar(100),
    STAGE varchar(10),
    OLDCALLDELETED varchar(10),
    OLDCALLDELETEDBY varchar(50)
);
CREATE TABLE SYNCPROCESS (
    RUNNING integer NOT NULL DEFAULT 0
);

-- The patients with their addresses and insurances, the insurance companies, locations, call types,
-- employees and their signatures, the units with their repairs and services, the lifetime signature forms,
-- the company's details and the in-house history of the calls
CREATE TABLE PATIENT_MASTER (
    PATIENT_ID bigint PRIMARY KEY,
    ADDRESSID bigint,
    PATIENT_ADDEDBY varchar(50),
    ATTACH_FORFACESHEET bytea,
    FILENAME varchar(100),
    CREATION_DATE varchar(20),
    CREATEDBY varchar(50),
    Name varchar(100),
    PHONE_NO varchar(100),
    Note varchar(500),
    NoteView varchar(100),
    PATIENT_REGISTRATION_DATE varchar(100),
    DOB varchar(100),
    SEX varchar(100),
    SSC varchar(100),
    PICKUP_NAME varchar(100),
    PICKUP_ADDRESS varchar(500),
    PICKUP_CITY varchar(100),
    PICKUP_STATE varchar(100),
    PICKUP_ZIP varchar(100),
    RACE varchar(100),
    PICKUP_DAY varchar(100),
    PICKUP_TIME varchar(100),
    RETURN_TIME varchar(100),
    TOTAL_MILES varchar(100),
    MEDICARE_PHONE varchar(100),
    MEDICATE_PHONE varchar(100),
    FACILITY_NAME varchar(100),
    FACILITY_ADDRESS varchar(500),
    FACILITY_CITY varchar(100),
    FACILITY_STATE varchar(100),
    FACILITY_ZIP varchar(100),
    FACILITY_PHONE varchar(100),
    PHYSICIAN_NAME varchar(100),
    PHYSICIAN_ADDRESS varchar(500),
    PHYSICIAN_CITY varchar(100),
    PHYSICIAN_PHONE varchar(100),
    NAME_RP1 varchar(100),
    RELATIONSHIP_RP1 varchar(100),
    PHONE_RP1 varchar(100),
    CELL_RP1 varchar(100),
    NAME_RP2 varchar(100),
    RELATIONSHIP_RP2 varchar(100),
    PHONE_RP2 varchar(100),
    CELL_RP2 varchar(100),
    NAME_RP3 varchar(100),
    RELATIONSHIP_RP3 varchar(100),
    PHONE_RP3 varchar(100),
    CELL_RP3 varchar(100),
    MEDICAL_HISTORY varchar(500),
    MEDI_NECESSITY_TRAN varchar(500),
    MEDICATIONS varchar(1000),
    CHIEF_COMPLAINT varchar(1000),
    ALLERGIES varchar(1000),
    DOCTOR_NARRATIVE varchar(2000)
);
CREATE TABLE ADDRESS (
    ADDRESSID bigint PRIMARY KEY,
    PATIENT_ID bigint,
    PATIENT_ADDRESS varchar(200),
    CITY varchar(50),
    STATE varchar(50),
    ZIPCODE varchar(20)
);
CREATE TABLE PATIENT_INSURANCEINFO (
    INSURANCE_ID bigint PRIMARY KEY,
    PATIENT_ID bigint,
    PAN varchar(50),
    PAN_ISSUE_DATE varchar(20),
    PAN_EXPIRE_DATE varchar(20),
    PRI_INSURANCE varchar(100),
    POLICY_NO varchar(50),
    GROUP_NO varchar(50),
    PH_NO_INS varchar(20)
);
CREATE TABLE INSURANCE_COMPANY (
    CO_ID bigint PRIMARY KEY,
    CO_NAME varchar(100),
    EDITMODE integer NOT NULL DEFAULT 0,
    REVISEDBY varchar(50),
    CO_ADDRESS varchar(200)
);
CREATE TABLE LOCATION (
    LOCATION_ID bigint PRIMARY KEY,
    LOCATION_NAME varchar(100),
    EDITMODE integer NOT NULL DEFAULT 0,
    REVISEDBY varchar(50),
    LOCATION_ADDRESS varchar(200),
    LOCATION_CITY varchar(50),
    LOCATION_STATE varchar(50),
    LOCATION_ZIPCODE varchar(20),
    LOCATION_PHONE varchar(20),
    BILL varchar(10),
    Note varchar(500),
    NoteView varchar(10)
);
CREATE TABLE CALLTYPE (
    CALL_ID bigint PRIMARY KEY,
    CALL_TYPE varchar(50),
    CREATION_DATE varchar(20),
    CREATEDBY varchar(50),
    EDITMODE integer NOT NULL DEFAULT 0,
    REVISEDBY varchar(50)
);
CREATE TABLE EMPLOYEE_MASTER (
    EMP_ID bigint PRIMARY KEY,
    LOGIN_NAME varchar(50) UNIQUE,
    PASSWORD varchar(50),
    EMPLOYEE_LEVEL varchar(50),
    HIRED_DATE varchar(20),
    FIRST_NAME varchar(50),
    LAST_NAME varchar(50),
    EMP_ADDRESS varchar(200),
    EMP_CITY varchar(50),
    EMP_STATE varchar(50),
    ZIPCODE varchar(20),
    PHONE_NO varchar(20),
    PHONE_OTHER varchar(20),
    GENDER varchar(10),
    DOB varchar(20),
    SSN varchar(20),
    DRIVER_LICENSE_NO varchar(50),
    DRIVER_LICENSE_EXPDATE varchar(20),
    CERTIFICATE_NO varchar(50),
    CERTIFICATE_EXPDATE varchar(20),
    CERTIFICATE_TYPE varchar(50),
    ACTIVE varchar(10),
    EDUCATION varchar(100),
    DATE_OF_HIRED varchar(20),
    CREATION_DATE varchar(20),
    CREATEDBY varchar(50),
    REVISED varchar(10),
    REVISEDBY varchar(50),
    REVISED_DATE varchar(20),
    EDITMODE integer NOT NULL DEFAULT 0,
    GROUPNAME varchar(50)
);
CREATE TABLE EMPLOYEE_SIGN (
    LOGIN_NAME varchar(50) PRIMARY KEY,
    EMP_SIGN bytea,
    CREATION_DATE varchar(20),
    CREATEDBY varchar(50)
);
CREATE TABLE UNIT_DETAILS (
    UNIT_CODE varchar(50) PRIMARY KEY,
    UNIT_NAME varchar(100)
);
CREATE TABLE UNIT_MAINTANANCE (
    MAINTENANCE_ID bigint GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY,
    UNIT_CODE varchar(50),
    INVOICE_NO varchar(50),
    SERVICEDATE varchar(20),
    AMOUNT varchar(20),
    DISCRIPTION varchar(500),
    SERVICE_MILEAGE varchar(20),
    NEXTSERVICE_MILEAGE varchar(20),
    COMPANYNAME varchar(100),
    CREATION_DATE varchar(20),
    CREATEDBY varchar(50),
    REVISED varchar(10),
    REVISEDBY varchar(50),
    REVISED_DATE varchar(20),
    EDITMODE integer NOT NULL DEFAULT 0
);
CREATE TABLE UNIT_REPAIR (
    REPAIR_ID bigint GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY,
    UNIT_CODE varchar(50),
    INVOICE_NO varchar(50),
    DATE varchar(20),
    AMOUNT varchar(20),
    DISCRIPTION varchar(500),
    COMPANYNAME varchar(100),
    MILEAGE varchar(20),
    CREATION_DATE varchar(20),
    CREATEDBY varchar(50),
    REVISED varchar(10),
    REVISED_DATE varchar(20),
    REVISEDBY varchar(50),
    EDITMODE integer NOT NULL DEFAULT 0
);
CREATE TABLE LIFETIME_SIGNATURE (
    SIGNFORM_ID bigint PRIMARY KEY,
    PATIENT_ID bigint,
    FORM_ATTACH bytea,
    FILENAME varchar(100),
    CREATION_DATE varchar(20),
    CREATEDBY varchar(50)
);
CREATE TABLE COMPANYINFO (
    COMPANYNAME varchar(100) PRIMARY KEY,
    ADDRESS varchar(200), CITY varchar(50), PHONE varchar(20), STATE varchar(50), ZIPCODE varchar(20), FAX varchar(20),
    CERTI_NO varchar(50),
    CITY_1 varchar(50), LICENSENO_1 varchar(50), LICEXPDATE_1 varchar(20),
    CITY_2 varchar(50), LICENSENO_2 varchar(50), LICEXPDATE_2 varchar(20),
    CITY_3 varchar(50), LICENSENO_3 varchar(50), LICEXPDATE_3 varchar(20),
    CITY_4 varchar(50), LICENSENO_4 varchar(50), LICEXPDATE_4 varchar(20),
    CITY_5 varchar(50), LICENSENO_5 varchar(50), LICEXPDATE_5 varchar(20),
    TAX_ID varchar(50), MEDICARE_PROVIDER_NO varchar(50), MEDICAID_PROVIDER_NO varchar(50), PRIMARY_TAXONOMY_NO varchar(50),
    TPI_NO varchar(50), MTI_NO varchar(50), NPI_NO varchar(50), COLOR varchar(20),
    COMPANYIMAGE bytea
);
CREATE TABLE INHOUSE_HISTORY (
    INHOUSE_ID bigint PRIMARY KEY,
    CALLNUMBER varchar(50),
    INVOICE_NO varchar(50),
    INHOUSE_DATE varchar(20),
    CREATION_DATE varchar(20),
    CREATEDBY varchar(50)
);

-- The files attached to the calls, which CallManagement lists and opens
CREATE TABLE RUN_ATTACHMENT (
    ATTACHID bigint PRIMARY KEY,
    CALL_NO varchar(50),
    FILENAME varchar(100),
    ATTACHMENT bytea,
    CREATION_DATE varchar(20),
    CREATEDBY varchar(50)
);

-- The dispatches of the crews (BL_DISPATCH_Constants), which the crew-member check of MasterRecordCheck reads
CREATE TABLE DISPATCH (
    DISPATCH_ID bigint PRIMARY KEY,
    UNIT_CODE varchar(50), DATE varchar(20), PATIENT_ID bigint, SSN varchar(20), CALL_NO varchar(50),
    DISPATCH_TIME varchar(20), ENROUTE_TIME varchar(20), CLEAR_TIME varchar(20), CALLOFF_TIME varchar(20),
    PICKUP_LOCATION varchar(100), DEST_LOCATION varchar(100), PICKUP_ADDRESS varchar(200), DESTINATION_ADDRESS varchar(200),
    URGENCY varchar(50), REQUIRE_OXYGEN varchar(10), WEIGHT varchar(20), CALLTYPE varchar(50), TRANSTYPE varchar(50),
    REASONOFSTRETCHER varchar(500), CHIEF_COMPLAINT varchar(500), DRIVER varchar(50), MEDIC varchar(50),
    OFFICE_NAME varchar(100), USERNAME varchar(50), DISPATCH_FROM varchar(100), COMPARED varchar(10),
    CREATION_DATE varchar(20), CREATEDBY varchar(50)
);

-- What a first run needs, one company and one employee (login admin, password admin) whose group has every right
INSERT INTO COMPANYINFO (COMPANYNAME, ADDRESS, CITY, STATE, ZIPCODE, PHONE, COLOR)
    VALUES ('Medical Transport', '1 Main Street', 'Springfield', 'IL', '62701', '217-555-0100', '-16777216');
INSERT INTO EMPLOYEE_GROUP VALUES ('ADMIN', true, true, true, true, true, true, true, true, true, true, true, true, true,
    true, true, true, true, true, true);
INSERT INTO EMPLOYEE_MASTER (EMP_ID, LOGIN_NAME, PASSWORD, EMPLOYEE_LEVEL, FIRST_NAME, LAST_NAME, ACTIVE, GROUPNAME)
    VALUES (1, 'admin', 'admin', 'Administrator', 'System', 'Administrator', 'Y', 'ADMIN');
