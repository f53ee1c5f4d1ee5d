/*
 * Contract for an importer run from a settings object, returning a string.
 */
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Extensibility.Services
{
    public interface IDocumentImporterWithDialog
    {
        string Execute(IDocumentImporterWithDialogSettings settings);
    }
}
