/*
 * Creates the named folders inside a workspace and returns a string result.
 */
namespace VelteTix.Worksite.Services
{
    public interface IDocumentFolderCreatorService
    {
        string CreateInWorkspace(string workspaceId, string[] folders, bool inheritSecurityFromParent);
    }
}
