/*
 * Resolves a path of folder names under a workspace's document folders, creating each missing
 * level, and returns the object id of the last folder. Each name is looked up in the current
 * level, and the found or created folder's subfolders become the next level to search. COM errors
 * are rethrown as WorksiteException, and the workspace, last folder and last folder list are
 * released in finally.
 */
using System;
using System.Runtime.InteropServices;
using VelteTix.Core.Worksite.Exceptions;

namespace VelteTix.Core.Worksite
{
    public class DocumentFolderCreator : IDocumentFolderCreator
    {
        private readonly IWorksiteConnection _connection;
        private readonly Services.ILogger _logger;

        public DocumentFolderCreator(IWorksiteConnection connection)
        {
            _logger = Services.Logger.Default;
            _connection = connection;
        }

        public string CreateInWorkspace(string workspaceId, string[] folders, bool inheritSecurityFromParent)
        {
            // folders is not checked; an empty array leaves resultFolder null, so the method
            // returns null.
            Check.ArgumentIsNotNull(workspaceId, "workspaceId");

            IManage.IManWorkspace workspace = null;
            IManage.IManFolder resultFolder = null;
            IManage.IManFolders folderList = null;

            try
            {
                workspace = _connection.GetObject<IManage.IManWorkspace>(workspaceId);
                folderList = workspace.DocumentFolders;

                foreach (string folderName in folders)
                {
                    // For example, Drafts then Final finds or creates Drafts in the workspace,
                    // then Final inside Drafts, and returns the id of Final.
                    resultFolder = FindFolder(folderName, folderList, true, inheritSecurityFromParent);
                    if (null != resultFolder) folderList = resultFolder.SubFolders;
                }

                if (null != resultFolder)
                {
                    _logger.DebugFormat("Returning folder object ID {0}", resultFolder.ObjectID);
                    return resultFolder.ObjectID;
                }
            }
            catch (COMException ex)
            {
                throw new WorksiteException("An error occurred while searching for a Workspace.", ex);
            }
            finally
            {
                if (null != folderList && Marshal.IsComObject(folderList)) Marshal.FinalReleaseComObject(folderList);
                if (null != resultFolder && Marshal.IsComObject(resultFolder)) Marshal.FinalReleaseComObject(resultFolder);
                if (null != workspace && Marshal.IsComObject(workspace)) Marshal.FinalReleaseComObject(workspace);
            }

            return null;
        }

        /// <summary>
        /// Returns the first folder whose name matches ignoring case; on a miss it creates one when
        /// asked, with or without inherited parent security, and otherwise returns null. Creating
        /// needs the collection as document folders, hence the cast.
        /// </summary>
        private static IManage.IManFolder FindFolder(string folderName, IManage.IManFolders folders, bool createIfNotFound = false, bool inheritSecurityFromParent = false)
        {
            foreach (IManage.IManFolder folder in folders)
            {
                if (folder.Name.Equals(folderName, StringComparison.InvariantCultureIgnoreCase)) return folder;
            }

            if (createIfNotFound)
            {
                return inheritSecurityFromParent
                           ? ((IManage.IManDocumentFolders)folders).AddNewDocumentFolderInheriting(folderName, String.Empty)
                           : ((IManage.IManDocumentFolders)folders).AddNewDocumentFolder(folderName, String.Empty);
            }

            return null;
        }
    }
}
