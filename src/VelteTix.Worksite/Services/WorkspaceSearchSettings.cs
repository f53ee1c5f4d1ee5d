using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    /// <summary>
    /// Configuration settings for a workspace search.
    /// </summary>
    public class WorkspaceSearchSettings
    {
        /// <summary>
        /// Names of the databases to query.
        /// </summary>
        public List<string> Databases { get; set; }

        /// <summary>
        /// Search parameters to be applied to the Worksite workspaces when querying.
        /// </summary>
        public Dictionary<WorkspaceSearchAttributes, string> SearchParameters { get; set; }

        /// <summary>
        /// Builds a JSON-like string for debug logging, for example
        /// {"Databases":[db1],"SearchParameters":[[[Key, Value]]]}. When a collection is null, only
        /// its key is written.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("{");

            sb.Append(@"""Databases"":");
            if (Databases != null)
            {
                sb.AppendFormat("[{0}]", string.Join(",", Databases.ToArray()));
            }

            sb.Append(@",""SearchParameters"":");
            if (SearchParameters != null)
            {
                string[] array = SearchParameters.Select<KeyValuePair<WorkspaceSearchAttributes, string>, string>(
                    n => n.ToString()).ToArray();
                sb.Append("[");
                sb.AppendFormat("[{0}]", string.Join(",", array));
                sb.Append("]");
            }

            sb.Append("}");
            return sb.ToString();
        }
    }
}
