/*
 * Looks up document types in a named database through the IManage COM library and wraps each
 * result in the domain DocumentType class. Both lookups follow the same pattern: get the database
 * from the shared connection, run SearchDocumentTypes, copy the matches out, then release the COM
 * collection and the database in a finally block. Exceptions are logged and swallowed rather than
 * rethrown. On failure GetById returns null, and Search returns whatever was collected before the
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using VelteTix.Core.Services;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public class DocumentTypeSearch : IDocumentTypeSearch
    {
        #region Members

        /// <summary>
        /// Supplies a database object for each call; these methods release that object themselves
        /// once they are done with it.
        /// </summary>
        private readonly IWorksiteConnection _connection;

        #endregion

        #region Constructors

        public DocumentTypeSearch(IWorksiteConnection connection)
        {
            _connection = connection;
        }

        #endregion

        #region IDocumentTypeSearch Implementation

        /// <summary>
        /// Returns only the first match of an ID search, or null when nothing matches or the lookup
        /// throws.
        /// </summary>
        public IDocumentType GetById( string database, string id )
        {
            IManage.IManDatabase ipManDatabase = null;
            IManage.IManDocumentTypes documentTypes = null;

            try
            {
                ipManDatabase = _connection.GetDatabase( database );

                documentTypes = ipManDatabase.SearchDocumentTypes( id, IManage.imSearchAttributeType.imSearchID, true );

                if ( null != documentTypes && documentTypes.Count > 0 )
                {
                    // COM collections are 1-based, so Item(1) is the first element; the Count
                    // check guards against an empty result.
                    return new DocumentType( documentTypes.Item( 1 ) );
                }
            }
            catch ( Exception e )
            {
                Logger.Default.Error( e );
            }
            finally
            {
                // The collection is released before the database it came from, and each release
                // checks for null so a failure before assignment is safe to clean up.
                if ( documentTypes != null && Marshal.IsComObject( documentTypes ) )
                    Marshal.FinalReleaseComObject( documentTypes );

                if ( ipManDatabase != null && Marshal.IsComObject( ipManDatabase ) )
                    Marshal.FinalReleaseComObject( ipManDatabase );
            }

            return null;
        }

        /// <summary>
        /// Never returns null: a failed search yields an empty list, or a partial one if it fails
        /// while iterating.
        /// </summary>
        public List<IDocumentType> Search( string database, string searchTerm, FilterAttributeType searchType )
        {
            IManage.IManDatabase ipManDatabase = null;
            IManage.IManDocumentTypes documentTypes = null;
            List<IDocumentType> types = new List<IDocumentType>();

            try
            {
                ipManDatabase = _connection.GetDatabase( database );

                // The cast works only while the numeric values of FilterAttributeType match those
                // of imSearchAttributeType.
                documentTypes = ipManDatabase.SearchDocumentTypes( searchTerm, (IManage.imSearchAttributeType)searchType, true );

                if ( null != documentTypes )
                {
                    foreach ( IManage.IManDocumentType type in documentTypes )
                    {
                        types.Add( new DocumentType( type ) );
                    }
                }
            }
            catch ( Exception e )
            {
                Logger.Default.Error( e );
            }
            finally
            {
                if ( documentTypes != null && Marshal.IsComObject( documentTypes ) )
                    Marshal.FinalReleaseComObject( documentTypes );

                if ( ipManDatabase != null && Marshal.IsComObject( ipManDatabase ) )
                    Marshal.FinalReleaseComObject( ipManDatabase );
            }

            return types;
        }

        #endregion
    }
}
