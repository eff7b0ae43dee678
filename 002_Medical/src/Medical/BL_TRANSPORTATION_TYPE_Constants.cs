/*
 * Holds five public static strings whose values come from passing encoded literals through
 * StringDecoder.Decode, so other code can read them as named constants.
 */
namespace Medical
{
    public class BL_TRANSPORTATION_TYPE_Constants
    {
        public static string TRANS_ID;
        public static string TRANS_TYPE;        
        public static string CREATION_DATE;
        public static string CREATEDBY;
        public static string EDITMODE;

        /// <summary>
        /// The runtime runs this once, before any of the fields is first read or written, so other
        /// code never sees them unset.
        /// </summary>
        static BL_TRANSPORTATION_TYPE_Constants()
        {
            TRANS_ID = StringDecoder.Decode("VABSAEEATgBTAF8ASQBEAA==");
            TRANS_TYPE = StringDecoder.Decode("VABSAEEATgBTAF8AVABZAFAARQA=");
            CREATION_DATE = StringDecoder.Decode("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=");
            CREATEDBY = StringDecoder.Decode("QwBSAEUAQQBUAEUARABCAFkA");
            EDITMODE = StringDecoder.Decode("RQBEAEkAVABNAE8ARABFAA==");
        }
    }
}
