/*
 * Returns the single connection given to its constructor, writing debug log entries when it
 * receives that connection and on each retrieval.
 */
using VelteTix.Core.Services;


namespace VelteTix.Worksite
{
    public class WorksiteConnectionFactory : IWorksiteConnectionFactory
    {
        /// <summary>
        /// Set once in the constructor; GetConnection never creates another, so all callers share
        /// it.
        /// </summary>
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public WorksiteConnectionFactory(IWorksiteConnection connection)
        {
            _logger = Logger.Default;
            _logger.DebugFormat("Injecting instance of {0}",typeof (IWorksiteConnection));
            _connection = connection;
        }

        public IWorksiteConnection GetConnection()
        {
            _logger.DebugFormat("Retrieving instance of {0}",typeof(IWorksiteConnection));
            return _connection;
        }
    }
}
