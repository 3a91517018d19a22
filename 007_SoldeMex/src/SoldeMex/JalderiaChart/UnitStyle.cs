namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 単位指定の種類を示す列挙
    /// </summary>
    public enum UnitStyle { None, Last, All, AxisTopRight, FrameTopRight }
}
