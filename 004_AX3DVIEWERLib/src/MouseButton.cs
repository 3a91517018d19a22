/*
 * Int constants 0 and 1 naming the two MouseButton choices.
 */
namespace AX3DVIEWERLib
{
    public enum MouseButton : int
    {
        MOUSE_BUTTON_LEFT = 0,
        MOUSE_BUTTON_RIGHT = 1
    }
}
