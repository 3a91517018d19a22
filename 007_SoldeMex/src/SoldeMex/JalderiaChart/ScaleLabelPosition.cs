/*
 * Named placements for scale labels; ScaleDraw picks a label positioning strategy from this value.
 */
namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// スケールラベル描画位置指定
    /// </summary>
    public enum ScaleLabelPosition
    {
        None
        ,
        TopRight
        ,
        BottomLeft
        ,
        BottomLeftOfAxis
        ,
        TopRightOfAxis
    }
}
