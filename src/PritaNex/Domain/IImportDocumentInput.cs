/*
 * COM-visible input bundling a source file path, database name, profile attributes and destination
 * folder with dialog options.
 */
namespace PritaNex.Domain
{
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("e31171f2-d541-4570-b6d8-9fcc3a2d1863")]
    public interface IImportDocumentInput
    {
        string FilePath { get; set; }
        string DatabaseName { get; set; }
        ProfileDataItems ProfileAttributes { get; set; }
        string DestinationFolderPath { get; set; }
        bool ShowFileSaveDialog { get; set; }
        /// <summary>
        /// The window handle is held as a plain 32-bit int.
        /// </summary>
        int WindowHandle { get; set; }
    }
}
