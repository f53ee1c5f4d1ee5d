using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace VelteTix.Core.Cryptography
{
    /// <summary>
    /// This class uses AES on data
    /// </summary>
    public static class SymmetricAESEncryption
    {
        /// <summary>
        /// Encrypt plainText
        /// </summary>
        public static string Encrypt(string plainText)
        {
            Check.IsNotNullOrEmpty(plainText, "Plain Text");
            string encoded;
            RijndaelManaged rm = null;

            // The finally block clears the algorithm even when encryption throws. An exception
            // skips the return, so encoded is never returned unassigned.
            try
            {
                //Generate the derive bytes for Salt and encryption password
                var keyGenerator = new Rfc2898DeriveBytes("PLACEHOLDER_PASS_KEY", Constants.Salt);

                //Create algorithm
                rm = new RijndaelManaged();

                //Convert string key to bytes
                rm.Key = keyGenerator.GetBytes(rm.KeySize / 8);
                // The IV is read from the same derive-bytes stream right after the key. With a
                // fixed password and salt, every call gets the same key and IV. Decrypt must draw
                // the same sizes in the same order (32 key bytes, then 16 IV bytes for the default
                // 256-bit key and 128-bit block) or it cannot rebuild them.
                rm.IV = keyGenerator.GetBytes(rm.BlockSize / 8);

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = rm.CreateEncryptor(rm.Key, rm.IV);

                // Create the streams used for encryption.
                using (var msEncrypt = new MemoryStream())
                {
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // StreamWriter writes UTF-8 by default, and the StreamReader in Decrypt
                        // reads UTF-8 by default. If the encoding changes on one side, it must
                        // change on the other.
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                    }
                    // This runs only after the CryptoStream is disposed, because disposing writes
                    // the final padded block. Disposing it also closes msEncrypt, but ToArray
                    // still returns the bytes of a closed MemoryStream.
                    encoded = Convert.ToBase64String(msEncrypt.ToArray());
                }
            }
            finally
            {
                // Clear the RijndaelManaged object.
                if (rm != null)
                    rm.Clear();
            }

            // Return the encrypted bytes as Base64
            return encoded;
        }

        /// <summary>
        /// Decrypt cipherText
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            Check.IsNotNullOrEmpty(cipherText, "Cipher Text");

            RijndaelManaged rm = null;
            string plainText;

            try
            {
                //Generate the derive bytes for Salt and encryption password
                var keyGenerator = new Rfc2898DeriveBytes("PLACEHOLDER_PASS_KEY", Constants.Salt);

                //Create algorithm
                rm = new RijndaelManaged();

                //Convert string key to bytes
                rm.Key = keyGenerator.GetBytes(rm.KeySize / 8);
                rm.IV = keyGenerator.GetBytes(rm.BlockSize / 8);

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = rm.CreateDecryptor(rm.Key, rm.IV);

                // Input that is not valid Base64 throws a FormatException here, before any
                // decryption.
                var cipherBytes = Convert.FromBase64String(cipherText);

                // Create the streams used for decryption.
                using (var msDecrypt = new MemoryStream(cipherBytes))
                {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream and place them in a string.
                            plainText = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
            finally
            {
                // Clear the RijndaelManaged object.
                if (rm != null)
                    rm.Clear();
            }

            return plainText;
        }
    }

    /// <summary>
    /// Based on solution on http://support.microsoft.com/kb/307010/ (credentials are stored in app.config
    /// and this class is used to encrypt and decrypt data on need basis private WebMethods)
    /// </summary>
    public static class SymmetricXMLEncryption
    {
        /// <summary>
        /// Encrypt specific element of xml
        /// </summary>
        /// <param name="xmlfilepath">App.config or similar xml file path</param>
        /// <param name="elementNameToEncrypt">Element name to encrypt</param>
        public static void Encrypt(string xmlfilepath, string elementNameToEncrypt)
        {
            Check.IsNotNullOrEmpty(xmlfilepath, "Xml configuration filepath");
            Check.IsNotNullOrEmpty(elementNameToEncrypt, "Name of element to encrypt");

            // This is declared outside the try so the finally block can clear it on both success
            // and failure.
            TripleDESCryptoServiceProvider tdeskey = null;
            try
            {
                //Generate the derive bytes for Salt and encryption password
                var keyGenerator = new Rfc2898DeriveBytes("PLACEHOLDER_PASS_KEY", Constants.Salt);

                //Create algorithm
                tdeskey = new TripleDESCryptoServiceProvider();

                //Convert string key to bytes
                tdeskey.Key = keyGenerator.GetBytes(tdeskey.KeySize / 8);
                // TripleDES defaults to a 192-bit key and a 64-bit block, so this takes 24 key
                // bytes, then 8 IV bytes, in that order.
                tdeskey.IV = keyGenerator.GetBytes(tdeskey.BlockSize / 8);

                // Create a new XML document.
                var encryptedDoc = new XmlDocument
                {
                    PreserveWhitespace = true,
                    XmlResolver = null
                };

                // Load an XML file into the XmlDocument object.
                encryptedDoc.Load(xmlfilepath);

                // Find the element by name and create a new XmlElement object.
                var elementToEncrypt = encryptedDoc.GetElementsByTagName(elementNameToEncrypt)[0] as XmlElement;

                // Throw an exception if the element was not found.
                if (elementToEncrypt == null)
                {
                    // Only the first element with this name is encrypted. The node list indexer
                    // yields null when nothing matches, which leads here.
                    throw new XmlException(string.Format("The {0} element was not found in specified XML file.", elementNameToEncrypt));
                }

                // Create a new instance of the EncryptedXml class.
                var eXml = new EncryptedXml();

                // Encrypt the element using the symmetric key.
                var encryptedElement = eXml.EncryptData(elementToEncrypt, tdeskey, false);

                // Construct an EncryptedData object and populate
                // it with the desired encryption information.
                var edElement = new EncryptedData
                {
                    Type = EncryptedXml.XmlEncElementUrl,
                    EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncTripleDESUrl),
                    KeyInfo = new KeyInfo()
                };

                // Create a new key name clause(lookup on decryption).
                var kin = new KeyInfoName { Value = Constants.XML_ENCRYPTION_KEYNAME };

                // Add the key by name clause.
                edElement.KeyInfo.AddClause(kin);

                // Store the encrypted data.
                edElement.CipherData.CipherValue = encryptedElement;

                // Passing false here and to EncryptData means the whole element, tag included, is
                // replaced by EncryptedData. The file is then saved over itself, so the plain
                // element is gone from disk.
                EncryptedXml.ReplaceElement(elementToEncrypt, edElement, false);

                //Save xml document
                encryptedDoc.Save(xmlfilepath);
            }
            finally
            {
                // Clear the TripleDES object.
                if (tdeskey != null)
                    tdeskey.Clear();
            }
        }

        /// <summary>
        /// Decrypt xml stored and return the decrypted xml
        /// </summary>
        /// <param name="xmlfilepath"></param>
        /// <returns></returns>
        public static string Decrypt(string xmlfilepath)
        {
            Check.IsNotNullOrEmpty(xmlfilepath, "Xml configuration filepath");
            TripleDESCryptoServiceProvider tdeskey = null;
            try
            {
                //Generate the derive bytes for Salt and encryption password
                var keyGenerator = new Rfc2898DeriveBytes("PLACEHOLDER_PASS_KEY", Constants.Salt);

                //Create algorithm
                tdeskey = new TripleDESCryptoServiceProvider();

                //Convert string key to bytes
                tdeskey.Key = keyGenerator.GetBytes(tdeskey.KeySize / 8);
                tdeskey.IV = keyGenerator.GetBytes(tdeskey.BlockSize / 8);

                // Create a new XML document.
                var encryptedDoc = new XmlDocument
                {
                    PreserveWhitespace = true,
                    XmlResolver = null
                };

                // Load an XML file into the XmlDocument object.
                encryptedDoc.Load(xmlfilepath);

                // Create a new instance of the EncryptedXml class 
                // and use it to decrypt the XmlDocument.
                var exml = new EncryptedXml(encryptedDoc);
                // The name must equal the KeyInfoName written by Encrypt, or DecryptDocument finds
                // no key for the element.
                exml.AddKeyNameMapping(Constants.XML_ENCRYPTION_KEYNAME, tdeskey);
                // This decrypts every EncryptedData element in memory only. The file on disk stays
                // encrypted, and only the returned string holds the plain XML.
                exml.DecryptDocument();

                //return decrypted xml string
                return encryptedDoc.OuterXml;
            }
            finally
            {
                // Clear the TripleDES object.
                if (tdeskey != null)
                    tdeskey.Clear();
            }
        }
    }
}
