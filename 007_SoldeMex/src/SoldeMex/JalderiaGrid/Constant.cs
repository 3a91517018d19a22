/*
 * Holds fixed grid values: a font resize rate, selected-line width and height, and a string-size
 * margin rate.
 */
namespace SoldeMex.JalderiaGrid
{
    public static class Constant
    {
        public const float FONT_RESIZE_RATE = 0.5f;
        public const int SELECTED_LINE_WIDTH = 5;
        public const int SELECTED_LINE_HEIGHT = 5;
        public const float STRING_SIZE_MARGIN_RATE = 1.05f;
    }
}
