/*
 * A document type: id, name, description and its application extension.
 */
namespace VelteTix.Core.Worksite.Domain {
	public interface IDocumentType {
		string Id { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		string ApplicationExtension { get; set; }
	}
}
