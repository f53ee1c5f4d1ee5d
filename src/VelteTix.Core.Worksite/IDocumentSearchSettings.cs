/*
 * Search input: the databases to search, the value to match for each profile attribute, and a
 * recursion flag.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IDocumentSearchSettings
    {
        List<string> Databases { get; set; }
        Dictionary<ProfileAttribute, string> SearchParameters { get; set; }
        bool RecursiveSearch { get; set; }
    }
}
