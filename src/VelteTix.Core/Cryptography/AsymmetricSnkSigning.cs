using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace VelteTix.Core.Cryptography
{
    /// <summary>
    /// This class can be used to sign/validate an XML signature with an snk file
    /// </summary>
    public static class AsymmetricSnkSigning
    {
        /// <summary>
        /// Loads a default key and signs the given xml file and saves the output to specified file path.
        /// </summary>
        /// <param name="xmlForSigningFilePath">File path to the XML to be signed</param>
        /// <param name="outputSignedXmlFilePath">File path to save the signed XML</param>
        public static void SignAndSaveXML(string xmlForSigningFilePath, string outputSignedXmlFilePath)
        {
            // GetManifestResourceStream returns null when the resource name is not found. The
            // BinaryReader constructor then throws ArgumentNullException.
            using (Stream defaultSnkStream =
                 Assembly.GetExecutingAssembly().GetManifestResourceStream("VelteTix.Core.Cryptography.VelteTix.snk"))
            using (BinaryReader defaultSnkReader = new BinaryReader(defaultSnkStream))
            {
                // The whole key is read in one call. Convert.ToInt32 throws OverflowException if
                // the stream length exceeds int.MaxValue.
                Byte[] snkBytes = defaultSnkReader.ReadBytes(Convert.ToInt32(defaultSnkStream.Length));
                SignAndSaveXML(xmlForSigningFilePath, outputSignedXmlFilePath, snkBytes);
            }
        }
        /// <summary>
        /// Loads a specified key and signs the given xml file and saves the output to specified
        /// file path.
        /// </summary>
        /// <param name="xmlForSigningFilePath">File path to the XML to be signed</param>
        /// <param name="outputSignedXmlFilePath">File path to save the signed XML</param>
        /// <param name="snkFullname">Full name and path of the snk file as an embedded resource</param>
        public static void SignAndSaveXML(string xmlForSigningFilePath, string outputSignedXmlFilePath, string snkFullname)
        {
            Check.IsNotNullOrEmpty(xmlForSigningFilePath, "File path to the XML to be signed");
            Check.IsNotNullOrEmpty(outputSignedXmlFilePath, "File path to the generated signed XML");
            Check.IsNotNullOrEmpty(snkFullname, "SNK fullname");
            // The resource is looked up in the assembly that called this method, not in this
            // library. snkFullname must be the full manifest name including its namespace.
            using (Stream snkStream =
                Assembly.GetCallingAssembly().GetManifestResourceStream(snkFullname))
            using (BinaryReader snkReader = new BinaryReader(snkStream))
            {
                Byte[] snkBytes = snkReader.ReadBytes(Convert.ToInt32(snkStream.Length));
                SignAndSaveXML(xmlForSigningFilePath, outputSignedXmlFilePath, snkBytes);
            }
        }

        /// <summary>
        /// Signs the given xml file with the provided key bytes.
        /// </summary>
        /// <param name="xmlForSigningFilePath">File path to the XML to be signed</param>
        /// <param name="outputSignedXmlFilePath">File path to save the signed XML</param>
        /// <param name="snkBytes">Bytes of the snk to be used in signing the xml file</param>
        public static void SignAndSaveXML(string xmlForSigningFilePath, string outputSignedXmlFilePath,
            Byte[] snkBytes)
        {
            Check.IsNotNullOrEmpty(xmlForSigningFilePath, "File path to the XML to be signed");
            Check.IsNotNullOrEmpty(outputSignedXmlFilePath, "File path to the generated signed XML");
            Check.IsNotNull(snkBytes, "SNK byte array");
            // The key is parsed before the document is loaded, so a bad key blob fails before any
            // file is read.
            RSACryptoServiceProvider rsaCryptoServiceProvider = GetRSAFromSnkBytes(snkBytes);
            //Load the document to be signed
            XmlDocument doc = new XmlDocument() {PreserveWhitespace = true, XmlResolver = null};
            // PreserveWhitespace must be true here and in ValidateSignedXML. Whitespace is part of
            // the digested content, so a mismatch between the two settings fails verification.
            doc.Load(xmlForSigningFilePath);
            //Sign document
            SignXml(doc, rsaCryptoServiceProvider);
            //Save Document
            doc.Save(outputSignedXmlFilePath);
        }

        /// <summary>
        /// This validates the given file is unchanged from the original signed file with 
        /// the default key embedded in this assembly
        /// </summary>
        /// <param name="signedXmlFilePath">File path to the signed XML</param>
        /// <returns>True if the signature was validated; otherwise false</returns>
        public static bool ValidateSignedXML(string signedXmlFilePath)
        {
            using (Stream defaultSnkStream =
                  Assembly.GetExecutingAssembly().GetManifestResourceStream("VelteTix.Core.Cryptography.VelteTix.snk"))
            using (BinaryReader defaultSnkReader = new BinaryReader(defaultSnkStream))
            {
                Byte[] snkBytes = defaultSnkReader.ReadBytes(Convert.ToInt32(defaultSnkStream.Length));
                return ValidateSignedXML(signedXmlFilePath, snkBytes);
            }
        }

        /// <summary>
        /// This validates the given file is unchanged from the original signed file with 
        /// key file was given via an embedded resource name
        /// </summary>
        /// <param name="signedXmlFilePath">File path to the signed XML</param>
        /// <param name="snkFullname">Full name of the snk file as an embedded resource</param>
        /// <returns>True if the signature was validated; otherwise false</returns>
        public static bool ValidateSignedXML(string signedXmlFilePath, string snkFullname)
        {
            Check.IsNotNullOrEmpty(signedXmlFilePath, "File path to the signed XML");
            Check.IsNotNullOrEmpty(snkFullname, "SNK fullname");
            using (Stream snkStream =
                Assembly.GetCallingAssembly().GetManifestResourceStream(snkFullname))
            using (BinaryReader snkReader = new BinaryReader(snkStream))
            {
                Byte[] snkBytes = snkReader.ReadBytes(Convert.ToInt32(snkStream.Length));
                return ValidateSignedXML(signedXmlFilePath, snkBytes);
            }
        }

        /// <summary>
        /// This validates the given file is unchanged from the original signed file with 
        /// key file was given as a byte array
        /// </summary>
        /// <param name="signedXmlFilePath">File path to the signed XML</param>
        /// <param name="snkBytes">snk bytes used to sign the file</param>
        /// <returns>True if the signature was validated; otherwise false</returns>
        public static bool ValidateSignedXML(string signedXmlFilePath, byte[] snkBytes)
        {
            Check.IsNotNullOrEmpty(signedXmlFilePath, "File path to the signed XML");
            Check.IsNotNull(snkBytes, "SNK byte array");
            // These load settings must match the ones used by SignAndSaveXML.
            XmlDocument doc = new XmlDocument() {PreserveWhitespace = true, XmlResolver = null};
            doc.Load(signedXmlFilePath);
           
            // Only the public parameters are used for checking. A 160-byte public key blob
            // therefore verifies as well as the full key pair.
            return VerifyXml(doc, GetRSAFromSnkBytes(snkBytes));
        }

        /// <summary>
        /// Signs the xml file with the given xml document and provider.
        /// </summary>
        /// <param name="xmlDoc">The Xml document to be signed</param>
        /// <param name="key">The RSA used to sign the document</param>
        private static void SignXml(XmlDocument xmlDoc, RSA key)
        {
            // Check arguments.
            if (xmlDoc == null)
                throw new ArgumentException("xmlDoc");
            if (key == null)
                throw new ArgumentException("Key");

            // Create a SignedXml object.
            SignedXml signedXml = new SignedXml(xmlDoc) { SigningKey = key };

            // Create a reference to be signed.
            Reference reference = new Reference() { Uri = "" };
            
            // Add an enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform env 
                = new XmlDsigEnvelopedSignatureTransform();
            // The empty Uri references the whole document. The enveloped transform removes the
            // Signature element from the digest, so appending it afterwards leaves the signed
            // content unchanged.
            reference.AddTransform(env);

            //Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Append the element to the XML document.
            xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
        }

        /// <summary>
        /// Verifies the signed xml is unchanged from the original signed file
        /// </summary>
        /// <param name="doc">Signed xml doucment</param>
        /// <param name="key">RSA key used to sign the document</param>
        /// <returns>True if the signature was validated; otherwise false</returns>
        private static bool VerifyXml(XmlDocument doc, RSA key)
        {
            Check.IsNotNull(doc, "Signed XML document");
            Check.IsNotNull(key, "RSA Key");
            // Create a new SignedXml object and pass it
            // the XML document class.
            SignedXml signedXml = new SignedXml(doc);

            // Find the "Signature" node and create a new
            // XmlNodeList object.
            XmlNodeList nodeList = doc.GetElementsByTagName("Signature");

            // Load the signature node.
            if (nodeList.Count != 1)
            {
                // Exactly one Signature element is accepted. The lookup matches the unprefixed
                // name that SignXml appends, and zero or several matches throw instead of
                // returning false.
                throw new CryptographicException("Verification failed: Number of Signatures in the document is incorrect.");
            }

            // CheckSignature returns false when the content has changed, but it throws on a
            // malformed signature element.
            signedXml.LoadXml((XmlElement)nodeList[0]);

            // Check the signature and return the result.
            return signedXml.CheckSignature(key);
        }

        /// <summary>
        /// Builds an RSACryptoServiceProvider from the snk key file supplied.
        /// </summary>
        /// <param name="snkBytes">snk key bytes</param>
        /// <returns>RSA provider holding the key</returns>
        private static RSACryptoServiceProvider GetRSAFromSnkBytes(byte[] snkBytes)
        {
            Check.IsNotNull(snkBytes, "SNK Bytes");
            // read the key file
            RSAParameters parameters = GetRSAParameters(snkBytes);
            RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider();
            rsaCryptoServiceProvider.ImportParameters(parameters);
            return rsaCryptoServiceProvider;
        }

        /// <summary>
        /// Builds RSAParameters from the snk key bytes provided
        /// </summary>
        /// <param name="keyBytes">Bytes of the snk key file</param>
        /// <returns>RSA parameters read from the key bytes</returns>
        private static RSAParameters GetRSAParameters(byte[] keyBytes)
        {
            RSAParameters parameters = new RSAParameters();

            // A null or empty buffer both throw ArgumentNullException.
            if (keyBytes == null || keyBytes.Length < 1)
            {
                throw new ArgumentNullException("keyBytes"); //bad key BLOB
            }

            // Length alone decides the kind: exactly 160 bytes is treated as public, and any other
            // length as a private key pair.
            bool isPublic = SnkBufIsPubLength(keyBytes);

            if (isPublic && !CheckRSA1(keyBytes))
            {
                return parameters; //keyBytes has public key length but has invalid magic
            }
            if (!isPublic && !CheckRSA2(keyBytes))
            {
                return parameters; //keyBytes has private key length but has invalid magic
            }
            
            // Private blob offsets: magic 8, bit length 12, exponent 16, modulus 20, P 148, Q 212,
            // DP 276, DQ 340, InverseQ 404, D 468, ending at 596. Public blob offsets: magic 20,
            // bit length 24, exponent 28, modulus 32, ending at 160. The bit length field is not
            // read, so every size assumes a 128-byte modulus.
            int magicIdx = isPublic ? Constants.MAGIC_PUB_IDX : Constants.MAGIC_PRIV_IDX;
            int bitLengthIdx = magicIdx + Constants.MAGIC_SIZE;
            int exponentIdx = bitLengthIdx + 4;
            //Contains the Exponent 65537
            int modulusIdx = exponentIdx + 4;
            //Contains the Modulus 1024-bit number, expressed in hex
            int pIdx = modulusIdx + Constants.BLOCK_SIZE * 2;
            //Contains one prime factor of the Modulus that is 2^511 <= P <= 2^512, expressed in hex
            int qIdx = pIdx + Constants.BLOCK_SIZE;
            //Contains the other prime factor of the Modulus that is 2^511 <= P <= 2^512
            int dpIdx = qIdx + Constants.BLOCK_SIZE;
            //Contains DP = ((1/Exponent) % (P-1)), expressed in hex, where 2^511 <= P <= 2^512
            int dqIdx = dpIdx + Constants.BLOCK_SIZE;
            //Contains DQ = ((1/Exponent) % (Q-1)), expressed in hex, where 2^511 <= Q <= 2^512
            int invQIdx = dqIdx + Constants.BLOCK_SIZE;
            //Contains (Inverse (Q) % P), expressed in hex
            int dIdx = invQIdx + Constants.BLOCK_SIZE;
            //Contains the private key D = (Inverse (Exponent) % Z) expressed in hex
            parameters.Exponent = BlockCopy(keyBytes, exponentIdx, 4);
            // Each field is stored little-endian in the blob, while RSAParameters expects
            // big-endian. Every field is therefore reversed after copying.
            Array.Reverse(parameters.Exponent);

            parameters.Modulus = BlockCopy(keyBytes, modulusIdx, Constants.BLOCK_SIZE * 2);
            Array.Reverse(parameters.Modulus);

            // A public blob ends after the modulus, so only Exponent and Modulus are set.
            if (isPublic)
            {
                return parameters;
            }

            parameters.P = BlockCopy(keyBytes, pIdx, Constants.BLOCK_SIZE);
            Array.Reverse(parameters.P);

            parameters.Q = BlockCopy(keyBytes, qIdx, Constants.BLOCK_SIZE);
            Array.Reverse(parameters.Q);

            parameters.DP = BlockCopy(keyBytes, dpIdx, Constants.BLOCK_SIZE);
            Array.Reverse(parameters.DP);

            parameters.DQ = BlockCopy(keyBytes, dqIdx, Constants.BLOCK_SIZE);
            Array.Reverse(parameters.DQ);

            parameters.InverseQ = BlockCopy(keyBytes, invQIdx, Constants.BLOCK_SIZE);
            Array.Reverse(parameters.InverseQ);

            parameters.D = BlockCopy(keyBytes, dIdx, Constants.BLOCK_SIZE * 2);
            Array.Reverse(parameters.D);

            return parameters;
        }

        /// <summary>
        /// Copies a block of bytes from the source array starting at a specified size
        /// </summary>
        /// <param name="source">byte array source</param>
        /// <param name="startAt">Start index</param>
        /// <param name="size">Size to copy</param>
        private static byte[] BlockCopy(byte[] source, int startAt, int size)
        {
            // An out-of-range read returns null rather than throwing. For example, a 100-byte
            // source with start 20 and size 128 gives null.
            if (source == null || source.Length < startAt + size)
            {
                return null;
            }

            byte[] block = new byte[size];
            Buffer.BlockCopy(source, startAt, block, 0, size);
            return block;
        }

        /// <summary>
        /// This SnkBufIsPubLength evaluates a RSA2 buffer of a public or private key and returns true if it is a public key, false if it's a private key.
        /// </summary>
        /// <param name="keypair">RSA2 key buffer</param>
        /// <returns>True if it is a public key, otherwise false</returns>
        private static bool SnkBufIsPubLength(byte[] keypair)
        {
            if (keypair == null)
            {
                return false;
            }

            // 160 is the modulus offset 32 plus the 128-byte modulus.
            return (keypair.Length == 160);
        }

        /// <summary>
        /// Check a public key buffer for the constant value RSA1 which is used as a validation that it is a valid public key.
        /// </summary>
        /// <param name="pubkey">Public Key RSA1 buffer</param>
        /// <returns>True if the buffer is RSA1</returns>
        private static bool CheckRSA1(byte[] pubkey)
        {
            return CheckMagic(pubkey, new byte[] { 0x52, 0x53, 0x41, 0x31 }, Constants.MAGIC_PUB_IDX);
        }

        /// <summary>
        /// Check a public/private key buffer for the constant value RSA2 which is used as a validation that it is a valid public/private key.
        /// </summary>
        /// <param name="keypair">Public/Private Key RSA2 buffer</param>
        /// <returns>True if the buffer is RSA2</returns>
        private static bool CheckRSA2(byte[] keypair)
        {
            return CheckMagic(keypair, new byte[] { 0x52, 0x53, 0x41, 0x32 }, Constants.MAGIC_PRIV_IDX);
        }

        /// <summary>
        /// Check a public/private key buffer for a specified value which is used as a validation that it is a valid public/private or public key.
        /// </summary>
        /// <param name="keypair">Public/Private or Public Key RSA2 buffer</param>
        /// <param name="check">A derterminitic constant value in the key buffer</param>
        /// <param name="idx">Position to check for the value</param>
        /// <returns>True if the value is found at the buffer index</returns>
        private static bool CheckMagic(byte[] keypair, byte[] check, int idx)
        {
            byte[] magic = BlockCopy(keypair, idx, Constants.MAGIC_SIZE);
            // A buffer too short to hold the magic is reported as a mismatch, not an exception.
            if (magic == null) { return false; }

            // check must hold at least MAGIC_SIZE bytes, or the indexer throws.
            for (int i = 0; i < Constants.MAGIC_SIZE; i++)
            {
                if (check[i] != magic[i]) return false;
            }
            return true;
        }
    }
}
