/*
 * COM-creatable search criteria naming a database, client and matter. The matching checks require
 * all three to be non-empty.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("54fd7852-3112-42f2-9b7e-a7774ee44512"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.SearchDocumentsByClientAndMatterInput")]
    public class SearchDocumentsByClientAndMatterInput : ISearchDocumentsByClientAndMatterInput
    {
        public string Database { get; set; }
        public string ClientId { get; set; }
        public string MatterId { get; set; }
    }
}
