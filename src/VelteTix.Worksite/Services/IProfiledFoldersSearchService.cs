/*
 * Runs a profiled-folder search from a settings object and returns the matching folders.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IProfiledFoldersSearchService
    {
        IList<IFolder> Execute(ProfiledFoldersSearchSettings settings);
    }
}
