/*
 * Holds the inputs for DocumentSearchService: the database names that form the scope, the profile
 * attribute search values and the recursion flag; ToString renders JSON for the debug log.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class DocumentSearchSettings
    {
        public List<string> Databases { get; set; }
        public Dictionary<ProfileAttribute, string> SearchParameters { get; set; }
        public bool RecursiveSearch { get; set; }

        public override string ToString()
        {
            return Core.Extensions.ToJson(this);
        }
    }
}
