namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 目盛線の種類を示す列挙
    /// </summary>
    public enum ScaleStyle { None, Outward, Inward, Intersect }
}
