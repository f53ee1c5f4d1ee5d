/*
 * Defines an import driven through a dialog, returning a string result.
 */
namespace VelteTix.Core.Worksite
{
    public interface IDocumentImporterWithDialog
    {
        string Execute( IDocumentImporterWithDialogSettings settings );
    }
}
