/*
 * Result of the browse dialog: chosen document ids and a cancel flag.
 */
using System.Collections.Generic;

namespace VelteTix.Worksite.Extensibility.Commands
{
    public class ShowBrowserDialogCmdResult
    {
        /// <summary>
        /// Stays null when Cancel is true.
        /// </summary>
        public List<string> Documents { get; set; }

        public bool Cancel { get; set; }
    }
}
