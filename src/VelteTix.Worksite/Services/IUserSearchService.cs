/*
 * Fetches a user by id, or searches users by term, within a named database.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IUserSearchService
    {
        IUser GetById(string database, string id);
        List<IUser> Search(string database, string searchTerm, FilterAttributeType searchType);
    }
}
