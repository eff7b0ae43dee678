/*
 * Appends one tab-separated line per error (time, class, method, exception type, message) to a
 * text file in the program's base directory.
 */
namespace Medical
{
    using System;
    using System.IO;

    /// <summary>Appends the program's errors to ErrorLog.txt beside the program.</summary>
    public static class ErrorLogger
    {
        public static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
        private static readonly object gate = new object();

        public static void addNewLogEntry(string errorClass, string errorMethod, string errorType, string message)
        {
            try
            {
                // The lock keeps concurrent callers from interleaving lines. Any failure to write
                // is swallowed, so logging never throws into the code that is reporting an error.
                lock (gate)
                    File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + errorClass + "\t" + errorMethod + "\t" + errorType + "\t" + message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
