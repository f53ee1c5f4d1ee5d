/*
 * Holds what OpenDocumentCmd.Execute reports back to its caller.
 */
namespace VelteTix.Worksite.Extensibility.Commands
{
    public class OpenDocumentCmdResult
    {
        /// <summary>
        /// Set only when NoUserInterface and IntegratedMode were both requested; otherwise null.
        /// </summary>
        public string FileLocation { get; set; }
    }
}
