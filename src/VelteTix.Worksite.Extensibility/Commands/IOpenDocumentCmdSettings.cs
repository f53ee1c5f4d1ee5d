namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Command settings for the OpenDocumentCommand.  This command opens a 
    /// WorkSite document.
    /// </summary>
    public interface IOpenDocumentCmdSettings
    {
        /// <summary>
        /// Gets or sets the document id to open with the command.
        /// </summary>
        string DocumentId { get; set; }

        /// <summary>
        /// Gets or Sets a value indicating whether to open the document with no UI.
        /// </summary>
        bool NoUserInterface { get; set; }

        /// <summary>
        /// Gets or Sets a value indicating whether to disable version prompts.
        /// </summary>
        bool NoVersionPrompts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to open the document in integrated mode.
        /// </summary>
        bool IntegratedMode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to open document for reading.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to open the latest version of the
        /// given document.
        /// </summary>
        bool LatestVersion { get; set; }
    }

}
