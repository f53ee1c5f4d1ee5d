/*
 * Signals a missing or unreachable database while carrying its name. The name survives
 * serialization through a custom entry, and the message appends it only when it is present.
 */
using System;
using System.Runtime.Serialization;

namespace VelteTix.Core.Worksite.Exceptions
{
    [Serializable]
    public class InvalidDatabaseException : WorksiteException
    {
        private const string ExceptionMessage = "The specified Worksite database does not exist or is inaccessible.";

        public InvalidDatabaseException() : base( ExceptionMessage )
        {
        }

        public InvalidDatabaseException( string databaseName ) : base( ExceptionMessage )
        {
            DatabaseName = databaseName;
        }

        public InvalidDatabaseException( string databaseName, Exception inner ) : base( ExceptionMessage, inner )
        {
            DatabaseName = databaseName;
        }

        protected InvalidDatabaseException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            if ( info == null )
                return;

            // Reads back the entry that GetObjectData writes under the same key.
            DatabaseName = info.GetString( "DatabaseName" );
        }

        public string DatabaseName { get; set; }

        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            base.GetObjectData( info, context );

            info.AddValue( "DatabaseName", DatabaseName, typeof( string ) );
        }

        public override string Message
        {
            // For example, with DatabaseName "Archive" the message ends in " [Archive]"; with a
            // null or empty name it is just the fixed text.
            get { return string.IsNullOrEmpty( DatabaseName ) ? base.Message : string.Format( "{0} [{1}]", base.Message, DatabaseName ); }
        }
    }
}
