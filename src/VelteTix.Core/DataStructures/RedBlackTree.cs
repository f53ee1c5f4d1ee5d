/*
 * Keeps items sorted by an IComparer in a red-black tree built on one shared sentinel node, and
 * allows duplicates. Insert and Delete search the tree, then link or unlink a node and restore the
 * colour rules through InsertFixup or Remove and RemoveFixup, using rotations. Delete picks one
 * specific item among equal ones by walking them in order. Every change raises _stamp, and each
 * enumerator compares it after each yield, so a change during enumeration throws. ElementCount is
 * kept by hand.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelteTix.Core.DataStructures
{
    /// <summary>
    /// A red-black tree that keeps its items in the comparer's order; equal items stay in the
    /// order they were inserted.
    /// </summary>
    internal class RedBlackTree<T> : IEnumerable<T>
    {
        /// <summary>
        /// Item never changes after insertion. Remove relinks nodes rather than moving items
        /// between them.
        /// </summary>
        private class Node
        {
            public T Item;
            public Node Left, Right, Parent;
            public bool Red;
        }

        /// <summary>
        /// Decides the order. A result of 0 marks two items as duplicates.
        /// </summary>
        private readonly IComparer<T> _comparer;
        /// <summary>
        /// Black sentinel standing in for every missing child and for the root's parent. Red
        /// defaults to false, so leaves read as black.
        /// </summary>
        private readonly Node _nil = new Node();
        /// <summary>
        /// Equals _nil when the tree is empty.
        /// </summary>
        private Node _root;
        /// <summary>
        /// Version counter raised by every change and by StopEnumerations.
        /// </summary>
        private int _stamp;

        public RedBlackTree(IComparer<T> comparer)
        {
            _comparer = comparer;
            // Self-links keep any walk that reaches the sentinel on the sentinel.
            _nil.Left = _nil.Right = _nil.Parent = _nil;
            _root = _nil;
        }

        /// <summary>
        /// Changed only by Insert and Delete, by one each time.
        /// </summary>
        public int ElementCount { get; private set; }

        /// <summary>
        /// Inserts the item after the items equal to it. Returns false when equal items were
        /// held, with the last of them in previousItem.
        /// </summary>
        public bool Insert(T item, DuplicatePolicy dupPolicy, out T previousItem)
        {
            // parent trails x, so when x reaches the sentinel, parent is where the new node hangs.
            // c keeps the last comparison to pick the side.
            Node parent = _nil, x = _root;
            var found = false;
            var c = 0;
            previousItem = default(T);

            while (x != _nil)
            {
                parent = x;
                c = _comparer.Compare(item, x.Item);
                // An equal item does not stop the descent, and the walk goes right, so the new
                // node lands after every equal item. Example: with 5a held, inserting 5b compares
                // equal at 5a, goes right, becomes 5a's successor, and sets previousItem to 5a.
                if (c == 0)
                {
                    found = true;
                    previousItem = x.Item;
                }
                x = c < 0 ? x.Left : x.Right;
            }

            // New nodes start red with sentinel children. Only the no-red-parent rule can break,
            // and InsertFixup repairs it.
            var z = new Node { Item = item, Left = _nil, Right = _nil, Parent = parent, Red = true };
            if (parent == _nil)
                _root = z;
            else if (c < 0)
                parent.Left = z;
            else
                parent.Right = z;

            // The fixup must run before the stamp moves, so the tree is balanced before any new
            // enumeration starts.
            InsertFixup(z);
            ElementCount++;
            _stamp++;
            // The item is inserted either way. The result only reports whether equal items were
            // already held.
            return !found;
        }

        /// <summary>
        /// Deletes the item that equals key, searching the items that compare equal to it from the
        /// first (or from the last).
        /// </summary>
        public bool Delete(T key, bool deleteFirst, out T item)
        {
            // Find matches by the comparer, then by EqualityComparer<T>.Default. Among several
            // equal items, only one that also Equals key is removed. A key that matches none by
            // Equals gives false and leaves the tree unchanged.
            var z = Find(key, deleteFirst);
            if (z == _nil)
            {
                item = default(T);
                return false;
            }

            item = z.Item;
            Remove(z);
            ElementCount--;
            _stamp++;
            return true;
        }

        public T First()
        {
            // An empty tree throws instead of returning the sentinel's default item. Otherwise the
            // leftmost item is returned, which is the earliest inserted among equals.
            if (_root == _nil)
                throw new InvalidOperationException("Collection is empty.");
            return Minimum(_root).Item;
        }

        /// <summary>
        /// Makes the enumerators taken so far throw on their next step.
        /// </summary>
        public void StopEnumerations()
        {
            _stamp++;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Iterator code runs at the first MoveNext, so the stamp is captured then, not when
            // GetEnumerator is called.
            var stamp = _stamp;
            for (var n = Minimum(_root); n != _nil; n = Successor(n))
            {
                yield return n.Item;
                // The check follows the yield, so a change made while the caller holds an item is
                // caught on the next step, before Successor walks links that may have moved.
                if (stamp != _stamp)
                    throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.");
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private Node Find(T key, bool first)
        {
            // bound ends as the first equal node when first is true, or the last when false. On a
            // match, the descent keeps going left or right respectively.
            Node x = _root, bound = _nil;
            while (x != _nil)
            {
                var c = _comparer.Compare(key, x.Item);
                if (c == 0)
                    bound = x;
                x = c < 0 || (c == 0 && first) ? x.Left : x.Right;
            }

            // Walks the run of equal items from bound, forward from the first or backward from the
            // last, until one Equals key or the comparer reports a difference. Example: with 3a,
            // 3b and 3c held and only 3b equal to key, first=true checks 3a, then returns 3b.
            for (var n = bound; n != _nil && _comparer.Compare(key, n.Item) == 0; n = first ? Successor(n) : Predecessor(n))
            {
                if (EqualityComparer<T>.Default.Equals(n.Item, key))
                    return n;
            }
            return _nil;
        }

        private Node Minimum(Node n)
        {
            // Returns the sentinel for an empty subtree, which ends the enumerator loop at once.
            while (n != _nil && n.Left != _nil)
                n = n.Left;
            return n;
        }

        private Node Successor(Node n)
        {
            // With a right subtree, the next node is its leftmost. Otherwise the walk climbs until
            // it leaves a left child. After the last node it returns _nil.
            if (n.Right != _nil)
                return Minimum(n.Right);
            var p = n.Parent;
            while (p != _nil && n == p.Right)
            {
                n = p;
                p = p.Parent;
            }
            return p;
        }

        private Node Predecessor(Node n)
        {
            // Mirror of Successor: the rightmost node of the left subtree, else the first ancestor
            // reached from a right child.
            if (n.Left != _nil)
            {
                n = n.Left;
                while (n.Right != _nil)
                    n = n.Right;
                return n;
            }
            var p = n.Parent;
            while (p != _nil && n == p.Left)
            {
                n = p;
                p = p.Parent;
            }
            return p;
        }

        private void Replace(Node u, Node v)
        {
            if (u.Parent == _nil)
                _root = v;
            else if (u == u.Parent.Left)
                u.Parent.Left = v;
            else
                u.Parent.Right = v;
            // Parent is set even when v is the sentinel. Remove and RemoveFixup rely on this to
            // climb from x.
            v.Parent = u.Parent;
        }

        private void RotateLeft(Node x)
        {
            // Lifts the right child y into x's place and makes x its left child. y's old left
            // subtree moves under x, so the in-order sequence does not change.
            var y = x.Right;
            x.Right = y.Left;
            if (y.Left != _nil)
                y.Left.Parent = x;
            Replace(x, y);
            y.Left = x;
            x.Parent = y;
        }

        private void RotateRight(Node x)
        {
            // Mirror of RotateLeft: lifts the left child and makes x its right child.
            var y = x.Left;
            x.Left = y.Right;
            if (y.Right != _nil)
                y.Right.Parent = x;
            Replace(x, y);
            y.Right = x;
            x.Parent = y;
        }

        private void InsertFixup(Node z)
        {
            // Loops while z and its parent are both red. The root stays black, so a red parent is
            // never the root and the grandparent g is a real node.
            while (z.Parent.Red)
            {
                var g = z.Parent.Parent;
                if (z.Parent == g.Left)
                {
                    var y = g.Right;
                    // Red uncle: the parent and uncle turn black and g turns red, then the check
                    // repeats two levels up from g.
                    if (y.Red)
                    {
                        z.Parent.Red = y.Red = false;
                        g.Red = true;
                        z = g;
                        continue;
                    }
                    // If z is an inner child, rotating its parent makes z an outer child, so the
                    // next steps apply.
                    if (z == z.Parent.Right)
                    {
                        z = z.Parent;
                        RotateLeft(z);
                    }
                    // Recolouring and rotating g leaves a black node on top, which ends the loop.
                    z.Parent.Red = false;
                    g.Red = true;
                    RotateRight(g);
                }
                else
                {
                    // Same cases with left and right swapped. Example: inserting 1, 2, 3 puts red
                    // 3 under red 2 with a sentinel uncle. 2 turns black, 1 turns red, and
                    // RotateLeft(1) makes 2 the root over red 1 and 3.
                    var y = g.Left;
                    if (y.Red)
                    {
                        z.Parent.Red = y.Red = false;
                        g.Red = true;
                        z = g;
                        continue;
                    }
                    if (z == z.Parent.Left)
                    {
                        z = z.Parent;
                        RotateRight(z);
                    }
                    z.Parent.Red = false;
                    g.Red = true;
                    RotateLeft(g);
                }
            }
            // A red uncle pass can leave the root red, so the root is forced back to black.
            _root.Red = false;
        }

        private void Remove(Node z)
        {
            var y = z;
            // removedRed tracks the colour leaving its position. Losing a red node keeps every
            // black height, so the fixup runs only for black.
            var removedRed = y.Red;
            Node x;

            if (z.Left == _nil)
            {
                x = z.Right;
                Replace(z, z.Right);
            }
            else if (z.Right == _nil)
            {
                x = z.Left;
                Replace(z, z.Left);
            }
            else
            {
                // With two children, z's successor y, the leftmost node of its right subtree,
                // takes z's place and colour. The colour actually lost is then y's.
                y = Minimum(z.Right);
                removedRed = y.Red;
                // x is the node that moves into the vacated spot, possibly the sentinel.
                x = y.Right;
                if (y.Parent == z)
                {
                    // When y is z's right child, x stays under y. Setting Parent matters when x is
                    // the sentinel, so RemoveFixup can climb from it.
                    x.Parent = y;
                }
                else
                {
                    Replace(y, y.Right);
                    y.Right = z.Right;
                    y.Right.Parent = y;
                }
                Replace(z, y);
                y.Left = z.Left;
                y.Left.Parent = y;
                y.Red = z.Red;
            }

            if (!removedRed)
                RemoveFixup(x);
            // Replace and the fixup may have set the sentinel's Parent while x was the sentinel,
            // so its self-link is restored here.
            _nil.Parent = _nil;
        }

        private void RemoveFixup(Node x)
        {
            // x carries one extra black. The loop either pushes it up or absorbs it through the
            // sibling w, and stops at a red node or the root.
            while (x != _root && !x.Red)
            {
                var p = x.Parent;
                if (x == p.Left)
                {
                    var w = p.Right;
                    // A red sibling turns black through a rotation around p, so the later steps
                    // see a black sibling.
                    if (w.Red)
                    {
                        w.Red = false;
                        p.Red = true;
                        RotateLeft(p);
                        w = p.Right;
                    }
                    // When both of w's children are black, w turns red and the extra black moves
                    // up to p.
                    if (!w.Left.Red && !w.Right.Red)
                    {
                        w.Red = true;
                        x = p;
                        continue;
                    }
                    // When the far nephew is black, rotating w turns the red near nephew into the
                    // far one.
                    if (!w.Right.Red)
                    {
                        w.Left.Red = false;
                        w.Red = true;
                        RotateRight(w);
                        w = p.Right;
                    }
                    // w takes p's colour, p and the far nephew turn black, and p rotates. This
                    // settles the deficit, and x jumps to the root to leave the loop.
                    w.Red = p.Red;
                    p.Red = false;
                    w.Right.Red = false;
                    RotateLeft(p);
                }
                else
                {
                    // Same cases with left and right swapped.
                    var w = p.Left;
                    if (w.Red)
                    {
                        w.Red = false;
                        p.Red = true;
                        RotateRight(p);
                        w = p.Left;
                    }
                    if (!w.Left.Red && !w.Right.Red)
                    {
                        w.Red = true;
                        x = p;
                        continue;
                    }
                    if (!w.Left.Red)
                    {
                        w.Right.Red = false;
                        w.Red = true;
                        RotateLeft(w);
                        w = p.Left;
                    }
                    w.Red = p.Red;
                    p.Red = false;
                    w.Left.Red = false;
                    RotateRight(p);
                }
                x = _root;
            }
            // This absorbs the extra black when x stopped on a red node, and it keeps the root
            // black.
            x.Red = false;
        }
    }
}
