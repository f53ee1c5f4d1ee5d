/*
 * Fetches a document type by id, or searches by term within a named database; Search returns a
 * concrete List.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IDocumentTypeSearchService
    {
        IDocumentType GetById(string database, string id);
        List<IDocumentType> Search(string database, string searchTerm, FilterAttributeType searchType);
    }
}
