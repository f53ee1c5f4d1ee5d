/*
 * Defines a folder search that takes a settings object and returns a list of folders.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public interface IFolderSearch
    {
        List<IFolder> Execute( IFolderSearchSettings settings );
    }
}
