using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    /// <summary>
    /// ICustomParentLookupBase will handle the basic Worksite services.
    /// </summary>
    public interface ICustomParentLookupBase
    {
        /// <summary>
        /// Runtime changeable database name
        /// </summary>
        string DatabaseName { get; set; }
        /// <summary>
        /// Attribute
        /// </summary>
        ProfileAttribute Attribute { get; set; }
        /// <summary>
        /// Exist within the custom lookup
        /// </summary>
        /// <param name="id">UID</param>
        /// <returns>bool indicating if it exists</returns>
        bool Exists( string id );
        /// <summary>
        /// Retrieves the custom lookup by ID.
        /// </summary>
        /// <param name="id">UID</param>
        /// <returns>Class that implements ICustomAttribute</returns>
        ICustomAttribute GetById( string id );
        /// <summary>
        /// Filter the ICustomLookup by a given term.
        /// </summary>
        /// <param name="searchTerm">Term to search for</param>
        /// <param name="searchType">Type of search (contains, start,end,exact)</param>
        /// <returns>Generic list of ICustomAttributes</returns>
        List<ICustomAttribute> FilterBy( string searchTerm, FilterAttributeType searchType );
        /// <summary>
        /// Filter the ICustomLookup by a given term.
        /// </summary>
        /// <param name="searchTerm">Term to search for</param>
        /// <param name="searchType">Type of search (contains, start,end,exact)</param>
        /// <returns>Generic list of ICustomAttributes</returns>
        List<ICustomAttribute> FilterBy( string searchTerm, FilterAttributeType searchType, FilterScope searchScope );
        /// <summary>
        /// Creates a new custom attribute
        /// </summary>
        /// <param name="id">UID</param>
        /// <param name="description">Description</param>
        /// <returns>Class that implements ICustomAttribute</returns>
        ICustomAttribute Create( string id, string description );
    }
}
