/*
 * Contract for folder operations keyed by id strings: adding or removing a document, copying a
 * folder's security to a document, and listing subfolders.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IFolderService
    {
        bool AddDocumentToFolder(string documentId, string folderId, bool moveDocument = false);
        bool RemoveDocumentFromFolder(string documentId, string folderId);
        void CopyFolderSecurityToDocument(string folderId, string documentId);
        IList<IFolder> GetSubFolders(string folderId);
    }
}
