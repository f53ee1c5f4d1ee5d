/*
 * Contract for looking up registered services and exposing the container.
 */
namespace VelteTix.Core
{
    public interface IDependencyResolver
    {
        T Resolve<T>(string name);

        T Resolve<T>();

        object Container { get; }
    }
}
