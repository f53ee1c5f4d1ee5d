/*
 * Defines the COM contract for a Worksite adapter: connecting and disconnecting, importing,
 * checking documents out and in, getting copies, searching by client and matter or by folder, and
 * updating profiles. The row-limit and application-name properties are also part of the contract.
 */
using System.Runtime.InteropServices;
using PritaNex.Domain;

namespace PritaNex
{
    [Guid("606003ef-50da-4479-9b2b-0dd50967d172")]
    [ComVisible(true)]
    public interface IWorksiteAdapter
    {
        /// <summary>
        /// Hidden from COM, so COM callers see only the three-parameter overload with optional
        /// credentials.
        /// </summary>
        [ComVisible(false)]
        void Connect(string serverName);
        void Connect(string serverName, [Optional] object username, [Optional] object password);
        void Disconnect();
        string ImportDocument(ImportDocumentInput args);
        CheckOutDocumentOutput CheckOutDocument(CheckOutDocumentInput args);
        void CheckInDocument(CheckInDocumentInput args);
        GetDocumentOutput GetCopy(GetCopyInput args);
        Documents SearchDocumentsByClientAndMatter(SearchDocumentsByClientAndMatterInput args);
        Documents SearchDocumentsByFolder(SearchDocumentsByFolderInput args);
        void UpdateDocument(UpdateDocumentInput args);
        int MaxRowsForSearch { get; set; }
        int MaxRowsNonSearch { get; set; }
        string ApplicationName { get; set; }
    }
}
