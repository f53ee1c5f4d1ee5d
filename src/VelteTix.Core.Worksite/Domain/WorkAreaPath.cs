/*
 * Work area locations passed to IWorksitePathBuilder; zero is NotSet.
 */
namespace VelteTix.Core.Worksite.Domain {
	public enum WorkAreaPath : int {
		NotSet = 0,
		CheckedOutDocuments = 1,
		FavouritesFolder = 2,
		RecentWorkspaces = 3,
		SubscriptionFolders = 4,
		Worklist = 5
	}
}
