/*
 * Int constants 0 to 3 naming the ScaleType choices.
 */
namespace AX3DVIEWERLib
{
    public enum ScaleType : int
    {
        SCALE_NONE = 0,
        SCALE_XYZ = 1,
        SCALE_MAIN = 2,
        SCALE_FULL = 3
    }
}
