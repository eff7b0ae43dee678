/*
 * Exposes six public static strings, each produced by passing an encoded literal to
 * StringDecoder.Decode when the class is first initialized.
 */
using FirebirdSql.Data.FirebirdClient;

namespace Medical
{
  public class ADDRESS_Constants
  {
      /// <summary>
      /// Decode runs once per field during static initialization, so later reads reuse the stored
      /// result.
      /// </summary>
      public static string ADDRESSID = StringDecoder.Decode(@"QQBEAEQAUgBFAFMAUwBJAEQA");
      public static string PATIENT_ID = StringDecoder.Decode(@"UABBAFQASQBFAE4AVABfAEkARAA=");
      public static string PATIENT_ADDRESS = StringDecoder.Decode(@"UABBAFQASQBFAE4AVABfAEEARABEAFIARQBTAFMA");
      public static string CITY = StringDecoder.Decode(@"QwBJAFQAWQA=");
      public static string STATE = StringDecoder.Decode(@"UwBUAEEAVABFAA==");
      public static string ZIPCODE = StringDecoder.Decode(@"WgBJAFAAQwBPAEQARQA=");
  }
}
