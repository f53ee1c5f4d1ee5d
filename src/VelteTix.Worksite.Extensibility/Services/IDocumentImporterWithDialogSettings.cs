/*
 * Importer settings contract; ProfileAttributes maps each ProfileAttribute to an untyped value, so
 * a key holds one value at most.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Extensibility.Services
{
    public interface IDocumentImporterWithDialogSettings
    {
        string FileName { get; set; }
        Dictionary<ProfileAttribute, object> ProfileAttributes { get; set; }
        int WindowHandle { get; set; }
        string DefaultLocation { get; set; }
    }
}
