/*
 * COM-creatable data holder for adding a document; ClassInterfaceType.None suppresses the
 * generated class interface, so COM clients reach its properties through IAddDocumentInput.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("6feab8ed-038a-420c-9f7a-58efd6ee899b"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.AddDocumentInput")]
    public class AddDocumentInput : IAddDocumentInput
    {
        public string FilePath { get; set; }
        public string DatabaseName { get; set; }
        public ProfileDataItems ProfileAttributes { get; set; }
        public bool ShowFileSaveDialog { get; set; }
        public int WindowHandle { get; set; }
    }
}
