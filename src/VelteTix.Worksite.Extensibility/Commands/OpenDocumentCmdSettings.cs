using System;
using VelteTix.Core;

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// DocumentId is passed straight to GetObject, so it must name an existing document.
    /// </summary>
    public class OpenDocumentCmdSettings
    {
        public string DocumentId { get; set; }

        /// <summary>
        /// Disable the Worksite services UI.  Used to indicate that the action is scripted (cited) and therefore
        /// no UI should be displayed to the user
        /// </summary>
        public bool NoUserInterface { get; set; }

        /// <summary>
        /// Disable the Version Prompts
        /// </summary>
        public bool NoVersionPrompts { get; set; }

        /// <summary>
        /// Used by products that launch Worksite in the context of another application
        /// </summary>
        public bool IntegratedMode { get; set; }

        /// <summary>
        /// Open the document as read only
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// When true, the latest version of DocumentId is opened instead of the given version.
        /// </summary>
        public bool LatestVersion { get; set; }

        /// <summary>
        /// JSON form of the settings, for logging.
        /// </summary>
        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
