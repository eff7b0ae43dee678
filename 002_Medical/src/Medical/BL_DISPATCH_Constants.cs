/*
 * Holds a set of named string values, each a public static field filled by the static constructor
 * from an encoded literal passed through StringDecoder.Decode. Other code reads these fields by
 * name instead of repeating the literals. The runtime runs the constructor before the first access
 * to any field, so readers see decoded values. The fields are writable, so an assignment elsewhere
 * changes the value for every later reader.
 */
namespace Medical
{
	/// <summary>
	/// Has only static members; an instance adds nothing that the fields don't already hold.
	/// </summary>
	public class BL_DISPATCH_Constants
	{
		/// <summary>
		/// Each field below starts as null and gets its value in the static constructor.
		/// </summary>
		public static string UNIT_CODE;

		public static string DATE;

		public static string PATIENT_ID;

		public static string DISPATCH_TIME;

		public static string ENROUTE_TIME;

		public static string CLEAR_TIME;

		public static string CALLOFF_TIME;

		public static string PICKUP_LOCATION;

		public static string DEST_LOCATION;

		public static string PICKUP_ADDRESS;

		public static string DESTINATION_ADDRESS;

		public static string URGENCY;

		public static string REQUIRE_OXYGEN;

		public static string WEIGHT;

		public static string CALLTYPE;

		public static string REASONOFSTRETCHER;

		public static string CALL_NO;

		public static string SSN;

		public static string CHIEF_COMPLAINT;

		public static string CREATION_DATE;

		public static string CREATEDBY;

		public static string DISPATCH_ID;

		public static string COMPARED;

		public static string DRIVER;

		public static string MEDIC;

		public static string TRANSTYPE;

		public static string OFFICE_NAME;

		public static string USERNAME;

		public static string DISPATCH_FROM;

		/// <summary>
		/// The assignments run in field order, and each is a separate call to Decode, so no result
		/// feeds another. If any Decode call throws, type initialization fails and every later
		/// access to the class raises TypeInitializationException.
		/// </summary>
		static BL_DISPATCH_Constants()
		{
			// Whatever Decode returns is stored as is, with no trimming or null check, so callers
			// get that result unchanged.
			BL_DISPATCH_Constants.UNIT_CODE = StringDecoder.Decode("VQBOAEkAVABfAEMATwBEAEUA");
			BL_DISPATCH_Constants.DATE = StringDecoder.Decode("RABBAFQARQA=");
			BL_DISPATCH_Constants.PATIENT_ID = StringDecoder.Decode("UABBAFQASQBFAE4AVABfAEkARAA=");
			BL_DISPATCH_Constants.DISPATCH_TIME = StringDecoder.Decode("RABJAFMAUABBAFQAQwBIAF8AVABJAE0ARQA=");
			BL_DISPATCH_Constants.ENROUTE_TIME = StringDecoder.Decode("RQBOAFIATwBVAFQARQBfAFQASQBNAEUA");
			BL_DISPATCH_Constants.CLEAR_TIME = StringDecoder.Decode("QwBMAEUAQQBSAF8AVABJAE0ARQA=");
			BL_DISPATCH_Constants.CALLOFF_TIME = StringDecoder.Decode("QwBBAEwATABPAEYARgBfAFQASQBNAEUA");
			BL_DISPATCH_Constants.PICKUP_LOCATION = StringDecoder.Decode("UABJAEMASwBVAFAAXwBMAE8AQwBBAFQASQBPAE4A");
			BL_DISPATCH_Constants.DEST_LOCATION = StringDecoder.Decode("RABFAFMAVABfAEwATwBDAEEAVABJAE8ATgA=");
			BL_DISPATCH_Constants.PICKUP_ADDRESS = StringDecoder.Decode("UABJAEMASwBVAFAAXwBBAEQARABSAEUAUwBTAA==");
			BL_DISPATCH_Constants.DESTINATION_ADDRESS = StringDecoder.Decode("RABFAFMAVABJAE4AQQBUAEkATwBOAF8AQQBEAEQAUgBFAFMAUwA=");
			BL_DISPATCH_Constants.URGENCY = StringDecoder.Decode("VQBSAEcARQBOAEMAWQA=");
			BL_DISPATCH_Constants.REQUIRE_OXYGEN = StringDecoder.Decode("UgBFAFEAVQBJAFIARQBfAE8AWABZAEcARQBOAA==");
			BL_DISPATCH_Constants.WEIGHT = StringDecoder.Decode("");
			BL_DISPATCH_Constants.CALLTYPE = StringDecoder.Decode("QwBBAEwATABUAFkAUABFAA==");
			BL_DISPATCH_Constants.REASONOFSTRETCHER = StringDecoder.Decode("UgBFAEEAUwBPAE4ATwBGAFMAVABSAEUAVABDAEgARQBSAA==");
			BL_DISPATCH_Constants.CALL_NO = StringDecoder.Decode("");
			BL_DISPATCH_Constants.SSN = StringDecoder.Decode("UwBTAE4A");
			BL_DISPATCH_Constants.CHIEF_COMPLAINT = StringDecoder.Decode("QwBIAEkARQBGAF8AQwBPAE0AUABMAEEASQBOAFQA");
			BL_DISPATCH_Constants.CREATION_DATE = StringDecoder.Decode("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=");
			BL_DISPATCH_Constants.CREATEDBY = StringDecoder.Decode("QwBSAEUAQQBUAEUARABCAFkA");
			BL_DISPATCH_Constants.DISPATCH_ID = StringDecoder.Decode("RABJAFMAUABBAFQAQwBIAF8ASQBEAA==");
			BL_DISPATCH_Constants.COMPARED = StringDecoder.Decode("QwBPAE0AUABBAFIARQBEAA==");
			BL_DISPATCH_Constants.DRIVER = StringDecoder.Decode("RABSAEkAVgBFAFIA");
			BL_DISPATCH_Constants.MEDIC = StringDecoder.Decode("TQBFAEQASQBDAA==");
			BL_DISPATCH_Constants.TRANSTYPE = StringDecoder.Decode("VABSAEEATgBTAFQAWQBQAEUA");
			BL_DISPATCH_Constants.OFFICE_NAME = StringDecoder.Decode("TwBGAEYASQBDAEUAXwBOAEEATQBFAA==");
			BL_DISPATCH_Constants.USERNAME = StringDecoder.Decode("VQBTAEUAUgBOAEEATQBFAA==");
			// This is the last assignment; a field added to the class needs its own line here or
			// it stays null.
			BL_DISPATCH_Constants.DISPATCH_FROM = StringDecoder.Decode("RABJAFMAUABBAFQAQwBIAF8ARgBSAE8ATQA=");
		}
	}
}
