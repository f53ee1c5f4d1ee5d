/*
 * Reads a workspace and its subfolders by id, and reports whether a named folder exists, returning
 * its id through an out parameter.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IWorkspaceService
    {
        IWorkspace GetWorkspace(string workspaceId);
        bool WorkspaceHasSpecificFolder(string workspaceId, string folderName, out string folderId);
        IList<IFolder> GetWorkspaceSubFolders(string workspaceId);
    }
}
