namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// キャプション描画位置指定
    /// </summary>
    public enum CaptionPosition { None, Top, Bottom }
}
