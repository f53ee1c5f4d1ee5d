/*
 * Hands out an IWorksiteConnection so callers need not construct one.
 */
namespace VelteTix.Worksite
{
    public interface IWorksiteConnectionFactory
    {
        IWorksiteConnection GetConnection();
    }
}
