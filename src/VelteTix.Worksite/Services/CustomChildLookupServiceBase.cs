/*
 * Looks up values of a dependent custom profile attribute in two steps: it first locates a parent
 * value under the attribute given to the constructor, then searches that parent's child list. Each
 * derived service fixes only the parent attribute. DatabaseName must be assigned before any call,
 * because every method checks it and opens the database by that name through the connection
 * obtained once at construction. Exists and GetById require exactly one matching parent, while
 * FilterBy gathers children from every parent that matches. Hits are wrapped in CustomAttribute
 * domain objects.
 */
using System;
using System.Collections.Generic;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public abstract class CustomChildLookupServiceBase : ICustomChildLookupServiceBase
    {
        /// <summary>
        /// Taken from the factory once in the constructor and shared by every call on this
        /// instance.
        /// </summary>
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        protected CustomChildLookupServiceBase(IWorksiteConnectionFactory connectionFactory, ProfileAttribute attribute)
        {
            _connection = connectionFactory.GetConnection();
            // Attribute is the parent's profile attribute; the child attribute is never named here
            // and is only reached through the parent's child list.
            Attribute = attribute;
            _logger = VelteTix.Core.Services.Logger.Default;
        }

        /// <summary>
        /// Must be set by the caller before any lookup; each method fails its check while this is
        /// null or empty.
        /// </summary>
        public string DatabaseName { get; set; }
        public ProfileAttribute Attribute { get; private set; }

        /// <summary>
        /// Both id and parent must be non-empty; parent is matched under Attribute, and id is
        /// matched in the parent's child list.
        /// </summary>
        public bool Exists(string id, string parent)
        {
            Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
            Check.IsNotNullOrEmpty(id, "id");
            Check.IsNotNullOrEmpty(parent, "parent");

            _logger.DebugFormat("DatabaseName: {0}", DatabaseName);
            IManDatabase database = _connection.GetDatabase(DatabaseName);

            // Search for parent attribute using exact match

            _logger.DebugFormat("Searching parent {0} for {1} by exact match", Attribute, id);
            // The parent is found with the two-argument search here, whereas GetById and FilterBy
            // search the parent by ID.
            IManCustomAttributes customAttributes = database.SearchCustomAttributes(parent, Attribute);

            // If parent is found, search for child attribute using exact match

            if(customAttributes.Count == 1)
            {
                _logger.DebugFormat("Found parent. Searching child {0} for {1} by exact match", Attribute, id);
                // Collections are indexed from 1, so ItemByIndex(1) is the sole parent. The result
                // is true only when exactly one child matches; zero or several children give
                // false.
                customAttributes = customAttributes.ItemByIndex(1).GetChildList(id);
                return customAttributes.Count == 1;
            }else
            {
                // Reached when the parent search returns zero matches or more than one, so an
                // ambiguous parent is treated the same as a missing one.
                _logger.DebugFormat("Parent attribute {0} not found.", parent);
                }

            return false;
        }

        public ICustomAttribute GetById(string id, string parent)
        {
            Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
            Check.IsNotNullOrEmpty(id, "id");
            Check.IsNotNullOrEmpty(parent, "parent");

            _logger.DebugFormat("DatabaseName: {0}", DatabaseName);
            IManDatabase database = _connection.GetDatabase(DatabaseName);

            // Search for parent attribute by ID

            _logger.DebugFormat("Searching {0} by ID for parent attribute {1}", Attribute, parent);
            // Exactly one parent must match by ID; with none or several, the method falls through
            // to the final return of null.
            IManCustomAttributes customAttributes = database.SearchCustomAttributes(parent, Attribute, imSearchAttributeType.imSearchAttributeID);

            // If parent is found, search for child attribute by ID

            if(customAttributes.Count == 1)
            {
                _logger.DebugFormat("Found parent. Searching by ID for child attribute {0}", id);
                customAttributes = customAttributes.ItemByIndex(1).GetChildList(id, imSearchAttributeType.imSearchAttributeID);
                // The first child is taken. An ID with no child under the parent yields an
                // empty collection, and null is returned.
                if(customAttributes.Count == 0)
                {
                    return null;
                }
                // When several children match, only index 1 is wrapped and the rest are ignored.
                var customAttribute = new CustomAttribute(customAttributes.ItemByIndex(1));
                _logger.DebugFormat("CustomAttribute: {0}", customAttribute);
                return customAttribute;
            }

            return null;
        }

        public IList<ICustomAttribute> FilterBy(string parent, string searchTerm, FilterAttributeType searchType)
        {
            // The default scope includes disabled values as well as enabled ones.
            return FilterBy(parent, searchTerm, searchType, FilterScope.EnabledOrDisabled);
        }

        public IList<ICustomAttribute> FilterBy(string parent, string searchTerm, FilterAttributeType searchType,
                                                FilterScope searchScope)
        {
            Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
            // The parent only has to be non-null, so an empty parent string still reaches the ID
            // search; searchTerm must be non-empty.
            Check.IsNotNull(parent, "parent");
            Check.IsNotNullOrEmpty(searchTerm, "searchTerm");
            _logger.DebugFormat("DatabaseName: {0}", DatabaseName);
            IManDatabase database = _connection.GetDatabase(DatabaseName);
            List<ICustomAttribute> children = new List<ICustomAttribute>();

            _logger.DebugFormat("Searching {0} by ID for parent attribute {1}", Attribute, parent);
            IManCustomAttributes customAttributes = database.SearchCustomAttributes(parent, Attribute, imSearchAttributeType.imSearchAttributeID);

            // Unlike Exists and GetById, several matching parents are accepted here, and their
            // children are appended in parent order. When no parent matches, the result is an
            // empty list, not null.
            if(customAttributes.Count >= 1)
            {
                foreach (IManCustomAttribute customAttribute in customAttributes)
                {
                    _logger.DebugFormat("Found parent. Searching by {0} ({1}) for child attribute {2}", searchType,
                                        searchScope, searchTerm);
                    // searchType and searchScope apply only to the child search; the parent is
                    // always matched by ID.
                    IManCustomAttributes child = customAttribute.GetChildList(searchTerm, searchType, searchScope);

                    // A null child list is skipped, so that parent contributes nothing and the
                    // filter does not fail.
                    if(child != null)
                    {
                        foreach (IManCustomAttribute manChild in child)
                        {
                            children.Add(new CustomAttribute(manChild));
                        }
                    }
                }
            }
            _logger.DebugFormat("Child CustomAttributes.Count: {0}", children.Count);
            return children;
        }
    }
}
