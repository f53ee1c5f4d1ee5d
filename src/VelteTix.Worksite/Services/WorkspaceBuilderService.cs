/*
 * Creates a new Worksite workspace in a named database from a settings object and returns it
 * wrapped as IWorkspace. Execute sets the workspace's name, description, owner, default visibility
 * and a fixed subtype, then applies each profile attribute. It commits everything in one update
 * call and throws if that update does not succeed. After a refresh, it can copy the folder tree of
 * a template workspace into the new one; the template is identified by TemplateId.
 */
using System;
using System.IO;

using IManage;

using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;
using VelteTix.Worksite.Exceptions;
using VelteTix.Worksite.Helpers;

namespace VelteTix.Worksite.Services
{
    /// <summary>
    /// Provides methods to build Worksite workspaces.
    /// </summary>
    public class WorkspaceBuilderService : IWorkspaceBuilderService
    {
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public WorkspaceBuilderService(IWorksiteConnectionFactory connectionFactory)
        {
            this._connection = connectionFactory.GetConnection();
            this._logger = Logger.Default;
        }

        public IWorkspace Execute(WorkspaceBuilderSettings settings)
        {
            Check.ArgumentIsNotNull(settings, "settings");
            // Only settings and DatabaseName are checked here. ProfileAttributes is enumerated
            // below, so it must also be non-null.
            Check.ArgumentIsNotNull(settings.DatabaseName, "settings.DatabaseName");

            _logger.DebugFormat("IWorkspaceBuilderSettings: {0}", settings.ToString());

            IManDatabase manDatabase = _connection.GetDatabase(settings.DatabaseName);

            var manWorkspace = (IManWorkspace)manDatabase.CreateWorkspace();
            manWorkspace.Name = settings.Name;
            manWorkspace.Description = settings.Description;
            // The owner is looked up by OwnerId in the same database the workspace is created in.
            manWorkspace.Owner = (IManUser)manDatabase.GetUser(settings.OwnerId);
            manWorkspace.Security.DefaultVisibility = settings.Visibility;
            manWorkspace.SubType = "work";

            // GetTempFileName creates an empty file and returns its path. The update call is given
            // this path, and the file is deleted as soon as the call returns.
            var tempFilePath = Path.GetTempFileName();

            foreach (var pair in settings.ProfileAttributes)
            {
                _logger.DebugFormat("Setting {0}: {1}", pair.Key, pair.Value);
                manWorkspace.SetAttributeByID(pair.Key, pair.Value);
            }

            var result = manWorkspace.UpdateAllWithResults(tempFilePath);
            File.Delete(tempFilePath);

            // An unsuccessful update stops the build here. No template is applied and no workspace
            // is returned.
            if (!result.Succeeded)
                throw new WorksiteException("Couldn't create workspace");

            // Refresh reloads the committed workspace before its FolderID is logged and the
            // template folders are copied into it.
            manWorkspace.Refresh();

            if (!String.IsNullOrEmpty(settings.TemplateId))
            {
                _logger.DebugFormat("Template ID specified. Will apply template to new workspace {0}", manWorkspace.FolderID);
                ApplyTemplate(manWorkspace, settings.TemplateId);
            }

            var workspace = new Workspace(manWorkspace);
            _logger.DebugFormat("New workspace created: {0}", workspace);
            return workspace;
        }

        /// <summary>
        /// Loads the template by its ID, casts it to a workspace and copies its subfolders under
        /// the new workspace's subfolders.
        /// </summary>
        private void ApplyTemplate(IManWorkspace workspace, string templateId)
        {
            var template = (IManWorkspace)GetTabWithContents(templateId);
            CopyUtilities.CopyFolders(template.SubFolders, workspace.SubFolders);
        }

        /// <summary>
        /// Fetches the object together with its contents by its ID and returns only the tab part of
        /// the result.
        /// </summary>
        private IManTab GetTabWithContents(string objectId)
        {
            var manTabContents = _connection.DmsObject.GetTabWithContentsBySID(objectId);
            return manTabContents.Tab;
        }
    }
}
