/*
 * Security levels with fixed, non-sequential numeric values; Default is zero.
 */
namespace VelteTix.Worksite.Domain
{
    public enum SecurityType
    {
        Default = 0,
        Private = 88,
        Public = 80,
        View = 86
    }
}
