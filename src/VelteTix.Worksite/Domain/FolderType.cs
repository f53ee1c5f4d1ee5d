/*
 * Gives each kind of folder one value from 0 through 15, as read from IFolder.FolderType;
 * DocumentFolder is 0, so an unset FolderType field reads as DocumentFolder.
 */
using System;


namespace VelteTix.Worksite.Domain
{
    [Flags]
    public enum FolderType
    {
        DocumentFolder = 0,
        ProfiledFolder = 1,
        Workspace = 2,
        Tab = 3,
        TaskFolder = 4,
        EventFolder = 5,
        NoteFolder = 6,
        BodiedFolder = 7,
        LinkListFolder = 8,
        ConnectorFolder = 9,
        GenericBodiedFolder = 10,
        DocumentSearchFolder = 11,
        FavouritesFolder = 12,
        FolderShortcut = 13,
        SubscriptionFolder = 14,
        MessageFolder = 15
    }
}
