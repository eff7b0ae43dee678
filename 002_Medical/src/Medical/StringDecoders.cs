// The program reads its hidden strings through one decoder that its files call under several names;
// each name forwards to the project's own Utility.Decrypt.
internal static class StringDecoder { internal static string Decode(string s) { return global::Utility.Decrypt(s); } }
internal static class b { internal static string l(string s) { return global::Utility.Decrypt(s); } }
internal static class obfusc { internal static string l(string s) { return global::Utility.Decrypt(s); } }
internal static class strings { internal static string le(string s) { return global::Utility.Decrypt(s); } }
internal static class enc { internal static string decode(string s) { return global::Utility.Decrypt(s); } }
internal static class ApplicationBase { internal static string T(string s) { return global::Utility.Decrypt(s); } }

namespace Medical
{
    internal static class decrypt { internal static string l(string s) { return global::Utility.Decrypt(s); } }
}
