namespace VelteTix.Core.DataStructures
{
    /// <summary>
    /// Where RedBlackTree.Insert puts an item that compares equal to items already held.
    /// </summary>
    internal enum DuplicatePolicy
    {
        /// <summary>After all equal items, so equal items keep their insertion order.</summary>
        InsertLast
    }
}
