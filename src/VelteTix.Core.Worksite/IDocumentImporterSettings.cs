/*
 * Bundles the inputs for a document import: the target database, the file, the application and
 * check-in comment, the destination folder, the default visibility, and the profile values keyed
 * by attribute.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IDocumentImporterSettings
    {
        string DatabaseName { get; set; }
        string FileName { get; set; }
        string AppName { get; set; }
        string CheckInComment { get; set; }
        string TargetFolderId { get; set; }
        SecurityType DefaultVisibility { get; set; }
        Dictionary<ProfileAttribute, object> ProfileAttributes { get; set; }
    }
}
