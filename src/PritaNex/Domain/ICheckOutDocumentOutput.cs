/*
 * COM-visible result of a checkout: the document id and the local file path.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [Guid("e3319d17-0579-4aa7-b9fe-2486436d9822")]
    [ComVisible(true)]
    public interface ICheckOutDocumentOutput
    {
        string DocumentId { get; set; }
        string FilePath { get; set; }
    }
}
