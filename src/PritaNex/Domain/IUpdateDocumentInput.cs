/*
 * COM-visible input pairing a document ID with a set of profile attributes.
 */
namespace PritaNex.Domain
{
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("31e59c88-eed5-4a3f-a706-818cd14fa966")]
    public interface IUpdateDocumentInput
    {
        string DocumentId { get; set; }
        ProfileDataItems ProfileAttributes { get; set; }
    }
}
