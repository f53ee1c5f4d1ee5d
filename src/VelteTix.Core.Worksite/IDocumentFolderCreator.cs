namespace VelteTix.Core.Worksite
{
    /// <summary>
    /// Builds a folder path beneath a workspace, one level per array entry.
    /// </summary>
    public interface IDocumentFolderCreator
    {
        /// <summary>
        /// Create a new folder in the given workspace folder.
        /// </summary>
        /// <param name="workspaceId">parent workspace unique number</param>
        /// <param name="folders">Array of strings representing folders to be created in sequence for each item in the array, each previously created level is considered the parent. e.g. If the first two components of the array exist, the third will be created in the second.</param>
        /// <returns>The document ID of the last created folder.</returns>
        /// <param name="inheritSecurityFromParent">Should the new folder inherit its security from parent folder</param>
        string CreateInWorkspace( string workspaceId, string[] folders, bool inheritSecurityFromParent );
    }
}
