/*
 * COM-creatable result pairing a document id with a file path, exposed to COM clients only through
 * IGetDocumentOutput.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("b805455f-a7ce-4375-85a6-93e7a2ec63c9"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.GetDocumentOutput")]
    public class GetDocumentOutput : IGetDocumentOutput
    {
        public string DocumentId { get; set; }
        public string FilePath { get; set; }
    }
}
