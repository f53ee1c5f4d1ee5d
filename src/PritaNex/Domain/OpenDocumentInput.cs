/*
 * COM-creatable holder of the document id for opening a document, exposed through
 * IOpenDocumentInput.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("3bf5b2aa-12dd-4e3f-8f64-6e0c59309e9b"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.OpenDocumentInput")]
    public class OpenDocumentInput : IOpenDocumentInput
    {
        public string DocumentId { get; set; }
    }
}
