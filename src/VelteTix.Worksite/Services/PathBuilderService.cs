/*
 * Builds Worksite navigation paths as backslash-separated object IDs. A path is produced either
 * for a fixed work-area list, or for a workspace that is found by a Custom1 (and optional Custom2)
 * profile search or given directly. Workspace paths start at the ObjectID of the session's
 * recent-workspaces entry and can be extended to a subfolder whose names match a supplied folder
 * path. The shorter Build overloads fill in defaults and funnel into the four-argument database
 * search or the private workspace overload. Both of these use GetFirstDocumentFolder to walk the
 * workspace tree level by level, and the session captured in the constructor is shared by every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class PathBuilderService : IPathBuilderService
    {
        public PathBuilderService(IWorksiteConnectionFactory connectionFactory)
        {
            // Only the session is kept; the connection itself is not stored.
            _session = connectionFactory.GetConnection().SessionObject;
            _logger = Logger.Default;
        }

        /// <summary>
        /// Maps the enum to one work-area object and returns a single-segment path of its ObjectID:
        /// an object with ObjectID X yields \X, and a missing object yields null. Failures are
        /// logged and rethrown unchanged.
        /// </summary>
        public string Build(WorkAreaPath path)
        {
            IManWorkArea workArea = null;
            IManObject obj = null;

            try
            {
                workArea = _session.WorkArea;
                
                switch (path)
                {
                    case WorkAreaPath.CheckedOutDocuments:
                        obj = workArea.CheckedOutList;
                        break;

                    case WorkAreaPath.FavouritesFolder:
                        obj = workArea.FavoritesFolder;
                        break;

                    case WorkAreaPath.RecentWorkspaces:
                        obj = workArea.RecentWorkspaces;
                        break;

                    case WorkAreaPath.SubscriptionFolders:
                        obj = workArea.SubscriptionFolder;
                        break;

                    case WorkAreaPath.Worklist:
                        obj = workArea.Worklist;
                        break;

                    default:
                        // An undefined enum value is logged by the catch and rethrown like any
                        // other failure.
                        throw new ArgumentOutOfRangeException("path");
                }

                return obj == null ? null : string.Format(@"\{0}", obj.ObjectID);
            }
            catch(Exception ex)
            {
                _logger.Error("Failed to determine path by work area.", ex);
                throw;
            }
            finally
            {
                // The looked-up object and the work area are released even after a successful
                // return, since the path string already holds the ID.
                if (obj != null &&
                    System.Runtime.InteropServices.Marshal.IsComObject(obj))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(obj);

                if (workArea != null &&
                    System.Runtime.InteropServices.Marshal.IsComObject(workArea))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(workArea);
            }
        }

        public string Build(string custom1Value)
        {
            return Build(custom1Value, null);
        }

        public string Build(string custom1Value, string custom2Value)
        {
            return Build(custom1Value, custom2Value, null);
        }

        /// <summary>
        /// Searches across every database the session exposes; the custom values and folder path
        /// are passed through unchanged.
        /// </summary>
        public string Build(string custom1Value, string custom2Value, string folderPath)
        {
            var databases = new List<string>();
            
            // Get a list of all databases
            foreach (IManDatabase database in _session.Databases)
            {
                databases.Add(database.Name);
            }

            return Build(databases, custom1Value, custom2Value, folderPath);
        }

        public string Build(List<string> databases, string custom1Value)
        {
            return Build(databases, custom1Value, null, null);
        }

        public string Build(List<string> databases, string custom1Value, string custom2Value)
        {
            return Build(databases, custom1Value, custom2Value, null);
        }

        /// <summary>
        /// Returns null for an empty Custom1 before databases is touched. Otherwise the search must
        /// find exactly one workspace, and zero or several matches throw with the database list and
        /// custom values in the message.
        /// </summary>
        public string Build(List<string> databases, string custom1Value, string custom2Value, string folderPath)
        {
            if(string.IsNullOrEmpty(custom1Value))
            {
                return null;
            }
            
            var dblist = new ManStringsClass();

            // Duplicate names are skipped because the lazy filter checks the collection as it is
            // being filled, so a list of A, B, A adds A and B once each.
            foreach (var database in databases.Where(database => !dblist.Contains(database)))
            {
                _logger.DebugFormat("Adding database '{0}' to search scope.", database);
                dblist.Add(database);
            }

            IManDMS dms = _session.DMS;
            IManProfileSearchParameters searchParams = dms.CreateProfileSearchParameters();
            
            _logger.DebugFormat("Setting workspace profile search constraint {0}={1}",
                                imProfileAttributeID.imProfileAttributeCustom1, custom1Value);
            searchParams.Add(imProfileAttributeID.imProfileAttributeCustom1, custom1Value);

            // Custom2 is a constraint only when non-empty, so a null or empty value widens the
            // search to Custom1 alone.
            if(!string.IsNullOrEmpty(custom2Value))
            {
                _logger.DebugFormat("Setting workspace profile search constraint {0}={1}",
                                    imProfileAttributeID.imProfileAttributeCustom2, custom2Value);
                searchParams.Add(imProfileAttributeID.imProfileAttributeCustom2, custom2Value);
            }

            // The workspace parameters are created with no constraints; the profile parameters
            // carry all of the filtering.
            IManWorkspaceSearchParameters wsParams = dms.CreateWorkspaceSearchParameters();
            
            _logger.Debug("Executing workspace search on session.");
            IManFolders results = _session.SearchWorkspaces(dblist, searchParams, wsParams);
            
            if (results.Count == 0)
            {
                throw new Exception(string.Format(
                    "Unable to build a workspace path [Reason: distinct workspace not found. Databases: {0};  Custom1={1}]", 
                    string.Join(", ", databases.ToArray()),
                    string.IsNullOrEmpty(custom2Value) 
                        ? custom1Value 
                        : string.Format("{0}; Custom2={1}", custom1Value, custom2Value)));
            }

            if (results.Count > 1)
            {
                throw new Exception(string.Format(
                    "Unable to build a workspace path [Reason: multiple workspaces found. Databases: {0};  Custom1={1}]",
                    string.Join(", ", databases.ToArray()),
                    string.IsNullOrEmpty(custom2Value)
                        ? custom1Value
                        : string.Format("{0}; Custom2={1}", custom1Value, custom2Value)));
            }

            // Count is exactly 1 here, and the single workspace is fetched at index 1.
            IManFolder workspace = results.ItemByIndex(1);
            
            _logger.DebugFormat("Found single matching workspace: {0} [{1}]", workspace.FolderID, workspace.Description);
            
            /*
             * We've got the workspace object now. If WorkspaceFolderName is specified, check for first-iteration matches within this workspace
             * and then:
             *  - Return the path to the first matching folder
             *  - Return the path to the parent workspace as a safety fallback to ensure the file is stored in a folder
             * 
             * If WorkspaceFolderName is not specified, return the path to the parent workspace.
             */
            if(!string.IsNullOrEmpty(folderPath))
            {
                _logger.DebugFormat("Folder path '{0}' specified. Attempting to locate first matching folder within workspace", folderPath);
                // GetFirstDocumentFolder may return null, in which case control falls through to
                // the workspace-only path below.
                var subFolder = GetFirstDocumentFolder((IManWorkspace)workspace, folderPath);

                if(subFolder != null)
                {
                    _logger.Debug("Found matching folder");
                    var result = new System.Text.StringBuilder();
                    // The path starts at the recent-workspaces ID and adds one segment per folder
                    // in subFolder.Path, in that collection's order; root R with path folders A
                    // and B yields \R\A\B.
                    result.AppendFormat(@"\{0}", _session.WorkArea.RecentWorkspaces.ObjectID);
                    foreach (IManFolder pathFolder in subFolder.Path)
                    {
                        result.AppendFormat(@"\{0}", pathFolder.ObjectID);
                    }

                    _logger.DebugFormat("Calculated path: {0}", result.ToString());
                    return result.ToString();
                }
            }

            // This fallback runs when no folder path is given or none matched, and has two
            // segments, for example \R\W for root R and workspace W.
            var finalResult = string.Format(@"\{0}\{1}", _session.WorkArea.RecentWorkspaces.ObjectID, workspace.ObjectID);
            _logger.DebugFormat("Calculated path: {0}", finalResult);
            return finalResult;
        }

        public string Build(IWorkspace workspace)
        {
            return Build(workspace, null);
        }

        /// <summary>
        /// Resolves the domain workspace's Id through the DMS. Anything that is not an
        /// IManWorkspace, including a missing object, is rejected with an exception naming the Id.
        /// </summary>
        public string Build(IWorkspace workspace, string folderPath)
        {
            Check.ArgumentIsNotNull(workspace, "workspace");

            var wsId = workspace.Id;

            IManage.IManDMS dms = _session.DMS;
            var wsDoc = dms.GetObjectByID(wsId) as IManWorkspace;

            if(wsDoc == null)
            {
                throw new Exception(string.Format("Workspace does not exist or is not a workspace [{0}]", wsId));
            }

            return Build(wsDoc, folderPath);
        }

        /// <summary>
        /// Uses the same folder matching and path format as the database-search overload, and logs
        /// when it falls back to the workspace itself.
        /// </summary>
        private string Build(IManWorkspace workspace, string folderPath)
        {
            if (!string.IsNullOrEmpty(folderPath))
            {
                _logger.DebugFormat("Folder path '{0}' specified. Attempting to locate first matching folder within workspace", folderPath);
                var subFolder = GetFirstDocumentFolder(workspace, folderPath);

                if (subFolder != null)
                {
                    _logger.Debug("Found matching folder");
                    var result = new System.Text.StringBuilder();
                    result.AppendFormat(@"\{0}", _session.WorkArea.RecentWorkspaces.ObjectID);
                    foreach (IManFolder pathFolder in subFolder.Path)
                    {
                        result.AppendFormat(@"\{0}", pathFolder.ObjectID);
                    }

                    _logger.DebugFormat("Calculated path: {0}", result.ToString());
                    return result.ToString();
                }

                _logger.Debug("No matching folder was found in workspace. Will return path to parent workspace.");
            }

            var finalResult = string.Format(@"\{0}\{1}", _session.WorkArea.RecentWorkspaces.ObjectID, workspace.ObjectID);
            _logger.DebugFormat("Calculated path: {0}", finalResult);
            return finalResult;
        }

        /// <summary>
        /// Find the first document folder that matches the folder path supplied in <paramref name="folderPath"/>.
        /// </summary>
        /// <param name="workspace">The workspace to start looking in</param>
        /// <param name="folderPath">An example of a <paramref name="folderPath"/> might be: Folder 1\Folder X</param>
        private IManFolder GetFirstDocumentFolder(IManWorkspace workspace, string folderPath)
        {
            /* 
             * The worktop defines the path to a given folder using a backslash as a separator where each element in the path 
             * refers to the folder Description property value. To make matters even more complicated, the description field may 
             * or may not contain a backslash in it (legally according to Worktop). In order to support this, we 
             * (1) must locate all instances of escaped (doubled) backslash characters in the source folder path and replace them with a 
             * nonsensical string, (2) replace all legit backslash path separators with a string that is not in the folder
             * path source, and (3) replace all instances of the nonsensical string with a single backslash (escape sequence \)
             * to restore the folder description containing the literal backslash.
             * 
             * This will convert a folder path like this:
             * Folder 1\\Folder X\Folder 2
             * to:
             * Folder 1\Folder X{!SEPARATOR!}Folder 2
             */
            var customFolderPath = folderPath.Replace(@"\\", "{!BACKSLASH!}");
            customFolderPath = customFolderPath.Replace(@"\", "{!SEPARATOR!}");
            customFolderPath = customFolderPath.Replace("{!BACKSLASH!}", @"\");
            // Leading or trailing separators produce empty entries that are dropped, so \A\B\
            // gives A and B, while A\\B\C gives A\B then C.
            var workspaceFolderNames = new List<string>(customFolderPath.Split(new[]{"{!SEPARATOR!}"}, StringSplitOptions.RemoveEmptyEntries));
            
            // A path made only of separators leaves no names. This check runs before the try, so
            // its failure is not caught by the logging below.
            Check.IsTrue(workspaceFolderNames.Count > 0, "The supplied folder path could not be split into 1 or more distinct folder names.");

            IManFolder matchFolder = null;
            IManFolder workspaceFolder = null;
            IManFolder firstDocFolder = null;
            IManFolders subFolders = null;
            IManObjectType folderType = null;
            IManFolderShortcut folderShortcut = null;

            try
            {

                subFolders = workspace.SubFolders;
                
                // Each name is matched one level deeper, starting from the workspace's direct
                // subfolders.
                foreach (string folderName in workspaceFolderNames)
                {
                    var matchingFolder = FindMatchingFolderName(folderName, subFolders);

                    if (matchingFolder == null)
                    {
                        // Stops at the first unmatched level; the deepest folder matched above it
                        // is kept.
                        break;
                    }
                    workspaceFolder = matchingFolder;

                    folderType = workspaceFolder.ObjectType;

                    // A shortcut is replaced by its target only when that target supports the
                    // document-folder type. Other shortcuts stay as the matched object, and their
                    // own subfolders are searched next.
                    if (folderType.ObjectType == imObjectType.imObjectTypeFolderShortcut)
                    {
                        folderShortcut = (IManFolderShortcut) workspaceFolder;
                        folderType = folderShortcut.TargetType;

                        if (folderType.SupportsType(imObjectType.imObjectTypeDocumentFolder))
                        {
                            workspaceFolder = folderShortcut.Resolve();
                        }
                    }

                    // Remembers the shallowest matched level that is a document folder, used as a
                    // fallback when the deepest match is not one.
                    if (firstDocFolder == null)
                    {
                        folderType = workspaceFolder.ObjectType;

                        if (folderType.SupportsType(imObjectType.imObjectTypeDocumentFolder))
                        {
                            firstDocFolder = workspaceFolder;
                        }
                    }

                    // The next name is searched only among the children of the folder just
                    // matched.
                    subFolders = workspaceFolder.SubFolders;
                }

                // For A\B\C where A is a document folder, B matches but is not one, and C is
                // absent, the loop stops at C and A is returned. If the first name is unmatched,
                // both candidates are null and null is returned.
                if (workspaceFolder != null)
                {
                    folderType = workspaceFolder.ObjectType;

                    matchFolder = folderType.SupportsType(imObjectType.imObjectTypeDocumentFolder)
                                      ? workspaceFolder
                                      : firstDocFolder;
                }
                else
                {
                    matchFolder = firstDocFolder;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; matchFolder is only set after the loop, so a
                // failure during the walk returns null.
                _logger.Error(ex);
            }
            finally
            {
                // Only the last shortcut, type and subfolder collection held in these variables
                // are released here.
                if (folderShortcut != null &&
                    System.Runtime.InteropServices.Marshal.IsComObject(folderShortcut))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(folderShortcut);

                if (folderType != null &&
                    System.Runtime.InteropServices.Marshal.IsComObject(folderType))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(folderType);
                
                if (subFolders != null &&
                    System.Runtime.InteropServices.Marshal.IsComObject(subFolders))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(subFolders);
            }

            return matchFolder;
        }
        
        /// <summary>
        /// Does a linear scan comparing Name without regard to case or culture, and returns the
        /// first match. Returns null when nothing matches or the collection is empty.
        /// </summary>
        private static IManFolder FindMatchingFolderName(string folderName, IManFolders folders)
        {
            foreach (IManFolder f in folders)
            {
                if (f.Name.Equals(folderName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return f;
                }
            }

            return null;
        }

        private readonly IManSession _session;
        private readonly ILogger _logger;
    }
}
