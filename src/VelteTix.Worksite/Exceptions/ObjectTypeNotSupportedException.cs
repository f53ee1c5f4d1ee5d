/*
 * Reports that a Worksite object cannot be handled as a given object type, keeping both the
 * identifier and the imObjectType for Message and serialization. Like ObjectNotFoundException, it
 * derives directly from Exception.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using IManage;

namespace VelteTix.Worksite.Exceptions
{
    [Serializable]
    public class ObjectTypeNotSupportedException : Exception
    {
        private const string ExceptionMessage = "Object does not support specified Worksite type.";

        public ObjectTypeNotSupportedException(string objectId, imObjectType objectType)
            : base(ExceptionMessage)
        {
            ObjectId = objectId;
            ObjectType = objectType;
        }

        public ObjectTypeNotSupportedException(string objectId, imObjectType objectType, Exception inner)
            : base(ExceptionMessage, inner)
        {
            ObjectId = objectId;
            ObjectType = objectType;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected ObjectTypeNotSupportedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null)
                return;
            ObjectId = info.GetString("ObjectId");
            // The enum is written with its own type but read back as an Int32 and cast; casting an
            // integer to an enum never fails, even for a number with no defined name.
            ObjectType = (imObjectType)info.GetInt32("ObjectType");
        }

        public string ObjectId { get; set; }
        public imObjectType ObjectType { get; set; }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ObjectId", ObjectId, typeof(string));
            info.AddValue("ObjectType", ObjectType, typeof(imObjectType));
        }

        public override string Message
        {
            get
            {
                // Example: id "123" prints the fixed text, then " ObjectId:123, ObjectType:" and
                // the enum's name, or its number when no name is defined.
                return string.Format(@"{0} ObjectId:{1}, ObjectType:{2}", base.Message, ObjectId, ObjectType);
            }
        }
    }
}
