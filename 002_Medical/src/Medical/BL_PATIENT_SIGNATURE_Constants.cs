/*
 * Exposes two static strings, each produced by StringDecoder.Decode from an encoded literal before
 * first use.
 */
namespace Medical
{
    public class BL_PATIENT_SIGNATURE_Constants
    {
        public static string EMP_USERNAME = StringDecoder.Decode("RQBNAFAAXwBVAFMARQBSAE4AQQBNAEUA");
        public static string EMP_SIGN = StringDecoder.Decode("RQBNAFAAXwBTAEkARwBOAA==");
    }
}
