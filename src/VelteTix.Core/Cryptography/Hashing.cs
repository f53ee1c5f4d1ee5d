using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace VelteTix.Core.Cryptography
{
    /// <summary>
    /// This class implements the base64 version of most hashing types
    /// </summary>
    public static class Hashing
    {
        /// <summary>
        /// This computes a hash of the input string with the supplied hashing type in a base64 string format.
        /// </summary>
        /// <typeparam name="T">HashAlgorithm type such as MD5, SHA1 etc.</typeparam>
        /// <param name="input">Input string</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>Hashed version of the input string with the specified hashing type in base64 format</returns>
        public static string ComputeHash<T>(string input, string salt = null) where T : HashAlgorithm, new()
        {
            // A null input throws ArgumentNullException from GetBytes. An empty salt is treated
            // the same as no salt.
            byte[] inputBytes = Encoding.UTF8.GetBytes(input);
            byte[] saltBytes = !String.IsNullOrEmpty(salt) ? Encoding.UTF8.GetBytes(salt) : null;
            byte[] hashedBytes = ComputeHash<T>(inputBytes, saltBytes);
            return Convert.ToBase64String(hashedBytes);
        }

        /// <summary>
        /// This computes a hash of the input string with the supplied hashing type in a base64 string format.
        /// </summary>
        /// <typeparam name="T">HashAlgorithm type such as MD5, SHA1 etc.</typeparam>
        /// <param name="input">Input string bytes</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>Hashed byte array of the input string bytes with the specified hashing type</returns>
        public static byte[] ComputeHash<T>(byte[] input, byte[] salt = null) where T : HashAlgorithm, new()
        {
            T algo = null;

            try
            {
                algo = new T();
                // The salt is appended with no separator. ComputeHash("ab", "cd") therefore equals
                // ComputeHash("abcd") with no salt.
                byte[] bytes = (salt != null && salt.Length > 0) ? input.Concat(salt).ToArray() : input;
                return algo.ComputeHash(bytes);
            }
            catch
            {
                // The rethrow keeps the stack trace, and the finally block still clears the
                // algorithm.
                throw;
            }
            finally
            {
                if (algo != null)
                {
                    // Each call creates and clears its own algorithm instance, so concurrent calls
                    // share no hashing state.
                    algo.Clear();
                }
            }
        }

        /// <summary>
        /// This method computes the MD5 hash of the given string.
        /// </summary>
        /// <param name="input">String to be hashed</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>MD5 hash of the string.  The byte output is converted so that is is Base64 string format</returns>
        public static String ComputeMD5Hash(String input, String salt = null)
        {
            return ComputeHash<MD5CryptoServiceProvider>(input, salt);
        }

        /// <summary>
        /// This method computes the MD5 hash of the given string bytes.
        /// </summary>
        /// <param name="input">String bytes to be hashed</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>MD5 hash of the string bytes</returns>
        public static byte[] ComputeMD5Hash(byte[] input, byte[] salt = null)
        {
            return ComputeHash<MD5CryptoServiceProvider>(input, salt);
        }
        
        /// <summary>
        /// This method computes the SHA1 hash of the given string
        /// </summary>
        /// <param name="input">String to be hashed</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>SHA1 hash of the string.  The byte output is converted so that is it is in base64 format</returns>
        public static String ComputeSHA1Hash(String input, String salt = null)
        {
            return ComputeHash<SHA1Managed>(input, salt);
        }

        /// <summary>
        /// This method computes the SHA1 hash of the given byte array
        /// </summary>
        /// <param name="input">Bytes to be hashed</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>SHA1 hash of the bytes</returns>
        public static byte[] ComputeSHA1Hash(byte[] input, byte[] salt = null)
        {
            return ComputeHash<SHA1Managed>(input, salt);
        }

        /// <summary>
        /// This method computes the SHA256 hash of the given string
        /// </summary>
        /// <param name="input">String to be hashed</param>
       /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>SHA256 hash of the string</returns>
        public static String ComputeSHA256Hash(String input, String salt = null)
        {
            return ComputeHash<SHA256Managed>(input, salt);
        }

        /// <summary>
        /// This method computes the SHA256 hash of the given bytes
        /// </summary>
        /// <param name="input">Bytes to be hashed</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>SHA256 hash of the bytes</returns>
        public static byte[] ComputeSHA256Hash(byte[] input, byte[] salt = null)
        {
            return ComputeHash<SHA256Managed>(input, salt);
        }

        /// <summary>
        /// This method computes the SHA384 hash of the given string
        /// </summary>
        /// <param name="input">String to be hashed</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>SHA384 hash of the string</returns>
        public static String ComputeSHA384Hash(String input, String salt = null)
        {
            return ComputeHash<SHA384Managed>(input, salt);
        }

        /// <summary>
        /// This method computes the SHA384 hash of the given string bytes
        /// </summary>
        /// <param name="input">String bytes to be hashed</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>SHA384 hash of the string bytes</returns>
        public static byte[] ComputeSHA384Hash(byte[] input, byte[] salt = null)
        {
            return ComputeHash<SHA384Managed>(input, salt);
        }

        /// <summary>
        /// This method computes the SHA512 hash of the given string
        /// </summary>
        /// <param name="input">String to be hashed</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>SHA512 hash of the string</returns>
        public static String ComputeSHA512Hash(String input, String salt = null)
        {
            return ComputeHash<SHA512Managed>(input, salt);
        }

        /// <summary>
        /// This method computes the SHA512 hash of the given string bytes
        /// </summary>
        /// <param name="input">String to be hashed</param>
        /// <param name="salt">Salt to add to the end of the input</param>
        /// <returns>SHA512 hash of the string bytes</returns>
        public static byte[] ComputeSHA512Hash(byte[] input, byte[] salt = null)
        {
            return ComputeHash<SHA512Managed>(input, salt);
        }

        /// <summary>
        /// Produce an SHA256 hash variation that can be used instead of
        /// similar encryption algorithm for escaping reasons.  Only use this if you do not expect
        /// to ever retreat your data.
        /// </summary>
        /// <param name="plainText">Text to be encrypted.</param>
        /// <param name="entropy">Encryption entropy to be added to the plainText.</param>
        /// <returns>SHA256 plain text hash combined with the encryption 
        /// and converted to base 64 array</returns>
        public static String ComputeHash(String plainText, String entropy = null)
        {
            // Unlike ComputeHash<T>, an empty plain text is rejected here.
            Check.IsNotNullOrEmpty(plainText, "Plain Text");

            SHA256Managed sha256Managed = null;

            try
            {
                sha256Managed = new SHA256Managed();
                //Add shared secret
                StringBuilder value = new StringBuilder(plainText);
                // The hashed text is plainText, then SHARED_SECRET, then entropy. Changing the
                // secret or this order changes every previously stored hash.
                value.Append(Constants.SHARED_SECRET);

                // Add entropy if it was passed
                if (entropy != null)
                {
                    // An empty entropy appends nothing, so it hashes the same as null.
                    value.Append(entropy);
                }
                // encryption/hashing
                Byte[] hashBytes = sha256Managed.ComputeHash(Encoding.UTF8.GetBytes(value.ToString()));

                // A SHA-256 digest is 32 bytes, which encodes to 44 Base64 characters.
                return Convert.ToBase64String(hashBytes);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (sha256Managed != null)
                {
                    sha256Managed.Clear();
                }
            }
        }

        /// <summary>
        /// Generates a salt of random non-zero bytes.
        /// </summary>
        /// <param name="minSize">Minimum salt size in bytes.</param>
        /// <param name="maxSize">Upper bound of the salt size in bytes.</param>
        /// <returns>The generated salt.</returns>
        public static byte[] GenerateRandomSalt(int minSize = 4, int maxSize = 8)
        {
            Check.IsTrue(minSize > 0, "Minimum salt size must be greater than zero.");
            Check.IsTrue(maxSize > 0, "Maximum salt size must be greater than zero.");
            // Equal minimum and maximum sizes are allowed.
            Check.IsTrue(minSize <= maxSize, "Minimum salt size must be less than or equal to the maximum salt size.");
            Random random = new Random();
            // The upper bound of Random.Next is exclusive. The defaults 4 and 8 give 4 to 7 bytes,
            // and equal bounds give exactly minSize.
            int saltSize = random.Next(minSize, maxSize);
            byte[] saltBuffer = new byte[saltSize];
            
            RNGCryptoServiceProvider rngCryptoServiceProvider = new RNGCryptoServiceProvider();
            // Only the length comes from Random. The bytes themselves come from the cryptographic
            // generator, and none of them is zero.
            rngCryptoServiceProvider.GetNonZeroBytes(saltBuffer);
            return saltBuffer;
        }
    }
}
