/*
 * Reports a failed attempt to set a Worksite profile attribute, keeping the attribute identifier
 * and the value being assigned so that both appear in Message and survive serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using IManage;

namespace VelteTix.Worksite.Exceptions
{
    [Serializable]
    public class ProfileAttributeAssignmentException : WorksiteException
    {
        private const string ExceptionMessage = "Unable to set Worksite profile attribute.";

        /// <summary>
        /// The value is kept as text whatever the attribute's own type.
        /// </summary>
        public ProfileAttributeAssignmentException(imProfileAttributeID attributeId, string value)
            : base(ExceptionMessage)
        {
            AttributeId = attributeId;
            Value = value;
        }

        public ProfileAttributeAssignmentException(imProfileAttributeID attributeId, string value, Exception inner)
            : base(ExceptionMessage, inner)
        {
            AttributeId = attributeId;
            Value = value;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected ProfileAttributeAssignmentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null)
                return;
            // AttributeId is read back as an Int32 and cast to the enum, matching how
            // GetObjectData stores it under the enum type.
            AttributeId = (imProfileAttributeID)info.GetInt32("AttributeId");
            Value = info.GetString("Value");
        }

        public imProfileAttributeID AttributeId { get; set; }
        public string Value { get; set; }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("AttributeId", AttributeId, typeof(imProfileAttributeID));
            info.AddValue("Value", Value, typeof(string));
        }

        public override string Message
        {
            get
            {
                // Example: setting imProfileCustom3 to "abc" gives the fixed text followed by "
                // AttributeId:imProfileCustom3, Value:abc"; a null value leaves nothing after
                // "Value:".
                return string.Format(@"{0} AttributeId:{1}, Value:{2}", base.Message, AttributeId, Value);
            }
        }
    }
}
