/*
 * Defines a document import whose result is returned as a string.
 */
namespace VelteTix.Core.Worksite
{
    public interface IDocumentImporter
    {
        string Execute( IDocumentImporterSettings settings );
    }
}
