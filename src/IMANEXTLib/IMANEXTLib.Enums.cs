/*
 * Declares AccelFlags, single-bit values from 1 to 16 that can be OR-ed into one mask.
 */
#pragma warning disable 1591

namespace IMANEXTLib
{
    public enum AccelFlags
    {
        
        nrVirtual = 1,
        
        nrNoInvert = 2,
        
        nrShift = 4,
        
        nrControl = 8,
        
        nrAlter = 16,
    }
}
#pragma warning restore 1591
