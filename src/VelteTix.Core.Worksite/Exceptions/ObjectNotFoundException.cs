/*
 * Carries the id of an object that could not be found. Message appends that id to the fixed text,
 * and serialization stores it under the ObjectId key so it survives a round trip.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace VelteTix.Core.Worksite.Exceptions
{
    [Serializable]
    public class ObjectNotFoundException : Exception
    {
        private const string ExceptionMessage = "Object not found in Worksite database.";

        public ObjectNotFoundException(string objectId)
            : base(ExceptionMessage)
        {
            this.ObjectId = objectId;
        }

        public ObjectNotFoundException(string objectId, Exception inner)
            : base(ExceptionMessage, inner)
        {
            this.ObjectId = objectId;
        }

        protected ObjectNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Guards the read when no serialization data is supplied.
            if (info == null) return;
            this.ObjectId = info.GetString("ObjectId");
        }

        public string ObjectId { get; set; }

        /// <summary>
        /// Must write the same ObjectId key that the protected constructor reads back.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ObjectId", this.ObjectId, typeof(string));
        }

        public override string Message
        {
            // For ObjectId 123 this gives the fixed text followed by a space and [123].
            get { return String.Format("{0} [{1}]", base.Message, this.ObjectId); }
        }
    }
}
