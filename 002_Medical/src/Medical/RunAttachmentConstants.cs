/*
 * Holds public static strings, each produced by StringDecoder.Decode in textual order when the
 * class is first initialized; other code reads them by field name.
 */
namespace Medical
{
    /// <summary>
    /// The fields are not readonly, so any assignment replaces the value every later reader sees.
    /// </summary>
    public class RunAttachmentConstants
    {
        public static string ATTACHID = StringDecoder.Decode("QQBUAFQAQQBDAEgASQBEAA==");
        public static string CALL_NO = StringDecoder.Decode("");
        public static string FILENAME = StringDecoder.Decode("RgBJAEwARQBOAEEATQBFAA==");
        public static string ATTACHMENT = StringDecoder.Decode("QQBUAFQAQQBDAEgATQBFAE4AVAA=");
        public static string CREATION_DATE = StringDecoder.Decode("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=");
        public static string CREATEDBY = StringDecoder.Decode("QwBSAEUAQQBUAEUARABCAFkA");
    }
}
