/*
 * Exception raised for an object id whose Worksite object type is not supported; it keeps the id
 * and type, carries both through serialization, and appends them to a fixed message.
 */
using System;
using System.Runtime.Serialization;

namespace VelteTix.Core.Worksite.Exceptions
{
    [Serializable]
    public class ObjectTypeNotSupportedException : Exception
    {
        private const string ExceptionMessage = "Object does not support specified Worksite type.";

        public ObjectTypeNotSupportedException(string objectId, IManage.imObjectType objectType)
            : base(ExceptionMessage)
        {
            ObjectId = objectId;
            ObjectType = objectType;
        }

        public ObjectTypeNotSupportedException(string objectId, IManage.imObjectType objectType, Exception inner)
            : base(ExceptionMessage, inner)
        {
            ObjectId = objectId;
            ObjectType = objectType;
        }

        protected ObjectTypeNotSupportedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null) return;
            ObjectId = info.GetString("ObjectId");
            ObjectType = (IManage.imObjectType) info.GetInt32("ObjectType");
        }

        public string ObjectId { get; set; }

        public IManage.imObjectType ObjectType { get; set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Both values are stored under their property names, matching the keys read back by
            // the serialization constructor.
            info.AddValue("ObjectId", ObjectId, typeof (string));
            info.AddValue("ObjectType", ObjectType, typeof (IManage.imObjectType));
        }

        public override string Message
        {
            get
            {
                // Produces "Object does not support specified Worksite type. ObjectId:<id>,
                // ObjectType:<enum name>"; a null ObjectId leaves its slot empty.
                return string.Format("{0} ObjectId:{1}, ObjectType:{2}", base.Message, ObjectId, ObjectType);
            }
        }
    }
}
