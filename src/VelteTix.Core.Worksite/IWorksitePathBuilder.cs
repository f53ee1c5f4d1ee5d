/*
 * Builds path strings either from a work area or from custom1 and custom2 values with an optional
 * folder path.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite {
	public interface IWorksitePathBuilder {
		string Build(WorkAreaPath path);
		string Build(string custom1Value);
		string Build(string custom1Value, string custom2Value);
		string Build(string custom1Value, string custom2Value, string folderPath);
		/// <summary>
		/// These overloads take a list of databases ahead of the same custom values and folder
		/// path.
		/// </summary>
		string Build(List<string> databases, string custom1Value);
		string Build(List<string> databases, string custom1Value, string custom2Value);
		string Build(List<string> databases, string custom1Value, string custom2Value, string folderPath);
	}
}
