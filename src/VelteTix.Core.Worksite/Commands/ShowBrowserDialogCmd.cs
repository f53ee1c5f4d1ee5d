/*
 * Shows the extension library's document browse dialog for the connection's session and returns
 * the IDs of the documents the user picked. Execute fills a ContextItems bag with the session,
 * owner window and dialog options, then initialises and updates the browse command. The selection
 * is read back from that same bag. Both the command and the bag are released in the finally block
 * on every path. A null result means the command was not runnable, or no refresh was flagged after
 * it ran.
 */
using IMANEXT2Lib;
using IMANEXTLib;
using IManage;
using System.Collections.Generic;
using System.Linq;

namespace VelteTix.Core.Worksite.Commands
{
    public class ShowBrowserDialogCmd : IShowBrowserDialogCmd
    {
        private readonly IWorksiteConnection _connection;

        public ShowBrowserDialogCmd(IWorksiteConnection connection)
        {
            _connection = connection;
        }

        public List<string> Execute(IShowBrowserDialogCmdSettings settings)
        {
            ContextItems context = null;
            IManBrowseCmd browseCommand = null;
            try
            {
                // Only documents can be selected, which is what lets the later Cast to NRTDocument
                // succeed for each selected object.
                var selectableObjectTypes = new IManage.imObjectType[] { imObjectType.imDocument };
                NRTSession session = (NRTSession)_connection.Session;
                context = new ContextItems
                {
                    {"NRTDMS", session},
                    {"ParentWindow", settings.WindowHandle},
                    {"SelectedNRTSessions", new[] {session}},
                    {"IManExt2.MultiFileSelection", settings.MultiFileSelection},
                    {"IManExt2.BrowseCmd.SelectableObjectTypes", selectableObjectTypes},
                    {"IManExt2.DefaultLocation", settings.DefaultLocation }
                };

                // The title key is added only when a title is given; otherwise the key is absent
                // from the bag.
                if (!string.IsNullOrEmpty(settings.DialogTitle))
                    context.Add("IManExt2.BrowseCmd.WindowTitle", settings.DialogTitle);

                browseCommand = new IManBrowseCmdClass();
                ICommand command = (ICommand)browseCommand;
                command.Initialize(context);
                command.Update();
                // Execution continues only when Status equals imCommandEnabled; any other status
                // returns null before Execute is called.
                if ((int)imCommandStatus.imCommandEnabled != command.Status || (int)imCommandStatus.imCommandInvisible == command.Status)
                    return null;

                command.Execute();
                // When the flag is false, control falls through to the null return at the end of
                // the method.
                if ((bool)context.Item("IManExt.Refresh"))
                {
                    // IManExt2.BrowseCmd.SelectedObjects is the only object that is valid after executing the command,
                    // so we need to make our own copy by converting it to a C# IEnumerable<>
                    var documents = (IEnumerable<object>)context.Item("IManExt2.BrowseCmd.SelectedObjects");

                    return documents.Cast<NRTDocument>().Select(doc => doc.ID).ToList();
                }
            }
            finally
            {
                if (null != browseCommand && System.Runtime.InteropServices.Marshal.IsComObject(browseCommand))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(browseCommand);
                if (null != context && System.Runtime.InteropServices.Marshal.IsComObject(context))
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(context);
            }

            return null;
        }
    }
}
