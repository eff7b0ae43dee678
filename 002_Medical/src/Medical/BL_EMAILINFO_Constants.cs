/*
 * Holds five named string values, each decoded once by the static constructor through
 * StringDecoder.Decode and then read through the public static fields.
 */
namespace Medical
{
	public class BL_EMAILINFO_Constants
	{
		public static string SMTP_USERNAME;

		public static string SMTP_ADDRESS;

		public static string SMTP_PASS;

		public static string PORT;

		public static string SSL;

		/// <summary>
		/// If a Decode call here throws, every later access to this class fails.
		/// </summary>
		static BL_EMAILINFO_Constants()
		{
			BL_EMAILINFO_Constants.SMTP_USERNAME = StringDecoder.Decode("UwBNAFQAUABfAFUAUwBFAFIATgBBAE0ARQA=");
			BL_EMAILINFO_Constants.SMTP_ADDRESS = StringDecoder.Decode("UwBNAFQAUABfAEEARABEAFIARQBTAFMA");
			BL_EMAILINFO_Constants.SMTP_PASS = StringDecoder.Decode("UwBNAFQAUABfAFAAQQBTAFMA");
			BL_EMAILINFO_Constants.PORT = StringDecoder.Decode("UABPAFIAVAA=");
			BL_EMAILINFO_Constants.SSL = StringDecoder.Decode("UwBTAEwA");
		}
	}
}
