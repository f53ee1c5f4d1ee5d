using System.Collections.Generic;

namespace VelteTix.Core.DataStructures
{
    public partial class PriorityQueueManagedSpecialized<TPriority, TItem>
    {
        /// <summary>
        /// Instantiates a PriorityQueue ordering items by comparing their priorities.
        /// </summary>
        public PriorityQueueManagedSpecialized(IComparer<TPriority> priorityComparer)
            : base(Comparers.ComparerFromComparison<TItem>((x, y) => priorityComparer.Compare(x.Priority, y.Priority)))
        {
        }
    }
}
