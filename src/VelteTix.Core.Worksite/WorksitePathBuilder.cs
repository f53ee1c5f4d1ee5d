/*
 * Builds path strings made of backslash-prefixed object IDs, for work area folders and for
 * workspaces. A work area path is a single ID. A workspace path starts with the RecentWorkspaces
 * folder ID, followed by either the ID of the single workspace whose Custom1 and optional Custom2
 * match, or the IDs along a named folder path inside it. The string overloads chain down to the
 * four-argument one, filling in all session databases and nulls. The session is captured from the
 * connection once, in the constructor, and checked for a live connection before it is used.
 */
using VelteTix.Core.Worksite.Domain;
using System;
using System.Linq;
using System.Text;

using Manage = IManage;
using VelteTix.Core.Worksite.Exceptions;
using System.Collections.Generic;

namespace VelteTix.Core.Worksite
{
    public class WorksitePathBuilder : IWorksitePathBuilder
    {
        private readonly Manage.IManSession _session;
        public WorksitePathBuilder(IWorksiteConnection connection)
        {
            this._session = connection.Session;
        }

        public string Build(WorkAreaPath path)
        {
            AssertMemberFieldInitialisation();
            string folderId;
            // Each case reads one work area folder's ObjectID; a Worklist whose ObjectID is X
            // gives \X. An unlisted enum value throws ArgumentOutOfRangeException.
            switch (path)
            {
                case WorkAreaPath.CheckedOutDocuments:
                    folderId = this._session.WorkArea.CheckedOutList.ObjectID;
                    break;
                case WorkAreaPath.FavouritesFolder:
                    folderId = this._session.WorkArea.FavoritesFolder.ObjectID;
                    break;
                case WorkAreaPath.RecentWorkspaces:
                    folderId = this._session.WorkArea.RecentWorkspaces.ObjectID;
                    break;
                case WorkAreaPath.SubscriptionFolders:
                    folderId = this._session.WorkArea.SubscriptionFolder.ObjectID;
                    break;
                case WorkAreaPath.Worklist:
                    folderId = this._session.WorkArea.Worklist.ObjectID;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("path");
            }

            return string.Format(@"\{0}", folderId);
        }

        public string Build(string custom1Value)
        {
            return this.Build(custom1Value, null);
        }

        public string Build(string custom1Value, string custom2Value)
        {
            return Build(custom1Value, custom2Value, null);
        }

        /// <summary>
        /// Collects every session database by name, so the search spans all of them.
        /// </summary>
        public string Build(string custom1Value, string custom2Value, string folderPath)
        {
            AssertMemberFieldInitialisation();
            var dblist = new List<string>();
            foreach (Manage.IManDatabase database in this._session.Databases)
                dblist.Add(database.Name);

            return Build(dblist, custom1Value, custom2Value, folderPath);
        }

        public string Build(List<string> databases, string custom1Value)
        {
            return Build(databases, custom1Value, null, null);
        }

        public string Build(List<string> databases, string custom1Value, string custom2Value)
        {
            return Build(databases, custom1Value, custom2Value, null);
        }

        public string Build(List<string> databases, string custom1Value, string custom2Value, string folderPath)
        {
            // A null or empty Custom1 returns null at once, before the session is checked or
            // anything is searched.
            if (string.IsNullOrEmpty(custom1Value)) return null;

            AssertMemberFieldInitialisation();
            var dblist = new Manage.ManStrings();
            // Where is evaluated lazily, so each name is tested after earlier ones were added; a
            // name listed twice is added only once.
            foreach (var databaseName in databases.Where(database => !dblist.Contains(database)))
                dblist.Add(databaseName);

            var dms = this._session.DMS;
            var profile = dms.CreateProfileSearchParameters();
            profile.Add(Manage.imProfileAttributeID.imProfileCustom1, custom1Value);
            // Custom2 joins the search only when it is non-empty. For Custom1 1234 and Custom2
            // 0001 the messages below read Custom1=1234; Custom2=0001, and with no Custom2 they
            // read just Custom1=1234.
            if (!string.IsNullOrEmpty(custom2Value)) profile.Add(Manage.imProfileAttributeID.imProfileCustom2, custom2Value);
            var workspaceSearchParameters = dms.CreateWorkspaceSearchParameters();
            var results = this._session.SearchWorkspaces(dblist, profile, workspaceSearchParameters);

            // Exactly one match is required: no match and several matches each throw a plain
            // Exception naming the databases and values.
            if (results.Count == 0)
                throw new Exception(string.Format(
                    "Unable to build a workspace path [Reason: distinct workspace not found. Databases: {0};  Custom1={1}]",
                    string.Join(", ", databases.ToArray()), string.IsNullOrEmpty(custom2Value) ? custom1Value : string.Format("{0}; Custom2={1}", custom1Value, custom2Value)));
            
            if (results.Count > 1)
                throw new Exception(string.Format(
                    "Unable to build a workspace path [Reason: multiple workspaces found. Databases: {0};  Custom1={1}]",
                    string.Join(", ", databases.ToArray()), string.IsNullOrEmpty(custom2Value) ? custom1Value : string.Format("{0}; Custom2={1}", custom1Value, custom2Value)));

            // Collection indices are 1-based, so this is the single result.
            var workspace = results.ItemByIndex(1);

            // If a folder path is given but no usable folder is found, control falls through to
            // the plain workspace path below.
            if (!string.IsNullOrEmpty(folderPath))
            {
                var destinationFolder = GetFirstDocumentFolder((Manage.IManWorkspace)workspace, folderPath);
                // Found a destination folder
                if (null != destinationFolder)
                {
                    var workspacePath = new StringBuilder();
                    // The path starts with the RecentWorkspaces folder ID, then adds one ID per
                    // entry of the folder's Path collection, in that collection's order.
                    workspacePath.AppendFormat(@"\{0}", this._session.WorkArea.RecentWorkspaces.ObjectID);
                    foreach (Manage.IManFolder folder in destinationFolder.Path)
                        workspacePath.AppendFormat(@"\{0}", folder.ObjectID);
                    return workspacePath.ToString();
                }
            }
            // didn't find a destination folder, so return the workspace path
            return string.Format(@"\{0}\{1}", this._session.WorkArea.RecentWorkspaces.ObjectID, workspace.ObjectID);
        }

