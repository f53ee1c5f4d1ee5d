/*
 * Workspace attributes a search can match on, used as the keys of
 * IWorkspaceSearchSettings.SearchParameters.
 */
namespace VelteTix.Core.Worksite.Domain {
	public enum WorkspaceSearchAttributes : int {
		WorkspaceId = 0,
		Name = 1,
		/// <summary>
		/// Each CustomN value is N plus one, because WorkspaceId and Name take 0 and 1; for example
		/// Custom30 is 31.
		/// </summary>
		Custom1 = 2,
		Custom2 = 3,
		Custom3 = 4,
		Custom4 = 5,
		Custom5 = 6,
		Custom6 = 7,
		Custom7 = 8,
		Custom8 = 9,
		Custom9 = 10,
		Custom10 = 11,
		Custom11 = 12,
		Custom12 = 13,
		Custom13 = 14,
		Custom14 = 15,
		Custom15 = 16,
		Custom16 = 17,
		Custom17 = 18,
		Custom18 = 19,
		Custom19 = 20,
		Custom20 = 21,
		Custom21 = 22,
		Custom22 = 23,
		Custom23 = 24,
		Custom24 = 25,
		Custom25 = 26,
		Custom26 = 27,
		Custom27 = 28,
		Custom28 = 29,
		Custom29 = 30,
		Custom30 = 31
	}
}
