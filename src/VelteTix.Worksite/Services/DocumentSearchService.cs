/*
 * Runs a Worksite profile search across one or more databases and returns the matching documents
 * wrapped as Document objects. Execute validates the settings, builds a database scope and a set
 * of profile search parameters from them, and passes both to the session's SearchDocuments
 * together with the recursive flag. Every document returned by the session is wrapped, in result
 * order.
 */
using System;
using System.Collections.Generic;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;
using Logger = VelteTix.Core.Services.Logger;

namespace VelteTix.Worksite.Services
{
    public class DocumentSearchService : IDocumentSearchService
    {
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public DocumentSearchService(IWorksiteConnectionFactory connectionFactory)
        {
            _connection = connectionFactory.GetConnection();
            _logger = VelteTix.Core.Services.Logger.Default;
        }

        public IList<IDocument> Execute(DocumentSearchSettings settings)
        {
            // Settings and a non-empty database list are required. SearchParameters may be null,
            // in which case the search runs with no profile filters.
            Check.ArgumentIsNotNull(settings, "settings");
            Check.ArgumentIsNotNull(settings.Databases, "settings.Databases");
            Check.IsTrue(settings.Databases.Count > 0, "No databases were specified for the search context.");

            _logger.DebugFormat("IDocumentSearchSettings: {0}", settings);

            _logger.Debug("Creating ManStrings database search scope.");
            // Create search scope
            var scope = new ManStrings();
            // Each database name is added to the search scope in list order.
            settings.Databases.ForEach(scope.Add);

            // Create search parameters
            IManProfileSearchParameters parameters = ((IManDMS)_connection.DmsObject).CreateProfileSearchParameters();

            if (settings.SearchParameters != null)
            {
                foreach (var param in settings.SearchParameters)
                {
                    _logger.DebugFormat("Adding profile search parameter {0}: {1}",param.Key, param.Value);
                    // Each attribute is added to the search parameters with its string value.
                    parameters.Add(param.Key, param.Value);
                }
            }
            IManSession session = _connection.SessionObject;
            _logger.DebugFormat("Executing document search. RecursiveSearch: {0})", settings.RecursiveSearch);
            // RecursiveSearch is passed straight through to the session search.
            var searchResults = session.SearchDocuments(scope, parameters, settings.RecursiveSearch);
            {
                var retVal = new List<IDocument>();
                foreach (IManDocument document in searchResults)
                {
                    retVal.Add(new Document(document));
                }
                _logger.DebugFormat("Documents.Count: {0}", retVal.Count);
                return retVal;
            }
        }
    }
}
