using System;
using System.Collections.Generic;

namespace VelteTix.Core.DataStructures
{
    /// <summary>
    /// An unbounded queue that serves its items in priority order.
    /// </summary>
    public interface IPriorityQueueManaged<T> : IEnumerable<T>
    {
        void Enqueue(T item);
        T Dequeue();
        T Peek();
        void Delete(T item);
        void ChangeElementPriority(T item, Action<T> priorityChanger);
        void ChangeElementPriority(T item, Func<T, T> priorityChanger);
        void Clear();
        int Count { get; }
    }
}
