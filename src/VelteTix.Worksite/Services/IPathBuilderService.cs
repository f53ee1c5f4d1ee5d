/*
 * Builds path strings from a work-area location, from custom1 and custom2 values with an optional
 * folder path and an optional database list, or from a workspace with an optional folder path.
 */
using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IPathBuilderService
    {
        string Build(WorkAreaPath path);
        string Build(string custom1Value);
        string Build(string custom1Value, string custom2Value);
        string Build(string custom1Value, string custom2Value, string folderPath);
        string Build(List<string> databases, string custom1Value);
        string Build(List<string> databases, string custom1Value, string custom2Value);
        string Build(List<string> databases, string custom1Value, string custom2Value, string folderPath);
        string Build(IWorkspace workspace);
        string Build(IWorkspace workspace, string folderPath);
    }
}
