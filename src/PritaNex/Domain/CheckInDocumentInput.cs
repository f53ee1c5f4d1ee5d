/*
 * COM-creatable input naming the document to check in and the file to store.
 * CheckInDocumentInputChecks validates both values.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("7b7d542d-85d3-419e-a938-b513f3e7607b"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.CheckInDocumentInput")]
    public class CheckInDocumentInput : ICheckInDocumentInput
    {
        public string DocumentId { get; set; }
        public string FilePath { get; set; }
    }
}
