/*
 * Looks up the checked-out document by id and presets a user-and-group security dialog from that
 * document's security. It hands the document, owner window and dialog to the client's
 * copy-new-version command through a context item collection. The command is initialized and
 * updated before its status is read, and it runs only when that status is the active-command
 * value. Afterwards, the context's refresh flag decides whether the result carries the new
 * document's id or is marked cancelled. The finally block final-releases each COM object that was
 * created.
 */
using System.Runtime.InteropServices;
using IManage;
using IMANEXTLib;
using VelteTix.Core;

namespace VelteTix.Worksite.Extensibility.Commands
{
    public partial class CopyNewVersionWhenCheckedOutCmd
    {
        /// <summary>
        /// Runs the client's copy-new-version command on the checked-out document, with the
        /// document's users and groups preset in the security dialog it hands on to the new version.
        /// Returns null when the command cannot run.
        /// </summary>
        public override CopyNewVersionWhenCheckedOutCmdResult Execute(CopyNewVersionWhenCheckedOutCmdSettings settings)
        {
            Check.ArgumentIsNotNull(settings, "settings");
            Check.ArgumentIsNotNull(settings.DocumentId, "CopyNewVersionWhenCheckedOutCmdSettings.DocumentId");
            // Declared before the try so the finally block can release whichever of them were
            // created before a failure.
            NRTDocument doc = null;
            IUsrGrpSecurityDlg usrgrpDlg = null;
            ContextItems contextItems = null;
            CopyNewVersionCmd cmdObj = null;
            try
            {
                doc = WorksiteConnection.GetObject<NRTDocument>(settings.DocumentId);
                usrgrpDlg = new UsrGrpSecurityDlgClass();
                // The dialog is filled before it is added to the context, so the command sees the
                // preset users and groups.
                SetUserAndGroupSecurityAcls(usrgrpDlg, (IManDocument)doc);

                ContextItems contextItemsForExt = new ContextItemsClass();
                contextItemsForExt.Add("SelectedNRTDocuments", new NRTDocument[] { doc });
                contextItemsForExt.Add("ParentWindow", settings.WindowHandle);
                contextItemsForExt.Add("UsrGrpSecurityDlg", usrgrpDlg);
                contextItems = contextItemsForExt;

                cmdObj = new CopyNewVersionCmdClass();
                // Initialize and then Update must both run before Status is read.
                cmdObj.Initialize(contextItems);
                cmdObj.Update();
                int commandStatus = cmdObj.Status;
                int status = cmdObj.Status; // work around compiler cleanup - we need to evaluate it, but we don't care about the value just yet
                // Any status other than active returns null, which callers must tell apart from a
                // cancelled result.
                if (commandStatus != (int)CommandStatus.nrActiveCommand)
                    return null;

                cmdObj.Execute();
                // Cancel starts true, so when the command leaves the refresh flag unset the result
                // is cancelled and has no NewDocumentId.
                var result = new CopyNewVersionWhenCheckedOutCmdResult { Cancel = true };
                if ((bool)contextItems.Item("IManExt.Refresh"))
                {
                    // The new document is read from the context after Execute, only when the
                    // refresh flag is true.
                    result.NewDocumentId = ((NRTDocument)contextItems.Item("IManExt.CopyNewVersionCmd.NewDocument")).ID;
                    result.Cancel = false;
                }
                return result;
            }
            finally
            {
                if (cmdObj != null && Marshal.IsComObject(cmdObj))
                    Marshal.FinalReleaseComObject(cmdObj);
                if (contextItems != null && Marshal.IsComObject(contextItems))
                    Marshal.FinalReleaseComObject(contextItems);
                if (usrgrpDlg != null && Marshal.IsComObject(usrgrpDlg))
                    Marshal.FinalReleaseComObject(usrgrpDlg);
                if (doc != null && Marshal.IsComObject(doc))
                    Marshal.FinalReleaseComObject(doc);
            }
        }
    }
}
