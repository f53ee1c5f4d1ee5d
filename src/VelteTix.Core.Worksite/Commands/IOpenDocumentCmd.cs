/*
 * Contract for a command that opens a document by id under the given flags and returns a string
 * result.
 */
using IManage;

namespace VelteTix.Core.Worksite.Commands {
	public interface IOpenDocumentCmd {
		string Execute(IOpenDocumentCmdSettings settings);
	}

	public interface IOpenDocumentCmdSettings {
		string DocumentId { get; set; }
		bool NoUserInterface { get; set; }
		bool NoVersionPrompts { get; set; }
		bool IntegratedMode { get; set; }
		bool ReadOnly { get; set; }
	}
}
