/*
 * Holds the database names and attribute-to-value constraints for a folder search, and renders
 * them as a JSON-like string for debug logging.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class FolderSearchSettings
    {
        /// <summary>
        /// A null collection leaves its key with no value, as in
        /// {"Databases":,"SearchParameters":}. Parameters are wrapped in double brackets, with each
        /// pair in KeyValuePair's own [key, value] form.
        /// </summary>
        public override string ToString()
        {
            var str = new StringBuilder("{");
            
            str.Append("\"Databases\":");
            if (Databases != null)
            {
                str.AppendFormat("[{0}]", string.Join(",", Databases.ToArray()));
            }

            str.Append(",\"SearchParameters\":");
            if (SearchParameters != null)
            {
                var kvpStrings = SearchParameters.Select(n => n.ToString()).ToArray();
                str.Append("[");
                str.AppendFormat("[{0}]", string.Join(",", kvpStrings));
                str.Append("]");
            }

            str.Append("}");
            return str.ToString();
        }

        public List<string> Databases { get; set; }
        public Dictionary<FolderSearchAttributes, string> SearchParameters { get; set; }
    }
}
