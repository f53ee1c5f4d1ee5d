/*
 * Folder search input: one database name and a value for each folder search attribute.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IFolderSearchSettings
    {
        string DatabaseName { get; set; }
        Dictionary<FolderSearchAttributes, string> SearchParameters { get; set; }
    }
}
