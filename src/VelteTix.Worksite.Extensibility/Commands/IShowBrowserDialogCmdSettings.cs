namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Command settings for the ShowBrowserDialogCmd.  This command displays the IManage Browser Dialog
    /// for selecting one or more documents.
    /// </summary>
    public interface IShowBrowserDialogCmdSettings
    {
        /// <summary>
        /// Parent window handle for the dialog.
        /// </summary>
        int WindowHandle { get; set; }

        /// <summary>
        /// Gets or sets the titlebar for the browser dialog.
        /// </summary>
        string DialogTitle { get; set; }

        /// <summary>
        /// Gets or sets the default location for the dialog.
        /// </summary>
        string DefaultLocation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the dialog allows multiple file selection.
        /// </summary>
        bool MultiFileSelection { get; set; }
    }
}
