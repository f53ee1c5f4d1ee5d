/*
 * Shows the WorkSite browse dialog so the user can pick documents, and returns the ids of the
 * chosen ones. Execute builds a ContextItems bag from the connection's session and the settings,
 * then hands it to a browse command object. The command runs only when its status after Update is
 * nrActiveCommand. After the dialog closes, the same bag is read back for the refresh flag and the
 * selected objects. Both COM objects are released in a finally block whatever the outcome.
 */
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using IManage;
using IMANEXT2Lib;
using IMANEXTLib;
using VelteTix.Worksite.Extensibility.Commands.Base;

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Contract resolved from the Unity container; WorksiteExtensibilityLibraryRegistrar maps it to
    /// ShowBrowserDialogCmd.
    /// </summary>
    public interface IShowBrowserDialogCmd
        : IExtensibilityCommand<ShowBrowserDialogCmdSettings, ShowBrowserDialogCmdResult>
    {
    }

    /// <summary>
    /// Browse folders and documents
    /// </summary>
    public class ShowBrowserDialogCmd
        : ExtensibilityCommandBase<ShowBrowserDialogCmdSettings, ShowBrowserDialogCmdResult>
        , IShowBrowserDialogCmd
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ShowBrowserDialogCmd class.
        /// </summary>
        /// <param name="connectionFactory">Worksite connection factory</param>
        public ShowBrowserDialogCmd(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Launch the browser dialog
        /// </summary>
        /// <param name="settings">Type class used to pass setings to the command</param>
        /// <returns>Type class used to return results from the command execution</returns>
        public override ShowBrowserDialogCmdResult Execute(ShowBrowserDialogCmdSettings settings)
        {
            // Declared outside the try so the finally block can release whichever of these COM
            // objects was created before any exception.
            ContextItems contextItems = null;
            IManBrowseCmd browseCmd = null;
            try
            {
                // Only documents are selectable, which is why every returned object can be cast to
                // NRTDocument further down.
                imObjectType[] selectableObjectTypes = new imObjectType[] { imObjectType.imObjectTypeNRTDocument };
                // The cast throws InvalidCastException if the connection's session object is not
                // an NRTSession.
                NRTSession worksiteSession = (NRTSession)WorksiteConnection.SessionObject;

                ContextItems contextItemsForExt = new ContextItemsClass();
                contextItemsForExt.Add("NRTDMS", worksiteSession);
                contextItemsForExt.Add("ParentWindow", settings.WindowHandle);
                contextItemsForExt.Add("SelectedNRTSessions", new NRTSession[] { worksiteSession });
                contextItemsForExt.Add("IManExt2.MultiFileSelection", settings.MultiFileSelection);
                contextItemsForExt.Add("IManExt2.BrowseCmd.SelectableObjectTypes", selectableObjectTypes);
                // Added even when DefaultLocation is null, unlike the title below, which is only
                // added when non-empty.
                contextItemsForExt.Add("IManExt2.DefaultLocation", settings.DefaultLocation);
                contextItems = contextItemsForExt;

                // Check for and add dialog title
                if (!string.IsNullOrEmpty(settings.DialogTitle))
                    contextItems.Add("IManExt2.BrowseCmd.WindowTitle", settings.DialogTitle);

                // Status is read only after Initialize and then Update; any status other than
                // nrActiveCommand skips the dialog and returns null.
                browseCmd = new IManBrowseCmdClass();
                browseCmd.Initialize(contextItems);
                browseCmd.Update();
                int commandStatus = browseCmd.Status;
                int status = browseCmd.Status; // work around compiler cleanup - we need to evaluate it, but we don't care about the value just yet
                if (commandStatus == (int)CommandStatus.nrActiveCommand)
                {
                    browseCmd.Execute();
                    // Starts out cancelled and is flipped only when the command leaves
                    // IManExt.Refresh set to true.
                    var result = new ShowBrowserDialogCmdResult { Cancel = true };
                    if ((bool)contextItems.Item("IManExt.Refresh"))
                    {
                        var returnedObjects = (IEnumerable)contextItems.Item("IManExt2.BrowseCmd.SelectedObjects");

                        // Each selected object is cast to NRTDocument and reduced to its ID; an
                        // object of any other type would throw InvalidCastException.
                        result.Documents = returnedObjects.Cast<NRTDocument>().Select(doc => doc.ID).ToList();
                        result.Cancel = false;
                    }
                    return result;
                }
                else
                {
                    // Null here, not a cancelled result, so callers must handle both null and
                    // Cancel.
                    return null;
                }
            }
            finally
            {
                // FinalReleaseComObject frees the COM objects now instead of waiting for garbage
                // collection; the session taken from the connection is not released here.
                if (browseCmd != null && Marshal.IsComObject(browseCmd))
                    Marshal.FinalReleaseComObject(browseCmd);
                if (contextItems != null && Marshal.IsComObject(contextItems))
                    Marshal.FinalReleaseComObject(contextItems);
            }
        }

        #endregion
    }
}
