using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    /// <summary>
    /// Configuration settings for a profiled folders search.
    /// </summary>
    public class ProfiledFoldersSearchSettings
    {
        /// <summary>
        /// Names of the databases to query.
        /// </summary>
        public List<string> Databases { get; set; }

        /// <summary>
        /// Search parameters to be applied to the Worksite folder profiles when querying.
        /// </summary>
        public Dictionary<WorkspaceSearchAttributes, string[]> ProfileSearchParameters { get; set; }

        /// <summary>
        /// Search parameters to be applied to the Worksite folders when querying.
        /// </summary>
        public Dictionary<WorkspaceSearchAttributes, string> FolderSearchParameters { get; set; }

        /// <summary>
        /// Builds a JSON-like string for debug logging, for example
        /// {"Databases":[db1,db2],"ProfileSearchParameters":[[...]],"FolderSearchParameters":[[...]]}.
        /// When a collection is null, only its key is written.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("{");

            sb.Append(@"""Databases"":");
            if (Databases != null)
            {
                sb.AppendFormat("[{0}]", String.Join(",", Databases.ToArray()));
            }

            sb.Append(@",""ProfileSearchParameters"":");
            if (ProfileSearchParameters != null)
            {
                // Each entry is written with KeyValuePair's own ToString, as "[Key, Value]". For
                // the string[] values this prints the array type name rather than the strings it
                // holds.
                string[] array = ProfileSearchParameters.Select<KeyValuePair<WorkspaceSearchAttributes, string[]>, string>(
                    n => n.ToString()).ToArray();
                sb.Append("[");
                // The list is wrapped in two pairs of brackets, so the output reads "[[...]]".
                sb.AppendFormat("[{0}]", String.Join(",", array));
                sb.Append("]");
            }

            sb.Append(@",""FolderSearchParameters"":");
            if (FolderSearchParameters != null)
            {
                string[] array = FolderSearchParameters.Select<KeyValuePair<WorkspaceSearchAttributes, string>, string>(
                    n => n.ToString()).ToArray();
                sb.Append("[");
                sb.AppendFormat("[{0}]", String.Join(",", array));
                sb.Append("]");
            }

            sb.Append("}");
            return sb.ToString();
        }
    }
}
