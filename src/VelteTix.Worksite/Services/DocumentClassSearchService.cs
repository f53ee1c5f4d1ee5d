/*
 * Fetches Worksite document classes from a named database, either a single class by ID or a list
 * by search term and search type, and wraps them as DocumentClass objects. Both methods catch
 * every exception, log it and return a fallback, so the caller sees a failure the same way as a
 * miss: GetById yields null, and Search yields whatever had been collected. The collection and
 * database COM objects obtained in each call are released with FinalReleaseComObject in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;
using Logger = VelteTix.Core.Services.Logger;

namespace VelteTix.Worksite.Services
{
    public class DocumentClassSearchService : IDocumentClassSearchService
    {
        /// <summary>
        /// Fetched once from the factory; the database objects obtained through it belong to a
        /// single call and are released at the end of that call.
        /// </summary>
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public DocumentClassSearchService(IWorksiteConnectionFactory connectionFactory)
        {
            _connection = connectionFactory.GetConnection();
            _logger = VelteTix.Core.Services.Logger.Default;
        }

        public IDocumentClass GetById(string database, string id)
        {
            IManDatabase databaseObject = null;
            IManDocumentClasses documentClasses = null;

            try
            {
                _logger.DebugFormat("DatabaseName: {0}", database);
                databaseObject = _connection.GetDatabase(database);

                _logger.DebugFormat("Searching document classes by ID for attribute {0}", id);
                documentClasses = databaseObject.SearchDocumentClasses(id, imSearchAttributeType.imSearchAttributeID);

                // Null and empty results both mean not found; when there are several matches, only
                // the first, at 1-based index 1, is returned.
                bool found = documentClasses != null && documentClasses.Count > 0;

                if (found)
                {
                    var documentClass = new DocumentClass(documentClasses.ItemByIndex(1));
                    _logger.DebugFormat("DocumentClass: {0}", documentClass);
                    return documentClass;
                }

                // Control then leaves the try block and reaches the shared return of null, the
                // same path taken after a logged exception.
                _logger.DebugFormat("Document class {0} not found. Returning null.", id);
            }
            catch (Exception e)
            {
                // Any exception, including a COM error, is logged and swallowed here, and the
                // method then returns null as it does for a miss.
                Logger.Default.Error(e);
            }
            finally
            {
                // The collection is released before the database it came from;
                // FinalReleaseComObject drops every runtime reference, so neither object may be
                // used after this call.
                if (documentClasses != null && Marshal.IsComObject(documentClasses))
                    Marshal.FinalReleaseComObject(documentClasses);
                if (databaseObject != null && Marshal.IsComObject(databaseObject))
                    Marshal.FinalReleaseComObject(databaseObject);
            }
            return null;
        }

        public IList<IDocumentClass> Search(string database, string searchTerm, FilterAttributeType searchType)
        {
            IManDatabase databaseObject = null;
            IManDocumentClasses documentClasses = null;
            List<IDocumentClass> retVal = new List<IDocumentClass>();

            try
            {
                _logger.DebugFormat("DatabaseName: {0}", database);
                databaseObject = _connection.GetDatabase(database);
                _logger.DebugFormat("Searching document classes for {0} [SearchType: {1}]", searchTerm,
                                    searchType);
                // searchType is passed through to the database search unchanged.
                documentClasses = databaseObject.SearchDocumentClasses(searchTerm, searchType);
                if (documentClasses != null)
                {
                    foreach (IManDocumentClass documentClass in documentClasses)
                    {
                        retVal.Add(new DocumentClass(documentClass));
                    }
                }
            }
            catch (Exception e)
            {
                // If an exception occurs partway through the loop, the classes already added are
                // still returned after it is logged.
                Logger.Default.Error(e);
            }
            finally
            {
                if (documentClasses != null && Marshal.IsComObject(documentClasses))
                    Marshal.FinalReleaseComObject(documentClasses);
                if (databaseObject != null && Marshal.IsComObject(databaseObject))
                    Marshal.FinalReleaseComObject(databaseObject);
            }
            _logger.DebugFormat("DocumentClasses.Count: {0}", retVal.Count);
            return retVal;
        }
    }
}
