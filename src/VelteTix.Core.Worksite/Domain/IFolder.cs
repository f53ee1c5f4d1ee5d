/*
 * A folder that carries both a string Id and an integer FolderId, plus its database and owner.
 */
namespace VelteTix.Core.Worksite.Domain {
	public interface IFolder {
		string Id { get; set; }
		int FolderId { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		string Database { get; set; }
		string OwnerId { get; set; }
		string DefaultVisibility { get; set; }
	}
}
