/*
 * Holds public static strings, one per employee attribute, which the static constructor fills once
 * by passing encoded literals through StringDecoder.Decode. Other code reads these fields by name
 * instead of repeating the decoded text. The static constructor runs before the first access to
 * any of these fields, so code that reads them through the class never sees them unset. If a
 * Decode call throws, the type fails to initialize and every later access throws a
 * TypeInitializationException.
 */
namespace Medical
{
    /// <summary>
    /// The fields are static and not readonly, so an assignment anywhere else changes the value
    /// every reader sees for the rest of the process.
    /// </summary>
    public class EMPLOYEE_Constants
    {
        public static string EMP_ID;
        public static string LOGIN_NAME;
        public static string PASSWORD;
        public static string EMPLOYEE_LEVEL;
        public static string HIRED_DATE;
        public static string FIRST_NAME;
        public static string LAST_NAME;
        public static string EMP_ADDRESS;
        public static string EMP_CITY;
        public static string EMP_STATE;
        public static string ZIPCODE;
        public static string PHONE_NO;
        public static string CELL_NO;
        public static string PHONE_OTHER;
        public static string GENDER;
        public static string DOB;
        public static string SSN;
        public static string DRIVER_LICENSE_NO;
        public static string DRIVER_LICENSE_EXPDATE;
        public static string CERTIFICATE_NO;
        public static string CERTIFICATE_EXPDATE;
        public static string CERTIFICATE_TYPE;
        public static string ACTIVE;
        public static string EDUCATION;
        public static string DATE_OF_HIRED;
        public static string CREATION_DATE;
        public static string CREATEDBY;
        public static string REVISED;
        public static string REVISEDBY;
        public static string REVISED_DATE;
        public static string EDITMODE;
        public static string GROUPNAME;

        /// <summary>
        /// Assignments run in source order, with one Decode call per field. A single failing input
        /// stops the whole initializer and makes the type unusable.
        /// </summary>
        static EMPLOYEE_Constants()
        {
          EMP_ID = StringDecoder.Decode("RQBNAFAAXwBJAEQA");
          // Uses the same encoded input as Emp_Sign_Constants.LOGIN_NAME, so the two classes agree
          // as long as Decode gives the same output for the same input.
          LOGIN_NAME = StringDecoder.Decode("TABPAEcASQBOAF8ATgBBAE0ARQA=");
          PASSWORD = StringDecoder.Decode("IgBQAEEAUwBTAFcATwBSAEQAIgA=");
          EMPLOYEE_LEVEL = StringDecoder.Decode("RQBNAFAATABPAFkARQBFAF8ATABFAFYARQBMAA==");
          HIRED_DATE = StringDecoder.Decode("SABJAFIARQBEAF8ARABBAFQARQA=");
          FIRST_NAME = StringDecoder.Decode("RgBJAFIAUwBUAF8ATgBBAE0ARQA=");
          LAST_NAME = StringDecoder.Decode("TABBAFMAVABfAE4AQQBNAEUA");
          EMP_ADDRESS = StringDecoder.Decode("RQBNAFAAXwBBAEQARABSAEUAUwBTAA==");
          EMP_CITY = StringDecoder.Decode("RQBNAFAAXwBDAEkAVABZAA==");
          EMP_STATE = StringDecoder.Decode("RQBNAFAAXwBTAFQAQQBUAEUA");
          ZIPCODE = StringDecoder.Decode("WgBJAFAAQwBPAEQARQA=");
          PHONE_NO = StringDecoder.Decode("UABIAE8ATgBFAF8ATgBPAA==");
          CELL_NO = "";
          PHONE_OTHER = StringDecoder.Decode("UABIAE8ATgBFAF8ATwBUAEgARQBSAA==");
          GENDER = StringDecoder.Decode("RwBFAE4ARABFAFIA");
          DOB = StringDecoder.Decode("RABPAEIA");
          SSN = StringDecoder.Decode("UwBTAE4A");
          DRIVER_LICENSE_NO = StringDecoder.Decode("RABSAEkAVgBFAFIAXwBMAEkAQwBFAE4AUwBFAF8ATgBPAA==");
          DRIVER_LICENSE_EXPDATE = StringDecoder.Decode("RABSAEkAVgBFAFIAXwBMAEkAQwBFAE4AUwBFAF8ARQBYAFAARABBAFQARQA=");
          CERTIFICATE_NO = StringDecoder.Decode("QwBFAFIAVABJAEYASQBDAEEAVABFAF8ATgBPAA==");
          CERTIFICATE_EXPDATE = StringDecoder.Decode("QwBFAFIAVABJAEYASQBDAEEAVABFAF8ARQBYAFAARABBAFQARQA=");
          CERTIFICATE_TYPE = StringDecoder.Decode("QwBFAFIAVABJAEYASQBDAEEAVABFAF8AVABZAFAARQA=");
          ACTIVE = StringDecoder.Decode("QQBDAFQASQBWAEUA");
          EDUCATION = StringDecoder.Decode("RQBEAFUAQwBBAFQASQBPAE4A");
          DATE_OF_HIRED = StringDecoder.Decode("RABBAFQARQBfAE8ARgBfAEgASQBSAEUARAA=");
          // CREATION_DATE and CREATEDBY share their encoded inputs with the matching fields in
          // Emp_Sign_Constants.
          CREATION_DATE = StringDecoder.Decode("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=");
          CREATEDBY = StringDecoder.Decode("QwBSAEUAQQBUAEUARABCAFkA");
          REVISED = StringDecoder.Decode("UgBFAFYASQBTAEUARAA=");
          REVISEDBY = StringDecoder.Decode("UgBFAFYASQBTAEUARABCAFkA");
          REVISED_DATE = StringDecoder.Decode("UgBFAFYASQBTAEUARABfAEQAQQBUAEUA");
          EDITMODE = StringDecoder.Decode("RQBEAEkAVABNAE8ARABFAA==");
          GROUPNAME = StringDecoder.Decode("RwBSAE8AVQBQAE4AQQBNAEUA");
        }
    }
}
