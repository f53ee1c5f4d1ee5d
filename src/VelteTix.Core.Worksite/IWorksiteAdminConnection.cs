/*
 * Defines an administrative connection that is opened against a server, either with or without
 * credentials, exposes admin COM objects and databases, and is closed or disposed through
 * IDisposable.
 */
using System;

namespace VelteTix.Core.Worksite
{
    public interface IWorksiteAdminConnection : IDisposable
    {
        void Open( string serverName );
        void Open( string serverName, string userId, string password );
        void Close();

        IMANADMIN.INRTDatabase GetAdminDatabase( string databaseName );

        IMANADMIN.NRTDMS AdminDms { get; }
        IMANADMIN.NRTSession AdminSession { get; }
        IMANADMIN.NRTDatabases AdminDatabases { get; }
    }
}
