/*
 * Turns a failed check-in result into an exception that keeps the result's error message and a
 * flattened list of per-attribute profile errors. Both strings are captured when the exception is
 * built, written and read under the keys ErrorMessage and ErrorDetail during serialization, and
 * folded into Message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace VelteTix.Core.Worksite.Exceptions
{
    [Serializable]
    public class CheckInFailureException : WorksiteException
    {
        private const string ExceptionMessage = "Check-in to Worksite failed.";

        public CheckInFailureException(IManage.IManCheckinResult result)
            : this(result, ExceptionMessage, null) { }

        public CheckInFailureException(IManage.IManCheckinResult result, string message)
            : this(result, message, null) { }

        public CheckInFailureException(IManage.IManCheckinResult result, Exception inner)
            : this(result, ExceptionMessage, inner) { }
        
        public CheckInFailureException(IManage.IManCheckinResult result, string message, Exception inner)
            : base(message, inner)
        {
            // The result is read only here, so the exception stays usable after the COM result
            // object is released by the caller.
            ErrorMessage = result.ErrorMessage;
            var errorList = new List<string>();
            if(null != result.ErrorList)
            {
                foreach(IManage.IManProfileError error in result.ErrorList)
                {
                    errorList.Add(string.Format("ErrorCode={0}; AttribId={1}; Description={2}", error.ErrorCode, error.AttribID, error.Description));
                }
            }
            // The fold starts from an empty string and prefixes each entry with "; ", so errors e1
            // and e2 give "; e1; e2", while no errors give an empty string, which Message then
            // leaves out.
            ErrorDetail = errorList.Aggregate("", (current, s) => string.Format("{0}; {1}", current, s));
        }

        protected CheckInFailureException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null) return;
            ErrorMessage = info.GetString("ErrorMessage");
            ErrorDetail = info.GetString("ErrorDetail");
        }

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
                // With ErrorMessage "Locked" this gives "Check-in to Worksite failed. [Locked]",
                // followed on a new line by ErrorDetail when that is non-empty.
                var full = string.IsNullOrEmpty(ErrorMessage)
                    ? string.Format("{0}", base.Message)
                    : string.Format("{0} [{1}]", base.Message, ErrorMessage);

                if (!string.IsNullOrEmpty(ErrorDetail))
                    full = string.Format("{0}\n{1}", full, ErrorDetail);

                return full;
            }
        }
    }
}
