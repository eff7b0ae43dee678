/*
 * Holds the appointment module's string values as public static fields, each set by passing an
 * encoded literal to StringDecoder.Decode when the type is initialized, so callers read the
 * decoded result instead of the literal. The class has no methods and only groups the values. No
 * field is readonly or const, so any caller can reassign one, and every later reader then sees the
 * new value.
 */
namespace Medical
{
	/// <remarks>
	/// Class for the Manipulation of APPOINTMENT Module
	/// </remarks>
	public class BL_APPOINTMENT_Constants
	{
		#region APPOINTMENT DATAELEMENTS

		/// <summary>
		/// Field initializers run in declaration order during type initialization, so Decode must
		/// already work at that point. An exception thrown inside it reaches callers as a
		/// TypeInitializationException on first use of any field in this class.
		/// </summary>
		public static string APPOINTMENT_ONDATE = StringDecoder.Decode("QQBQAFAATwBJAE4AVABNAEUATgBUAF8ATwBOAEQAQQBUAEUA") ;
		public static string APPOINTMENT_ONTIME = StringDecoder.Decode("QQBQAFAATwBJAE4AVABNAEUATgBUAF8ATwBOAFQASQBNAEUA") ; 
		/// <summary>
		/// Decoded from the same literal as BL_ATTACHMENT_Constants.PATIENT_ID, so both classes
		/// pass identical input to Decode.
		/// </summary>
		public static string PATIENT_ID = StringDecoder.Decode("UABBAFQASQBFAE4AVABfAEkARAA=") ; 
		/// <summary>
		/// Assigned string.Empty directly with no Decode call, unlike the decoded fields around it.
		/// </summary>
		public static string ROOM_NO = string.Empty ;
		public static string PICKUP_NAME = StringDecoder.Decode("UABJAEMASwBVAFAAXwBOAEEATQBFAA==") ; 
		public static string PICKUP_ADDRESS = StringDecoder.Decode("UABJAEMASwBVAFAAXwBBAEQARABSAEUAUwBTAA==") ; 
		public static string DEST_NAME = StringDecoder.Decode("RABFAFMAVABfAE4AQQBNAEUA") ; 
		public static string DEST_ADDRESS = StringDecoder.Decode("RABFAFMAVABfAEEARABEAFIARQBTAFMA") ; 
		public static string PHONE_NO = StringDecoder.Decode("UABIAE8ATgBFAF8ATgBPAA==") ; 
		public static string TRANSTYPE = StringDecoder.Decode("VABSAEEATgBTAFQAWQBQAEUA") ; 
		public static string APPOINTMENT_DONE=StringDecoder.Decode("QQBQAFAATwBJAE4AVABNAEUATgBUAF8ARABPAE4ARQA=") ; 
		public static string APPOINTMENT_TAKENBY =StringDecoder.Decode("QQBQAFAATwBJAE4AVABNAEUATgBUAF8AVABBAEsARQBOAEIAWQA=") ; 
		public static string APPOINTMENT_GIVENBY=StringDecoder.Decode("QQBQAFAATwBJAE4AVABNAEUATgBUAF8ARwBJAFYARQBOAEIAWQA=") ; 
		public static string DATEOFGIVEN	=StringDecoder.Decode("RABBAFQARQBPAEYARwBJAFYARQBOAA==") ;
		public static string TIMEOFGIVEN	=StringDecoder.Decode("VABJAE0ARQBPAEYARwBJAFYARQBOAA==") ;
		public static string SPECIAL_NOTE	=StringDecoder.Decode("UwBQAEUAQwBJAEEATABfAE4ATwBUAEUA") ;
		public static string BILL			=StringDecoder.Decode("QgBJAEwATAA=") ;
		public static string REVISED		=StringDecoder.Decode("UgBFAFYASQBTAEUARAA=") ;
		public static string REVISEDBY	=StringDecoder.Decode("UgBFAFYASQBTAEUARABCAFkA") ;
		public static string REVISED_DATE	=StringDecoder.Decode("UgBFAFYASQBTAEUARABfAEQAQQBUAEUA") ;
		public static string PICKUP_TIME		=StringDecoder.Decode("UABJAEMASwBVAFAAXwBUAEkATQBFAA==") ;
		public static string CALL_TYPE		=StringDecoder.Decode("QwBBAEwATABfAFQAWQBQAEUA") ;
		/// <summary>
		/// Like ROOM_NO, assigned string.Empty without calling Decode.
		/// </summary>
		public static string BYWHOM		=string.Empty ;
		public static string REASON		=StringDecoder.Decode("UgBFAEEAUwBPAE4A") ;
		public static string PICKUP_CITY = StringDecoder.Decode("UABJAEMASwBVAFAAXwBDAEkAVABZAA==") ;
		public static string PICKUP_ZIP = StringDecoder.Decode("UABJAEMASwBVAFAAXwBaAEkAUAA=") ;
		public static string DEST_CITY = StringDecoder.Decode("RABFAFMAVABfAEMASQBUAFkA") ;
		public static string DEST_ZIP = StringDecoder.Decode("RABFAFMAVABfAFoASQBQAA==") ;
		public static string OFFICE_NAME = StringDecoder.Decode("TwBGAEYASQBDAEUAXwBOAEEATQBFAA==") ;

		#endregion
	}
}
