/*
 * Runs a document import from a settings object and returns a string.
 */
namespace VelteTix.Worksite.Services
{
    public interface IDocumentImporterService
    {
        string Execute(DocumentImporterSettings settings);
    }
}
