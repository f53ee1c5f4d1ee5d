/*
 * COM-creatable checkout request: document id, target path and two flags. When IntegratedCheckout
 * is true, CheckMethodInput no longer requires the path.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("346af635-622b-4302-bf93-46b202836ad6"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.CheckOutDocumentInput")]
    public class CheckOutDocumentInput : ICheckOutDocumentInput
    {
        public string DocumentId { get; set; }
        public string CheckoutFilePath { get; set; }
        public bool LatestVersion { get; set; }
        public bool IntegratedCheckout { get; set; }
    }
}
