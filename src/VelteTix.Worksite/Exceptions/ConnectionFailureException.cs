/*
 * Signals a failure to connect to WorkSite, optionally keeping the inner exception's message as
 * ErrorDetail so it appears in Message and survives serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace VelteTix.Worksite.Exceptions
{
    [Serializable]
    public class ConnectionFailureException : WorksiteException
    {
        private const string ExceptionMessage = "An error occurred while trying to connect to WorkSite.";

        public ConnectionFailureException()
            : base(ExceptionMessage)
        {
        }

        public ConnectionFailureException(string message)
            : base(message)
        {
        }

        public ConnectionFailureException(Exception inner)
            : base(ExceptionMessage, inner)
        {
        }

        /// <summary>
        /// This is the only public constructor that sets ErrorDetail, and it reads inner.Message,
        /// so inner must be non-null here.
        /// </summary>
        public ConnectionFailureException(string message, Exception inner)
            : base(message, inner)
        {
            ErrorDetail = inner.Message;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected ConnectionFailureException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null)
                return;
            ErrorDetail = info.GetString("ErrorDetail");
        }

        public string ErrorDetail { get; set; }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stored under the same key that the serialization constructor reads back.
            info.AddValue("ErrorDetail", ErrorDetail, typeof (string));
        }

        public override string Message
        {
            get
            {
                // With no detail the fixed text is returned, even if another message was passed
                // in; with detail "timeout" the result is the given message followed by "
                // [timeout]".
                return string.IsNullOrEmpty(ErrorDetail) ? ExceptionMessage : string.Format(@"{0} [{1}]", base.Message, ErrorDetail);
            }
        }
    }
}
