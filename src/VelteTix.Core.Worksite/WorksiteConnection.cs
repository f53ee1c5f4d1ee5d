/*
 * Owns one document management connection: the ManDMS root object, one session and a lazily cached
 * database collection. Open creates the root if none was injected, adds a session for the server
 * and logs in, turning COM failures into ConnectionFailureException. Session and Databases throw
 * InvalidSessionException unless the session is connected. GetObject looks up objects by ID, with
 * an optional type check. Close releases the held COM objects, children before parent, and nulls
 * the fields; Dispose runs Close at most once.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

using IManage;

using VelteTix.Core.Services;
using VelteTix.Core.Worksite.Exceptions;

namespace VelteTix.Core.Worksite
{
    public class WorksiteConnection : IWorksiteConnection, IDisposable
    {
        /// <summary>
        /// The value is 0 until the first Dispose and 1 after it; Dispose switches it atomically,
        /// so only the first call, from any thread, continues.
        /// </summary>
        private int _disposed; // member field flagging that the connection has been disposed
        #region member fields

        private IManDatabases _databases;
        private IManSession _session;
        private ManDMS _dms;
        private readonly ILogger _logger;

        #endregion

        public WorksiteConnection()
        {
            _logger = Logger.Default;
        }

        /// <summary>
        /// Lets a caller supply an existing ManDMS, which Open reuses instead of creating one;
        /// Close releases it like one created here.
        /// </summary>
        internal WorksiteConnection(ManDMS dms)
        {
            _logger = Logger.Default;
            _dms = dms;
        }

        //get connect from ManDMS
        public void Open(string serverName)
        {
            if (string.IsNullOrEmpty(serverName)) throw new ArgumentNullException("serverName");

            // With an existing _dms, each Open call adds another session to the same Sessions
            // collection and replaces the _session reference.
            if (null == _dms) _dms = new ManDMS();
            IManSessions sessions = _dms.Sessions;
            _session = sessions.Add(serverName);
            try
            {
                _session.TrustedLogin();
            }
            catch (COMException exception)
            {
                throw new ConnectionFailureException(exception);
            }

            // Only a connected session is logged here. A login that returns without throwing but
            // leaves the session unconnected passes silently, and Session throws later.
            if (_session.Connected) _logger.DebugFormat("Successfully opened connection to server {0} [User: {1}]", serverName, _session.UserID);
        }

        public void Open(string serverName, string userId, string password)
        {
            if (string.IsNullOrEmpty(serverName)) throw new ArgumentNullException("serverName");
            if (string.IsNullOrEmpty(userId)) throw new ArgumentNullException("userId");
            if (string.IsNullOrEmpty(password)) throw new ArgumentNullException("password");

            if (null == _dms) _dms = new ManDMS();
            IManSessions sessions = _dms.Sessions;
            _session = sessions.Add(serverName);
            try
            {
                _session.Login(userId, password);
            }
            catch (COMException exception)
            {
                throw new ConnectionFailureException(exception);
            }

            if (_session.Connected) _logger.DebugFormat("Successfully opened connection to server {0} [User: {1}]", serverName, _session.UserID);
        }

        /// <summary>
        /// Databases are released first, then the session after InvalidateDatabaseMembers, then the
        /// DMS. Nulling each field makes a second Close skip every step.
        /// </summary>
        public void Close()
        {
            if (null != _databases) Marshal.FinalReleaseComObject(_databases);
            _databases = null;

            if (null != _session)
            {
                _session.InvalidateDatabaseMembers();
                Marshal.FinalReleaseComObject(_session);
            }
            _session = null;

            if (null != _dms) Marshal.FinalReleaseComObject(_dms);
            _dms = null;
        }

        public IManDatabase GetDatabase(string databaseName)
        {
            try
            {
                // A COMException from the name lookup becomes InvalidDatabaseException carrying
                // the name; the Databases getter can still throw InvalidSessionException first.
                return Databases.ItemByName(databaseName);
            }
            catch (COMException exception)
            {
                throw new InvalidDatabaseException(databaseName, exception);
            }
        }

        public ManDMS Dms
        {
            get { return _dms; }
        }

        public IManSession Session
        {
            get
            {
                if (null == _session || !_session.Connected)
                    throw new InvalidSessionException();

                return _session;
            }
        }

        public IManDatabases Databases
        {
            get
            {
                if (null == _session || !_session.Connected)
                    throw new InvalidSessionException();

                // The collection is fetched once and reused until Close releases it and resets the
                // field.
                return _databases ?? (_databases = _session.Databases);
            }
        }

        /// <summary>
        /// The optional type check runs before the cast and throws ObjectTypeNotSupportedException
        /// on a mismatch; the final cast throws InvalidCastException if the object is not a T.
        /// </summary>
        public T GetObject<T>(string objectId, imObjectType? supportsType = null)
        {
            var worksiteObject = GetDmsObject(_dms, objectId);
            if (supportsType.HasValue)
                AssertObjectSupportsType(worksiteObject, supportsType.Value);

            return (T)worksiteObject;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Exceptions from Close are logged, not rethrown. When no DMS object is held there is
        /// nothing to release, and the call only sets the flag.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // is this the first attempt at calling the dispose method?
            if (0 != Interlocked.CompareExchange(ref _disposed, 1, 0))
                return;

            try
            {
                if (null == _dms) return;

                _logger.Debug("Releasing all pointers to session.");
                Close();
            }
            catch (Exception exception)
            {
                _logger.Error("An error occurred while disposing of the session.", exception);
            }
        }

        /// <summary>
        /// asserts the specified IManObject can be cast to the specified Worksite object type
        /// </summary>
        private static void AssertObjectSupportsType(IManObject worksiteObject, imObjectType objectType)
        {
            Check.ArgumentIsNotNull(worksiteObject, "worksiteObject");
            IManObjectType objectTypeIManObjectType = null;
            try
            {
                // The object type wrapper is released in finally, also when the check throws.
                objectTypeIManObjectType = worksiteObject.ObjectType;
                if (!objectTypeIManObjectType.SupportsType(objectType))
                    throw new ObjectTypeNotSupportedException(worksiteObject.ObjectID, objectType);
            }
            finally
            {
                if (null != objectTypeIManObjectType) Marshal.FinalReleaseComObject(objectTypeIManObjectType);
            }
        }

        /// <summary>
        /// Retrieves a Worksite IManObject from the dms interface using the specified objectId
        /// </summary>
        /// <param name="dms">DMS interface acting as the Worksite object repository</param>
        /// <param name="objectId">unique id of the Worksite object</param>
        private static IManObject GetDmsObject(IManDMS dms, string objectId)
        {
            try
            {
                // Any failure in the lookup becomes ObjectNotFoundException, including the null
                // dms of a default-constructed instance before Open. An object that is not an
                // IManObject yields null instead.
                return dms.GetObjectByID(objectId) as IManObject;
            }
            catch
            {
                throw new ObjectNotFoundException(objectId);
            }
        }
        #endregion

    }
}
