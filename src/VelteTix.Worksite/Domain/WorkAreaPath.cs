/*
 * Named work-area locations numbered one to five, with NotSet as the zero default.
 */
namespace VelteTix.Worksite.Domain
{
    public enum WorkAreaPath
    {
        NotSet = 0,
        CheckedOutDocuments = 1,
        FavouritesFolder = 2,
        RecentWorkspaces = 3,
        SubscriptionFolders = 4,
        Worklist = 5
    }
}
