/*
 * Signals a failed connection to the server. Constructors without a message use the fixed default
 * text, and the protected one rebuilds the exception from serialized data.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace VelteTix.Core.Worksite.Exceptions
{
    [Serializable]
    public class ConnectionFailureException : WorksiteException
    {
        private const string ExceptionMessage = "An error occurred while trying to connect to WorkSite.";

        public ConnectionFailureException() : base(ExceptionMessage) 
        { }

        public ConnectionFailureException(string message) 
            : base(message)
        { }

        /// <summary>
        /// Keeps the default message while recording the inner cause.
        /// </summary>
        public ConnectionFailureException(Exception inner) : base(ExceptionMessage, inner)
        { }

        public ConnectionFailureException(string message, Exception inner) : base(message, inner)
        { }

        protected ConnectionFailureException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
