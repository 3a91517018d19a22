/*
 * Int constants 0 to 2 naming the SunsetMode choices.
 */
namespace AX3DVIEWERLib
{
    public enum SunsetMode : int
    {
        SUNSET_NONE = 0,
        SUNSET_SWITCH = 1,
        SUNSET_GRADUALLY = 2
    }
}
