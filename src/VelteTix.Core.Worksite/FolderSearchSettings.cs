/*
 * Carries folder search input: the database name and a map from folder attributes to search
 * values, which starts empty so callers can add to it directly.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public class FolderSearchSettings : IFolderSearchSettings
    {
        #region Constructors

        public FolderSearchSettings()
        {
            SearchParameters = new Dictionary<FolderSearchAttributes, string>();
        }

        #endregion

        #region IFolderSearchSettings Implementation

        public string DatabaseName { get; set; }
        public Dictionary<FolderSearchAttributes, string> SearchParameters { get; set; }

        #endregion
    }
}
