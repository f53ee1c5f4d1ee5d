using System;
using System.Collections.Generic;

namespace VelteTix.Core.DataStructures
{
    internal static class Comparers
    {
        /// <summary>
        /// The default comparer of T (IComparable&lt;T&gt; or IComparable).
        /// </summary>
        public static IComparer<T> DefaultComparer<T>()
        {
            return Comparer<T>.Default;
        }

        public static IComparer<T> ComparerFromComparison<T>(Comparison<T> comparison)
        {
            return Comparer<T>.Create(comparison);
        }
    }
}
