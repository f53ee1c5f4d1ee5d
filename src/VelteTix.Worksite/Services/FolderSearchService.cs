/*
 * Runs a folder search against a Worksite connection's work area over the databases and attribute
 * constraints in a FolderSearchSettings, and wraps each hit in a Folder. FolderId, Name,
 * RootFolderId and ParentId are passed to the server as search constraints. FolderPath is applied
 * afterwards, by comparing each result's path in memory. The connection and logger are taken once
 * in the constructor and shared by every call. The search scope, parameters, results and work area
 * are released in a finally block, and failures inside the search are logged rather than thrown,
 * so callers get whatever list was built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;
using IManage;

namespace VelteTix.Worksite.Services
{
    public class FolderSearchService : IFolderSearchService
    {
        public FolderSearchService(IWorksiteConnectionFactory connectionFactory)
        {
            // The connection is fetched once here and reused by every Execute call; its DMS and
            // session objects are not released by this class.
            _connection = connectionFactory.GetConnection();
            _logger = Logger.Default;
        }

        /// <summary>
        /// Validation failures from Check are raised before the try block, so they reach the
        /// caller. Everything after that is caught and logged, which leaves the returned list empty
        /// or partly filled.
        /// </summary>
        public IList<IFolder> Execute(FolderSearchSettings settings)
        {
            #region Param checks
            Check.ArgumentIsNotNull(settings, "settings");
            Check.ArgumentIsNotNull(settings.Databases, "settings.Databases");
            Check.ArgumentIsNotNull(settings.SearchParameters, "settings.SearchParameters");
            Check.IsTrue(settings.Databases.Count > 0, "No databases were specified for the search context.");
            Check.IsTrue(settings.SearchParameters.Count > 0, "At least one search parameter must be specified in the SearchParameters collection.");
            #endregion

            _logger.DebugFormat("IFolderSearchSettings: {0}", settings);

            _logger.Debug("Creating ManStrings database search scope.");
            // Each database name becomes one entry in the COM string collection that scopes the
            // search; an empty list is ruled out by the checks above.
            var dbs = new ManStringsClass();
            settings.Databases.ForEach(dbs.Add);

            var dms = _connection.DmsObject;
            var session = _connection.SessionObject;

            var folders = new List<IFolder>();
            IManWorkArea workarea = null;
            IManFolderSearchParameters folderSearchParams = null;
            IManFolders searchResults = null;

            try
            {
                folderSearchParams = dms.CreateFolderSearchParameters();

                // FolderPath has no server-side attribute here, so it only switches on the
                // in-memory filter applied to the results below.
                bool checkPathMatch = false;
                string folderPath = null;

                if(settings.SearchParameters != null)
                {
                    foreach (var kvp in settings.SearchParameters)
                    {
                        _logger.DebugFormat("Setting constraint {0}={1}", kvp.Key, kvp.Value);

                        switch(kvp.Key)
                        {
                            case FolderSearchAttributes.FolderId:
                                folderSearchParams.Add(imFolderAttributeID.imFolderAttributeFolderID, kvp.Value);
                                break;

                            case FolderSearchAttributes.Name:
                                folderSearchParams.Add(imFolderAttributeID.imFolderAttributeName, kvp.Value);
                                break;

                            case FolderSearchAttributes.RootFolderId:
                                folderSearchParams.Add(imFolderAttributeID.imFolderAttributeRootFolderID, kvp.Value);
                                break;

                            case FolderSearchAttributes.ParentId:
                                folderSearchParams.Add(imFolderAttributeID.imFolderAttributeParentID, kvp.Value);
                                break;

                            case FolderSearchAttributes.FolderPath:
                                checkPathMatch = true;
                                folderPath = settings.SearchParameters[FolderSearchAttributes.FolderPath];
                                break;

                            default:
                                // An unrecognised key throws here, and the catch below logs it, so
                                // Execute returns an empty list because no folders have been added
                                // yet.
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                }

                workarea = session.WorkArea;
                _logger.Debug("Executing work area folder search...");
                // Without a FolderPath entry every result is returned; with one, the server result
                // set can be wider than what the caller receives.
                searchResults = workarea.SearchFolders(dbs, folderSearchParams);
                _logger.DebugFormat("{0} folder(s) returned by search.", searchResults.Count);
                
                int matchingPathCount = 0;

                foreach (IManFolder folder in searchResults)
                {
                    var iFolder = new Folder(folder);

                    // The comparison ignores case and culture, so a requested path of Clients\Acme
                    // matches a folder path of CLIENTS\ACME. Folders with a null or empty path are
                    // never included when filtering.
                    if (checkPathMatch)
                    {
                        if (!String.IsNullOrEmpty(iFolder.FolderPath) &&
                            iFolder.FolderPath.Equals(folderPath, StringComparison.InvariantCultureIgnoreCase))
                        {
                            matchingPathCount++;
                            folders.Add(iFolder);
                        }
                    }
                    else
                    {
                        folders.Add(iFolder);
                    }
                }

                if (checkPathMatch)
                {
                    _logger.DebugFormat("SearchByFolder was specified. {0} actual folder(s) were returned.", matchingPathCount);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the method returns normally with the
                // folders gathered before the failure.
                Logger.Default.Error(ex);
            }
            finally
            {
                // Only objects that were actually created are released; dbs is always created
                // before the try, so it needs no null check.
                if (searchResults != null &&
                    Marshal.IsComObject(searchResults))
                    Marshal.FinalReleaseComObject(searchResults);

                if(Marshal.IsComObject(dbs))
                    Marshal.FinalReleaseComObject(dbs);

                if (folderSearchParams != null &&
                    Marshal.IsComObject(folderSearchParams))
                    Marshal.FinalReleaseComObject(folderSearchParams);

                if (workarea != null &&
                    Marshal.IsComObject(workarea))
                    Marshal.FinalReleaseComObject(workarea);
            }

            _logger.DebugFormat("Folders.Count: {0}", folders.Count);
            return folders;
        }

        #region Fields
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;
        #endregion
    }
}
