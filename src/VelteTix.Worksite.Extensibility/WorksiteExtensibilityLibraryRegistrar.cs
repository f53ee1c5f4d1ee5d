using Unity;
using VelteTix.Core;
using VelteTix.Worksite.Extensibility.Commands;

namespace VelteTix.Worksite.Extensibility
{
    /// <summary>
    /// Class for registering commands with the Unity container.
    /// </summary>
    public class WorksiteExtensibilityLibraryRegistrar
    {
        /// <summary>
        /// Register all types for this class library with the Unity container
        /// </summary>
        public static void RegisterAll()
        {
            // Each registration uses Unity's default transient lifetime, so every resolve builds a
            // new command and with it calls GetConnection again.
            UnityInstance.Container
                .RegisterType<IEnhancedFileSaveCmd, EnhancedFileSaveCmd>()
                .RegisterType<IOpenDocumentCmd, OpenDocumentCmd>()
                .RegisterType<IShowBrowserDialogCmd, ShowBrowserDialogCmd>()
                .RegisterType<IShowSaveAsOptionsCmd, ShowSaveAsOptionsCmd>()
                .RegisterType<ICopyNewVersionWhenCheckedOutCmd, CopyNewVersionWhenCheckedOutCmd>()
                ;
        }
    }
}
