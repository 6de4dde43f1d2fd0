/*
 * Encrypts and decrypts ASCII strings with RijndaelManaged and PKCS7 padding, and uses this to
 * store a list of fields as a two-line license file. Text keys of up to 32 characters are
 * left-padded with spaces to 32, giving a 32-byte key, and results travel as Base64.
 * WriteLicenseFile joins the fields, generates a fresh random IV and encrypts the result. It
 * writes the Base64 IV on the first line and the ciphertext on the second, and ReadLicenseFile
 * reverses this with the same key and separator.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Alsalix
{
    public class SimpleEncryption
    {
        public static string DecryptString(string encrypted, string key, byte[] iV)
        {
            byte[] encBytes, unencBytes;
            RijndaelManaged rm = new RijndaelManaged();
            rm.Padding = PaddingMode.PKCS7;
            ASCIIEncoding encoding = new ASCIIEncoding();
            // Keys longer than 32 characters and IVs other than 16 bytes are rejected before
            // padding. EncryptString applies the same checks, so both sides derive the same key
            // bytes.
            if (key.Length > 32)
                throw new ArgumentException("Encryption key length should not exceed 32 characters", "key");
            if (iV.Length != 16)
                throw new ArgumentException("Initialization vector length should be 16 bytes", "iV");
            // PadLeft adds spaces in front, so a 3-character key becomes 29 spaces followed by the
            // key. EncryptString pads the same way, which is why the two sides agree.
            key = key.PadLeft(32);
            rm.Key = encoding.GetBytes(key);
            rm.IV = iV;
            encBytes = Convert.FromBase64String(encrypted);
            ICryptoTransform decryptor = rm.CreateDecryptor(rm.Key, rm.IV);
            MemoryStream msDecrypt = new MemoryStream(encBytes);
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
            // The output buffer is sized to the ciphertext length, and PKCS7 ciphertext is always
            // longer than its plaintext. Only the ctRead bytes returned by Read are turned back
            // into text.
            unencBytes = new byte[encBytes.Length];
            int ctRead = csDecrypt.Read(unencBytes, 0, unencBytes.Length);
            string res = encoding.GetString(unencBytes, 0, ctRead);
            return res;
        }

        /// <summary>
        /// This overload generates a new IV and returns it as Base64 alongside the Base64
        /// ciphertext; the caller must keep both to decrypt.
        /// </summary>
        public static void EncryptString(string input, string key, out string iV, out string encrypted)
        {
            byte[] iVBytes;
            GenerateIV(out iV, out iVBytes);
            encrypted = EncryptString(input, key, iVBytes);
        }

        public static string EncryptString(string input, string key, byte[] iV)
        {
            byte[] keyBytes, encBytes;
            ASCIIEncoding encoding = new ASCIIEncoding();
            if (key.Length > 32)
                throw new ArgumentException("Encryption key length should not exceed 32 characters", "key");
            if (iV.Length != 16)
                throw new ArgumentException("Initialization Vector length should be 16 bytes", "iV");

            key = key.PadLeft(32);
            keyBytes = encoding.GetBytes(key);
            byte[] inputBytes = encoding.GetBytes(input);

            encBytes = Encrypt(inputBytes, keyBytes, iV);
            return Convert.ToBase64String(encBytes);
        }

        /// <summary>
        /// Takes raw key and IV bytes without padding them. FlushFinalBlock must run before ToArray
        /// so that the PKCS7-padded last block is included in the result.
        /// </summary>
        public static byte[] Encrypt(byte[] input, byte[] key, byte[] iV)
        {
            RijndaelManaged rm = new RijndaelManaged();
            rm.Padding = PaddingMode.PKCS7;
            if (key.Length > 32)
                throw new ArgumentException("Encryption key length should not exceed 32 bytes", "key");
            if (iV.Length > 16)
                throw new ArgumentException("initialization vector length should not exceed 16 bytes", "iV");
            rm.Key = key;
            rm.IV = iV;
            ICryptoTransform encryptor = rm.CreateEncryptor(rm.Key, rm.IV);
            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
            csEncrypt.Write(input, 0, input.Length);
            csEncrypt.FlushFinalBlock();
            return msEncrypt.ToArray();
        }

        public static void GenerateIV(out string iVString, out byte[] iVBytes)
        {
            // The IV comes from RijndaelManaged's random generator. With the default block size it
            // is 16 bytes, the length the string methods require.
            RijndaelManaged rm = new RijndaelManaged();
            rm.GenerateIV();
            iVBytes = rm.IV;
            iVString = Convert.ToBase64String(iVBytes);
        }

        public static void GenerateIV(out string iVString)
        {
            byte[] iVBytes;
            GenerateIV(out iVString, out iVBytes);
        }

        public static void GenerateIV(out byte[] iVBytes)
        {
            string iVString;
            GenerateIV(out iVString, out iVBytes);
        }

        public static void WriteLicenseFile(string fileName,  string[] fields, string encryptionKey, string fieldsSeparator)
        {
            string iVString, encrypted, sToWrite;
            byte[] iVBytes;

        //join the customer fields into one string, each followed by the separator
        string toEncrypt = "";
            // Each field is followed by the separator, so fields A and B with ";" become "A;B;".
            foreach (var s in fields)
                toEncrypt += s + fieldsSeparator;

            //the initialization vectors don't need to be protected - it's ok to send them in plaintext
            GenerateIV(out iVString, out iVBytes);
            encrypted = SimpleEncryption.EncryptString(toEncrypt, encryptionKey, iVBytes);
            sToWrite = iVString + "\r\n" + encrypted;
            Utils.WriteToFile(sToWrite, fileName);
        }

        public static string[] ReadLicenseFile(string fileName, string encryptionKey, string fieldsSeparator)
        {
            string sInput, sDecrypted;
            string[] lines;
            byte[] iVBytes;
            string[] customerFields;

            if (!File.Exists(fileName))
                throw new FileNotFoundException("Licence file not found", fileName);
            // A true return from Utils.ReadFromFile is treated as a read failure.
            if (Utils.ReadFromFile(fileName, out sInput))
                throw new ApplicationException("Unspecified error when reading license file from disk");
            lines = sInput.Split(new[] { "\r\n" }, StringSplitOptions.None);
            if (lines.Length < 2)
                throw new ApplicationException("Error reading the license file; not enough fields.");
            iVBytes = Convert.FromBase64String(lines[0]);
            sDecrypted = SimpleEncryption.DecryptString(lines[1], encryptionKey, iVBytes);
            // RemoveEmptyEntries drops the empty piece after the trailing separator, and also any
            // field that was written empty. The returned array can therefore be shorter than the
            // one that was written.
            customerFields = sDecrypted.Split(new[] { fieldsSeparator }, StringSplitOptions.RemoveEmptyEntries);
            return customerFields;
        }

    }
}
