using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace VelteTix.Core.DataStructures
{
    /// <summary>
    /// Lock-free queue implemented as C# generic.
    /// 
    /// The queue implements a generic, thread-safe
    /// queue. The queue is defined as fifo, first in first
    /// out, meaning elements are pushed into the queue
    /// at the tail and popped from the front.
    /// </summary>
    /// <typeparam name="T">Data type to be enqueued</typeparam>
    public class NonBlockingQueue<T> : IEnumerable<T>, IEnumerable
    {
        #region Nested type: Node

        internal class Node<TK>
        {
            public readonly TK Value;
            public Node<TK> Next;

            public Node(TK value, Node<TK> next)
            {
                Value = value;
                Next = next;
            }
        }

        #endregion

        #region Nested type: Queue

        internal class Queue<TQ>
        {
            public Node<TQ> Head;
            public Node<TQ> Tail;
        }

        #endregion

        private readonly Queue<T> _queue;
        private int _count;

        public int Count
        {
            get { return _count; }
        }

        /// <summary>
        /// Constructs an empty non-blocking queue.
        /// </summary>
        public NonBlockingQueue()
        {
            _queue = new Queue<T>();
            // The sentinel node carries no queue item. The first real item is always Head.Next,
            // and the queue is empty when Head.Next is null.
            var node = new Node<T>(default(T), null);
            _queue.Head = node;
            _queue.Tail = node;
        }

        /// <summary>
        /// Pushes a new data element on the queue. Will allocate internal memory.
        /// </summary>
        /// <param name="value">Data to be stored on the queue</param>
        public void Enqueue(T value)
        {
            Node<T> tail;
            var node = new Node<T>(value, null);

            while (true)
            {
                tail = _queue.Tail;
                Node<T> tailNext = tail.Next;

                if (tail == _queue.Tail) //If no change has been made to tail pointer then its 'safe' to proceed
                {
                    // A non-null Next means another enqueuer linked a node but has not yet moved
                    // Tail. The else branch moves Tail forward for it before retrying.
                    if (null == tailNext) //If tail is not behind
                    {
                        // The new node is linked only if tail.Next is still null. If another
                        // enqueuer won the race, the loop rereads and retries.
                        if (tailNext == Interlocked.CompareExchange(ref tail.Next, node, tailNext)) //If no change has been made to the tailNext pointer then its 'safe' to proceed
                            break; //Domain-change has been executed
                    }
                    else
                        Interlocked.CompareExchange(ref _queue.Tail, tailNext, tail); //Advance tale pointer
                }
            }
            // This may fail when another thread has already advanced Tail past this node. The node
            // is linked either way.
            Interlocked.CompareExchange(ref _queue.Tail, node, tail); //Advance tail pointer 

            // The count changes apart from the link or unlink, so Count is only approximate while
            // other threads are enqueuing or dequeuing.
            Interlocked.Increment(ref _count);
        }

        /// <summary>
        /// Peek the top element on the queue
        /// </summary>
        public T Peek()
        {
            var first = _queue.Head.Next;
            return first == null ? default(T) : first.Value;
        }

        /// <summary>
        /// Pops a data element from the queue. Will not allocate/deallocate/lock/etc
        /// </summary>
        public T Dequeue()
        {
            Node<T> head;
            Node<T> tail;
            Node<T> next;
            T value;

            while (true)
            {
                head = _queue.Head;
                tail = _queue.Tail;
                next = head.Next;

                if (head == _queue.Head) //If no change has been made to head then its 'safe' to proceed
                {
                    if (head == tail) //Are head and tail pointing to same element, then either the queue is empty or the tail is not updated, yet
                    {
                        // An empty queue returns default(T) instead of throwing, so a stored
                        // default value cannot be told apart from empty.
                        if (null == next) //If next is none, the queue is empty 
                            return default(T);

                        // Head equals Tail but a node follows, so an enqueue is half done. Tail is
                        // advanced before Head may move past it.
                        Interlocked.CompareExchange(ref _queue.Tail, next, tail); //Queue is not empty, so update tail
                    }
                    else
                    {
                        // After the exchange, the dequeued node becomes the new sentinel. Its
                        // Value stays in it, read here beforehand.
                        value = next.Value;
                        if (Interlocked.CompareExchange(ref _queue.Head, next, head) == head) //If no change has been made to the queue head then its 'safe' to proceed
                            break; //Domain-change has been executed 
                    }
                }
            }

            Interlocked.Decrement(ref _count);

            return value;
        }
        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            // Head and Tail are captured now, so later enqueues are not seen. The first MoveNext
            // steps off the sentinel, and an empty queue yields nothing.
            return new NonBlockingQueueEnumerator(_queue.Head, _queue.Tail);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Nested type: NonBlockingQueueEnumerator

        private class NonBlockingQueueEnumerator : IEnumerator<T>
        {
            private Node<T> m_CurrentNode;
            private Node<T> m_Tail;

            public NonBlockingQueueEnumerator(Node<T> head, Node<T> tail)
            {
                m_CurrentNode = head;
                m_Tail = tail;
            }

            #region IEnumerator<T> Members

            public void Dispose()
            {
                m_CurrentNode = null;
            }

            public bool MoveNext()
            {
                if (m_CurrentNode == m_Tail) return false;
                m_CurrentNode = m_CurrentNode.Next;
                return true;
            }

            public void Reset()
            {
                throw new System.NotSupportedException();
            }

            public T Current
            {
                get { return m_CurrentNode.Value; }
            }

            #endregion

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get { return Current; }
            }

            #endregion
        }

        #endregion
    }
}
