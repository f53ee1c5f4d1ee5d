/*
 * Looks up values of one custom profile attribute in a single Worksite database named by
 * DatabaseName; each derived service fixes the attribute through the constructor. Every call
 * checks DatabaseName, opens that database through the connection fetched once from the factory,
 * runs SearchCustomAttributes against the attribute and wraps the hits as CustomAttribute objects.
 * Exists uses the plain search. GetById searches by ID and returns the first hit. FilterBy passes
 * the caller's search type and scope through and returns every hit.
 */
using System;
using System.Collections.Generic;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public abstract class CustomParentLookupServiceBase : ICustomParentLookupServiceBase
    {
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        protected CustomParentLookupServiceBase(IWorksiteConnectionFactory connectionFactory, ProfileAttribute attribute)
        {
            _connection = connectionFactory.GetConnection();
            Attribute = attribute;
            _logger = VelteTix.Core.Services.Logger.Default;
        }

        public string DatabaseName { get; set; }
        public ProfileAttribute Attribute { get; private set; }

        public bool Exists(string id)
        {
            // Only DatabaseName is checked here; id is handed to the search as given, unlike in
            // GetById.
            Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
            _logger.DebugFormat("DatabaseName: {0}", DatabaseName);
            IManDatabase database = _connection.GetDatabase(DatabaseName);

            // Search for attribute using exact match

            _logger.DebugFormat("Searching {0} for {1} by exact match", Attribute, id);
            var attributes = database.SearchCustomAttributes(id, Attribute);

            // A null result and an empty collection both count as absent; any count of one or more
            // counts as present, so duplicate values still give true.
            bool exists = attributes != null && attributes.Count > 0;
            _logger.DebugFormat("Attribute {0}.", exists ? "exists" : "does not exist");
            return exists;
        }

        public ICustomAttribute GetById(string id)
        {
            Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
            Check.IsNotNullOrEmpty(id, "id");
            _logger.DebugFormat("DatabaseName: {0}", DatabaseName);
            IManDatabase database = _connection.GetDatabase(DatabaseName);

            // Search for attribute by ID

            _logger.DebugFormat("Searching {0} by ID for attribute {1}", Attribute, id);
            IManCustomAttributes customAttributes = database.SearchCustomAttributes(id, Attribute, imSearchAttributeType.imSearchAttributeID);

            // Null and empty results both mean not found, which leads to the null return below.
            bool found = customAttributes != null && customAttributes.Count > 0;

            if (found)
            {
                // ItemByIndex is 1-based, so this is the first hit; any further matches for the
                // same ID are ignored.
                var customAttribute = new CustomAttribute(customAttributes.ItemByIndex(1));
                _logger.DebugFormat("CustomAttribute: {0}", customAttribute);
                return customAttribute;
            }

            _logger.DebugFormat("Attribute ID {0} not found in {1}. Returning null.", id, Attribute);
            return null;
        }

        public IList<ICustomAttribute> FilterBy(string searchTerm, FilterAttributeType searchType)
        {
            // The default scope covers both enabled and disabled values.
            return FilterBy(searchTerm, searchType, FilterScope.EnabledOrDisabled);
        }

        public IList<ICustomAttribute> FilterBy(string searchTerm, FilterAttributeType searchType,
                                                FilterScope searchScope)
        {
            Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
            Check.IsNotNullOrEmpty(searchTerm, "searchTerm");

            _logger.DebugFormat("DatabaseName: {0}", DatabaseName);
            IManDatabase database = _connection.GetDatabase(DatabaseName);
            List<ICustomAttribute> attributes = new List<ICustomAttribute>();
            _logger.DebugFormat("Searching by {0} ({1}) for attribute {2}", searchType, searchScope, searchTerm);
            // The search type and scope go straight to the database search; a null result gives an
            // empty list, never null.
            IManCustomAttributes customAttributes = database.SearchCustomAttributes(searchTerm, Attribute, searchType, searchScope);

            if (customAttributes != null)
            {
                foreach (IManCustomAttribute customAttribute in customAttributes)
                {
                    attributes.Add(new CustomAttribute(customAttribute));
                }
            }
            _logger.DebugFormat("CustomAttributes.Count: {0}", attributes.Count);
            return attributes;
        }
    }
}
