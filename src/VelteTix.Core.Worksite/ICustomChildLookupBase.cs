using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    /// <summary>
    /// ICustomChildLookupBase will handle the basic worksite services
    /// for resources who have parents 
    /// For example CLASS
    /// </summary>
    public interface ICustomChildLookupBase
    {
        /// <summary>
        /// Database we should reference
        /// </summary>
        string DatabaseName { get; set; }
        /// <summary>
        /// Attribute to use for search etc.
        /// </summary>
        ProfileAttribute Attribute { get; set; }
        /// <summary>
        /// Does the attribute value exist?
        /// </summary>
        /// <param name="id">UID of the object</param>
        /// <param name="parent">Parent object UID</param>
        /// <returns>Does the object exist</returns>
        bool Exists( string id, string parent );
        /// <summary>
        /// Retrieves the value from the attribute list.
        /// </summary>
        /// <param name="id">UID of the object</param>
        /// <param name="parent">Parent object UID</param>
        /// <returns>The interface representation of worksite</returns>
        ICustomAttribute GetById( string id, string parent );
        /// <summary>
        /// Filter will return a list of values that meet the searchTerm and searchType provided.
        /// For example UserSearch.Filter( "name", FilterAttributeType.Contains );
        /// </summary>
        /// <param name="parent">Parent object UID</param>
        /// <param name="searchTerm">Search term</param>
        /// <param name="searchType">How should the search term be compared to the values in the values list</param>
        /// <returns>List of ICustomAttribute interfaces</returns>
        List<ICustomAttribute> FilterBy( string parent, string searchTerm, FilterAttributeType searchType );
        /// <summary>
        /// Same as the three-argument overload but with the search scope stated explicitly by the
        /// caller.
        /// </summary>
        List<ICustomAttribute> FilterBy( string parent, string searchTerm, FilterAttributeType searchType, FilterScope searchScope );
        /// <summary>
        /// Creates a new value in worksqite
        /// </summary>
        /// <param name="parent">Parent UID</param>
        /// <param name="id">Proposed ID UID</param>
        /// <param name="description">description</param>
        /// <returns>A worksite representation inside the interface</returns>
        ICustomAttribute Create( string parent, string id, string description );
    }
}
