/*
 * Runs a folder search across one or more named Worksite databases and returns the matches wrapped
 * as IFolder objects. Execute checks the settings, then builds a database scope, an AND query from
 * the profile parameters whose key names start with "Profile", and a folder parameter set from
 * FolderSearchParameters. It then picks one of two work-area search calls, depending on whether
 * the AND query received any entries. Every COM object it creates is released in a finally block
 * on both the success and failure paths. The connection comes from the factory once, in the
 * constructor, and every Execute call on the instance uses it.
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
    /// Provides methods to search for Worksite folders using raw search parameters.
    /// </summary>
    public class ProfiledFoldersSearchService : IProfiledFoldersSearchService
    {
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        /// <summary>
        /// The connection is fetched once here and kept for the life of the service. It supplies
        /// both the DMS object and the session used by Execute.
        /// </summary>
        public ProfiledFoldersSearchService(IWorksiteConnectionFactory connectionFactory)
        {
            this._connection = connectionFactory.GetConnection();
            this._logger = Logger.Default;
        }

        public IList<IFolder> Execute(ProfiledFoldersSearchSettings settings)
        {
            // Databases and FolderSearchParameters must be non-null and non-empty.
            // ProfileSearchParameters may be null, in which case no profile query is built.
            Check.ArgumentIsNotNull(settings, "settings");
            Check.ArgumentIsNotNull(settings.Databases, "settings.Databases");
            Check.ArgumentIsNotNull(settings.FolderSearchParameters, "settings.FolderSearchParameters");
            Check.IsTrue(settings.Databases.Count > 0, "No databases were specified for the search context.");
            Check.IsTrue(settings.FolderSearchParameters.Count > 0,
                         "At least one folder search parameter must be specified in the FolderSearchParameters collection.");

            _logger.DebugFormat("IWorkspaceSearchSettings: {0}", settings);

            _logger.Debug("Creating ManStrings database search scope.");
            // The database names are copied into a COM string collection, which becomes the scope
            // passed to either search call.
            var manDatabases = new ManStrings();
            settings.Databases.ForEach(manDatabases.Add);

            ManDMS manDms = _connection.DmsObject;
            IManSession session = _connection.SessionObject;
            IManWorkArea workArea = session.WorkArea;

            var folders = new List<IFolder>();

            IManFolderSearchParameters manFolderSearchParameters = null;
            IManFolders results = null;
            ManAndQuery manAndQuery = null;
            IManFieldQuery fieldQuery = null;

            try
            {
                manAndQuery = new ManAndQuery();

                manFolderSearchParameters = manDms.CreateFolderSearchParameters();

                if (settings.ProfileSearchParameters != null)
                {
                    foreach (var kv in settings.ProfileSearchParameters)
                    {
                        // Routing depends on the enum member's name. Keys whose names do not start
                        // with "Profile" are skipped in this loop, so they never reach the AND
                        // query.
                        if (kv.Key.ToString().StartsWith("Profile"))
                        {
                            // Each matching key adds one field query to the AND query, and every
                            // string in the array is added as a value of that field. Only the last
                            // query added stays in fieldQuery for release.
                            fieldQuery = manAndQuery.AddFieldQuery(kv.Key.ToProfileAttributeId());
                            foreach (var val in kv.Value)
                                fieldQuery.Values.Add(val);
                        }
                    }
                }

                if (settings.FolderSearchParameters != null)
                {
                    foreach (var kv in settings.FolderSearchParameters)
                    {
                        var attId = kv.Key.ToFolderAttributeId();
                        // Adding an attribute that is already present is avoided by overwriting
                        // its value instead. If two keys convert to the same attribute id, the
                        // value of the one enumerated later wins.
                        if (manFolderSearchParameters.Contains(attId))
                        {
                            manFolderSearchParameters.ItemByAttribute(attId).Value = kv.Value;
                            continue;
                        }
                        manFolderSearchParameters.Add(attId, kv.Value);
                    }
                }

                _logger.Debug("Executing profiled folder search...");

                // With no entries in the AND query (for example, ProfileSearchParameters is null
                // or none of its keys start with "Profile"), the plain folder search runs.
                // Otherwise the profiled search runs, combining the AND query with the folder
                // parameters.
                results = (manAndQuery.Values.Count < 1) ? workArea.SearchFolders(manDatabases, manFolderSearchParameters)
                              : workArea.SearchProfiledFoldersEx(manDatabases, manAndQuery, manFolderSearchParameters);

                // Each result is wrapped in Folder while the results collection is still alive,
                // because the finally block releases it.
                foreach (IManFolder imfolder in results)
                    folders.Add(new Folder(imfolder));
            }
            catch (Exception ex)
            {
                // Any failure during building or searching is logged, then rethrown as
                // WorksiteException with the original exception kept as the inner exception.
                _logger.Error(ex);
                throw new WorksiteException("profiled folder search failed.", ex);
            }
            finally
            {
                // Marshal.FinalReleaseComObject drops the runtime wrapper's reference count to
                // zero, so none of these objects may be used after this block. The null checks
                // cover a failure that happens before an object was assigned.
                if ((results != null) && Marshal.IsComObject(results))
                    Marshal.FinalReleaseComObject(results);

                if ((manAndQuery != null) && Marshal.IsComObject(manAndQuery))
                    Marshal.FinalReleaseComObject(manAndQuery);

                if ((fieldQuery != null) && Marshal.IsComObject(fieldQuery))
                    Marshal.FinalReleaseComObject(fieldQuery);

                if ((manFolderSearchParameters != null) && Marshal.IsComObject(manFolderSearchParameters))
                    Marshal.FinalReleaseComObject(manFolderSearchParameters);

                if (Marshal.IsComObject(manDatabases))
                    Marshal.FinalReleaseComObject(manDatabases);
            }

            // The count is logged after cleanup, so it reflects only the Folder wrappers built
            // before the results were released.
            _logger.DebugFormat("folders.Count: {0}", folders.Count);
            return folders;
        }
    }
}
