/*
 * Runs a document search described by a settings object and returns the matches.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IDocumentSearchService
    {
        IList<IDocument> Execute(DocumentSearchSettings settings);
    }
}
