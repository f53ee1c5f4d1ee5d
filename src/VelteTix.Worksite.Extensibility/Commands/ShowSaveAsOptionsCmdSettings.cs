/*
 * Settings for ShowSaveAsOptionsCmd; Execute copies each of them into the command's context items
 * before the dialog opens.
 */
using VelteTix.Core;

namespace VelteTix.Worksite.Extensibility.Commands
{
    public class ShowSaveAsOptionsCmdSettings
    {
        /// <summary>
        /// New version and new document start enabled; the other flags keep the bool default of
        /// false.
        /// </summary>
        public ShowSaveAsOptionsCmdSettings()
        {
            this.EnableNewVersion = true;
            this.EnableNewDocument = true;
        }
        public string DocumentId { get; set; }

        /// <summary>
        /// Handle to window calling this command implementation
        /// </summary>
        public int WindowHandle { get; set; }

        /// <summary>
        /// Passed unchanged as the save-as types array; the chosen entry is read back only when
        /// ShowSaveAsTypeOptions is true.
        /// </summary>
        public string[] SaveAsTypeOptions { get; set; }
        public bool ShowLocalSaveAs { get; set; }
        public bool ShowSaveAsTypeOptions { get; set; }
        public bool EnableReplaceOriginal { get; set; }
        public bool EnableNewVersion { get; set; }
        public bool EnableNewDocument { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
