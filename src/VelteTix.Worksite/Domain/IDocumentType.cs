/*
 * A document type's id, name, description and application extension, all settable strings.
 */
namespace VelteTix.Worksite.Domain
{
    public interface IDocumentType
    {
        string Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string ApplicationExtension { get; set; }
    }
}
