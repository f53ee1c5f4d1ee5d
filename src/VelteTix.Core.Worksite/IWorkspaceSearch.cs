/*
 * Contract for searching one named database for workspaces whose attributes match given values,
 * keyed by WorkspaceSearchAttributes; matches come back as a list.
 */
using IManage;
using VelteTix.Core.Worksite.Domain;
using System.Collections.Generic;

namespace VelteTix.Core.Worksite {
	public interface IWorkspaceSearch {
		List<IWorkspace> Execute(IWorkspaceSearchSettings settings);
	}

	public interface IWorkspaceSearchSettings {
		string DatabaseName { get; set; }
		Dictionary<WorkspaceSearchAttributes, string> SearchParameters { get; set; }

	}
}
