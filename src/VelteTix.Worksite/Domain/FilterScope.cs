/*
 * Flag bits for enabled state; zero, EnabledOrDisabled, sets neither bit.
 */
using System;


namespace VelteTix.Worksite.Domain
{
    [Flags]
    public enum FilterScope
    {
        EnabledOrDisabled = 0,
        EnabledOnly = 1024,
        DisabledOnly = 2048
    }
}
