/*
 * Contract for operations on a single document, addressed by an id string or an IDocument, or
 * fetched by database, number and version. It covers check-out and check-in against a local file
 * path, taking copies, replacing content, relating documents, setting profile attributes,
 * unlocking, listing parent folders and refiling into a folder.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IDocumentService
    {
        IDocument GetDocument(string database, int number, int version);
        IDocument GetDocument(string documentId);
        string CheckOut(string documentId, string filePath, bool latestVersion = false);
        string CheckOut(IDocument doc, string filePath, bool latestVersion = false);
        void CheckIn(string documentId, string filePath);
        void CheckIn(IDocument doc, string filePath);
        /// <summary>
        /// documentId is passed by ref, so an implementation can replace the caller's id.
        /// </summary>
        string GetCopy(ref string documentId, string filePath);
        string GetCopy(ref string documentId, string filePath, bool latestVersion);
        void ReplaceWithFile(string documentId, string filePath);
        void RelateToDocument(string documentId, string relatedDocumentId, string comment = null,
            bool replaceExistingRelationship = false);
        void SetAttributeValue(string documentId, ProfileAttribute profileAttribute, object value);
        bool Unlock(string documentId);
        IList<IFolder> GetparentFolders(string documentId);
        void Refile(string documentId, string folderId, RefileType refileType,
            ProfileAttribute[] excludedAttributes = null);
    }
}
