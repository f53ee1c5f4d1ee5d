/*
 * COM-creatable data holder for creating a new version of a document, reached by COM clients
 * through ICreateVersionInput since no class interface is generated.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("5b6431e4-15a1-4b50-be08-e81271a1b018"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.CreateVersionInput")]
    public class CreateVersionInput : ICreateVersionInput
    {
        public string FilePath { get; set; }
        public ProfileDataItems ProfileAttributes { get; set; }
        public string DocumentId { get; set; }
    }
}
