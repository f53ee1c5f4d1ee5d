/*
 * Base exception for this library's errors, with the usual message, inner-exception and
 * serialization constructors; ConnectionFailureException derives from it.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace VelteTix.Core.Worksite.Exceptions
{

    [Serializable]
    public class WorksiteException : Exception
    {
        public WorksiteException() { }

        public WorksiteException( string message ) : base( message ) { }

        public WorksiteException( string message, Exception inner ) : base( message, inner ) { }

        protected WorksiteException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
    }
}
