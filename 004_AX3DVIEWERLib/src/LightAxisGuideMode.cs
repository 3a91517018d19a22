/*
 * Int constants 0 to 2 naming the LightAxisGuideMode choices.
 */
namespace AX3DVIEWERLib
{
    public enum LightAxisGuideMode : int
    {
        LIGHTAXIS_NONE = 0,
        LIGHTAXIS_ONDRAGGING = 1,
        LIGHTAXIS_FULLTIME = 2
    }
}
