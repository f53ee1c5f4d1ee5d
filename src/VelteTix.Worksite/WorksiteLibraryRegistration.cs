/*
 * Maps the Worksite library's service interfaces to their implementations in the shared Unity
 * container held by UnityInstance, so that resolving a listed interface yields its concrete class.
 * RegisterAll has to run before any of these interfaces is resolved from that container.
 */
using Unity;
using Unity.Lifetime;
using VelteTix.Core;
using VelteTix.Worksite.Services;

namespace VelteTix.Worksite
{
    public class WorksiteLibraryRegistration
    {
        /// <summary>
        /// Static and parameterless, it registers the same fixed set of mappings on the same
        /// container each time it is called.
        /// </summary>
        public static void RegisterAll()
        {
            // The connection factory alone gets ContainerControlledLifetimeManager, so the
            // container hands back one shared instance. Every other mapping uses Unity's default
            // transient lifetime, which builds a new object on each resolve, so each resolved
            // connection is separate. Among the custom lookups, only numbers 1 to 12, 29 and 30
            // are mapped here.
            UnityInstance.Container
                .RegisterType<IWorksiteConnectionFactory, WorksiteConnectionFactory>(new ContainerControlledLifetimeManager())
                .RegisterType<IWorksiteConnection, WorksiteConnection>()
                .RegisterType<IUserSearchService, UserSearchService>()
                .RegisterType<IDocumentService, DocumentService>()
                .RegisterType<IDocumentSearchService, DocumentSearchService>()
                .RegisterType<IDocumentImporterService, DocumentImporterService>()
                .RegisterType<IWorkspaceSearchService, WorkspaceSearchService>()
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
