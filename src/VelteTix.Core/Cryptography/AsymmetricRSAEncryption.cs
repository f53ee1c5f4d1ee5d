using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace VelteTix.Core.Cryptography
{
    /// <summary>
    /// This class can be used to encrypt/decrypt data using the RSA asymmetric algorithm
    /// </summary>
    public class AsymmetricRSAEncryption
    {
        /// <summary>
        /// Encrypts the given string with a public key
        /// </summary>
        /// <param name="plainText">String to be encrypted</param>
        /// <param name="publicKeyFilepath">Full path to the public key file</param>
        /// <returns>Encrypted string</returns>
        public static String EncryptWithPublicKey(String plainText, String publicKeyFilepath)
        {
            //validate parameters
            Check.IsNotNullOrEmpty(plainText, "Plain Text");
            Check.IsNotNullOrEmpty(publicKeyFilepath, "Public key file path");

            RSACryptoServiceProvider cryptoServiceProvider = null;

            try
            {
                // A null XmlResolver stops external entities and DTDs in the key file from being
                // resolved while it loads.
                XmlDocument publicKeyXmlDocument = new XmlDocument() {PreserveWhitespace = true, XmlResolver = null};
                //Load public key into xml document
                publicKeyXmlDocument.Load(publicKeyFilepath);
                //Initialize encryption algorithm
                //Load public key into encryption algorithm
                cryptoServiceProvider = new RSACryptoServiceProvider();
                // The file must hold RSA key XML; public parameters alone are enough to encrypt.
                // With false, PKCS#1 v1.5 padding is used, which limits the plain text to the key
                // size minus 11 bytes. For a 1024-bit key that is 117 UTF-8 bytes, and non-ASCII
                // characters take more than one byte each.
                cryptoServiceProvider.FromXmlString(publicKeyXmlDocument.OuterXml);
                //Encrypt plaintext
                Byte[] encryptedData = cryptoServiceProvider.Encrypt(Encoding.UTF8.GetBytes(plainText), false);
                return Convert.ToBase64String(encryptedData);
            }
            catch
            {
                // The rethrow keeps the original stack trace, and the finally block still clears
                // the provider.
                throw;
            }
            finally
            {
                //Disable crypto service provider
                if (cryptoServiceProvider != null)
                {
                    // Clear releases the key held by the provider, whether or not encryption
                    // succeeded.
                    cryptoServiceProvider.Clear();
                }
            }
        }

        /// <summary>
        /// Decrypts the given string with a private key
        /// </summary>
        /// <param name="cipherText">String to be decrypted</param>
        /// <param name="privateKeyFilePath">Full path to the private key file</param>
        /// <returns>Decrypted string</returns>
        public static String DecryptWithPrivateKey(String cipherText, String privateKeyFilePath)
        {
            //Validate parameters
            Check.IsNotNullOrEmpty(cipherText, "Cipher Text");
            Check.IsNotNullOrEmpty(privateKeyFilePath, "Private key file path");

            RSACryptoServiceProvider cryptoServiceProvider = null;

            try
            {
                //Load private key into xml document
                XmlDocument privateKeyXmlDocument =  new XmlDocument() {PreserveWhitespace = true, XmlResolver = null};
                // This file must carry the private parameters, otherwise Decrypt throws
                // CryptographicException. Cipher text that is not valid Base64 throws
                // FormatException first.
                privateKeyXmlDocument.Load(privateKeyFilePath);
                //Initialize encryptioon algorithm
                cryptoServiceProvider = new RSACryptoServiceProvider();
                //Load private key into encryption algorithm
                cryptoServiceProvider.FromXmlString(privateKeyXmlDocument.OuterXml);
                //Decrypt cipher text
                Byte[] decryptedData = cryptoServiceProvider.Decrypt(Convert.FromBase64String(cipherText), false);
                // The padding flag and UTF-8 decoding must match EncryptWithPublicKey, or the
                // round trip fails.
                return Encoding.UTF8.GetString(decryptedData);
            }
            catch
            {
                throw;
            }
            finally
            {
                //Disable encryption 
                if (cryptoServiceProvider != null)
                {
                    // The key is cleared even when decryption throws.
                    cryptoServiceProvider.Clear();
                }
            }
        }
    }
}
