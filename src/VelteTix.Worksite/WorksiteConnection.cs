/*
 * Manages one connection to a document-management server through the IManage COM objects.
 * Open(IManSession) adopts a caller's existing session, while Open(string, ...) creates a new
 * ManDMS, adds a session for the server and logs in. Once a connection is open, the session, its
 * database collection and objects fetched by ID are handed out through the properties and
 * GetObject. Close and Dispose release the COM objects this instance created, in the order
 * databases, sessions collection, session, then ManDMS. An adopted session is left untouched.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using VelteTix.Core;
using VelteTix.Core.Services;
using IManage;
using VelteTix.Worksite.Exceptions;

namespace VelteTix.Worksite
{
    public class WorksiteConnection : IWorksiteConnection
    {
        private readonly ILogger _logger;

        /// <summary>
        /// Guards only the first build of _databasesList in Databases.
        /// </summary>
        private readonly object _locker = new object();

        /// <summary>
        /// Set only by Open(IManSession). Nothing shown resets it.
        /// </summary>
        private bool _connectedToExistingSession;

        /// <summary>
        /// Volatile so the unlocked first check in Databases reads the list reference that was
        /// assigned under the lock.
        /// </summary>
        private volatile List<string> _databasesList;
        
        private bool _disposed;

        /// <summary>
        /// Filled lazily by DatabasesObject, then released and nulled by Close.
        /// </summary>
        private IManDatabases _databases;
        private IManSession _session;
        private ManDMS _dms;
        
        public WorksiteConnection()
        {
            _logger = Logger.Default;
        }

        /// <summary>
        /// Wraps an existing ManDMS without a session. GetObject can resolve IDs at once, but
        /// SessionObject and DatabasesObject throw until a connected session exists.
        /// </summary>
        internal WorksiteConnection(ManDMS dms)
        {
            _logger = Logger.Default;

            _dms = dms;
        }

        public void Open(IManSession session)
        {
            Check.ArgumentIsNotNull(session, "session");

            // This flag makes Close, and through it Dispose, leave the caller's session and its
            // ManDMS unreleased, because this object never created them, even when the session
            // turns out not to be connected.
            _connectedToExistingSession = true;

            // The DMS comes from the session itself, so GetObject resolves IDs against the same
            // DMS that owns the adopted session.
            _dms = (ManDMS)session.DMS;
            _session = session;
            
            // The fields are assigned before this check, so a disconnected session stays
            // referenced after the throw.
            if(!_session.Connected)
                throw new InvalidSessionException();

            _logger.DebugFormat("Connected to existing session [server={0}; userId={1}]",
                _session.Alias, _session.UserID);
        }

        public void Open(string serverName, string userId = null, string password = null)
        {
            Check.ArgumentIsNotNull(serverName, "serverName");

            // If userId is specified, ensure password is not NULL
            if (!string.IsNullOrEmpty(userId))
            {
                Check.ArgumentIsNotNull(password, "password");
            }
            
            // If password is specified, ensure userId is not NULL
            if (!string.IsNullOrEmpty(password))
            {
                Check.ArgumentIsNotNull(userId, "userId");
            }

            // Trusted login is used only when both values are empty. The string checks above also
            // reject an empty value, so userId "bob" with password "" throws ArgumentNullException.
            var useTrustedLogin = string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(password);

            _logger.Debug("Creating new instance of ManDMS");
            _dms = new ManDMSClass();

            IManSessions manSessions = _dms.Sessions;

            // Adding the session only targets the server. Credentials are supplied by the login
            // calls below.
            _session = manSessions.Add(serverName);

            _logger.DebugFormat("Created new Worksite session targeting {0}", serverName);

            try
            {
                if (useTrustedLogin)
                {
                    _logger.DebugFormat("Attempting trusted login to server {0}. Current user is {1}", 
                        serverName, Thread.CurrentPrincipal.Identity.Name);
                    
                    _session.TrustedLogin();
                }
                else
                {
                    _logger.DebugFormat("Attempting explicit login to server {0} as user {1}",
                        serverName, userId);

                    _session.Login(userId, password);
                }
            }
            catch (COMException comError)
            {
                // Close releases the new session and ManDMS and nulls them before the error is
                // wrapped. Only COMException is handled here, so any other exception leaves both
                // objects held until Close or Dispose runs.
                this.Close();

                throw new ConnectionFailureException(comError);
            }

            // Nothing is thrown if login returns but the session is not connected. Later calls to
            // SessionObject or DatabasesObject then throw InvalidSessionException.
            if(_session.Connected)
                _logger.DebugFormat("Successfully opened connection to server {0} [User: {1}]", serverName, _session.UserID);
        }

        public void Close()
        {
            if (_connectedToExistingSession)
            {
                _logger.Debug("Session will remain open because it was opened by an external source.");
                return;
            }

            _logger.Debug("Releasing IManDatabases instance");
            // The database collection came from the session, so it is released before the session
            // itself.
            if (_databases != null && Marshal.IsComObject(_databases))
            {
                Marshal.FinalReleaseComObject(_databases);
            }
            _databases = null;

            if (_dms != null)
            {
                IManSessions sessionsList = null;

                try
                {
                    sessionsList = _dms.Sessions;

                    _logger.Debug("Clearing all sessions from ManDMS collection.");
                    // The sessions collection is released in the finally block, so its reference
                    // is dropped even if Clear throws.
                    sessionsList.Clear();
                }
                finally
                {
                    if (sessionsList != null && Marshal.IsComObject(sessionsList))
                    {
                        Marshal.FinalReleaseComObject(sessionsList);
                    }
                }
            }

            if (_session != null && Marshal.IsComObject(_session))
            {
                Marshal.FinalReleaseComObject(_session);
                _session = null;
            }

            // _dms is null when the public constructor was used and no Open call followed, or
            // after an earlier Close.
            if (_dms == null || !Marshal.IsComObject(_dms)) 
                return;

            _logger.Debug("Releasing ManDMS instance");
            Marshal.FinalReleaseComObject(_dms);
            _dms = null;
        }

        public List<string> Databases
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the list exists, and
                // the inner check stops two threads from both building it.
                if (_databasesList == null)
                {
                    lock (_locker)
                    {
                        if (_databasesList == null)
                        {
                            var dbNameList = new List<string>();

                            // DatabasesObject throws when the session is not connected. In that
                            // case the list stays null and the next call tries again. Close does
                            // not clear a list that was already built.
                            foreach (IManDatabase db in DatabasesObject)
                            {
                                dbNameList.Add(db.Name);
                            }

                            _databasesList = dbNameList;
                        }
                    }
                }

                return _databasesList;
            }
        }

        public IManDatabase GetDatabase(string databaseName)
        {
            try
            {
                // A COM failure from ItemByName, such as an unknown name, becomes
                // InvalidDatabaseException carrying the name and the original error.
                return DatabasesObject.ItemByName(databaseName);
            }
            catch (COMException comException)
            {
                throw new InvalidDatabaseException(databaseName, comException);
            }
        }

        /// <summary>
        /// Returns handle to the instance of ManDms
        /// </summary>
        public ManDMS DmsObject
        {
            get { return _dms; }
        }

        public IManSession SessionObject
        {
            get
            {
                if(_session == null || !_session.Connected)
                    throw new InvalidSessionException();

                return _session;
            }
        }
        
        public IManDatabases DatabasesObject
        {
            get
            {
                if (_session == null || !_session.Connected)
                    throw new InvalidSessionException();

                // The first call caches the collection, so later calls reuse the same COM object
                // until Close releases it.
                return _databases ?? (_databases = _session.Databases);
            }
        }

        public T GetObject<T>(string objectId, imObjectType? supportsType = null)
        {
            // When the ID resolves to something that is not an IManObject, the as-cast yields
            // null. If supportsType is given, the argument check then throws. Otherwise null is
            // cast to T.
            var manObject = GetDmsObject(_dms, objectId);

            if (supportsType.HasValue)
            {
                AssertObjectSupportsType(manObject, supportsType.Value);
            }

            return (T)manObject;
        }

        public string ApplicationName
        {
            // These pass-through properties use _dms and _session directly, without the connected
            // check that SessionObject makes.
            get { return _dms.ApplicationName; }
            set { _dms.ApplicationName = value; }
        }

        public int MaxRowsForSearch
        {
            get { return _session.MaxRowsForSearch; }
            set { _session.MaxRowsForSearch = value; }
        }

        public int MaxRowsNonSearch
        {
            get { return _session.MaxRowsNonSearch; }
            set { _session.MaxRowsNonSearch = value; }
        }

        public bool AllVersions
        {
            get { return _session.AllVersions; }
            set { _session.AllVersions = value; }
        }

        ~WorksiteConnection()
        {
            // The disposing flag is not consulted, so finalization also runs Close and releases
            // the COM objects.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Close has already run, so the finalizer would only repeat the work.
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            try
            {
                // A null _dms means nothing was opened or Close already ran. Either way there is
                // nothing to release.
                if (_dms == null) 
                    return;

                _logger.Debug("Releasing all pointers to session.");
                
                Close();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so Dispose never lets an exception from Close escape.
                _logger.Error("An error occurred while disposing of the session.", ex);
            }
        }

        static void AssertObjectSupportsType(IManObject worksiteObject, imObjectType objectType)
        {
            Check.ArgumentIsNotNull(worksiteObject, "worksiteObject");

            IManObjectType objectTypeHelper = null;

            try
            {
                // The ObjectType helper is a separate COM object. It is released in finally, even
                // when the type check throws.
                objectTypeHelper = worksiteObject.ObjectType;

                if (!objectTypeHelper.SupportsType(objectType))
                {
                    throw new ObjectTypeNotSupportedException(worksiteObject.ObjectID, objectType);
                }
            }
            finally
            {
                if (objectTypeHelper != null)
                    Marshal.FinalReleaseComObject(objectTypeHelper);
            }
        }

        static IManObject GetDmsObject(IManDMS dms, string objectId)
        {
            try
            {
                return dms.GetObjectByID(objectId) as IManObject;
            }
            catch
            {
                throw new ObjectNotFoundException(objectId);
            }
        }
    }
}
