/*
 * Wraps a failed Worksite check-in result in an exception that carries the result's own error
 * message and a flattened list of its per-attribute profile errors. Every public constructor
 * passes through the four-argument one, which reads the result once. Message then joins the base
 * text with both values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security;
using IManage;

namespace VelteTix.Worksite.Exceptions
{
    /// <summary>
    /// Message and GetObjectData are overridden, so ErrorMessage and ErrorDetail are
    /// written by this class when the exception is serialized.
    /// </summary>
    [Serializable]
    public class CheckInFailureException : WorksiteException
    {
        private const string ExceptionMessage = "Check-in to Worksite failed.";

        public CheckInFailureException(IManCheckinResult result) :
            this(result, ExceptionMessage, null)
        {
        }

        public CheckInFailureException(IManCheckinResult result, string message) :
            this(result, message, null)
        {
        }

        public CheckInFailureException(IManCheckinResult result, Exception inner) :
            this(result, ExceptionMessage, inner)
        {   
        }

        public CheckInFailureException(IManCheckinResult result, string message, Exception inner)
            : base(message, inner)
        {
            // result must be non-null; its ErrorMessage is copied as it is and may be empty.
            ErrorMessage = result.ErrorMessage;

            var errors = new List<string>();
            // A null ErrorList leaves the list empty, so ErrorDetail becomes an empty string and
            // Message adds no second line.
            if (result.ErrorList != null)
            {
                foreach (IManProfileError error in result.ErrorList)
                {
                    errors.Add(string.Format("ErrorCode={0}; AttribId={1}; Description={2}", error.ErrorCode, error.AttribID, error.Description));
                }
            }
            // The seed is empty, so every entry gets a leading separator: errors A and B give ";
            // A" and then "; A; B".
            ErrorDetail = errors.Aggregate(@"", (current, s) => string.Format(@"{0}; {1}", current, s));
        }

        [SecurityCritical]
        protected CheckInFailureException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // With no info nothing is read, and both properties stay null.
            if (info == null)
                return;
            ErrorMessage = info.GetString("ErrorMessage");
            ErrorDetail = info.GetString("ErrorDetail");
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorMessage", ErrorMessage);
            info.AddValue("ErrorDetail", ErrorDetail);
        }

        public string ErrorMessage { get; set; }
        public string ErrorDetail { get; set; }

        public override string Message
        {
            get
            {
                // Example: ErrorMessage "locked" gives "Check-in to Worksite failed. [locked]",
                // followed by a newline and the detail when one exists.
                var ret = string.IsNullOrEmpty(ErrorMessage) ? string.Format(@"{0}", base.Message) : string.Format(@"{0} [{1}]", base.Message, ErrorMessage);
                if (!string.IsNullOrEmpty(ErrorDetail))
                {
                    ret = string.Format("{0}\n{1}", ret, ErrorDetail);
                }
                return ret;
            }
        }
    }
}
