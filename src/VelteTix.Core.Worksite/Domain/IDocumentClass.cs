/*
 * A document class; Parent is itself a class, so subclasses link upward to their class.
 */
namespace VelteTix.Core.Worksite.Domain {
	public interface IDocumentClass {
		string Id { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		IDocumentClass Parent { get; set; }
		bool SubClassRequired { get; set; }
	}
}
