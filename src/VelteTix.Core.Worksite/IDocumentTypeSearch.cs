/*
 * Describes lookup of document types by ID or by search term; DocumentTypeSearch implements it.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IDocumentTypeSearch
    {
        IDocumentType GetById( string database, string id );
        List<IDocumentType> Search( string database, string searchTerm, FilterAttributeType searchType );
    }
}
