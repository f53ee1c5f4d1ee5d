/*
 * Carries the inputs that DocumentImporterWithDialog reads, with no behaviour of its own;
 * attribute values are keyed by ProfileAttribute.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public class DocumentImporterWithDialogSettings : IDocumentImporterWithDialogSettings
    {
        public string FileName { get; set; }
        public Dictionary<ProfileAttribute, object> ProfileAttributes { get; set; }
        public int WindowHandle { get; set; }
        public string DefaultLocation { get; set; }
    }
}
