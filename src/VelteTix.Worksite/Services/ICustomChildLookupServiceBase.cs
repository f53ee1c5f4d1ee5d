/*
 * Contract for looking up custom attribute values that sit under a parent value, so each lookup
 * takes the parent as well as the id. DatabaseName is settable, while Attribute is read-only.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface ICustomChildLookupServiceBase
    {
        string DatabaseName { get; set; }
        ProfileAttribute Attribute { get; }

        bool Exists(string id, string parent);
        ICustomAttribute GetById(string id, string parent);
        IList<ICustomAttribute> FilterBy(string parent, string searchTerm, FilterAttributeType searchType);
        IList<ICustomAttribute> FilterBy(string parent, string searchTerm, FilterAttributeType searchType, FilterScope searchScope);
    }
}
