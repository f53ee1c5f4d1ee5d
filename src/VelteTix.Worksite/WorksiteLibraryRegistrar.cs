/*
 * Registers the Worksite library's interfaces with the shared Unity container, mapping each
 * service interface to its implementation. RegisterAll must run before anything resolves these
 * interfaces from UnityInstance.Container. Only the connection factory gets a container-controlled
 * lifetime; every other mapping uses Unity's default transient lifetime, so each resolve builds a
 * new instance.
 */
using Unity;
using Unity.Lifetime;
using VelteTix.Core;
using VelteTix.Worksite.Services;


namespace VelteTix.Worksite
{
    public class WorksiteLibraryRegistrar
    {
        /// <summary>
        /// Static, so it can run at startup without an instance; each RegisterType returns the
        /// container, which lets the registrations chain into one statement.
        /// </summary>
        public static void RegisterAll()
        {
            // The container builds one WorksiteConnectionFactory and reuses it; because that
            // factory keeps the IWorksiteConnection injected into it, every GetConnection call
            // hands out that same WorksiteConnection, while resolving IWorksiteConnection directly
            // creates a fresh one. The custom lookup services cover 1–12, 29 and 30, the same
            // custom fields that carry a Description in IDocument and IWorkspace.
            UnityInstance.Container.RegisterType<IWorksiteConnectionFactory, WorksiteConnectionFactory>(new ContainerControlledLifetimeManager())
                .RegisterType<IWorksiteConnection, WorksiteConnection>()
                .RegisterType<IUserSearchService, UserSearchService>()
                .RegisterType<IDocumentService, DocumentService>()
                .RegisterType<IDocumentSearchService, DocumentSearchService>()
                .RegisterType<IDocumentImporterService, DocumentImporterService>()
                .RegisterType<IWorkspaceSearchService, WorkspaceSearchService>()
                .RegisterType<IProfiledFoldersSearchService, ProfiledFoldersSearchService>()
                .RegisterType<IWorkspaceService, WorkspaceService>()
                .RegisterType<IWorkspaceBuilderService, WorkspaceBuilderService>()
                .RegisterType<IFolderService, FolderService>()
                .RegisterType<IFolderSearchService, FolderSearchService>()
                .RegisterType<IDocumentFolderCreatorService, DocumentFolderCreatorService>()
                .RegisterType<IPathBuilderService, PathBuilderService>()
                .RegisterType<IDocumentClassSearchService, DocumentClassSearchService>()
                .RegisterType<IDocumentTypeSearchService, DocumentTypeSearchService>()
                .RegisterType<ICustom1LookupService, Custom1LookupService>()
                .RegisterType<ICustom2LookupService, Custom2LookupService>()
                .RegisterType<ICustom3LookupService, Custom3LookupService>()
                .RegisterType<ICustom4LookupService, Custom4LookupService>()
                .RegisterType<ICustom5LookupService, Custom5LookupService>()
                .RegisterType<ICustom6LookupService, Custom6LookupService>()
                .RegisterType<ICustom7LookupService, Custom7LookupService>()
                .RegisterType<ICustom8LookupService, Custom8LookupService>()
                .RegisterType<ICustom9LookupService, Custom9LookupService>()
                .RegisterType<ICustom10LookupService, Custom10LookupService>()
                .RegisterType<ICustom11LookupService, Custom11LookupService>()
                .RegisterType<ICustom12LookupService, Custom12LookupService>()
                .RegisterType<ICustom29LookupService, Custom29LookupService>()
                .RegisterType<ICustom30LookupService, Custom30LookupService>();
        }
    }
}
