/*
 * Contract for fetching one document class by id, or searching them by term, with each call scoped
 * to a named database.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IDocumentClassSearchService
    {
        IDocumentClass GetById(string database, string id);
        IList<IDocumentClass> Search(string database, string searchTerm, FilterAttributeType searchType);
    }
}
