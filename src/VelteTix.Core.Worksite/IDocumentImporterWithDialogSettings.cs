/*
 * Inputs for a dialog import: the file, profile values, an owner window handle and a default
 * location.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IDocumentImporterWithDialogSettings
    {
        string FileName { get; set; }
        Dictionary<ProfileAttribute, object> ProfileAttributes { get; set; }
        int WindowHandle { get; set; }
        string DefaultLocation { get; set; }
    }
}
