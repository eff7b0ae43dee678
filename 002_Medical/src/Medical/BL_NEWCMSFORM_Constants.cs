/*
 * Holds thirteen public static string fields that get their values once, in the static
 * constructor, by passing encoded literals to StringDecoder.Decode. The fields are not readonly,
 * so any code may reassign them later, and every later reader sees that change.
 */
namespace Medical
{
	public class BL_NEWCMSFORM_Constants
	{
		public static string CMSID;

		public static string PATIENTNAME;

		public static string SSN;

		public static string TRIPDATE;

		public static string DESTINATION;

		public static string ISISNOT;

		public static string BEDCONF;

		public static string OTHER;

		public static string CONDITION;

		public static string PHYSICIANSIGN;

		public static string PHYSICIANDATE;

		public static string NURSESIGN;

		public static string NURSEDATE;

		/// <summary>
		/// The runtime runs this constructor before the first access to any field of the class, so
		/// outside readers see only decoded values.
		/// </summary>
		static BL_NEWCMSFORM_Constants()
		{
			CMSID = StringDecoder.Decode("QwBNAFMASQBEAA==");
			PATIENTNAME = StringDecoder.Decode("UABBAFQASQBFAE4AVABOAEEATQBFAA==");
			SSN = StringDecoder.Decode("UwBTAE4A");
			TRIPDATE = StringDecoder.Decode("VABSAEkAUABEAEEAVABFAA==");
			DESTINATION = StringDecoder.Decode("RABFAFMAVABJAE4AQQBUAEkATwBOAA==");
			ISISNOT = StringDecoder.Decode("SQBTAEkAUwBOAE8AVAA=");
			BEDCONF = StringDecoder.Decode("");
			OTHER = StringDecoder.Decode("TwBUAEgARQBSAA==");
			CONDITION = StringDecoder.Decode("QwBPAE4ARABJAFQASQBPAE4A");
			PHYSICIANSIGN = StringDecoder.Decode("UABIAFkAUwBJAEMASQBBAE4AUwBJAEcATgA=");
			PHYSICIANDATE = StringDecoder.Decode("UABIAFkAUwBJAEMASQBBAE4ARABBAFQARQA=");
			NURSESIGN = StringDecoder.Decode("TgBVAFIAUwBFAFMASQBHAE4A");
			NURSEDATE = StringDecoder.Decode("TgBVAFIAUwBFAEQAQQBUAEUA");
		}
	}
}
