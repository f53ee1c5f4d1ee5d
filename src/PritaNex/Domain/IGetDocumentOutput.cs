/*
 * COM-visible result pairing a document ID with a file path for the caller.
 */
namespace PritaNex.Domain
{
    using System.Runtime.InteropServices;

    [Guid("52fb4df7-7914-4a2e-8848-948844a37497")]
    [ComVisible(true)]
    public interface IGetDocumentOutput
    {
        string DocumentId { get; set; }
        string FilePath { get; set; }
        
    }
}
