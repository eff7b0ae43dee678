/*
 * Turns a Base64 string into text by reading its bytes as UTF-16 little-endian.
 */
using System;

internal class TextUtilities
{
    internal static string DecodeBase64Unicode(string l)
    {
        byte[] b = Convert.FromBase64String(l);
        return System.Text.Encoding.Unicode.GetString(b, 0, b.Length);
    }
}
