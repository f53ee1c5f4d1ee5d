/*
 * Flag bits for filter attributes: Both (3) is Id | FullName, and ExactMatch (4) combines
 * independently.
 */
using System;


namespace VelteTix.Worksite.Domain
{
    [Flags]
    public enum FilterAttributeType
    {
        Id = 1,
        FullName = 2,
        Both = 3,
        ExactMatch = 4
    }
}
