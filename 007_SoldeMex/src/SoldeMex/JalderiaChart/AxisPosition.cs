namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 軸位置列挙
    /// </summary>
    public enum AxisPosition { BottomLeft, TopRight, LeftOrTop = BottomLeft }
}
