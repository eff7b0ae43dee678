/*
 * Supplies four public static strings for employee-signature data, each decoded once in the static
 * constructor before first use. Three of them reuse encoded inputs from EMPLOYEE_Constants.
 */
namespace Medical
{
    public class Emp_Sign_Constants
    {
        public static string LOGIN_NAME;
        public static string EMP_SIGN;
        public static string CREATION_DATE;
        public static string CREATEDBY;

        static Emp_Sign_Constants()
        {
          LOGIN_NAME = StringDecoder.Decode("TABPAEcASQBOAF8ATgBBAE0ARQA=");
          EMP_SIGN = StringDecoder.Decode("RQBNAFAAXwBTAEkARwBOAA==");
          CREATION_DATE = StringDecoder.Decode("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=");
          CREATEDBY = StringDecoder.Decode("QwBSAEUAQQBUAEUARABCAFkA");
        }
    }
}
