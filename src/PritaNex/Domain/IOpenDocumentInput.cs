/*
 * COM contract for the open-document input, holding only a document id.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [
        ComVisible(true),
        Guid("3dac154d-984a-4773-93e9-3b8cccff6c22"),
    ]
    public interface IOpenDocumentInput
    {
        string DocumentId { get; set; }
    }
}
