/*
 * Result of the save-as options dialog, read from the command's context items.
 */
using VelteTix.Worksite.Extensibility.Domain;

namespace VelteTix.Worksite.Extensibility.Commands
{
    public class ShowSaveAsOptionsCmdResult
    {
        public SaveAsDisposition SaveAsDisposition { get; set; }
        /// <summary>
        /// Filled only when the disposition isn't Cancel and type options were shown.
        /// </summary>
        public string SelectedSaveAsType { get; set; }
        public int SelectedSaveAsTypeIndex { get; set; }
        public string Comments { get; set; }
    }
}
