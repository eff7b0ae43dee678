namespace Medical.Utility
{
    using System;
    using System.IO;

    public static class BinaryConverter
    {
        /// <summary>Writes the bytes to a new temporary file with the extension ext; returns its path, or null on failure.</summary>
        public static string convertBinaryToFile(byte[] data, string ext)
        {
            try
            {
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + ext);
                File.WriteAllBytes(path, data);
                return path;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
