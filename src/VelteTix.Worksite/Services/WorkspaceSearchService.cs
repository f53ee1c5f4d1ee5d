/*
 * Searches one or more named Worksite databases for workspaces and returns them wrapped as
 * IWorkspace objects. Execute splits the single SearchParameters dictionary into two COM parameter
 * sets by key name: profile parameters and workspace parameters. It passes both, with the database
 * scope, to a single session search. Failures are logged and rethrown as WorksiteException, and
 * every COM object it created is released in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using IManage;

using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Converters;
using VelteTix.Worksite.Domain;
using VelteTix.Worksite.Exceptions;

namespace VelteTix.Worksite.Services
{
    /// <summary>
    /// Provides methods to search for Worksite workspaces.
    /// </summary>
    public class WorkspaceSearchService : IWorkspaceSearchService
    {
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public WorkspaceSearchService(IWorksiteConnectionFactory connectionFactory)
        {
            this._connection = connectionFactory.GetConnection();
            this._logger = Logger.Default;
        }

        public IList<IWorkspace> Execute(WorkspaceSearchSettings settings)
        {
            // Databases and SearchParameters must both be non-null and contain at least one entry,
            // otherwise Check rejects the call before any COM object is created.
            Check.ArgumentIsNotNull(settings, "settings");
            Check.ArgumentIsNotNull(settings.Databases, "settings.Databases");
            Check.ArgumentIsNotNull(settings.SearchParameters, "settings.SearchParameters");
            Check.IsTrue(settings.Databases.Count > 0, "No databases were specified for the search context.");
            Check.IsTrue(settings.SearchParameters.Count > 0,
                         "At least one search parameter must be specified in the SearchParameters collection.");

            _logger.DebugFormat("IWorkspaceSearchSettings: {0}", settings);

            _logger.Debug("Creating ManStrings database search scope.");
            // The database names become the COM string collection that scopes the search.
            var manDatabases = new ManStrings();
            settings.Databases.ForEach(manDatabases.Add);

            ManDMS manDms = _connection.DmsObject;
            IManSession session = _connection.SessionObject;

            var workspaces = new List<IWorkspace>();

            IManProfileSearchParameters manProfileSearchParameters = null;
            IManWorkspaceSearchParameters manWorkspaceSearchParameters = null;
            IManFolders results = null;

            try
            {
                // Both parameter sets are always created and passed to the search, even when every
                // key goes to only one of them.
                manProfileSearchParameters = manDms.CreateProfileSearchParameters();
                manWorkspaceSearchParameters = manDms.CreateWorkspaceSearchParameters();

                if (settings.SearchParameters != null)
                {
                    foreach (var kv in settings.SearchParameters)
                    {
                        // A key whose enum name starts with "Profile" is converted with
                        // ToProfileAttributeId and added to the profile set. Every other key is
                        // converted with ToFolderAttributeId and added to the workspace set. Each
                        // key lands in exactly one set.
                        if (kv.Key.ToString().StartsWith("Profile"))
                        {
                            manProfileSearchParameters.Add(kv.Key.ToProfileAttributeId(), kv.Value);
                            continue;
                        }

                        manWorkspaceSearchParameters.Add(kv.Key.ToFolderAttributeId(), kv.Value);
                    }
                }

                _logger.Debug("Executing workspace search...");
                // The search runs on the session rather than on a work area, using the database
                // scope and both parameter sets.
                results = session.SearchWorkspaces(manDatabases, manProfileSearchParameters, manWorkspaceSearchParameters);

                // Each folder in the results is cast to IManWorkspace and wrapped before the
                // results collection is released in finally.
                foreach (IManWorkspace imworkspace in results)
                    workspaces.Add(new Workspace(imworkspace));
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The original exception is kept as the inner exception of the WorksiteException.
                throw new WorksiteException("Workspace search failed.", ex);
            }
            finally
            {
                // The null checks cover a failure that happens before an object was assigned.
                // After FinalReleaseComObject, none of these objects may be used.
                if ((results != null) && Marshal.IsComObject(results))
                    Marshal.FinalReleaseComObject(results);

                if ((manProfileSearchParameters != null) && Marshal.IsComObject(manProfileSearchParameters))
                    Marshal.FinalReleaseComObject(manProfileSearchParameters);

                if ((manWorkspaceSearchParameters != null) && Marshal.IsComObject(manWorkspaceSearchParameters))
                    Marshal.FinalReleaseComObject(manWorkspaceSearchParameters);

                if (Marshal.IsComObject(manDatabases))
                    Marshal.FinalReleaseComObject(manDatabases);
            }

            _logger.DebugFormat("Workspaces.Count: {0}", workspaces.Count);
            return workspaces;
        }
    }
}
