using System;
using System.Runtime.Serialization;

namespace VelteTix.Core.Worksite.Exceptions
{
/// <summary>
/// Represents an exception that is thrown when an invalid or closed session object is accessed.
/// </summary>
[Serializable]
public class InvalidSessionException : ConnectionFailureException
    {
        /// <summary>
        /// This message is used by the constructors that take no message of their own.
        /// </summary>
        private const string ExceptionMessage = "Unable to get the specified session. Check that it has been opened first.";
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidSessionException"/> class.
        /// </summary>
        public InvalidSessionException()
            : base(ExceptionMessage)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidSessionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public InvalidSessionException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidSessionException"/> class.
        /// </summary>
        /// <param name="inner">The inner.</param>
        public InvalidSessionException(Exception inner)
            : base(ExceptionMessage, inner)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidSessionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public InvalidSessionException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Needed so the exception can be deserialised, as its Serializable attribute requires.
        /// </summary>
        protected InvalidSessionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
