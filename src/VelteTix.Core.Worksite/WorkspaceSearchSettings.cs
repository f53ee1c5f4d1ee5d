/*
 * Holds the database name and attribute/value criteria for a workspace search.
 */
using System.Collections.Generic;

using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public class WorkspaceSearchSettings : IWorkspaceSearchSettings
    {
        public WorkspaceSearchSettings()
        {
            // Starts with an empty dictionary so callers can add criteria without a null check;
            // the setter can still replace it.
            SearchParameters = new Dictionary<WorkspaceSearchAttributes, string>();
        }

        public string DatabaseName { get; set; }
        
        public Dictionary<WorkspaceSearchAttributes, string> SearchParameters { get; set; }
    }
}
