/*
 * COM contract for the add-document input; its fixed Guid identifies the interface to COM clients,
 * and AddDocumentInput implements it.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [
       ComVisible(true),
       Guid("69895b98-2b92-4aa2-be83-1eac0072b60b"),
    ]
    public interface IAddDocumentInput
    {
        string FilePath { get; set; }
        string DatabaseName { get; set; }
        ProfileDataItems ProfileAttributes { get; set; }
        bool ShowFileSaveDialog { get; set; }
        int WindowHandle { get; set; }
    }
}
