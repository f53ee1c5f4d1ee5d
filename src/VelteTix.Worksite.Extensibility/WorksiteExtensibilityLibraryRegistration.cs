/*
 * RegisterAll binds the importer and two command interfaces in the shared Unity container; call it
 * before resolving them.
 */
using Unity;
using VelteTix.Core;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Extensibility
{
    using VelteTix.Worksite.Extensibility.Commands;

    public class WorksiteExtensibilityLibraryRegistration
    {
        public static void RegisterAll()
        {
            // With no lifetime manager given, each resolve builds a new instance.
            UnityInstance
                .Container
                .RegisterType<Services.IDocumentImporterWithDialog, Services.DocumentImporterWithDialog>()
                .RegisterType<IOpenDocumentCmd, OpenDocumentCmd>()
                .RegisterType<IShowBrowserDialogCmd, ShowBrowserDialogCmd>();
        }
    }

}
