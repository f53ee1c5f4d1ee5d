/*
 * The same lookup contract as the child variant, but keyed by id alone with no parent argument.
 * One FilterBy overload also takes a FilterScope.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface ICustomParentLookupServiceBase
    {
        string DatabaseName { get; set; }
        ProfileAttribute Attribute { get; }

        bool Exists(string id);
        ICustomAttribute GetById(string id);
        IList<ICustomAttribute> FilterBy(string searchTerm, FilterAttributeType searchType);
        IList<ICustomAttribute> FilterBy(string searchTerm, FilterAttributeType searchType, FilterScope searchScope);
    }
}
