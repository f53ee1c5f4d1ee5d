/*
 * Wraps a failed Worksite profile update result in an exception whose Message carries every
 * profile error that was reported. The main constructor flattens the result's error list into
 * ErrorDetail, and the Message override appends that text to the base message. GetObjectData and
 * the serialization constructor carry ErrorDetail across serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace VelteTix.Core.Worksite.Exceptions
{
    [Serializable]
    public class UpdateProfileException : WorksiteException
    {
        private const string ExceptionMessage = "Updating the document profile failed.";

        public UpdateProfileException(IManage.IManProfileUpdateResult result)
            : this(result, ExceptionMessage, null)
        {
        }

        public UpdateProfileException(IManage.IManProfileUpdateResult result, string message)
            : this(result, message, null)
        { }

        public UpdateProfileException(IManage.IManProfileUpdateResult result, Exception inner)
            : this(result, ExceptionMessage, inner)
        { }

        /// <summary>
        /// result must not be null, since its ErrorList is read directly; a null or empty ErrorList
        /// leaves ErrorDetail as an empty string.
        /// </summary>
        public UpdateProfileException(IManage.IManProfileUpdateResult result, string message, Exception inner)
            : base(message, inner)
        {
            List<string> list = new System.Collections.Generic.List<string>();

            if (null != result.ErrorList)
            {
                foreach (IManage.IManProfileError e in result.ErrorList)
                {
                    list.Add(
                        string.Format("ErrorCode={0}; AttribId={1}; Description={2}", e.ErrorCode, e.AttribID, e.Description));
                }
            }

            // Because the seed is "", each entry gets a "; " prefix; for example, two errors A and
            // B give "; A; B".
            this.ErrorDetail = list.Aggregate("", ((current, s) => string.Format("{0}; {1}", current, s)));
        }

        protected UpdateProfileException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // ErrorDetail is read from the serialized data, where GetObjectData writes it.
            if (info == null) return;

            this.ErrorDetail = info.GetString("ErrorDetail");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorDetail", this.ErrorDetail);
        }

        public string ErrorDetail { get; set; }

        /// <summary>
        /// Adds ErrorDetail on a new line only when it is non-empty, so a result with no listed
        /// errors shows just the base message.
        /// </summary>
        public override string Message
        {
            get
            {
                var message = string.Format("{0}", (object)base.Message);

                if (!string.IsNullOrEmpty(this.ErrorDetail))
                    message = string.Format("{0}\n{1}", message, this.ErrorDetail);

                return message;
            }
        }
    }
}
