/*
 * Runs a profile search for documents across the databases named in the settings, adding each
 * attribute/value pair as a search parameter and wrapping every returned COM document in a
 * Document. There is no error handling here, so COM failures reach the caller.
 */
using System.Collections.Generic;

using IManage;

using VelteTix.Core.Services;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public class DocumentSearch : IDocumentSearch
    {
        private readonly IWorksiteConnection _connection;

        public DocumentSearch(IWorksiteConnection connection)
        {
            _connection = connection;
        }

        public List<IDocument> Execute(IDocumentSearchSettings settings) {
            var databases = new ManStrings();
            var documents = new List<IDocument>();

            settings.Databases.ForEach(databases.Add);

            IManProfileSearchParameters searchParameters = _connection.Dms.CreateProfileSearchParameters();
            
            foreach (KeyValuePair<ProfileAttribute, string> kvp in settings.SearchParameters)
                searchParameters.Add(kvp.Key, kvp.Value);

            IManSession session = _connection.Session;

            // RecursiveSearch is passed straight to the session search; with an empty
            // SearchParameters the search still runs, with no parameters added.
            IManContents contents = session.SearchDocuments(databases, searchParameters, settings.RecursiveSearch);

            foreach (IManDocument document in contents)
                documents.Add(new Document(document));

            return documents;
        }
    }
}
