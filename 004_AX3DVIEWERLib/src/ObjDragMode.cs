/*
 * Int constants 0 and 1 naming the two ObjDragMode choices.
 */
namespace AX3DVIEWERLib
{
    public enum ObjDragMode : int
    {
        DRAG_OBJECT_FREE = 0,
        DRAG_LIGHT = 1
    }
}
