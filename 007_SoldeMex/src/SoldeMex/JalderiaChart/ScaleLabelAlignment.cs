namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// スケールラベルの描画位置指定 
    /// </summary>
    public enum ScaleLabelAlignment
    {
        /// <summary>
        /// 左上揃え（目盛＞ラベルの順）
        /// </summary>
        TopLeft
        ,
        /// <summary>
        /// 中央寄せ
        /// </summary>
        Center
        ,
        /// <summary>
        /// 右下寄せ（ラベル＞目盛の順）
        /// </summary>
        BottomRight
    }
}
