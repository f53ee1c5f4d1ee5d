#region Using directives

using System.ComponentModel;

#endregion

namespace VelteTix.Worksite.Domain
{
    /// <summary>
    /// Id is the unique string id, while FolderId is the number of the folder in relative context.
    /// ParentFolderId and WorkspaceId refer to the numeric FolderId or WorkspaceId form, not to Id.
    /// </summary>
    public interface IFolder
    {
        #region Properties

        /// <summary>
        ///     Gets the unique Id for a folder
        /// </summary>
        string Id { get; set; }

        /// <summary>
        ///     Gets the number of folder in relative context
        /// </summary>
        int FolderId { get; set; }

        /// <summary>
        ///     Gets the name of the folder
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Gets the description of the folder
        /// </summary>
        string Description { get; set; }

        /// <summary>
        ///     Gets the database id for the folder
        /// </summary>
        string Database { get; set; }

        /// <summary>
        ///     Gets the owner id from the folder
        /// </summary>
        string OwnerId { get; set; }

        /// <summary>
        ///     Gets the default visibility for the folder
        /// </summary>
        [DefaultValue(SecurityType.Default)]
        string DefaultVisibility { get; set; }

        /// <summary>
        ///     Gets the parent id of the folder
        /// </summary>
        int? ParentFolderId { get; set; }

        /// <summary>
        ///     Gets the workspace id for the folder
        /// </summary>
        int? WorkspaceId { get; set; }

        /// <summary>
        ///     Gets the full path of the folder
        /// </summary>
        string FolderPath { get; set; }

        /// <summary>
        ///     Gets the location of the folder
        /// </summary>
        string Location { get; set; }

        /// <summary>
        ///     Gets the folder type
        /// </summary>
        FolderType FolderType { get; set; }

        /// <summary>
        ///     Gets the Email prefix for subscribed folders
        /// </summary>
        string EmailPrefix { get; set; }

        /// <summary>
        ///     Gets the Full email address for subscribed folders
        /// </summary>
        string FullEmail { get; set; }

        #endregion
    }
}
