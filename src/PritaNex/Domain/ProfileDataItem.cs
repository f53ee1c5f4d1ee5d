/*
 * One profile value to set. It pairs a ProfileAttribute with a value typed as object, so one item
 * type can hold any attribute's value.
 */
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("3ab05ff8-3b5a-4b82-aa62-dbd921a6d903"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.ProfileDataItem")]
    public class ProfileDataItem : IProfileDataItem
    {
        public ProfileAttribute AttributeId { get; set; }
        public object Value { get; set; }
    }
}
