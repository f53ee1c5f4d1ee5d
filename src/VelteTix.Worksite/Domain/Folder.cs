/*
 * Copies a WorkSite folder COM object into plain properties: ids, name, database, owner, default
 * visibility as a text label, parent and workspace folder ids, two path strings, a folder type
 * mapped from the COM object type, and the email fields. The COM constructor does all the reading
 * in one pass, and the parameterless constructor leaves every property unset so callers can fill
 * them by hand. ToString renders the snapshot as JSON.
 */
namespace VelteTix.Worksite.Domain
{
	using System;
	using System.Text;

	using IManage;

	/// <summary>
	/// Folder snapshot including its visibility, parent, workspace, path and email address.
	/// </summary>
	public class Folder : IFolder
	{
		public Folder()
		{
		}

		/// <summary>
		/// Reads the COM folder once; later changes to it are not reflected in this object.
		/// </summary>
		public Folder(IManFolder folder)
		{
			// Id holds the string ObjectID and FolderId the numeric FolderID; ParentFolderId and
			// WorkspaceId use the numeric kind.
			Id = folder.ObjectID;
			FolderId = folder.FolderID;
			Name = folder.Name;
			Description = folder.Description;
			Database = folder.Database.Name;
			// Database and Owner are dereferenced unchecked and must be present.
			OwnerId = folder.Owner.Name;

			// The visibility is stored as text, so consumers compare against the strings Private,
			// Public and View.
			switch (folder.Security.DefaultVisibility)
			{
				case imSecurityType.imSecurityPrivate:
					DefaultVisibility = "Private";
					break;
				case imSecurityType.imSecurityPublic:
					DefaultVisibility = "Public";
					break;
				case imSecurityType.imSecurityView:
					DefaultVisibility = "View";
					break;
				// Any visibility other than private, public or view stops construction with an
				// exception.
				default:
					throw new ArgumentOutOfRangeException();
			}

			// With no parent or no workspace, the matching id stays null.
			if (folder.Parent != null)
			{
				ParentFolderId = folder.Parent.FolderID;
			}

			if (folder.Workspace != null)
			{
				WorkspaceId = folder.Workspace.FolderID;
			}

			StringBuilder sbLocation = new StringBuilder();
			StringBuilder sbPath = new StringBuilder();

			// Location lists every folder's ObjectID, roots included; FolderPath skips root-level
			// folders and uses names. With a root R and child A, Location is "\\R-id\\A-id" and
			// FolderPath is "\\A".
			foreach (IManFolder pathFolder in folder.Path)
			{
				sbLocation.Append("\\");
				sbLocation.Append(pathFolder.ObjectID);

				if (pathFolder.IsRootLevelFolder)
				{
					continue;
				}

				sbPath.Append("\\");
				sbPath.Append(pathFolder.Name);
			}

			// A folder whose Path yields no entries gets empty strings for both.
			FolderPath = sbPath.ToString();
			Location = sbLocation.ToString();

			// An unlisted object type leaves FolderType at its default value.
			if (folder.ObjectType != null)
			{
				switch (folder.ObjectType.ObjectType)
				{
					case imObjectType.imDocumentFolder:
						FolderType = FolderType.DocumentFolder;
						break;
					case imObjectType.imProfiledFolder:
						FolderType = FolderType.ProfiledFolder;
						break;
					case imObjectType.imWorkspaceFolder:
						FolderType = FolderType.Workspace;
						break;
					case imObjectType.imTabFolder:
						FolderType = FolderType.Tab;
						break;
					case imObjectType.imTaskFolder:
						FolderType = FolderType.TaskFolder;
						break;
					case imObjectType.imEventFolder:
						FolderType = FolderType.EventFolder;
						break;
					case imObjectType.imNoteFolder:
						FolderType = FolderType.NoteFolder;
						break;
					case imObjectType.imBodiedFolder:
						FolderType = FolderType.BodiedFolder;
						break;
					case imObjectType.imLinkListFolder:
						FolderType = FolderType.LinkListFolder;
						break;
					case imObjectType.imConnectorFolder:
						FolderType = FolderType.ConnectorFolder;
						break;
					case imObjectType.imGBodiedFolder:
						FolderType = FolderType.GenericBodiedFolder;
						break;
					case imObjectType.imDocumentSearchFolder:
						FolderType = FolderType.DocumentSearchFolder;
						break;
					case imObjectType.imFavoritesFolder:
						FolderType = FolderType.FavouritesFolder;
						break;
					case imObjectType.imFolderShortcut:
						FolderType = FolderType.FolderShortcut;
						break;
					case imObjectType.imSubscriptionFolder:
						FolderType = FolderType.SubscriptionFolder;
						break;
					case imObjectType.imMessageFolder:
						FolderType = FolderType.MessageFolder;
						break;
				}
			}

			EmailPrefix = folder.EmailPrefix;
			FullEmail = folder.FullEmail;
		}

		public string Id { get; set; }
		public int FolderId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string OwnerId { get; set; }
		public string Database { get; set; }
		public string DefaultVisibility { get; set; }
		/// <summary>
		/// Nullable so that a missing parent or workspace can be told apart from any real folder
		/// id.
		/// </summary>
		public int? ParentFolderId { get; set; }
		public int? WorkspaceId { get; set; }
		public string FolderPath { get; set; }
		public string Location { get; set; }
		public FolderType FolderType { get; set; }
		public string EmailPrefix { get; set; }
		public string FullEmail { get; set; }

		public override string ToString()
		{
			// Renders the object as JSON through the core extension helper.
			return Core.Extensions.ToJson(this);
		}
	}
}
