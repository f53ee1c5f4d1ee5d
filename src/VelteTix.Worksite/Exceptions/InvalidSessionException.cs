using System;
using System.Runtime.Serialization;

namespace VelteTix.Worksite.Exceptions
{
    /// <summary>
    /// Represents an exception that is thrown when an invalid or closed session object is accessed.
    /// </summary>
    [Serializable]
    public class InvalidSessionException : ConnectionFailureException
    {
        private const string ExceptionMessage = "Unable to get the specified session. Check that it has been opened first.";

        public InvalidSessionException() : base(ExceptionMessage) { }

        public InvalidSessionException(string message) : base(message) { }

        public InvalidSessionException(Exception inner) : base(ExceptionMessage, inner) { }

        public InvalidSessionException(string message, Exception inner) : base(message, inner) { }

        protected InvalidSessionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
