/*
 * Ordered list of profile values, built by COM clients through Add and required to be non-empty by
 * the import and update checks. Storage is CollectionBase's inner list. The typed indexer, Insert,
 * Remove and Contains go through List, while enumeration reads InnerList directly.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    /// <summary>
    /// Profile values of an import or update, built on CollectionBase like Documents.
    /// </summary>
    [ComVisible(true)]
    [ProgId("PritaNex.ProfileDataItems")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("d94df86a-9fc8-4e6b-aaa6-d41cf5989383")]
    public class ProfileDataItems : CollectionBase, IProfileDataItems, IEnumerable<IProfileDataItem>
    {
        public IProfileDataItem this[int index]
        {
            get { return (IProfileDataItem)List[index]; }
            set { List[index] = value; }
        }

        public void Add(ProfileAttribute id, object value)
        {
            // No check is made for an existing AttributeId, so adding the same attribute twice
            // keeps both items in order.
            List.Add(new ProfileDataItem { AttributeId = id, Value = value });
        }

        public void Insert(int index, IProfileDataItem item)
        {
            List.Insert(index, item);
        }

        public void Remove(IProfileDataItem item)
        {
            // CollectionBase's list throws ArgumentException when the item is not held.
            List.Remove(item);
        }

        public bool Contains(IProfileDataItem item)
        {
            // ProfileDataItem does not override Equals here, so this matches by reference, not by
            // attribute and value.
            return List.Contains(item);
        }

        /// <summary>
        /// The new modifier hides CollectionBase's untyped enumerator, so foreach yields
        /// IProfileDataItem. Cast is lazy and reads the list as it iterates.
        /// </summary>
        new public IEnumerator<IProfileDataItem> GetEnumerator()
        {
            return InnerList.Cast<IProfileDataItem>().GetEnumerator();
        }
    }
}
