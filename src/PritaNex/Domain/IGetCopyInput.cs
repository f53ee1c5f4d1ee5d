/*
 * COM-visible input holding a document ID, a target path and a latest-version flag.
 */
namespace PritaNex.Domain
{
    using System.Runtime.InteropServices;


    [Guid("8021020f-f963-42f4-9071-0d34578094f9")]
    [ComVisible(true)]
    public interface IGetCopyInput
    {
        string DocumentId { get; set; }
        string Path { get; set; }
        bool LatestVersion { get; set; }
    }
}
