/*
 * Reports a Worksite database that is missing or cannot be reached, carrying its name through
 * construction, serialization and Message.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace VelteTix.Worksite.Exceptions
{
    [Serializable]
    public class InvalidDatabaseException : WorksiteException
    {
        private const string ExceptionMessage = "The specified Worksite database does not exist or is inaccessible.";

        public InvalidDatabaseException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// The message text is always the fixed one; the name is kept apart so that Message can
        /// append it.
        /// </summary>
        public InvalidDatabaseException(string databaseName)
            : base(ExceptionMessage)
        {
            DatabaseName = databaseName;
        }

        public InvalidDatabaseException(string databaseName, Exception inner)
            : base(ExceptionMessage, inner)
        {
            DatabaseName = databaseName;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected InvalidDatabaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null)
                return;
            // Reads the key written by GetObjectData; a null info leaves DatabaseName null.
            DatabaseName = info.GetString("DatabaseName");
        }

        public string DatabaseName { get; set; }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("DatabaseName", DatabaseName, typeof (string));
        }

        public override string Message
        {
            get
            {
                // Every constructor passes the fixed text as the message, so the name "Archive"
                // yields that text followed by " [Archive]".
                return string.IsNullOrEmpty(DatabaseName) ? ExceptionMessage : string.Format(@"{0} [{1}]", base.Message, DatabaseName);
            }
        }
    }
}
