/*
 * Int constants 0 to 2, laid out like LightAxisGuideMode's.
 */
namespace AX3DVIEWERLib
{
    public enum ObjAxisGuideMode : int
    {
        OBJAXIS_NONE = 0,
        OBJAXIS_ONDRAGGING = 1,
        OBJAXIS_FULLTIME = 2
    }
}
