/*
 * Raised when an admin session is needed but absent; Create in CustomParentLookupBase throws it
 * when no admin connection was given. Since it derives from ConnectionFailureException, handlers
 * for that type catch it too.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace VelteTix.Core.Worksite.Exceptions
{
    [Serializable]
    public class InvalidAdminSessionException : ConnectionFailureException
    {
        private const string ExceptionMessage = "Unable to access an administrative session. " +
            "Check that it has been opened first.";

        /// <summary>
        /// Passes its own text, replacing the base class default.
        /// </summary>
        public InvalidAdminSessionException() : base(ExceptionMessage)
        { }

        public InvalidAdminSessionException(string message) : base(message) 
        { }

        public InvalidAdminSessionException(Exception inner) : base(ExceptionMessage, inner)
        { }

        public InvalidAdminSessionException(string message, Exception inner) 
            : base(message, inner)
        { }

        protected InvalidAdminSessionException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
