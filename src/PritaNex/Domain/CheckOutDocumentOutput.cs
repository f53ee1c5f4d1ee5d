/*
 * COM-creatable checkout result pairing the document id with a file path. COM clients reach it
 * through ICheckOutDocumentOutput, since no class interface is generated.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("8c5853bd-0a8c-4dc7-ab1c-ec3b39ae5e94"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.CheckOutDocumentOutput")]
    public class CheckOutDocumentOutput : ICheckOutDocumentOutput
    {
        public string DocumentId { get; set; }
        public string FilePath { get; set; }
    }
}
