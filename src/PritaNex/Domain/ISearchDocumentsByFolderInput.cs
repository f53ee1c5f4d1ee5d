/*
 * COM-visible search input: database, client and matter IDs plus a folder path and a recursion
 * flag.
 */
namespace PritaNex.Domain
{
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("ec8b668a-09bb-4372-880d-486ebe232664")]
    public interface ISearchDocumentsByFolderInput
    {
        string Database { get; set; }
        string ClientId { get; set; }
        string MatterId { get; set; }
        string FolderPath { get; set; }
        bool RecursiveSearch { get; set; }
    }
}
