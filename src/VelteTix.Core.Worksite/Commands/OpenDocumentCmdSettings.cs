/*
 * Holds the settings for opening one document: its id plus four independent flags, as a plain
 * settable property bag with no logic or validation.
 */
namespace VelteTix.Core.Worksite.Commands
{
    public class OpenDocumentCmdSettings : IOpenDocumentCmdSettings
    {
        public string DocumentId { get; set; }

        public bool NoUserInterface { get; set; }

        public bool NoVersionPrompts { get; set; }

        public bool IntegratedMode { get; set; }

        public bool ReadOnly { get; set; }
    }
}
