/*
 * COM-visible search input naming a database, client ID and matter ID, all plain strings.
 */
namespace PritaNex.Domain
{
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("ed02d984-70e0-4bc2-a1d6-cf868060b7bd")]
    public interface ISearchDocumentsByClientAndMatterInput
    {
        string Database { get; set; }
        string ClientId { get; set; }
        string MatterId { get; set; }
    }
}
