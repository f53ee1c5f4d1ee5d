/*
 * Pairs one ProfileAttribute key with an untyped value, exposed to COM.
 */
using System;

namespace PritaNex.Domain
{
    using System.Reflection;
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("a6a58dfa-7188-488c-9684-20a701f8fd5f")]
    [DefaultMember("Value")]
    public interface IProfileDataItem
    {
        ProfileAttribute AttributeId { get; set; }
        object Value { get; set; }
    }
}
