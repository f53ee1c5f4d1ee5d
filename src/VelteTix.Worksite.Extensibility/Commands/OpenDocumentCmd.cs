using System;
using System.Collections.Generic;
using System.Linq;
using VelteTix.Worksite.Extensibility.Commands.Base;
using IManage;
using IMANEXTLib;
using System.Runtime.InteropServices;
using IMANEXT2Lib;

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Resolved from the container as the open-document command.
    /// </summary>
    public interface IOpenDocumentCmd
        : IExtensibilityCommand<OpenDocumentCmdSettings, OpenDocumentCmdResult>
    {
    }

    /// <summary>
    /// Open document (Open from Worksite) Command implementation
    /// </summary>
    public class OpenDocumentCmd
        : ExtensibilityCommandBase<OpenDocumentCmdSettings, OpenDocumentCmdResult>
        , IOpenDocumentCmd
    {
        /// <summary>
        /// Initializes a new instance of the OpenDocumentCmd class.
        /// </summary>
        /// <param name="connectionFactory">Worksite connection factory</param>
        public OpenDocumentCmd(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Open the document
        /// </summary>
        /// <param name="settings">Type class used to pass setings to the command</param>
        /// <returns>Type class used to return results from the command execution</returns>
        public override OpenDocumentCmdResult Execute(OpenDocumentCmdSettings settings)
        {
            //Retrieve the NRT document
            NRTDocument doc = null;
            // These three are declared outside the try so the finally block can release whichever
            // of them were created before a failure.
            ContextItems contextItems = null;
            OpenCmd cmdObj = null;
            try
            {
                // When LatestVersion is set, doc is replaced by the latest version, and the
                // finally block releases only that final reference.
                doc = WorksiteConnection.GetObject<NRTDocument>(settings.DocumentId);
                if (settings.LatestVersion) doc = doc.LatestVersion;

                NRTDocument[] selectedDocuments = new NRTDocument[] { doc };

                //Create the context items object
                ContextItems contextItemsForExt = new ContextItemsClass();
                // The open command reads the documents to open from this context key, as a
                // one-element array.
                contextItemsForExt.Add("SelectedNRTDocuments", selectedDocuments);

                contextItemsForExt.Add("IManExt.OpenCmd.NoCmdUI", settings.NoUserInterface);
                contextItemsForExt.Add("IManExt.OpenCmd.Integration", settings.IntegratedMode);
                contextItemsForExt.Add("IManExt.OpenCmd.ReadOnly", settings.ReadOnly);
                contextItemsForExt.Add("IManExt.CheckoutCmd.NoVersionPrompts", settings.NoVersionPrompts);

                contextItems = contextItemsForExt;

                cmdObj = new OpenCmdClass();
                // Initialize and then Update must run before Status is read; Status 0 means the
                // command can run.
                cmdObj.Initialize(contextItems);
                cmdObj.Update();
                int commandStatus = cmdObj.Status;
                // Status is read a second time so the call is not dropped as unused; the first
                // value decides the branch.
                int status = cmdObj.Status; // work around compiler cleanup - we need to evaluate it, but we don't care about the value just yet
                if (commandStatus == (int)CommandStatus.nrActiveCommand)
                {
                    try
                    {
                        cmdObj.Execute();
                        OpenDocumentCmdResult result = new OpenDocumentCmdResult();
                        if (settings.NoUserInterface && settings.IntegratedMode)
                        {
                            // The file location is only read when both flags are set, because that
                            // combination is the one that places this key in the context. In every
                            // other case FileLocation stays null.
                            result.FileLocation = (string)contextItems.Item("IManExt.OpenCmd.ING.FileLocation");
                        }
                        return result;
                    }
                    finally
                    {
                        // Only the UI and integration flags are removed here; the read-only and
                        // version-prompt keys stay until the context is released.
                        contextItems.Remove("IManExt.OpenCmd.NoCmdUI");
                        contextItems.Remove("IManExt.OpenCmd.Integration");
                    }
                }
                else
                {
                    // A nonzero status returns null, which callers must tell apart from an empty
                    // result.
                    return null;
                }
            }
            finally
            {
                // Final release frees the COM objects at once rather than waiting for garbage
                // collection; none of them may be used after this point.
                if (cmdObj != null && Marshal.IsComObject(cmdObj))
                    Marshal.FinalReleaseComObject(cmdObj);
                if (contextItems != null && Marshal.IsComObject(contextItems))
                    Marshal.FinalReleaseComObject(contextItems);
                if (doc != null && Marshal.IsComObject(doc))
                    Marshal.FinalReleaseComObject(doc);
            }
        }
    }
}
