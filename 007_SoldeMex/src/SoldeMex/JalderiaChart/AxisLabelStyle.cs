namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 軸ラベル基準位置指定列挙
    /// </summary>
    public enum AxisLabelStyle { None, TopRight, BottomLeft }
}
