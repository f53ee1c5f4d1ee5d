/*
 * Names two find directions, and an unset FindDirection is 0, which is nrFindForward.
 */
namespace IMANEXTLib
{
    public enum FindDirection
    {
        nrFindBackward = 1,
        nrFindForward = 0
    }
}
