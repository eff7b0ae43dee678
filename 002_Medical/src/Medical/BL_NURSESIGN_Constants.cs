/*
 * Exposes four public static string fields, each filled once by the static constructor from
 * StringDecoder.Decode on an encoded literal; they stay writable afterwards.
 */
namespace Medical
{
	public class BL_NURSESIGN_Constants
	{
		public static string CALLID;

		public static string SIGN;

		public static string CREATION_DATE;

		public static string CREATEDBY;

		static BL_NURSESIGN_Constants()
		{
			CALLID = StringDecoder.Decode("QwBBAEwATABJAEQA");
			SIGN = StringDecoder.Decode("UwBJAEcATgA=");
			CREATION_DATE = StringDecoder.Decode("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=");
			CREATEDBY = StringDecoder.Decode("QwBSAEUAQQBUAEUARABCAFkA");
		}
	}
}
