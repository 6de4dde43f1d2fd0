/*
 * Exercises SimpleEncryption end to end: a string encrypted with a key and a generated IV decrypts
 * back to itself, fields written to a licence file read back with the same key and separator, and
 * bad input raises exceptions.
 */
using System;
using System.IO;
using Alsalix;
using Xunit;

namespace Tests
{
    public class SimpleEncryptionTests
    {
        [Fact]
        public void StringRoundTrip()
        {
            string iV, encrypted;
            // The IV comes back through an out parameter as a Base64 string, so it is decoded to
            // bytes before decrypting.
            SimpleEncryption.EncryptString("PS48402 serial 1234", "key", out iV, out encrypted);
            Assert.NotEqual("PS48402 serial 1234", encrypted);
            Assert.Equal("PS48402 serial 1234", SimpleEncryption.DecryptString(encrypted, "key", Convert.FromBase64String(iV)));
        }

        [Fact]
        public void LicenceFileIsReadBackWithTheSameKeyAndSeparator()
        {
            string file = Path.GetTempFileName();
            SimpleEncryption.WriteLicenseFile(file, new[] { "Customer", "PS48402", "2026-12-31" }, "secret", ";");
            Assert.Equal(new[] { "Customer", "PS48402", "2026-12-31" }, SimpleEncryption.ReadLicenseFile(file, "secret", ";"));
        }

        [Fact]
        public void RejectsBadKeyIvAndMissingFile()
        {
            byte[] iV;
            SimpleEncryption.GenerateIV(out iV);
            // A 33-character key, and on the next line an 8-byte IV, are each expected to raise
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => SimpleEncryption.EncryptString("x", new string('k', 33), iV));
            Assert.Throws<ArgumentException>(() => SimpleEncryption.DecryptString("AAAA", "key", new byte[8]));
            Assert.Throws<FileNotFoundException>(() => SimpleEncryption.ReadLicenseFile(Path.Combine(Path.GetTempPath(), "no licence"), "key", ";"));
        }
    }
}
