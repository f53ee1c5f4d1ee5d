/*
 * COM-visible indexed list of profile data items, filled through Add with attribute-and-value
 * pairs.
 */
using System;

namespace PritaNex.Domain
{
    // ReSharper disable once RedundantUsingDirective // yes, it is needed
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("d76390d5-ab7e-4714-9d1f-d84511956cb4")]
    public interface IProfileDataItems
    {
        IProfileDataItem this[int index] { get; set; }
        /// <summary>
        /// Add takes the key and the value directly, unlike Insert, which needs an already built
        /// item.
        /// </summary>
        void Add(ProfileAttribute id, object value);
        int Count { get; }
        void Insert(int index, IProfileDataItem item);
        void Remove(IProfileDataItem item);
        bool Contains(IProfileDataItem item);
    }
}
