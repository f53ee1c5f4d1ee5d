/*
 * COM-creatable holder for retrieving a document; when IntegratedCheckout is true,
 * RetrieveDocumentInputChecks does not require CheckoutFilePath.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("4c099b7d-3f29-40b8-9a69-650be1f49d8e"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.RetrieveDocumentInput")]
    public class RetrieveDocumentInput : IRetrieveDocumentInput
    {
        public string DocumentId { get; set; }
        public string CheckoutFilePath { get; set; }
        public bool IntegratedCheckout { get; set; }
    }
}