        #region private methods

        /// <summary>
        /// Guards each use of _session: the session must exist and be connected, else a plain
        /// Exception is thrown.
        /// </summary>
        private void AssertMemberFieldInitialisation()
        {
            if (null == _session) throw new Exception("No IManSession instance was specified.");
            if (!_session.Connected) throw new Exception("The specified Worksite session is not in a connected state.");
        }

        /// <summary>
        /// Walks the workspace's folder tree one name per level and stops at the first name that is
        /// not found, keeping what it matched so far. It returns the last matched element if its
        /// type supports imFolder, otherwise the first folder-type element matched, or null. Any
        /// exception during the walk is swallowed and null is returned, so Build falls back to the
        /// workspace path.
        /// </summary>
        private static Manage.IManFolder GetFirstDocumentFolder(Manage.IManWorkspace workspace, string folderPath)
        {            
            // Backslashes in folder path are represented as two sequential backslashes, so we should substitute them 
            // so they are ignored. We later substitute them back 
            var escapedPath = folderPath.Replace(@"\\", "{!BACKSLASH!}");
            // Double backslashes were replaced first, so they are not read as two separators. For
            // example, Client\\Sub\Matters becomes the two names Client\Sub and Matters. Empty
            // entries are dropped, so a leading or trailing separator adds no level.
            escapedPath = escapedPath.Replace(@"\", "{!SEPARATOR!}");
            escapedPath = escapedPath.Replace("{!BACKSLASH!}", @"\");
            List<string> folderElements = escapedPath.Split(new[] { "{!SEPARATOR!}" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            Check.IsTrue(folderElements.Count > 0, "The supplied folder path could not be split into 1 or more distinct folder names.");
            
            Manage.IManFolder foundFolder = null;
            Manage.IManFolder firstFolder = null;
            Manage.IManFolder subFolder = null;
            Manage.IManFolders subfolders = null;
            Manage.IManObjectType objectType = null;
            Manage.IManFolderShortcut folderShortcut = null;

            try
            {
                subfolders = workspace.SubFolders;
                foreach (string folderName in folderElements)
                {
                    var matchingFolder = FindMatchingFolderName(folderName, subfolders);
                    if (null == matchingFolder)
                    {
                        // we didn't find the specified folder so exit the foreach loop
                        break;
                    }
                    subFolder = matchingFolder;

                    objectType = subFolder.ObjectType;
                    // Names are matched against the shortcut itself. The shortcut is resolved only
                    // when its target type supports imFolder; otherwise the unresolved shortcut
                    // stays as subFolder.
                    if (objectType.ObjectType == Manage.imObjectType.imFolderShortcut)
                    {
                        folderShortcut = ((Manage.IManFolderShortcut)subFolder);
                        objectType = folderShortcut.TargetType;

                        // if the shortcut's target was not some sub folder type of imFolder, then it may
                        // be inaccessible, so don't bother resolving it
                        if (objectType.SupportsType(Manage.imObjectType.imFolder))
                            subFolder = folderShortcut.Resolve();                        
                            
                    }

                    // Check in case subFolder is an unsupported shortcut since resolving it may have
                    // failed
                    if (null == firstFolder)
                    {
                        // firstFolder is set once, from the first matched element whose type
                        // supports imFolder, and serves as the fallback when the last match does
                        // not.
                        objectType = subFolder.ObjectType;
                        if (objectType.SupportsType(Manage.imObjectType.imFolder))
                        {
                            // keep track of first folder
                            firstFolder = subFolder;
                        }
                    }

                    // The next name is searched among the children of the element just matched,
                    // including a resolved shortcut's target.
                    subfolders = subFolder.SubFolders;
                }

                // Check whether the last subfolder was an unsupported shortcut.
                // If so, use the first folder found as the final destination.
                if (null != subFolder)
                {
                    objectType = subFolder.ObjectType;
                    foundFolder = objectType.SupportsType(Manage.imObjectType.imFolder) ? subFolder : firstFolder;
                }
                else
                {
                    foundFolder = firstFolder;
                }
            }
            catch (Exception ) { }
            finally
            {
                // Only the last-held shortcut, object type and subfolder collection are released
                // here; the returned folder is left to the caller.
                if (null != folderShortcut && System.Runtime.InteropServices.Marshal.IsComObject(folderShortcut))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(folderShortcut);

                if (null != objectType && System.Runtime.InteropServices.Marshal.IsComObject(objectType))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objectType);

                if (null != subfolders && System.Runtime.InteropServices.Marshal.IsComObject(subfolders))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(subfolders);
            }
            return foundFolder;
        }

        /// <summary>
        /// Returns the first folder, in enumeration order, whose name equals folderName ignoring
        /// case under the invariant culture, or null when none does.
        /// </summary>
        private static Manage.IManFolder FindMatchingFolderName(string folderName, Manage.IManFolders folders)
        {
            foreach (Manage.IManFolder sub_folder in folders)
            {
                if (sub_folder.Name.Equals(folderName, StringComparison.InvariantCultureIgnoreCase))
                    return sub_folder;
            }
            return null;
        }
        #endregion
    }
}
