/*
 * Contract for creating a workspace from settings: database, name, description, owner, visibility,
 * custom profile values keyed by ProfileAttribute and a template id; it returns the resulting
 * workspace.
 */
using VelteTix.Core.Worksite.Domain;
using System.Collections.Generic;

namespace VelteTix.Core.Worksite {
	public interface IWorkspaceBuilder {
		IWorkspace Build(IWorkspaceBuilderSettings settings);
	}

	public interface IWorkspaceBuilderSettings {
		string DatabaseName { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		string OwnerId { get; set; }
		SecurityType Visibility { get; set; }

		Dictionary<ProfileAttribute, string> ProfileAttributes { get; set; }
		string TemplateId { get; set; }
	}
}
