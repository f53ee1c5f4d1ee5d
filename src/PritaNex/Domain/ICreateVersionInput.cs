/*
 * COM contract, under a fixed Guid, for the create-version input implemented by
 * CreateVersionInput.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [
       ComVisible(true),
       Guid("6b26cff6-a531-43ca-bd72-e149f50767bd"),
    ]
    public interface ICreateVersionInput
    {
        string FilePath { get; set; }
        ProfileDataItems ProfileAttributes { get; set; }
        string DocumentId { get; set; }
    }
}
