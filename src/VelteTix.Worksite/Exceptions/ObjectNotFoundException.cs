/*
 * Reports a Worksite object that could not be found and keeps its identifier for Message and
 * serialization. Unlike most exceptions in this folder it derives directly from Exception, so
 * catching WorksiteException does not catch it.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace VelteTix.Worksite.Exceptions
{
    [Serializable]
    public class ObjectNotFoundException : Exception
    {
        private const string ExceptionMessage = "Object not found in Worksite database.";

        public ObjectNotFoundException(string objectId)
            : base(ExceptionMessage)
        {
            ObjectId = objectId;
        }

        public ObjectNotFoundException(string objectId, Exception inner)
            : base(ExceptionMessage, inner)
        {
            ObjectId = objectId;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected ObjectNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null)
                return;
            // Reads back the key that GetObjectData writes.
            ObjectId = info.GetString("ObjectId");
        }

        public string ObjectId { get; set; }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ObjectId", ObjectId, typeof(string));
        }

        public override string Message
        {
            get
            {
                // The identifier is always appended in brackets, so a null ObjectId gives the
                // fixed text followed by " []".
                return string.Format(@"{0} [{1}]", base.Message, ObjectId);
            }
        }
    }
}
