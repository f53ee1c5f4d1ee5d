/*
 * A workspace: its ids, name, description, database, owner, default visibility and thirty custom
 * profile fields. The string fields Custom1 to Custom12, Custom29 and Custom30 each have a
 * companion Description property; the others do not.
 */
using System;

namespace VelteTix.Core.Worksite.Domain {
	public interface IWorkspace {
		/// <summary>
		/// Workspaces carry both a string Id and an integer WorkspaceId.
		/// </summary>
		string Id { get; set; }
		int WorkspaceId { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		string Database { get; set; }
		string OwnerId { get; set; }
		string DefaultVisibility { get; set; }
		string Custom1 { get; set; }
		string Custom1Description { get; set; }
		string Custom2 { get; set; }
		string Custom2Description { get; set; }
		string Custom3 { get; set; }
		string Custom3Description { get; set; }
		string Custom4 { get; set; }
		string Custom4Description { get; set; }
		string Custom5 { get; set; }
		string Custom5Description { get; set; }
		string Custom6 { get; set; }
		string Custom6Description { get; set; }
		string Custom7 { get; set; }
		string Custom7Description { get; set; }
		string Custom8 { get; set; }
		string Custom8Description { get; set; }
		string Custom9 { get; set; }
		string Custom9Description { get; set; }
		string Custom10 { get; set; }
		string Custom10Description { get; set; }
		string Custom11 { get; set; }
		string Custom11Description { get; set; }
		string Custom12 { get; set; }
		string Custom12Description { get; set; }
		/// <summary>
		/// Custom13 to Custom16 are strings with no description.
		/// </summary>
		string Custom13 { get; set; }
		string Custom14 { get; set; }
		string Custom15 { get; set; }
		string Custom16 { get; set; }
		/// <summary>
		/// Custom17 to Custom20 are nullable doubles.
		/// </summary>
		double? Custom17 { get; set; }
		double? Custom18 { get; set; }
		double? Custom19 { get; set; }
		double? Custom20 { get; set; }
		/// <summary>
		/// Custom21 to Custom24 are nullable dates.
		/// </summary>
		DateTime? Custom21 { get; set; }
		DateTime? Custom22 { get; set; }
		DateTime? Custom23 { get; set; }
		DateTime? Custom24 { get; set; }
		/// <summary>
		/// Custom25 to Custom28 are nullable booleans.
		/// </summary>
		bool? Custom25 { get; set; }
		bool? Custom26 { get; set; }
		bool? Custom27 { get; set; }
		bool? Custom28 { get; set; }
		/// <summary>
		/// Custom29 and Custom30 return to strings paired with descriptions.
		/// </summary>
		string Custom29 { get; set; }
		string Custom29Description { get; set; }
		string Custom30 { get; set; }
		string Custom30Description { get; set; }
	}
}
