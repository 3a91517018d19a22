/*
 * Int constants 0 and 1 naming the Target3DDataSelect choices.
 */
namespace AX3DVIEWERLib
{
    public enum Target3DDataSelect : int
    {
        VIEW_FIRST = 0,
        VIEW_SECOND = 1
    }
}
