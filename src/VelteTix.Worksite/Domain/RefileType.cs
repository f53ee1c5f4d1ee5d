/*
 * Flags enum with single-bit values, so All equals 3, both bits set.
 */
using System;

namespace VelteTix.Worksite.Domain
{
    [Flags]
    public enum RefileType
    {
        Profile = 1,
        Security = 1 << 1,
        All = Profile | Security
    }
}
