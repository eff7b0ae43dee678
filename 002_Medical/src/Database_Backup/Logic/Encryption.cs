using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;

namespace Database_Backup.Logic
{
    public class Encryption
    {
        public static string EncryptString(string InputText)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            string Key = RegistryKeyValue();
            byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(InputText);
            byte[] Salt = Encoding.ASCII.GetBytes(Key.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Key, Salt);

            // Create a encryptor from the existing key bytes and initialization   
            // vector. Key size will be defined based on the number of the key   
            // bytes.
            ICryptoTransform Encryptor = rijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            // Create a MemoryStream that is going to hold the encrypted bytes 
            MemoryStream memoryStream = new MemoryStream();

            // Create a CryptoStream through which we are going to be pumping our   
            // data.    
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);

            // Start encrypting.
            cryptoStream.Write(PlainText, 0, PlainText.Length);

            // Finish encrypting.
            cryptoStream.FlushFinalBlock();

            // Convert our encrypted data from a memoryStream into a byte array.
            byte[] CipherBytes = memoryStream.ToArray();

            // Close both streams.
            memoryStream.Close();
            cryptoStream.Close();

            // Convert encrypted data into a base64-encoded string.
            string EncryptedData = Convert.ToBase64String(CipherBytes);

            // Return encrypted string.
            return EncryptedData;
        }


        public static string DecryptString(string InputText)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            string Key = RegistryKeyValue();
            byte[] EncryptedData = Convert.FromBase64String(InputText);
            byte[] Salt = Encoding.ASCII.GetBytes(Key.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Key, Salt);

            // Create a decryptor from the existing key bytes and initialization   
            // vector. Key size will be defined based on the number of the key   
            // bytes.    
            ICryptoTransform Decryptor = rijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            // Create a MemoryStream that is going to hold the encrypted bytes 
            MemoryStream memoryStream = new MemoryStream(EncryptedData);

            // Create a CryptoStream through which we are going to be processing our   
            // data.  
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);

            // Since at this point we don't know what the size of decrypted data will   
            // be, allocate the buffer long enough to hold EncryptedData;   
            // DecryptedData is never longer than EncryptedData.    
            byte[] PlainText = new byte[EncryptedData.Length];

            // Start decrypting.    
            int DecryptedCount = cryptoStream.Read(PlainText, 0, PlainText.Length);

            // Close both streams.  
            memoryStream.Close();
            cryptoStream.Close();

            // Convert decrypted data into a string.    
            // The original plain text string was UTF-16 encoded.    
            string DecryptedData = System.Text.Encoding.Unicode.GetString(PlainText, 0,
            DecryptedCount);

            // Return decrypted string.   
            return DecryptedData;
        }

        private static string RegistryKeyValue()
        {
            string Key = StringDecoder.Decode("UwBPAEYAVABXAEEAUgBFAFwA") + Application.ProductName.ToUpper();
            RegistryKey LM = Registry.LocalMachine;
            RegistryKey RegKey = LM.OpenSubKey(Key);
            string EncryptionKey = StringDecoder.Decode("RQBuAGsAZQB5AA==");

            if (RegKey == null)
            {
                RegKey = LM.CreateSubKey(Key);
                RegKey.SetValue(EncryptionKey.ToUpper(), StringDecoder.Decode("QgAyADUAMwA3ADMAOQA1ADEAQQAxADIAOQBBAEMAOABDAEMAOABGAEQANwAwADcAMABFADUANQAwADcAMABEAEEAMwAxADAAQQA4ADYANQA0AEMARABEADIAQgA4ADMARQAwAEQANQAzADMARQBCAEYAQQA0ADQAOQA0ADMANwA="));
                return StringDecoder.Decode("QgAyADUAMwA3ADMAOQA1ADEAQQAxADIAOQBBAEMAOABDAEMAOABGAEQANwAwADcAMABFADUANQAwADcAMABEAEEAMwAxADAAQQA4ADYANQA0AEMARABEADIAQgA4ADMARQAwAEQANQAzADMARQBCAEYAQQA0ADQAOQA0ADMANwA=");
            }
            else
            {
                try
                {
                    return (string)RegKey.GetValue(EncryptionKey.ToUpper());
                }
                catch
                {
                    return null;
                }
            }
        }

        internal void EncryptFile(string FileToEncrypt, string EncryptedFile)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            string Key = RegistryKeyValue();
            FileStream fsIn = new FileStream(FileToEncrypt, FileMode.Open, FileAccess.Read);
            FileStream fsOut = new FileStream(EncryptedFile, FileMode.Create, FileAccess.Write);

            //Assume that we have the same key and same initialization vector
            //So we can reuse our previous encryption decryption method with   
            //just small modification
            Byte[] Salt = Encoding.ASCII.GetBytes(Key.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Key, Salt);

            // Create a encryptor from the existing key bytes and initialization   
            //vector. Key size will be defined based on the number of the key   
            //bytes.

            ICryptoTransform Encryptor = rijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
            CryptoStream ctStream = new CryptoStream(fsOut, Encryptor, CryptoStreamMode.Write);

            int Data;

            while (!((Data = fsIn.ReadByte()) == -1))
            {
                ctStream.WriteByte((byte)Data);
            }

            ctStream.Close();
            fsIn.Close();
            fsOut.Close();
        }

        internal void DecryptFile(string FileToDecrypt, string DecryptedFile)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            string Key = RegistryKeyValue();
            FileStream fsIn = new FileStream(FileToDecrypt, FileMode.Open, FileAccess.Read);
            FileStream fsOut = new FileStream(DecryptedFile, FileMode.Create, FileAccess.Write);
            Byte[] Salt = Encoding.ASCII.GetBytes(Key.Length.ToString());

            // Assume that we have the same key and same initialization vector
            //So we can reuse our previous encryption decryption method with   
            //just small modification
            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Key, Salt);

            // Create a decryptor from the existing key bytes and initialization   
            //vector. Key size will be defined based on the number of the key   
            //bytes.

            ICryptoTransform Decryptor = rijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
            CryptoStream ctStream = new CryptoStream(fsIn, Decryptor, CryptoStreamMode.Read);

            int Data;

            while (!((Data = ctStream.ReadByte()) == -1))
            {
                fsOut.WriteByte((byte)Data);
            }

            ctStream.Close();
            fsOut.Close();
            fsIn.Close();
        }
    }
}
