/*
 * Opens one document through the extension library's open command and, in silent integrated mode,
 * returns the path where it was opened. The document is fetched by id and placed with the open
 * options in a context item collection. That collection drives Initialize, Update and Status on
 * the command, and Execute runs only when Status reports enabled. Every other path returns null,
 * and the command, context and document are released in the outer finally.
 */
using IMANEXTLib;
using Marshal = System.Runtime.InteropServices.Marshal; 

namespace VelteTix.Core.Worksite.Commands
{
    public class OpenDocumentCmd : IOpenDocumentCmd
    {
        private readonly IWorksiteConnection _connection;

        public OpenDocumentCmd(IWorksiteConnection connection)
        {
            _connection = connection;
        }

        public string Execute(IOpenDocumentCmdSettings settings)
        {
            IManage.NRTDocument document = null;
            ContextItems contextItems = null;
            OpenCmd commandOpen = null;

            try
            {
                document = _connection.GetObject<IManage.NRTDocument>(settings.DocumentId);

                // The entry holds a list of selected documents, so the single document goes in as
                // a one-element array.
                dynamic documentList = new[] { document };
                var contextParameters = new ContextItems();
                contextParameters.Add("SelectedNRTDocuments", documentList);
                contextParameters.Add("IManExt.OpenCmd.NoCmdUI", settings.NoUserInterface);
                contextParameters.Add("IManExt.OpenCmd.Integration", settings.IntegratedMode);
                contextParameters.Add("IManExt.OpenCmd.ReadOnly", settings.ReadOnly);
                contextParameters.Add("IManExt.CheckoutCmd.NoVersionPrompts", settings.NoVersionPrompts);
                contextItems = contextParameters;

                commandOpen = new OpenCmd();
                commandOpen.Initialize(contextItems);
                commandOpen.Update();

                // Status is read after Initialize and Update; when it is not enabled, Execute is
                // skipped and null is returned.
                if (commandOpen.Status != (int)imCommandStatus.imCommandEnabled) return null;

                try
                {
                    commandOpen.Execute();

                    // Only this flag combination reads the file location back from the context;
                    // with either flag off, control falls through to the final return null.
                    if (settings.NoUserInterface && settings.IntegratedMode)
                    {
                        dynamic location = contextItems.Item("IManExt.OpenCmd.ING.FileLocation");
                        return (string)location;
                    }
                }
                finally
                {
                    // Runs even when Execute throws, so these two mode entries are removed before
                    // the context is released.
                    contextItems.Remove("IManExt.OpenCmd.NoCmdUI");
                    contextItems.Remove("IManExt.OpenCmd.Integration");
                }
            }
            finally
            {
                if (null != commandOpen && Marshal.IsComObject(commandOpen)) Marshal.FinalReleaseComObject(commandOpen);
                if (null != contextItems && Marshal.IsComObject(contextItems)) Marshal.FinalReleaseComObject(contextItems);
                if (null != document && Marshal.IsComObject(document)) Marshal.FinalReleaseComObject(document);
            }

            return null;
        }
    }
}
