/*
 * COM-visible checkout arguments: the document id, a target file path, and flags for taking the
 * latest version and for integrated checkout.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [Guid("729c7717-2e1c-4f34-8a59-351e2a788a0a")]
    [ComVisible(true)]
    public interface ICheckOutDocumentInput
    {
        string DocumentId { get; set; }
        string CheckoutFilePath { get; set; }
        bool LatestVersion { get; set; }
        bool IntegratedCheckout { get; set; }
    }
}
