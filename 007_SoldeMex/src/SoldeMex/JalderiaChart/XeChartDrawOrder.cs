namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 描画優先度
    /// </summary>
    public enum XeChartDrawOrder
    {
        /// <summary>
        /// X軸スクロール描画優先度
        /// </summary>
        XScrollDraw = 0
        ,
        /// <summary>
        /// Y軸スクロール描画優先度
        /// </summary>
        YScrollDraw
        ,
        /// <summary>
        /// 外枠描画優先度
        /// </summary>
        FrameDraw
        ,
        /// <summary>
        /// 軸線描画優先度
        /// </summary>
        AxisDraw
        ,
        /// <summary>
        /// X軸目盛線線描画優先度
        /// </summary>
        XScaleDraw
        ,
        /// <summary>
        /// Y軸目盛線描画優先度
        /// </summary>
        YScaleDraw
        ,
        /// <summary>
        /// データ描画優先度
        /// </summary>
        DataDraw
        ,
        /// <summary>
        /// 軸ラベル描画優先度
        /// </summary>
        AxisLabelDraw
        ,
        /// <summary>
        /// キャプション描画優先度
        /// </summary>
        CaptionDraw
        ,
        /// <summary>
        /// オーバーレイ描画優先度
        /// </summary>
        OverlayDraw
    }
}
