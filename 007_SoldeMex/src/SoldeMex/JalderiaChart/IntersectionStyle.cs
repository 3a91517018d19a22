namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 交点指定の位置関係を示す列挙
    /// </summary>
    public enum IntersectionStyle { Relativity, Absolutely, Relative = Relativity, Relatively = Relativity }
}
