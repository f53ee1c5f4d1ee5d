/*
 * Looks up document types in a named library through a connection obtained once in the
 * constructor. GetById returns only the first type matching an ID, while Search wraps every match
 * for a term and search type. Both fetch the database, call SearchDocumentTypes, wrap the results
 * in DocumentType, and then release the collection and the database in finally. Both catch every
 * exception and only log it, so a failure never reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class DocumentTypeSearchService : IDocumentTypeSearchService
    {
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public DocumentTypeSearchService(IWorksiteConnectionFactory connectionFactory)
        {
            // The connection is shared by both methods. Each call fetches and releases its own
            // database object from it.
            _connection = connectionFactory.GetConnection();
            _logger = Logger.Default;
        }

        /// <summary>
        /// Errors are logged and swallowed, so any failure returns null, the same as "not found".
        /// </summary>
        public IDocumentType GetById(string database, string id)
        {
            IManDatabase library = null;
            IManDocumentTypes documentTypes = null;

            try
            {
                _logger.DebugFormat("DatabaseName: {0}", database);
                library = _connection.GetDatabase(database);

                _logger.DebugFormat("Searching application types by ID for attribute {0}", id);
                // The final true argument is passed to SearchDocumentTypes for both lookups in
                // this class.
                documentTypes = library.SearchDocumentTypes(id, imSearchAttributeType.imSearchID, true);

                // A null collection and an empty one both fall through to the not-found branch.
                var hasValue = documentTypes != null && documentTypes.Count > 0;

                if (hasValue)
                {
                    // COM collections are 1-based, so Item(1) is the first match. Only the first
                    // match is returned.
                    var result = new DocumentType(documentTypes.Item(1));
                    _logger.DebugFormat("DocumentType: {0}", result.ToString());

                    return result;
                }
                _logger.DebugFormat("Application type {0} not found. Returning null.", id);
                return null;
            }
            catch (Exception ex)
            {
                // Any exception ends up here, including one thrown by the DocumentType
                // constructor. Once finally has run, control reaches the last return null.
                Logger.Default.Error(ex);
            }
            finally
            {
                if (documentTypes != null && Marshal.IsComObject(documentTypes))
                {
                    Marshal.FinalReleaseComObject(documentTypes);
                }
                if (library != null && Marshal.IsComObject(library))
                {
                    Marshal.FinalReleaseComObject(library);
                }
            }


            // This line is reached only after an exception has been caught.
            return null;
        }

        public List<IDocumentType> Search(string database, string searchTerm, FilterAttributeType searchType)
        {
            IManDatabase library = null;
            IManDocumentTypes documentTypes = null;

            // The list is created before try. If the loop fails partway, the caller gets the types
            // already added rather than null.
            var result = new List<IDocumentType>();

            try
            {
                _logger.DebugFormat("DatabaseName: {0}", database);
                library = _connection.GetDatabase(database);

                _logger.DebugFormat("Searching application types for {0} [SearchType: {1}]", searchTerm, searchType);
                // FilterAttributeType is passed straight to SearchDocumentTypes, so its values
                // must line up with the library's search attribute type.
                documentTypes = library.SearchDocumentTypes(searchTerm, searchType, true);

                // A null collection gives an empty list.
                if (documentTypes != null)
                {
                    foreach (IManDocumentType documentType in documentTypes)
                    {
                        // Only the collection and the database are released in finally. The item
                        // passed to each DocumentType is not released.
                        result.Add(new DocumentType(documentType));
                    }
                }
            }
            catch (Exception ex)
            {
                // Because the error is swallowed, a failed search and a search with no matches
                // both come back as lists. The caller cannot tell them apart.
                Logger.Default.Error(ex);
            }
            finally
            {
                if (documentTypes != null && Marshal.IsComObject(documentTypes))
                {
                    Marshal.FinalReleaseComObject(documentTypes);
                }
                if (library != null && Marshal.IsComObject(library))
                {
                    Marshal.FinalReleaseComObject(library);
                }
            }
            // If the loop failed, this count is the count of the partial list.
            _logger.DebugFormat("DocumentClasses.Count: {0}", result.Count);
            return result;
        }
    }
}
