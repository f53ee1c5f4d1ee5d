/*
 * COM-creatable update request: the document to change and the profile values to write, with at
 * least one value required.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("32475c49-f2e1-407c-a2e1-cf2ab2358eec"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.UpdateDocumentInput")]
    public class UpdateDocumentInput : IUpdateDocumentInput
    {
        public string DocumentId { get; set; }
        public ProfileDataItems ProfileAttributes { get; set; }
    }
}
