/*
 * Plain sequential codes, not flags, naming folder attributes from FolderId through FolderPath.
 */
namespace VelteTix.Worksite.Domain
{
    public enum FolderSearchAttributes
    {
        FolderId = 0,
        Name = 1,
        RootFolderId = 2,
        ParentId = 3,
        FolderPath = 4
    }

}
