/*
 * Folder search criteria that add a folder path and a RecursiveSearch flag to database, client and
 * matter. The checks require the four strings and leave the flag free.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("bef77fdb-a126-4617-ad04-f06530eb3006"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.SearchDocumentsByFolderInput")]
    public class SearchDocumentsByFolderInput : ISearchDocumentsByFolderInput
    {
        public string Database { get; set; }
        public string ClientId { get; set; }
        public string MatterId { get; set; }
        public string FolderPath { get; set; }
        public bool RecursiveSearch { get; set; }
    }
}
