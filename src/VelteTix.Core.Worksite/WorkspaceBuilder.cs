/*
 * Creates a workspace in a named database and returns it wrapped in the domain type. Build sets
 * the core fields and saves, then writes the profile attributes and saves again. Last, it copies
 * the folder tree of an optional template workspace into the new workspace through CopyUtilities.
 */
using IManage;
using VelteTix.Core.Worksite.Domain;
using VelteTix.Core.Worksite.Exceptions;
using System.Collections.Generic;
using System.IO;
using Domain = VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public class WorkspaceBuilder : IWorkspaceBuilder
    {
        private readonly IWorksiteConnection _connection;

        public WorkspaceBuilder(IWorksiteConnection connection)
        {
            _connection = connection;
        }

        public Domain.IWorkspace Build(IWorkspaceBuilderSettings settings)
        {
            IManDatabase database = _connection.GetDatabase(settings.DatabaseName);
            IManWorkspace worksiteWorkspace = database.CreateWorkspace();
            worksiteWorkspace.Name = settings.Name;
            worksiteWorkspace.Description = settings.Description;
            worksiteWorkspace.Owner = database.GetUser(settings.OwnerId);
            worksiteWorkspace.Security.DefaultVisibility = settings.Visibility;
            worksiteWorkspace.SubType = "work";

            // UpdateAllWithResults takes a file path; a fresh temp file is supplied and is deleted
            // right after the call, before the result is checked.
            var tempFilePath = Path.GetTempFileName();
            IManProfileUpdateResult result = worksiteWorkspace.UpdateAllWithResults(tempFilePath);
            File.Delete(tempFilePath);

            // A failed result throws here, so attributes and the template are applied only to a
            // workspace whose first save succeeded.
            if (!result.Succeeded)
                throw new WorksiteException("Couldn't create workspace");

            foreach (KeyValuePair<ProfileAttribute, string> attribute in settings.ProfileAttributes)
                worksiteWorkspace.SetAttributeByID(attribute.Key, attribute.Value);

            worksiteWorkspace.Update();
            worksiteWorkspace.Refresh();

            if (!string.IsNullOrEmpty(settings.TemplateId))
                ApplyTemplate(worksiteWorkspace, settings.TemplateId);

            return new Domain.Workspace(worksiteWorkspace);
        }

        private void ApplyTemplate(IManWorkspace workspace, string templateId)
        {
            // The object is fetched by ID with its contents and cast to IManWorkspace, so
            // templateId must identify a workspace or an InvalidCastException is thrown.
            var templateWorkspace = (IManWorkspace)GetTabWithContents(templateId);
            CopyUtilities.CopyFolders(templateWorkspace.SubFolders, workspace.SubFolders);
        }

        private IManTab GetTabWithContents(string objectId)
        {
            IManTabContents contents = ((IManDMS)_connection.Dms).GetTabWithContentsBySID(objectId);
            return contents.Tab;
        }
    }
}
