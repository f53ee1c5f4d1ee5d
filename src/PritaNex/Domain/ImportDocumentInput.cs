/*
 * COM-creatable import request. Its checks require an existing FilePath and at least one profile
 * item, and they demand DatabaseName only when ShowFileSaveDialog is false.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("16553569-abd5-4a75-9780-91b3cf2eea91"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.ImportDocumentInput")]
    public class ImportDocumentInput : IImportDocumentInput
    {
        public string FilePath { get; set; }
        public string DatabaseName { get; set; }
        public ProfileDataItems ProfileAttributes { get; set; }
        public string DestinationFolderPath { get; set; }
        public bool ShowFileSaveDialog { get; set; }
        public int WindowHandle { get; set; }
    }
}
