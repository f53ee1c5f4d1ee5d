/*
 * Tests the priority queues and NonBlockingQueue. The checks cover serving order, deletion,
 * priority change, enumeration and the behaviour when empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VelteTix.Core.DataStructures;
using Xunit;

namespace IMHandler.Tests.Core
{
    public class PriorityQueueTests
    {
        [Fact]
        public void ServesByPriorityEqualPrioritiesInArrivalOrderWithDeleteAndChange()
        {
            var queue = new PriorityQueueManagedSpecialized<int, PrioritizedValue<int, string>>();
            var items = new[] { (3, "c"), (1, "a1"), (2, "b"), (1, "a2"), (5, "e"), (1, "a3") }
                .Select(p => new PrioritizedValue<int, string>(p.Item1, p.Item2)).ToList();
            // Lower priority is served first and equal priorities keep arrival order: a1, a2 and
            // a3 all have priority 1.
            items.ForEach(queue.Enqueue);

            // Removes a2, the fourth item; after e is moved to 0 the order is e, a1, a3, b, c.
            queue.Delete(items[3]);
            queue.ChangeElementPriority(items[4], 0);
            // A new instance equal to b in priority and value is not found, so deletion needs the
            // enqueued object.
            Assert.Throws<InvalidOperationException>(() => queue.Delete(new PrioritizedValue<int, string>(2, "b")));

            Assert.Equal("e", queue.Peek().Value);
            // Enumerating yields the same order as dequeuing.
            Assert.Equal(new[] { "e", "a1", "a3", "b", "c" }, queue.Select(i => i.Value));
            Assert.Equal(new[] { "e", "a1", "a3", "b", "c" }, Enumerable.Range(0, 5).Select(_ => queue.Dequeue().Value));
            Assert.Throws<InvalidOperationException>(() => queue.Dequeue());
        }

        [Fact]
        public void KeepsManyItemsOrderedThroughDeletesAndClear()
        {
            var random = new Random(7);
            // The reversed comparison makes larger numbers come first, hence the descending
            // expectation.
            var queue = new PriorityQueueManaged<int>((a, b) => b.CompareTo(a));
            var expected = new List<int>();
            for (var i = 0; i < 2000; i++)
            {
                var n = random.Next(300);
                queue.Enqueue(n);
                expected.Add(n);
                // Every third step, starting with the first, deletes one occurrence of a random
                // present value; duplicates are common with 2000 numbers under 300.
                if (i % 3 == 0)
                {
                    var gone = expected[random.Next(expected.Count)];
                    queue.Delete(gone);
                    expected.Remove(gone);
                }
            }

            Assert.Equal(expected.Count, queue.Count);
            Assert.Equal(expected.OrderByDescending(n => n), queue);
            var enumerator = queue.GetEnumerator();
            enumerator.MoveNext();
            queue.Clear();
            // Clear invalidates open enumerators.
            Assert.Throws<InvalidOperationException>(() => enumerator.MoveNext());
            Assert.Equal(0, queue.Count);
        }
    }

    public class NonBlockingQueueTests
    {
        [Fact]
        public void ConcurrentEnqueuesAreAllDequeuedInOrderPerProducer()
        {
            var queue = new NonBlockingQueue<(int, int)>();
            // Four producers each enqueue 5000 numbered items at once.
            Parallel.For(0, 4, p => { for (var i = 0; i < 5000; i++) queue.Enqueue((p, i)); });
            Assert.Equal(20000, queue.Count);
            Assert.Equal(queue.First(), queue.Peek());

            var last = new[] { -1, -1, -1, -1 };
            for (var n = 0; n < 20000; n++)
            {
                var (p, i) = queue.Dequeue();
                // Items from one producer must come out in the order it enqueued them.
                Assert.Equal(last[p] + 1, i);
                last[p] = i;
            }
            Assert.Equal(0, queue.Count);
            // Unlike the priority queues, an empty queue returns default instead of throwing.
            Assert.Equal(default((int, int)), queue.Dequeue());
        }
    }
}
