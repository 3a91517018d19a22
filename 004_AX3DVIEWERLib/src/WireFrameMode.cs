/*
 * Int constants 0 to 4; E_NOT_WIRE is the last value, not zero.
 */
namespace AX3DVIEWERLib
{
    public enum WireFrameMode : int
    {
        E_WIRE_0 = 0,
        E_WIRE_X = 1,
        E_WIRE_Y = 2,
        E_WIRE_XY = 3,
        E_NOT_WIRE = 4
    }
}
