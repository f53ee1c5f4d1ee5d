/*
 * COM contract for retrieving a document, either to a checkout file path or through an integrated
 * checkout.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [
       ComVisible(true),
       Guid("ab67c1ad-5cc5-4417-853b-4263496c43ec"),
    ]
    public interface IRetrieveDocumentInput
    {
        string DocumentId { get; set; }
        string CheckoutFilePath { get; set; }
        bool IntegratedCheckout { get; set; }
    }
}
