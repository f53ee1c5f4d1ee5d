/*
 * Defines a document search driven by a settings object that returns a list of documents.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IDocumentSearch
    {
        List<IDocument> Execute( IDocumentSearchSettings settings );
    }
}
