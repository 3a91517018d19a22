/*
 * Int constants 0 to 2 naming the LightAxisShowMode choices.
 */
namespace AX3DVIEWERLib
{
    public enum LightAxisShowMode : int
    {
        LIGHTAXIS_SHOW_CROSS = 0,
        LIGHTAXIS_SHOW_LINE = 1,
        LIGHTAXIS_SHOW_LATTICE = 2
    }
}
