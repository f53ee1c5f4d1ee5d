/*
 * Keeps the connection obtained once from the factory at construction for use elsewhere in this
 * partial class.
 */
namespace VelteTix.Worksite.Extensibility.Services
{    
    public partial class DocumentImporterWithDialog : IDocumentImporterWithDialog
    {
        private readonly IWorksiteConnection _connection;

        public DocumentImporterWithDialog(IWorksiteConnectionFactory connectionFactory)
        {
            _connection = connectionFactory.GetConnection();
        }
    }
}
