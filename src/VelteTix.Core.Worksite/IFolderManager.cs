/*
 * Defines folder operations that add a document to a folder, optionally moving it, and that copy
 * folder security onto a document.
 */
namespace VelteTix.Core.Worksite
{
    public interface IFolderManager
    {
        bool AddDocumentToFolder( string documentId, string folderId, bool moveDocument = false );

        void CopyFolderSecurityToDocument( string folderId, string documentId );
    }
}
