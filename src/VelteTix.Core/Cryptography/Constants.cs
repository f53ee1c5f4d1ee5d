using System;
using System.Text;

namespace VelteTix.Core.Cryptography
{
    /// <summary>
    /// VelteTix standard secrets (e.g. shared secrets, xml keys, request keys)
    /// </summary>
    class Constants
    {
        /// <summary>
        /// Shared secret appended to values before hashing.
        /// </summary>
        public const String SHARED_SECRET = "REPLACE_WITH_SHARED_SECRET";

        /// <summary>
        /// Encryption Key used with XML ciphers
        /// </summary>
        public const String XML_ENCRYPTION_KEYNAME = "SecretKey";

        public static readonly byte[] Salt = ASCIIEncoding.ASCII.GetBytes("REPLACE_WITH_SALT");

        /// <summary>
        /// These are byte offsets and sizes inside a key blob, used by AsymmetricSnkSigning to
        /// locate the magic and the key fields.
        /// </summary>
        public const int MAGIC_PRIV_IDX = 8;
        public const int MAGIC_PUB_IDX = 20;
        public const int MAGIC_SIZE = 4;
        public const int BLOCK_SIZE = 64;
    }
}
