using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    /// <summary>
    /// Input for the document import service. ProfileAttributes, when given, must be writable,
    /// because the importer adds an Operator entry to it.
    /// </summary>
    public class DocumentImporterSettings
    {
        public string DatabaseName { get; set; }
        public string FileName { get; set; }
        public string AppName { get; set; }
        public string CheckInComment { get; set; }
        public SecurityType DefaultVisibility { get; set; }
        public IDictionary<ProfileAttribute, object> ProfileAttributes { get; set; }

        /// <summary>
        /// Folder ID where document should be imported.
        /// </summary>
        public string TargetFolderId { get; set; }

        /// <summary>
        /// Serialises to JSON so the whole settings object appears in log and error messages.
        /// </summary>
        public override string ToString()
        {
            return Core.Extensions.ToJson(this);
        }
    }
}
