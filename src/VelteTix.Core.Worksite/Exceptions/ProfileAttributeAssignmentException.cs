/*
 * Reports a failed write of a profile attribute, keeping the attribute ID and the attempted value.
 * Both are written to the serialization data and restored from it, and both are appended to the
 * message.
 */
using System;
using System.Runtime.Serialization;

namespace VelteTix.Core.Worksite.Exceptions
{
    [Serializable]
    public class ProfileAttributeAssignmentException : WorksiteException
    {
        private const string ExceptionMessage = "Unable to set Worksite profile attribute.";

        public ProfileAttributeAssignmentException( IManage.imProfileAttributeID attributeId, string value ) : base( ExceptionMessage )
        {
            AttributeId = attributeId;
            Value = value;
        }

        public ProfileAttributeAssignmentException( IManage.imProfileAttributeID attributeId, string value, Exception inner ) : base( ExceptionMessage, inner )
        {
            AttributeId = attributeId;
            Value = value;
        }

        protected ProfileAttributeAssignmentException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            if ( info == null )
                return;

            // The ID is read back as an integer and cast to the enum type.
            AttributeId = (IManage.imProfileAttributeID) info.GetInt32( "AttributeId" );
            Value = info.GetString( "Value" );
        }

        public IManage.imProfileAttributeID AttributeId { get; set; }
        public string Value { get; set; }

        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            base.GetObjectData( info, context );

            // The keys used here must match the ones read in the serialization constructor.
            info.AddValue( "AttributeId", AttributeId, typeof( IManage.imProfileAttributeID ) );
            info.AddValue( "Value", Value, typeof( string ) );
        }

        public override string Message
        {
            // For example: "Unable to set Worksite profile attribute.
            // AttributeId:imProfileCustom1, Value:abc"; a null Value prints as empty.
            get { return string.Format( "{0} AttributeId:{1}, Value:{2}", base.Message, AttributeId, Value ); }
        }
    }
}
