/*
 * COM-creatable request for a copy of a document written to Path. GetCopyInputChecks requires
 * DocumentId and Path and leaves LatestVersion unchecked.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("d17c7f5f-27d9-4899-907b-a8d7ccfccf4a"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.GetCopyInput")]
    public class GetCopyInput : IGetCopyInput
    {
        public string DocumentId { get; set; }
        public string Path { get; set; }
        public bool LatestVersion { get; set; }
    }
}
