/*
 * Looks up document classes in a named database through its COM object, either one by its number
 * or many by a search term and attribute type. Both methods follow the same path: fetch the
 * database from the connection, run SearchDocumentClasses, wrap each COM item in a DocumentClass,
 * then fully release the collection and the database in a finally block. Errors are logged rather
 * than thrown, so a failure gives callers null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using IManage;

using VelteTix.Core.Services;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    // Controls has the ability to perform a search for document classes.
    public class DocumentClassSearch : IDocumentClassSearch
    {
        /// <summary>
        /// Resolves the database named in each call; set once by the constructor and never
        /// replaced.
        /// </summary>
        private readonly IWorksiteConnection _connection;

        public DocumentClassSearch(IWorksiteConnection connection)
        {
            _connection = connection;
        }

        // Locates a single document class based on the supplied table number using the manage
        // object "SearchDocumentClasses" method.
        // Returns a reference to the located Class; otherwise null.
        public IDocumentClass GetById(string database, string id)
        {
            // Both COM references start null so the finally block can tell which ones were
            // obtained before a failure.
            IManDatabase ipManDatabase = null;
            IManDocumentClasses ipManDocumentClasses = null;

            try
            {
                ipManDatabase = _connection.GetDatabase(database);
                
                ipManDocumentClasses = ipManDatabase.SearchDocumentClasses(id, imSearchAttributeType.imSearchAttributeType_Number, true);

                // The COM collection is 1-based, so ItemByIndex(1) is the first match, and the
                // DocumentClass is built before the finally block releases the collection; a null
                // or empty result gives null.
                return ipManDocumentClasses != null && ipManDocumentClasses.Count > 0
                    ? new DocumentClass(ipManDocumentClasses.ItemByIndex(1))
                    : null;
            }
            catch (Exception ex)
            {
                // Any failure, including one from GetDatabase, is logged and swallowed, and
                // control falls through to the null return below.
                Logger.Default.Error(ex);
            }
            finally
            {
                if (ipManDocumentClasses != null && Marshal.IsComObject(ipManDocumentClasses))
                    Marshal.FinalReleaseComObject(ipManDocumentClasses);
                
                if (ipManDatabase != null && Marshal.IsComObject(ipManDatabase))
                    Marshal.FinalReleaseComObject(ipManDatabase);
            }

            return null;
        }

        public List<IDocumentClass> Search(string database, string searchTerm, FilterAttributeType searchType)
        {
            IManDatabase ipManDatabase = null;
            IManDocumentClasses ipManDocumentClasses = null;
            var documentClasses = new List<IDocumentClass>();

            try
            {
                ipManDatabase = _connection.GetDatabase(database);

                ipManDocumentClasses = ipManDatabase.SearchDocumentClasses(searchTerm, searchType, true);

                // A null collection leaves the list empty instead of throwing.
                if (null != ipManDocumentClasses)
                {
                    foreach (IManDocumentClass ipManDocumentClass in ipManDocumentClasses)
                    {
                        documentClasses.Add(new DocumentClass(ipManDocumentClass));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through the loop still returns the classes wrapped before it.
                Logger.Default.Error(ex);
            }
            finally
            {
                if (ipManDocumentClasses != null && Marshal.IsComObject(ipManDocumentClasses))
                    Marshal.FinalReleaseComObject(ipManDocumentClasses);
                if (ipManDatabase != null && Marshal.IsComObject(ipManDatabase))
                    Marshal.FinalReleaseComObject(ipManDatabase);
            }

            return documentClasses;
        }
    }
}
