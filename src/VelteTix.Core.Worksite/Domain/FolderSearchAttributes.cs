/*
 * Folder attributes that a search can match on, numbered from zero.
 */
namespace VelteTix.Core.Worksite.Domain {
	public enum FolderSearchAttributes : int {
		FolderId = 0,
		Name = 1,
		RootFolderId = 2,
		ParentId = 3,
		FolderPath = 4
	}
}
