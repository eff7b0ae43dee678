/*
 * Holds the attachment module's string values as public static, reassignable fields, each set by
 * running an encoded literal through StringDecoder.Decode during type initialization.
 */
using System.Data.SqlClient;

namespace Medical
{
	/// <remarks>
	/// Class for the Manipulation of ATTACHMENT Module
	/// </remarks>
	public class BL_ATTACHMENT_Constants
	{
		#region ATTACHMENT DATAELEMENTS

		/// <summary>
		/// Uses the same literal as BL_APPOINTMENT_Constants.PATIENT_ID, so both fields receive
		/// Decode's result for identical input.
		/// </summary>
		public static string PATIENT_ID	= StringDecoder.Decode("UABBAFQASQBFAE4AVABfAEkARAA=");
		public static string FILENAME = StringDecoder.Decode("RgBJAEwARQBOAEEATQBFAA==");
		public static string ATTACH_FORFACESHEET = StringDecoder.Decode("QQBUAFQAQQBDAEgAXwBGAE8AUgBGAEEAQwBFAFMASABFAEUAVAA=");
		public static string ATTACHMENT_ID = StringDecoder.Decode("QQBUAFQAQQBDAEgATQBFAE4AVABfAEkARAA=");
		public static string DOCUMENT_DATE = StringDecoder.Decode("RABPAEMAVQBNAEUATgBUAF8ARABBAFQARQA=") ;
		public static string CREATION_DATE = StringDecoder.Decode("QwBSAEUAQQBUAEkATwBOAF8ARABBAFQARQA=") ;
		public static string CREATEDBY = StringDecoder.Decode("QwBSAEUAQQBUAEUARABCAFkA") ;

		#endregion
	}
}
