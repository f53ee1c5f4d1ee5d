/*
 * Ensures that a folder path exists inside a workspace, creating each missing level, and returns
 * the object ID of the deepest folder. CreateInWorkspace loads the workspace by ID and walks the
 * path one name at a time, handing each level's subfolder collection to FindFolder. FindFolder
 * either matches an existing folder by name, ignoring case, or creates a new one. COM errors are
 * rethrown as WorksiteException, and the COM objects still held at the end are released in the
 * finally block.
 */
using System;
using System.Runtime.InteropServices;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Exceptions;
using Logger = VelteTix.Core.Services.Logger;

namespace VelteTix.Worksite.Services
{
    public class DocumentFolderCreatorService : IDocumentFolderCreatorService
    {
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public DocumentFolderCreatorService(IWorksiteConnectionFactory connectionFactory)
        {
            _connection = connectionFactory.GetConnection();
            _logger = VelteTix.Core.Services.Logger.Default;
        }

        /// <summary>
        /// Creates a folder with the specified name in the workspace specified by the ID specified.
        /// The foldername is passed using an array to denote that the caller can specify a complete path to the directory. For example: "parent\child".
        /// This is used in case the caller needs to create a child folder where the parent does not yet exist.
        /// </summary>
        public string CreateInWorkspace(string workspaceId, string[] folders, bool inheritSecurityFromParent)
        {
            // Only workspaceId is checked; the folders array is walked as given.
            Check.ArgumentIsNotNull(workspaceId, "workspaceId");

            IManWorkspace workspace = null;
            IManFolder folder = null;
            IManFolders workspaceFolders = null;

            try
            {

                _logger.DebugFormat("Getting workspace object where ID={0}", workspaceId);
                workspace = _connection.GetObject<IManWorkspace>(workspaceId);

                // This is where the walk starts; after each level, it is replaced by the
                // subfolders of the folder that was matched or created.
                workspaceFolders = workspace.DocumentFolders;

                // Example: {"Client", "Matter"} finds or creates Client under the workspace, then
                // Matter under Client, and returns Matter's ID. The same inherit flag applies to
                // every folder created along the way.
                foreach (string s in folders)
                {
                    folder = FindFolder(s, workspaceFolders, true, inheritSecurityFromParent);
                    if (folder != null)
                    {
                        workspaceFolders = folder.SubFolders;
                    }
                }
                // An empty path leaves folder null, so the method returns null without creating
                // anything.
                if (folder != null)
                {
                    _logger.DebugFormat("Returning folder object ID {0}", folder.ObjectID);
                    return folder.ObjectID;
                }

            }
            catch (COMException comException)
            {
                throw new WorksiteException("An error occurred while searching for a Workspace.", comException);
            }
            finally
            {
                // Releases the last level's folder and collection, then the workspace; the
                // returned ID is a string and does not depend on these objects.
                if (workspaceFolders != null && Marshal.IsComObject(workspaceFolders))
                    Marshal.FinalReleaseComObject(workspaceFolders);
                if (folder != null && Marshal.IsComObject(folder))
                    Marshal.FinalReleaseComObject(folder);
                if (workspace != null && Marshal.IsComObject(workspace))
                    Marshal.FinalReleaseComObject(workspace);
            }
            return null;
        }

        /// <summary>
        /// Returns the first folder whose name matches under the invariant culture, ignoring case,
        /// so duplicate names resolve to whichever folder the collection lists first.
        /// </summary>
        private static IManFolder FindFolder(string folderName, IManFolders folders, bool createIfNotFound = false, bool inheritSecurityFromParent=false)
        {
            foreach (IManFolder folder in folders)
            {
                if (folder.Name.Equals(folderName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return folder;
                }
            }
            // Creation casts the collection to IManDocumentFolders, and the cast throws if it is
            // not one; CreateInWorkspace only passes DocumentFolders or SubFolders collections.
            if (createIfNotFound)
            {
                // With the flag set, the folder is added through the inheriting call, so it takes
                // the parent's security; otherwise the plain add is used.
                if (inheritSecurityFromParent)
                {
                    return ((IManDocumentFolders)folders).AddNewDocumentFolderInheriting(folderName, string.Empty);
                    }
                return ((IManDocumentFolders)folders).AddNewDocumentFolder(folderName, string.Empty);
            }
            // Only reached when creation is turned off; CreateInWorkspace always asks for
            // creation.
            return null;
        }
    }
}
