using System;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// エラー文字列リスト
    /// </summary>
    public static class ErrorInformation
    {
        /// <summary>
        /// 描画用スケールが設定されていない
        /// </summary>
        public static readonly string NoSetViewScale = "The scale for drawing is not set up.";

        /// <summary>
        /// 最大/最小が同じなのでスケールを作成出来ない
        /// </summary>
        public static readonly string ErrorSetScaleEqualMinMax = "Since the maximum and the minimum value of a scale are equal, a scale cannot be set up.";

        /// <summary>
        /// スケールラベルの描画位置取得に失敗した
        /// </summary>
        public static readonly string ErrorGetScaleLabelPosition = "Failed to get the drawing position of a scale label.";

        /// <summary>
        /// Xスケールラベルのセットアップに失敗した
        /// </summary>
        public static readonly string ErrorSetDrawScaleLabelX = "Failed to setup of the X scale label.";

        /// <summary>
        /// Yスケールラベルのセットアップに失敗した
        /// </summary>
        public static readonly string ErrorSetDrawScaleLabelY = "Failed to setup of the Y scale label.";

        /// <summary>
        /// Xスケールのセットアップに失敗した
        /// </summary>
        public static readonly string ErrorSetDrawScaleX = "Failed to setup of the X scale.";

        /// <summary>
        /// Yスケールのセットアップに失敗した
        /// </summary>
        public static readonly string ErrorSetDrawScaleY = "Failed to setup of the Y scale.";

        /// <summary>
        /// Graph Data Nothing!!
        /// </summary>
        public static readonly string NoGraphData = "Nothing XeChartData!!";

        /// <summary>
        /// Graph Scale Nothing!!
        /// </summary>
        public static readonly string NoGraphScale = "Nothing XeChartScale!!";

        /// <summary>
        /// Graph Exception!!
        /// </summary>
        public static readonly string ErrorSystem = "Occured System Exception!!";

        /// <summary>
        /// XAxis Start Draw Failed!!
        /// </summary>
        public static readonly string ErrorGetStartPointOfXAxis = "Failed To Get Start Point To Drawing X XeChartAxis!!";
        
        /// <summary>
        /// XAxis End Draw Failed!!
        /// </summary>
        public static readonly string ErrorGetEndPointOfXAxis = "Failed To Get End Point To Drawing X XeChartAxis!!";
        
        /// <summary>
        /// YAxis Start Draw Failed!!
        /// </summary>
        public static readonly string ErrorGetStartPointOfYAxis = "Failed To Get Start Point To Drawing Y XeChartAxis!!";

        /// <summary>
        /// YAxis End Draw Failed!!
        /// </summary>
        public static readonly string ErrorGetEndPointOfYAxis = "Failed To Get End Point To Drawing Y XeChartAxis!!";
    }
}
