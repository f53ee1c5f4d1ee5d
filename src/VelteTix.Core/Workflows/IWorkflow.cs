using System;

namespace VelteTix.Core.Workflows
{
    /// <summary>
    /// The container of activities, which supplies the services they use.
    /// </summary>
    public interface IWorkflow
    {
        object GetService(Type serviceType);

        T GetService<T>();
    }
}
