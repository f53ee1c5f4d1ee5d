/*
 * Registers every WorkSite service interface with the shared Unity container. RegisterAll must run
 * before any of these interfaces are resolved from it.
 */
using Unity;
using Unity.Lifetime;

namespace VelteTix.Core.Worksite
{
/// <summary>
/// This class provides methods for registering all of the dependencies for this library.
/// </summary>
public class WorksiteLibraryRegistration
    {
        /// <summary>
        /// Each RegisterType call returns the container, so all the mappings are made in one
        /// chained statement.
        /// </summary>
        public static void RegisterAll()
        {
            // Both connection types use ContainerControlledLifetimeManager, so each resolves to
            // one instance per container and that session is shared by every consumer, such as
            // DocumentImporter. The other registrations use Unity's default transient lifetime, so
            // each resolve builds a new object.
            UnityInstance.Container.RegisterType<IWorksiteConnection, WorksiteConnection>(new ContainerControlledLifetimeManager())
                .RegisterType<IWorksiteAdminConnection, WorksiteAdminConnection>(new ContainerControlledLifetimeManager())
                .RegisterType<IWorkspaceSearch, WorkspaceSearch>()
                .RegisterType<IFolderSearch, FolderSearch>()
                .RegisterType<IDocumentSearch, DocumentSearch>()
                .RegisterType<IDocumentImporter, DocumentImporter>()
                .RegisterType<IDocumentImporterWithDialog, DocumentImporterWithDialog>()
                .RegisterType<IUserSearch, UserSearch>()
                .RegisterType<IFolderManager, FolderManager>()
                .RegisterType<IDocumentTypeSearch, DocumentTypeSearch>()
                .RegisterType<IDocumentClassSearch, DocumentClassSearch>()
                .RegisterType<IDocumentFolderCreator, DocumentFolderCreator>()
                .RegisterType<IDocumentManager, DocumentManager>()
                .RegisterType<ICustom1Lookup, Custom1Lookup>()
                .RegisterType<ICustom2Lookup, Custom2Lookup>()
                .RegisterType<ICustom3Lookup, Custom3Lookup>()
                .RegisterType<ICustom4Lookup, Custom4Lookup>()
                .RegisterType<ICustom5Lookup, Custom5Lookup>()
                .RegisterType<ICustom6Lookup, Custom6Lookup>()
                .RegisterType<ICustom7Lookup, Custom7Lookup>()
                .RegisterType<ICustom8Lookup, Custom8Lookup>()
                .RegisterType<ICustom9Lookup, Custom9Lookup>()
                .RegisterType<ICustom10Lookup, Custom10Lookup>()
                .RegisterType<ICustom11Lookup, Custom11Lookup>()
                .RegisterType<ICustom12Lookup, Custom12Lookup>()
                .RegisterType<ICustom29Lookup, Custom29Lookup>()
                .RegisterType<ICustom30Lookup, Custom30Lookup>()
                .RegisterType<IWorksitePathBuilder, WorksitePathBuilder>();
        }
    }
}
