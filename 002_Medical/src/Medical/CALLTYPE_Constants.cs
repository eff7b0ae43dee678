/*
 * Holds six public static strings used as call-type constants, each set from the result of
 * StringDecoder.Decode applied to an encoded literal.
 */
namespace Medical
{
    public class CALLTYPE_Constants
    {
        /// <summary>
        /// These initializers run once, in declaration order, before any field here is first read.
        /// </summary>
        public static string CALL_ID = StringDecoder.Decode("QwBBAEwATABfAEkARAA=");
        public static string CALL_TYPE = StringDecoder.Decode("QwBBAEwATABfAFQAWQBQAEUA");
        public static string CREATION_DATE = StringDecoder.Decode("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=");
        public static string CREATEDBY = StringDecoder.Decode("QwBSAEUAQQBUAEUARABCAFkA");
        public static string EDITMODE = StringDecoder.Decode("RQBEAEkAVABNAE8ARABFAA==");
        public static string REVISEDBY = StringDecoder.Decode("UgBFAFYASQBTAEUARABCAFkA");
    }
}
