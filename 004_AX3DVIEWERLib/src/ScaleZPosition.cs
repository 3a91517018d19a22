/*
 * Int constants 0 to 3 naming the four ScaleZPosition choices.
 */
namespace AX3DVIEWERLib
{
    public enum ScaleZPosition : int
    {
        SCALEZPOS_TOPRIGHT = 0,
        SCALEZPOS_BOTTOMRIGHT = 1,
        SCALEZPOS_TOPLEFT = 2,
        SCALEZPOS_BOTTOMLEFT = 3
    }
}
