/*
 * COM-visible save choice; explicit values fix the numbers COM clients pass.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("d1e91e60-955f-46ff-8e4a-87d5f71e56df")]
    public enum SaveAsType
    {
        NewVersion = 0,
        NewDocument = 1
    }
}
