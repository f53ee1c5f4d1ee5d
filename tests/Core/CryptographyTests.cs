/*
 * Tests the Cryptography helpers: hashing against known digests, RSA encryption through XML key
 * files, AES and XML element encryption round trips, and XML signing with tamper detection. Files
 * come from Temp and are left in the temp folder.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using VelteTix.Core.Cryptography;
using Xunit;

namespace IMHandler.Tests.Core
{
    public class CryptographyTests
    {
        private static string Temp(string name, string text = null)
        {
            // A fresh GUID prefix keeps paths unique across tests; the name is a suffix so it can
            // carry an extension.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
            if (text != null)
                File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void HashingMatchesKnownDigestsAndAppendsSalt()
        {
            Assert.Equal("ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=", Hashing.ComputeSHA256Hash("abc"));
            // Equal to hashing the joined text, so the second argument is appended after the first
            // before hashing.
            Assert.Equal(Hashing.ComputeSHA1Hash("abcd"), Hashing.ComputeSHA1Hash("ab", "cd"));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", BitConverter.ToString(Hashing.ComputeMD5Hash(Encoding.ASCII.GetBytes("abc"))).Replace("-", "").ToLowerInvariant());
            Assert.Equal(64, Hashing.ComputeSHA512Hash(new byte[] { 1 }).Length);
            Assert.NotEqual(Hashing.ComputeHash("abc", "e1"), Hashing.ComputeHash("abc", "e2"));
            // The test requires a length from 4 to 7, never the 8 passed as the upper value.
            Assert.InRange(Hashing.GenerateRandomSalt(4, 8).Length, 4, 7);
        }

        [Fact]
        public void RsaRoundTripsThroughKeyFiles()
        {
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                var pub = Temp("pub.xml", rsa.ToXmlString(false));
                var priv = Temp("priv.xml", rsa.ToXmlString(true));
                var cipher = AsymmetricRSAEncryption.EncryptWithPublicKey("secret text", pub);
                Assert.NotEqual("secret text", cipher);
                Assert.Equal("secret text", AsymmetricRSAEncryption.DecryptWithPrivateKey(cipher, priv));
                // A file holding only the public key cannot decrypt and throws.
                Assert.Throws<CryptographicException>(() => AsymmetricRSAEncryption.DecryptWithPrivateKey(cipher, pub));
            }
        }

        [Fact]
        public void AesRoundTrips()
        {
            // No key is passed, and the non-ASCII letter checks that the text encoding survives
            // the round trip.
            var cipher = SymmetricAESEncryption.Encrypt("plain ü text");
            Assert.NotEqual("plain ü text", cipher);
            Assert.Equal("plain ü text", SymmetricAESEncryption.Decrypt(cipher));
        }

        [Fact]
        public void XmlElementIsEncryptedInPlaceAndDecrypted()
        {
            var path = Temp(".config", "<configuration><credentials><password>hunter2</password></credentials><other>x</other></configuration>");
            // Replaces only the named element with EncryptedData and writes the file back; the
            // sibling other element stays readable.
            SymmetricXMLEncryption.Encrypt(path, "credentials");
            var encrypted = File.ReadAllText(path);
            Assert.DoesNotContain("hunter2", encrypted);
            Assert.Contains("EncryptedData", encrypted);
            Assert.Contains("<other>x</other>", encrypted);
            // Decrypt returns the restored XML as text.
            Assert.Contains("<credentials><password>hunter2</password></credentials>", SymmetricXMLEncryption.Decrypt(path));
            // Naming an element the file does not contain throws XmlException.
            Assert.Throws<System.Xml.XmlException>(() => SymmetricXMLEncryption.Encrypt(path, "missing"));
        }

        [Fact]
        public void SnkSignedXmlValidatesAndTamperingFails()
        {
            var source = Temp("in.xml", "<licence><user>ann</user><seats>5</seats></licence>");
            var signed = Temp("signed.xml");
            AsymmetricSnkSigning.SignAndSaveXML(source, signed);
            Assert.True(AsymmetricSnkSigning.ValidateSignedXML(signed));
            // Changing one signed value makes the signature check fail.
            File.WriteAllText(signed, File.ReadAllText(signed).Replace("<seats>5<", "<seats>50<"));
            Assert.False(AsymmetricSnkSigning.ValidateSignedXML(signed));
        }
    }
}
