/*
 * Holds six public static strings, each set once at class initialization by passing an encoded
 * literal to StringDecoder.Decode.
 */
namespace Medical
{
    public class CUSTOMTEMPLATE_Constants
    {

        /// <summary>
        /// Code that reads these fields gets the decoded result, not the literal text.
        /// </summary>
        public static string TEMP_ID = StringDecoder.Decode("VABFAE0AUABfAEkARAA=");
        public static string CALLNUMBER = StringDecoder.Decode("QwBBAEwATABOAFUATQBCAEUAUgA=");
        public static string FIELDNAME = StringDecoder.Decode("RgBJAEUATABEAE4AQQBNAEUA");
        public static string FIELDVALUE = StringDecoder.Decode("RgBJAEUATABEAFYAQQBMAFUARQA=");
        public static string CREATION_DATE = StringDecoder.Decode("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=");
        public static string CREATEDBY = StringDecoder.Decode("QwBSAEUAQQBUAEUARABCAFkA");

    }
}
