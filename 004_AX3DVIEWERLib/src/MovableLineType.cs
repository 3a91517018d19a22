/*
 * Supplies the int lType values 0 to 2 for SetTwoPointLinePos.
 */
namespace AX3DVIEWERLib
{
    public enum MovableLineType : int
    {
        MEASURE_LINE_ALL = 0,
        MEASURE_LINE_POINT = 1,
        MEASURE_LINE_PARALLEL = 2
    }
}
