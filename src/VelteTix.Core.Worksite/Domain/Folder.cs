using System;
using System.Text;

namespace VelteTix.Core.Worksite.Domain
{
/// <summary>
/// This class provides an object representation of a Worksite folder and is used to map properties from the underlying {{IManFolder}}
/// object to which it is associated
/// </summary>
public class Folder : IFolder
    {
        /// <summary>
        /// Fields only back the public properties; the parameterless constructor leaves every one
        /// at its default, so FolderPath and the ids stay null until set.
        /// </summary>
        private string _id;
        private int _folderId;
        private string _name;
        private string _description;
        private string _ownerId;
        private string _database;
        private string _defaultVisibility;
        private int? _parentFolderId;
        private int? _workspaceId;
        private string _folderPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="Folder"/> class.
        /// </summary>
        public Folder()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Folder"/> class.
        /// </summary>
        /// <param name="folder"></param>
        public Folder(IManage.IManFolder folder)
        {
            // Map the properties from the IManFolder object
            Id = folder.ObjectID;
            // Id holds the COM object id string while FolderId holds the numeric folder id; both
            // are copied because callers may look a folder up by either.
            FolderId = folder.FolderID;
            Name = folder.Name;
            Description = folder.Description;
            Database = folder.Database.Name;
            OwnerId = folder.Owner.Name;

            // Map the security type value to a simple string value
            switch (folder.Security.DefaultVisibility)
            {
                case IManage.imSecurityType.imPrivate:
                    DefaultVisibility = "Private";
                    break;
                case IManage.imSecurityType.imPublic:
                    DefaultVisibility = "Public";
                    break;
                case IManage.imSecurityType.imView:
                    DefaultVisibility = "View";
                    break;
                default:
                    // Any visibility other than Private, Public or View makes construction fail
                    // outright rather than leaving DefaultVisibility null.
                    throw new ArgumentOutOfRangeException();
            }

            // If this folder is not at the top level in a workspace, map the id for 
            // the parent folder
            if (null != folder.Parent)
                ParentFolderId = folder.Parent.FolderID;

            // Map the id of the parent workspace if it is available
            if (null != folder.Workspace)
                WorkspaceId = folder.Workspace.FolderID;

            // Build the folder path from the collection of folders in the {{IManFolder.Path}} collection
            StringBuilder sb = new StringBuilder();
            // Each folder in Path adds a backslash and its name, so a folder Reports under Matters
            // gives "\Matters\Reports"; an empty Path gives an empty string, not null.
            foreach (IManage.IManFolder pathFolder in folder.Path)
            {
                // Root level entries are left out, so a path never starts with the root folder's
                // name.
                if (pathFolder.IsRootLevelFolder) continue;

                sb.Append("\\");
                sb.Append(pathFolder.Name);
            }

            FolderPath = sb.ToString();
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the folder id.
        /// </summary>
        /// <value>The folder id.</value>
        public int FolderId
        {
            get { return _folderId; }
            set { _folderId = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Gets or sets the owner id.
        /// </summary>
        /// <value>The owner id.</value>
        public string OwnerId
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }

        /// <summary>
        /// Gets or sets the database.
        /// </summary>
        /// <value>The database.</value>
        public string Database
        {
            get { return _database; }
            set { _database = value; }
        }

        /// <summary>
        /// Gets or sets the default visibility for this folder.
        /// </summary>
        /// <value>The default visibility.</value>
        public string DefaultVisibility
        {
            get { return _defaultVisibility; }
            set { _defaultVisibility = value; }
        }

        /// <summary>
        /// Gets or sets the parent folder id.
        /// </summary>
        /// <value>The parent folder id.</value>
        public int? ParentFolderId
        {
            get { return _parentFolderId; }
            set { _parentFolderId = value; }
        }

        /// <summary>
        /// Gets or sets the workspace id.
        /// </summary>
        /// <value>The workspace id.</value>
        public int? WorkspaceId
        {
            get { return _workspaceId; }
            set { _workspaceId = value; }
        }

        /// <summary>
        /// Gets or sets the folder path.
        /// </summary>
        /// <value>The folder path.</value>
        public string FolderPath
        {
            get { return _folderPath; }
            set { _folderPath = value; }
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // ToJson is an extension method, so this serialises the mapped properties rather than
            // calling back into the COM folder.
            return this.ToJson();
        }
    }
}
