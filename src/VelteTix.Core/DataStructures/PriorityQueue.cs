using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace VelteTix.Core.DataStructures
{
    #region ---PriorityQueue Class

    /// <summary>
    /// The PriorityQueue class provides a Managed implementation of an unbounded
    /// queue class that serves the elements in the order of their extraction
    /// priority from the collection. That is, each item exposes an extraction priority,
    /// and depending on the comparison of these priorities, some elements will be served
    /// before other elements.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The extraction priority for an element is set by the comparison predicate or comparer
    /// passed when initializing a PriorityQueue instance. Items are kept ordered in a red-black tree;
    /// items of equal priority are served in the order they were enqueued.
    /// </para>
    /// </remarks>
    /// <see cref="IPriorityQueueManaged{T}"/>
    /// <see cref="PrioritizedValue{TPriority,TValue}"/>
    /// <see cref="PriorityQueueManagedSpecialized{TPriority,TItem}"/>
    /// <typeparam name="T">The generic type of the individual items of the collection</typeparam>
    public class PriorityQueueManaged<T> : IPriorityQueueManaged<T>
    {
        public PriorityQueueManaged()
            : this(Comparers.DefaultComparer<T>())
        {
        }
        /// <summary>
        /// Instantiates a PriorityQueue using the specified comparison delegate
        /// </summary>
        public PriorityQueueManaged(Comparison<T> comparison)
            : this(Comparers.ComparerFromComparison(comparison))
        {
        }
        /// <summary>
        /// Instantiates a PriorityQueue using the specified comparer.
        /// </summary>
        public PriorityQueueManaged(IComparer<T> comparer)
        {
            m_ItemComparer = comparer;
            m_Tree = new RedBlackTree<T>(comparer);
        }

        #region ---IPriorityQueueManaged<T> Members

        public void Enqueue(
            T item)
        {
            T itemTemp;

            // InsertLast places an item after existing items of equal priority, which gives
            // first-in, first-out order among equals.
            m_Tree.Insert(item, DuplicatePolicy.InsertLast, out itemTemp);
        }

        /// <summary>
        /// Returns and removes the highest-priority element from the queue.
        /// </summary>
        /// <returns>The element with the highest priority</returns>
        /// <exception cref="InvalidOperationException">If the collection is empty</exception>
        public T Dequeue()
        {
            // An empty queue throws here, unlike NonBlockingQueue, which returns default.
            if (Count == 0)
                throw new InvalidOperationException("Collection is empty.");

            T removedItem;
            // Peek and Dequeue both use m_Tree.First(), so the item Peek shows is the one removed
            // here.
            m_Tree.Delete(m_Tree.First(), true, out removedItem);
            return removedItem;
        }

        /// <summary>
        /// Returns, but does not remove, the highest-priority element from the queue
        /// </summary>
        /// <returns>The element with the highest priority</returns>
        /// <exception cref="InvalidOperationException">If the collection is empty</exception>
        public T Peek()
        {
            if (Count == 0)
                throw new InvalidOperationException("Collection is empty.");

            return m_Tree.First();
        }

        /// <summary>
        /// Remove a specified item from the PQ. Slow - use sparingly.
        /// </summary>
        /// <param name="item"></param>
        public void Delete(T item)
        {
            T deletedItem;
            if (!m_Tree.Delete(item, true, out deletedItem))
                throw new InvalidOperationException("Element not found");
        }

        /// <summary>
        /// Changes the priority of a specified item using a delegate. If the priority of the
        /// object does not "truely" change, behavior is undefined.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="priorityChanger"></param>
        public void ChangeElementPriority(T item, Action<T> priorityChanger)
        {
            // Delete must run before the priority changes, because the tree finds the item by
            // comparing its current priority. If the item is absent, Delete throws and the changer
            // never runs.
            Delete(item);
            priorityChanger(item);
            Enqueue(item);
        }
        /// <summary>
        /// Changes the priority of a specified item using a delegate which returns the new value. If the priority of the
        /// object does not "truely" change, behavior is undefined.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="priorityChanger"></param>
        public void ChangeElementPriority(T item, Func<T, T> priorityChanger)
        {
            // The value returned by the changer is what gets enqueued. If it is a different
            // object, the original stays removed.
            Delete(item);
            Enqueue(priorityChanger(item));
        }

        /// <summary>
        /// Removes all elements of the priority queue. This implies that all custom IEnumerators for this PQ are invalidated, too.
        /// </summary>
        public void Clear()
        {
            // A fresh tree with the same comparer replaces the old one instead of deleting items
            // one by one. The old tree is told to stop its enumerations first.
            m_Tree.StopEnumerations();
            m_Tree = new RedBlackTree<T>(m_ItemComparer);
        }

        public int Count
        {
            get { return m_Tree.ElementCount; }
        }

        #endregion
        #region ---IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            return m_Tree.GetEnumerator();
        }

        #endregion
        #region ---IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region ---Members
        private IComparer<T> m_ItemComparer;
        /// <summary>
        /// the priority queue is internally represented by a red-black tree ordered by the item comparer.
        /// </summary>
        private RedBlackTree<T> m_Tree;
        #endregion
    }
    #endregion
    #region ---PrioritizedItem, PrioritizedValue, PriorityQueueSpecialized

    /// <summary>
    /// A generic base class for prioritized values.
    /// See remarks on <see cref="PriorityQueueManaged{T}"/> about possible ways to set extraction priority in PQs
    /// </summary>
    /// <seealso cref="PriorityQueueManaged{T}"/>
    /// <seealso cref="PrioritizedValue{TPriority,TValue}"/>
    /// <typeparam name="TPriority"></typeparam>
    public class PrioritizedItem<TPriority>
    {
        /// <summary>
        /// The priority can be set only inside this assembly. Changing it while the item is queued
        /// would leave the tree out of order, so it goes through ChangeElementPriority, which
        /// removes and re-adds the item.
        /// </summary>
        public TPriority Priority { get; internal set; }

        public PrioritizedItem(TPriority priority)
        {
            Priority = priority;
        }
    }
    /// <summary>
    /// An extension of <see cref="PrioritizedItem{TPriority}"/> which couples a priority value with any affiliated value.
    /// See remarks on <see cref="PriorityQueueManaged{T}"/> about possible ways to set extraction priority in PQs.
    /// </summary>
    /// <seealso cref="PriorityQueueManaged{T}"/>
    /// <seealso cref="PrioritizedItem{TPriority}"/>
    /// <typeparam name="TPriority"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    public class PrioritizedValue<TPriority, TValue> : PrioritizedItem<TPriority>
    {
        public TValue Value { get; set; }

        public PrioritizedValue(TPriority priority, TValue value)
            : base(priority)
        {
            Value = value;
        }
    }

    /// <summary>
    /// This priority queue is specialized in the sense that for a given type TItem, every item
    /// has a priority of type TPriority. By solely dealing with "PrioritizedItem{TPriority}" types,
    /// bound by type argument TItem, items are ordered by comparing their priorities, and this
    /// specialized version provides a function for changing the priority of an item.
    /// </summary>
    /// <typeparam name="TPriority"></typeparam>
    /// <typeparam name="TItem"></typeparam>
    public partial class PriorityQueueManagedSpecialized<TPriority, TItem> : PriorityQueueManaged<TItem>
        where TItem : PrioritizedItem<TPriority>
    {
        public PriorityQueueManagedSpecialized()
            : this(Comparers.DefaultComparer<TPriority>())
        {
        }

        /// <summary>
        /// Instantiates a PriorityQueue comparing priorities with a Comparison delegate
        /// </summary>
        public PriorityQueueManagedSpecialized(Comparison<TPriority> priorityComparer)
            : this(Comparers.ComparerFromComparison(priorityComparer))
        {
        }
        /// <summary>
        /// Changes the priority of a specified item to the specified value.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="newPriority"></param>
        public void ChangeElementPriority(TItem item, TPriority newPriority)
        {
            // The lambda sets Priority between the base Delete and Enqueue, so the tree never
            // holds the item under a changed priority.
            base.ChangeElementPriority(item, (i => i.Priority = newPriority));
        }
    }

    #endregion
}
