/*
 * Declares settings contracts for document, workspace and folder searches, document import and
 * workspace creation. Each search contract pairs a list of database names with parameter values
 * keyed by an attribute enum.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IDocumentSearchSettings
    {
        List<string> Databases { get; set; }

        IDictionary<ProfileAttribute, string> SearchParameters { get; set; }

        /// <summary>
        /// Only the document search contract carries this flag. The workspace and folder search
        /// contracts have no equivalent.
        /// </summary>
        bool RecursiveSearch { get; set; }
    }

    public interface IWorkspaceSearchSettings
    {
        List<string> Databases { get; set; }

        IDictionary<WorkspaceSearchAttributes, string> SearchParameters { get; set; }
    }

    public interface IFolderSearchSettings
    {
        List<string> Databases { get; set; }

        /// <summary>
        /// This is typed as the concrete Dictionary rather than IDictionary, unlike the other two
        /// search contracts, so implementations must expose that exact class.
        /// </summary>
        Dictionary<FolderSearchAttributes, string> SearchParameters { get; set; }
    }

    public interface IDocumentImporterSettings
    {
        string DatabaseName { get; set; }

        string FileName { get; set; }

        string AppName { get; set; }

        string CheckInComment { get; set; }

        SecurityType DefaultVisibility { get; set; }

        /// <summary>
        /// Values are object here, whereas the workspace builder's profile attributes take strings,
        /// so an importer can be given values that are not text.
        /// </summary>
        IDictionary<ProfileAttribute, object> ProfileAttributes { get; set; }

        string TargetFolderId { get; set; }
    }

    public interface IWorkspaceBuilderSettings
    {
        string DatabaseName { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string OwnerId { get; set; }

        SecurityType Visibility { get; set; }

        IDictionary<ProfileAttribute, string> ProfileAttributes { get; set; }

        string TemplateId { get; set; }
    }
}
