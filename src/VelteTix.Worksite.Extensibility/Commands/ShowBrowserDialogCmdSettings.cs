using VelteTix.Core;

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Settings for the document browse dialog.
    /// </summary>
    public class ShowBrowserDialogCmdSettings
    {
        /// <summary>
        /// Handle to window calling this command implementation
        /// </summary>
        public int WindowHandle { get; set; }

        /// <summary>
        /// Title for dialog
        /// </summary>
        public string DialogTitle { get; set; }
        /// <summary>
        /// Default location for the dialog
        /// </summary>
        public string DefaultLocation { get; set; }
        /// <summary>
        /// Allows more than one document to be picked; the results come back in Documents.
        /// </summary>
        public bool MultiFileSelection { get; set; }

        /// <summary>
        /// JSON form of the settings, for logging.
        /// </summary>
        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
