using System.Collections.Generic;
using VelteTix.Core;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Settings for the Enhanced File Save dialog
    /// </summary>
    public class EnhancedFileSaveCmdSettings
    {
        /// <summary>
        /// Filename associated with the save
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// A bag of attribute values, see {ProfileAttribute}
        /// </summary>
        public Dictionary<ProfileAttribute, object> ProfileAttributes { get; set; }

        /// <summary>
        /// Handle to window calling this command implementation
        /// </summary>
        public int WindowHandle { get; set; }

        /// <summary>
        /// Starting location handed to the save dialog.
        /// </summary>
        public string DefaultLocation { get; set; }

        /// <summary>
        /// True if called from integration (e.g. save as from plugin file dialog)
        /// </summary>
        public bool CalledFromIntegration { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string DocDescription { get; set; }

        /// <summary>
        /// Id of the document the save starts from, when there is one.
        /// </summary>
        public string OriginalDocumentId { get; set; }

        /// <summary>
        /// When used with a native save as dialog that has the Export As option available
        /// </summary>
        public bool EnableExportAsFixedFormat { get; set; }

        /// <summary>
        /// List of FixedFormats to launch within the native save as dialog, if you do add this, you probably want to EnableExportAsFixedFormat
        /// </summary>
        public string[] FixedFormatsArray { get; set; }

        /// <summary>
        /// JSON form of the settings, including the profile attribute bag, for logging.
        /// </summary>
        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
