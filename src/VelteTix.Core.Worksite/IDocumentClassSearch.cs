/*
 * Describes lookup of document classes, either a single class by ID or a filtered list, within a
 * named database.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IDocumentClassSearch
    {
        IDocumentClass GetById( string database, string id );
        List<IDocumentClass> Search( string database, string searchTerm, FilterAttributeType searchType );
    }
}
