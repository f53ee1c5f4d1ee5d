/*
 * Describes user lookup within a database, either one user by ID or a filtered list.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IUserSearch
    {
        IUser GetById( string database, string id );
        List<IUser> Search( string database, string searchTerm, FilterAttributeType searchType );
    }
}
