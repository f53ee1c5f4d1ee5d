/*
 * Defines operations on single documents: check-out and check-in, opening, copying, replacing
 * content, relating two documents and setting one profile attribute. Overloads with latestVersion
 * choose which version is used.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IDocumentManager
    {
        string CheckOutDocument( string documentId, string filePath );
        string CheckOutDocument( string documentId, string filePath, bool latestVersion );
        void CheckInDocument( string documentId, string filePath );

        /// <summary>
        /// The document ID is passed by ref, so an implementation can hand a different ID back to
        /// the caller.
        /// </summary>
        string OpenDocument( ref string documentId );
        string OpenDocument( ref string documentId, bool latestVersion );

        string GetCopy( ref string documentId, string filePath );
        string GetCopy( ref string documentId, string filePath, bool latestVersion );

        void ReplaceWithFile( string documentId, string filePath );
        void RelateToDocument( string documentId, string relatedDocumentId, string comment = null, bool replaceExistingRelationship = false );
        void SetAttributeValue( string documentId, ProfileAttribute profileAttribute, object value );
    }
}
