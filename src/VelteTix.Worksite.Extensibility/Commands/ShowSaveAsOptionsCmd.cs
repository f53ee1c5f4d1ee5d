using System;
using VelteTix.Core;
using VelteTix.Worksite.Extensibility.Commands.Base;
using IManage;
using IMANEXTLib;
using IMANEXT2Lib;
using VelteTix.Worksite.Extensibility.Domain;
using SaveAsDisposition = VelteTix.Worksite.Extensibility.Domain.SaveAsDisposition;
using System.Runtime.InteropServices;

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Resolved from the container as the save-as options dialog command.
    /// </summary>
    public interface IShowSaveAsOptionsCmd
        : IExtensibilityCommand<ShowSaveAsOptionsCmdSettings, ShowSaveAsOptionsCmdResult>
    {
    }
}

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Save As Dialog
    /// </summary>
    public class ShowSaveAsOptionsCmd
        : ExtensibilityCommandBase<ShowSaveAsOptionsCmdSettings, ShowSaveAsOptionsCmdResult>
        , IShowSaveAsOptionsCmd
    {
        /// <summary>
        /// Initializes a new instance of the ShowSaveAsOptionsCmd class.
        /// </summary>
        /// <param name="connectionFactory">Worksite connection factory</param>
        public ShowSaveAsOptionsCmd(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Show save as dialog
        /// </summary>
        /// <param name="settings">Type class used to pass setings to the command</param>
        /// <returns>Type class used to return results from the command execution</returns>
        public override ShowSaveAsOptionsCmdResult Execute(ShowSaveAsOptionsCmdSettings settings)
        {
            // Both checks run before any COM object is created, so a failure here leaves nothing
            // to release.
            Check.ArgumentIsNotNull(settings, "settings");
            Check.ArgumentIsNotNull(settings.DocumentId, "ShowSaveAsOptionsCmdSettings.DocumentId");
            NRTDocument doc = null;
            ContextItems contextItems = null;
            SaveAsOptionCmd cmdObj = null;
            try
            {
                // The document is added to the context under its own key and is released in
                // finally along with the command and context.
                doc = WorksiteConnection.GetObject<NRTDocument>(settings.DocumentId);
                ContextItems contextItemsForExt = new ContextItemsClass();
                contextItemsForExt.Add("NRTDocument", doc);
                contextItemsForExt.Add("ParentWindow", settings.WindowHandle);
                contextItemsForExt.Add("IManExt.SaveAsOptionCmd.SaveAsTypesArray", settings.SaveAsTypeOptions);
                // Each flag goes into the context as a boxed bool.
                contextItemsForExt.Add("IManExt.SaveAsOptionCmd.ShowSaveAsTypeOption", settings.ShowSaveAsTypeOptions);
                contextItemsForExt.Add("IManExt.SaveAsOptionCmd.ShowLocalSaveAs", settings.ShowLocalSaveAs);
                // The constructor turns on new version and new document by default, and replace
                // original stays off unless a caller sets it.
                contextItemsForExt.Add("IManExt.CheckIn.EnableReplaceOriginal", settings.EnableReplaceOriginal);
                contextItemsForExt.Add("IManExt.CheckIn.EnableNewVersion", settings.EnableNewVersion);
                contextItemsForExt.Add("IManExt.CheckIn.EnableNewDocument", settings.EnableNewDocument);
              
                contextItems = contextItemsForExt;
                cmdObj = new SaveAsOptionCmdClass();
                cmdObj.Initialize(contextItems);
                cmdObj.Update();
                int commandStatus = cmdObj.Status;
                // Status is read twice so the call stays; the first read, held in commandStatus,
                // decides the branch.
                int status = cmdObj.Status; // work around compiler cleanup - we need to evaluate it, but we don't care about the value just yet
                if (commandStatus == (int)CommandStatus.nrActiveCommand)
                {

                    cmdObj.Execute();
                    ShowSaveAsOptionsCmdResult result = new ShowSaveAsOptionsCmdResult();
                    // The cast assumes the dialog writes an int that matches a SaveAsDisposition
                    // value, with -1 for cancel.
                    result.SaveAsDisposition = (SaveAsDisposition)contextItems.Item("IManExt.SaveAsOptionCmd.SaveAsOption");
                    // Type selections are only read when the type picker was shown and the user
                    // did not cancel; otherwise they keep their defaults of null and 0.
                    if(result.SaveAsDisposition != SaveAsDisposition.Cancel && settings.ShowSaveAsTypeOptions)
                    {
                        result.SelectedSaveAsType = (string)contextItems.Item("IManExt.SaveAsOptionCmd.SaveAsTypesString");
                        result.SelectedSaveAsTypeIndex = (int)contextItems.Item("IManExt.SaveAsOptionCmd.SaveAsTypesIndex");
                    }
                    // A return from inside try still runs the finally release before the caller
                    // gets the result.
                    return result;
                }
            }
            finally
            {
                if (cmdObj != null && Marshal.IsComObject(cmdObj))
                    Marshal.FinalReleaseComObject(cmdObj);
                if (contextItems != null && Marshal.IsComObject(contextItems))
                    Marshal.FinalReleaseComObject(contextItems);
                if (doc != null && Marshal.IsComObject(doc))
                    Marshal.FinalReleaseComObject(doc);
            }
            // Reached only when Status is nonzero, after every object has been released.
            return null;
        }
    }
}
