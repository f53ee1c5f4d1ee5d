using System;
using System.Runtime.InteropServices;
using System.Threading;
using IMANADMIN;
using VelteTix.Core.Services;
using VelteTix.Core.Worksite.Exceptions;

namespace VelteTix.Core.Worksite
{
/// <summary>
/// This class provides access to a WorkSite admin session and related functionality
/// </summary>
public class WorksiteAdminConnection : IWorksiteAdminConnection, IDisposable
    {
        private readonly ILogger _logger;
        private int _disposed;
        /// <summary>
        /// The database collection is fetched lazily from the session and cached here, so Close
        /// must release it along with the session and DMS.
        /// </summary>
        private NRTDatabases _adminDatabases;
        private NRTSession _adminSession;
        private NRTDMS _adminDms;


        /// <summary>
        /// Initializes a new instance of the <see cref="WorksiteAdminConnection"/> class.
        /// </summary>
        public WorksiteAdminConnection()
        {
            _logger = Logger.Default;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorksiteAdminConnection"/> class.
        /// </summary>
        /// <param name="dms">The DMS.</param>
        internal WorksiteAdminConnection(NRTDMS dms)
        {
            _logger = Logger.Default;
            // A DMS passed in here is reused by Open instead of creating a new one, and Close
            // releases it as well.
            _adminDms = dms;
        }


        /// <summary>
        /// Opens a new session to the specified server.
        /// </summary>
        /// <param name="serverName">Target server to establish a session with.</param>
        /// <remarks>If no userid is passed in, the login will be accomplished using trusted authentication</remarks>
        public void Open(string serverName)
        {
            // An empty server name is rejected with the same exception as a null one.
            if (string.IsNullOrEmpty(serverName)) throw new ArgumentNullException("serverName");

            if (null == _adminDms)
                _adminDms = new NRTDMSClass();

            // The session is stored before login, so a failed login still leaves it for Close to
            // release.
            _adminSession = _adminDms.Sessions.Add(serverName);

            try
            {
                _adminSession.TrustedLogin();
            }
            catch (COMException cex)
            {
                // COM failures during login are wrapped so callers can catch one connection
                // exception type.
                throw new ConnectionFailureException(cex);
            }

            // Success is only logged when the session reports itself connected; no exception is
            // raised otherwise.
            if (_adminSession.Connected)
                _logger.DebugFormat("Successfully opened administrative connection to server {0} [User: {1}]",
                                    serverName,
                                    _adminSession.UserID);
        }

        /// <summary>
        /// Opens a new session to the specified server.
        /// </summary>
        /// <param name="serverName">Target server to establish a session with.</param>
        /// <param name="userId">Worksite username.</param>
        /// <param name="password">Worksite password.</param>
        public void Open(string serverName, string userId, string password)
        {
            if (string.IsNullOrEmpty(serverName)) throw new ArgumentNullException("serverName");
            if (string.IsNullOrEmpty(userId)) throw new ArgumentNullException("userId");
            if (string.IsNullOrEmpty(password)) throw new ArgumentNullException("password");

            if (null == _adminDms)
                _adminDms = new NRTDMSClass();

            _adminSession = _adminDms.Sessions.Add(serverName);

            try
            {
                _adminSession.Login(userId, password);
            }
            catch (COMException cex)
            {
                throw new ConnectionFailureException(cex);
            }

            if (_adminSession.Connected)
                _logger.DebugFormat("Successfully opened administrative connection to server {0} [User: {1}]",
                                    serverName,
                                    _adminSession.UserID);
        }

        /// <summary>
        /// Closes all pointers to the underlying WorkSite session and removes the associated DMS object
        /// </summary>
        public void Close()
        {
            // Release runs collection, then session, then DMS, the reverse of the order they were
            // obtained in.
            if (null != _adminDatabases) Marshal.FinalReleaseComObject(_adminDatabases);
            _adminDatabases = null;
            if (null != _adminSession) Marshal.FinalReleaseComObject(_adminSession);
            _adminSession = null;
            if (null != _adminDms) Marshal.FinalReleaseComObject(_adminDms);
            _adminDms = null;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // The flag is set atomically, so only the first Dispose call, even across threads,
            // goes on to release anything.
            if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
                return;

            try
            {
                // With no DMS there is nothing to release, so Close is skipped.
                if (null == _adminDms) return;

                _logger.Debug("Releasing all pointers to session.");

                Close();
            }
            catch (Exception ex)
            {
                // Errors during disposal are logged and swallowed so Dispose never throws.
                _logger.Error("An error occurred while disposing of the session.", ex);
            }
        }

        public INRTDatabase GetAdminDatabase(string databaseName)
        {
            try
            {
                // An unknown database name surfaces as a COM error, reported here with the name
                // that was asked for.
                return AdminDatabases[databaseName];
            }
            catch (COMException cex)
            {
                throw new InvalidDatabaseException(databaseName, cex);
            }
        }

        public NRTDMS AdminDms { get { return _adminDms; } }

        public NRTSession AdminSession
        {
            get
            {
                // A session that was never opened or has dropped raises InvalidSessionException
                // instead of returning a dead object.
                if (null == _adminSession || !_adminSession.Connected)
                    throw new InvalidSessionException();

                return _adminSession;
            }
        }

        public NRTDatabases AdminDatabases
        {
            get
            {
                if (null == _adminSession || !_adminSession.Connected)
                    throw new InvalidSessionException();

                // The collection is read from the session only once and reused on later calls.
                return _adminDatabases ?? (_adminDatabases = _adminSession.Databases);
            }
        }
    }
}
