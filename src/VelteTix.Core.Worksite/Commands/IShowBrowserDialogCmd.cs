/*
 * Contract for a command that shows a browser dialog with a title, default location and
 * multi-selection flag, returning a list of strings.
 */
using System.Collections.Generic;

namespace VelteTix.Core.Worksite.Commands {
	public interface IShowBrowserDialogCmd {
		List<string> Execute(IShowBrowserDialogCmdSettings settings);
	}

	public interface IShowBrowserDialogCmdSettings {
		int WindowHandle { get; set; }
		string DialogTitle { get; set; }
		string DefaultLocation { get; set; }
		bool MultiFileSelection { get; set; }
	}
}
