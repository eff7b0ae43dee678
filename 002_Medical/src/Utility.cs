/*
 * Static helpers; InhouseHistory relies on Decrypt to produce its table name, column names and SQL
 * fragments.
 */
using System;

class Utility
{
    private static bool alert;

    internal static void setAlert(bool val)
    {

    }

    private static bool isDevice = false;
    private static bool isArticle = false;

    private static bool isDeviceDem = false;

    /// <summary>
    /// Maps each character's low byte to 255 minus it, e.g. 'A' (65) becomes (char)190; higher bits
    /// are dropped.
    /// </summary>
    internal static string Encrypt(string plainMessage)
    {
        string strReturn = "";
        for (int i = 0; i < plainMessage.Length; i++)
        {
            strReturn += (char)(0xff - (byte)plainMessage[i]);
        }
        return strReturn;
    }
    /// <summary>
    /// Reads the decoded bytes as UTF-16 little-endian; invalid base64 throws FormatException.
    /// </summary>
    internal static string Decrypt(string base64EncodedData)
    {

        byte[] base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
        return System.Text.Encoding.Unicode.GetString(base64EncodedBytes, 0, base64EncodedBytes.Length);
    }
    internal static int getInstallCountdown()
    {
        return 0;
    }
    internal static object getMdi()
    {
        return null;
    }
    internal static void isDelete()
    {
    }
}
