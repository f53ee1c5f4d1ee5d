/*
 * Wraps a failed profile update result in an exception whose ErrorDetail lists every profile error
 * the result reports. All public constructors pass through the four-argument one. Unlike
 * CheckInFailureException, no separate error message is taken from the result, so Message is the
 * base text plus, when present, the detail on a second line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security;
using IManage;

namespace VelteTix.Worksite.Exceptions
{
    [Serializable]
    public class UpdateProfileException : WorksiteException
    {
        private const string ExceptionMessage = "Updating the document profile failed.";

        public UpdateProfileException(IManProfileUpdateResult result) :
            this(result, ExceptionMessage, null)
        {
        }

        public UpdateProfileException(IManProfileUpdateResult result, string message) :
            this(result, message, null)
        {
        }

        public UpdateProfileException(IManProfileUpdateResult result, Exception inner) :
            this(result, ExceptionMessage, inner)
        {
        }

        public UpdateProfileException(IManProfileUpdateResult result, string message, Exception inner)
            : base(message, inner)
        {
            // result must be non-null; a null ErrorList gives an empty ErrorDetail.
            var errors = new List<string>();
            if (result.ErrorList != null)
            {
                foreach (IManProfileError error in result.ErrorList)
                {
                    errors.Add(string.Format(@"ErrorCode={0}; AttribId={1}; Description={2}", error.ErrorCode, error.AttribID, error.Description));
                }
            }
            // The seed is empty, so each entry is prefixed by "; ": one error E gives "; E", and
            // no errors give "".
            ErrorDetail = errors.Aggregate(@"", (current, s) => string.Format(@"{0}; {1}", current, s));
        }

        /// <summary>
        /// GetObjectData is overridden here, so ErrorDetail is written by this class when the
        /// exception is serialized.
        /// </summary>
        [SecurityCritical]
        protected UpdateProfileException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // With no info nothing is read, and ErrorDetail stays null.
            if (info == null)
                return;
            ErrorDetail = info.GetString("ErrorDetail");
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorDetail", ErrorDetail);
        }

        public string ErrorDetail { get; set; }

        public override string Message
        {
            get
            {
                // The format call copies base.Message unchanged; the detail is added after a
                // newline only when it is non-empty.
                var ret = string.Format(@"{0}", base.Message);
                if (!string.IsNullOrEmpty(ErrorDetail))
                {
                    ret = string.Format("{0}\n{1}", ret, ErrorDetail);
                }
                return ret;
            }
        }
    }
}
