/*
 * Reads Worksite workspaces by object ID through a shared connection. It can return the workspace
 * itself, its top-level subfolders, or whether a folder with a given name exists anywhere under
 * it. Each public method fetches the workspace, does its work, and releases the COM workspace in a
 * finally block. Exceptions are logged before being rethrown in wrapped form.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IManage;

using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class WorkspaceService : IWorkspaceService
    {
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public WorkspaceService(IWorksiteConnectionFactory connectionFactory)
        {
            this._logger = Logger.Default;
            this._connection = connectionFactory.GetConnection();
        }

        /// <summary>
        /// Only a COMException is wrapped, into a WorksiteException that keeps it as the inner
        /// exception. Any other exception propagates unchanged. The COM workspace is released after
        /// the Workspace wrapper has been built from it.
        /// </summary>
        public IWorkspace GetWorkspace(string workspaceId)
        {
            Check.ArgumentIsNotNull(workspaceId, "workspaceId");

            IManWorkspace manWorkspace = null;

            try
            {
                _logger.DebugFormat("Getting workspace object where ID={0}", workspaceId);
                manWorkspace = _connection.GetObject<IManWorkspace>(workspaceId);
                return new Workspace(manWorkspace);
            }
            catch (COMException error)
            {
                _logger.Error(error);
                throw new Exceptions.WorksiteException("An error occurred while attempting to get workspace.", error);
            }
            finally
            {
                if ((manWorkspace != null) && Marshal.IsComObject(manWorkspace))
                    Marshal.FinalReleaseComObject(manWorkspace);
            }
        }

        /// <summary>
        /// Returns true with the matching folder's ObjectID in folderId, or false with folderId set
        /// to null. The search covers every nesting level under the workspace, not only the
        /// top-level folders.
        /// </summary>
        public bool WorkspaceHasSpecificFolder(string workspaceId, string folderName, out string folderId)
        {
            Check.ArgumentIsNotNull(workspaceId, "workspaceId");
            Check.ArgumentIsNotNull(folderName, "folderName");

            IManWorkspace manWorkspace = null;

            try
            {
                _logger.DebugFormat("Getting workspace object where ID={0}", workspaceId);
                manWorkspace = _connection.GetObject<IManWorkspace>(workspaceId);
                return SubFoldersContainSpecificFolder(manWorkspace.SubFolders, folderName, out folderId);
            }
            catch (Exception error)
            {
                _logger.Error(error);
                throw new Exception(String.Format("An error occured while attempting to check if folder '{0}' exists under workspace.", folderName));
            }
            finally
            {
                if ((manWorkspace != null) && Marshal.IsComObject(manWorkspace))
                    Marshal.FinalReleaseComObject(manWorkspace);
            }
        }

        /// <summary>
        /// The search is a depth-first, pre-order walk with a case-insensitive, culture-invariant
        /// name match, and it stops at the first hit. Example: with top-level folders A (containing
        /// B) and C, searching for "b" checks A, then B inside A, and returns B's ObjectID without
        /// ever visiting C.
        /// </summary>
        private bool SubFoldersContainSpecificFolder(IManFolders subFolders, string folderName, out string folderId)
        {
            Check.ArgumentIsNotNull(subFolders, "subFolders");

            foreach (IManFolder folder in subFolders)
            {
                if (folder.Name.Equals(folderName, StringComparison.InvariantCultureIgnoreCase))
                {
                    folderId = folder.ObjectID;
                    return true;
                }

                // The recursive call fills folderId, so a match deep in the tree passes its
                // ObjectID straight back up through every level.
                if (SubFoldersContainSpecificFolder(folder.SubFolders, folderName, out folderId))
                    return true;
            }

            // folderId is set to null only after all folders at this level and below have failed
            // to match.
            folderId = null;
            return false;
        }

        /// <summary>
        /// Returns null, not an empty list, when the workspace has no subfolders. Otherwise it
        /// returns only the top-level subfolders, each wrapped in Folder; nested folders are not
        /// included.
        /// </summary>
        public IList<IFolder> GetWorkspaceSubFolders(string workspaceId)
        {
            Check.ArgumentIsNotNull(workspaceId, "workspaceId");

            IManWorkspace manWorkspace = null;
            IManFolders subFolders = null;

            try
            {
                _logger.DebugFormat("Getting workspace object where ID={0}", workspaceId);
                manWorkspace = _connection.GetObject<IManWorkspace>(workspaceId);
                subFolders = manWorkspace.SubFolders;
                if (subFolders.Count < 1) return null;

                var folders = new List<IFolder>();
                foreach (IManFolder folder in subFolders)
                    folders.Add(new Folder(folder));

                return folders;
            }
            catch (Exception error)
            {
                _logger.Error(error);
                throw new Exception(String.Format("An error occured while attempting to get subfolders of '{0}' workspace.", workspaceId));
            }
            finally
            {
                // Both the workspace and its subfolder collection are released, on the
                // null-return, success and failure paths alike.
                if ((manWorkspace != null) && Marshal.IsComObject(manWorkspace))
                    Marshal.FinalReleaseComObject(manWorkspace);

                if ((subFolders != null) && Marshal.IsComObject(subFolders))
                    Marshal.FinalReleaseComObject(subFolders);
            }
        }
    }
}
