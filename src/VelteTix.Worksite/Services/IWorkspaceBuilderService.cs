/*
 * Builds a workspace from a settings object and returns it.
 */
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public interface IWorkspaceBuilderService
    {
        IWorkspace Execute(WorkspaceBuilderSettings settings);
    }
}
