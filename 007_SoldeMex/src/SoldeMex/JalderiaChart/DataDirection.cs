/*
 * Names the four directions data can run, both ways horizontally and vertically.
 */
namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// データの方向指定列挙
    /// </summary>
    public enum DataDirection
    {
        LeftToRight,
        RightToLeft,
        BottomToTop,
        TopToBottom,
    }
}
