using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// グラフのデフォルト値クラス
    /// </summary>
    public static class Default
    {
        /// <summary>
        /// 表示モード
        /// </summary>
        public static readonly bool Visible = true;

        /// <summary>
        /// ラベル
        /// </summary>
        public static readonly string Label = "";

        /// <summary>
        /// 軸ラベルスタイルデフォルト値
        /// </summary>
        public static readonly AxisLabelStyle AxisLabelStyle = AxisLabelStyle.None;


        /// <summary>
        /// キャプションデフォルト値
        /// </summary>
        public static readonly string Caption = "";

        /// <summary>
        /// キャプション表示位置デフォルト値
        /// </summary>
        public static readonly CaptionPosition CaptionPosition = CaptionPosition.None;

        /// <summary>
        /// X小目盛間隔デフォルト値
        /// </summary>
        public static readonly double XCaribration = 1;

        /// <summary>
        /// Y小目盛間隔デフォルト値
        /// </summary>
        public static readonly double YCaribration = 1;

        /// <summary>
        /// フォント
        /// </summary>
        public static readonly System.Drawing.Font Font = System.Windows.Forms.Control.DefaultFont;

        /// <summary>
        /// フォント色
        /// </summary>
        public static readonly System.Drawing.Color FontColor = System.Drawing.Color.Black;

        /// <summary>
        /// 波形エリア枠線の表示／非表示。表示：True
        /// デフォルトは、表示。
        /// </summary>
        public static readonly bool FrameVisible = true;

        /// <summary>
        /// 波形エリア枠線の表示色：背景色
        /// デフォルトは銀色。
        /// </summary>
        public static readonly System.Drawing.Color FrameBackground = System.Drawing.Color.Silver;

        /// <summary>
        /// 波形エリア枠線の表示線の色
        /// デフォルトは灰色。
        /// </summary>
        public static readonly System.Drawing.Color FrameLineColor = System.Drawing.Color.Gray;

        /// <summary>
        /// 主スケールの表示スタイルデフォルト値
        /// </summary>
        public static readonly ScaleStyle ScaleStyle = SoldeMex.JalderiaChart.ScaleStyle.Inward;

        /// <summary>
        /// 副スケールの表示スタイルデフォルト値
        /// </summary>
        public static readonly ScaleStyle SubScaleStyle = SoldeMex.JalderiaChart.ScaleStyle.None;

        /// <summary>
        /// 最大値デフォルト値
        /// </summary>
        public static readonly double ShowMax = 100.0;

        /// <summary>
        /// 最小値デフォルト値
        /// </summary>
        public static readonly double ShowMin = 0.0;

        /// <summary>
        /// 主スケールのスケール幅デフォルト値
        /// </summary>
        public static readonly double ScaleStep = 10.0;

        /// <summary>
        /// 副スケールのスケール幅デフォルト値
        /// </summary>
        public static readonly double SubScaleStep = 5.0;

        /// <summary>
        /// 画像最大値自動調整の有効フラグのデフォルト
        /// </summary>
        public static readonly bool AutoMax = true;

        /// <summary>
        /// 画像最小値自動調整の有効フラグデフォルト値
        /// </summary>
        public static readonly bool AutoMin = true;

        /// <summary>
        /// 主スケール幅自動調整の有効フラグデフォルト値
        /// </summary>
        public static readonly bool AutoScaleStep = true;

        /// <summary>
        /// 副スケール幅自動調整の有効フラグデフォルト値
        /// </summary>
        public static readonly bool AutoSubScaleStep = false;

        /// <summary>
        /// 交差値の初期値
        /// </summary>
        public static readonly double Intersection = 0.0;

        /// <summary>
        /// 交差スタイルの初期値
        /// </summary>
        public static readonly IntersectionStyle IntersectionStyle = SoldeMex.JalderiaChart.IntersectionStyle.Relativity;

        /// <summary>
        /// フォーマットのデフォルト値
        /// </summary>
        public static readonly string Format = "f2";

        /// <summary>
        /// スケールラベルのデフォルト位置
        /// </summary>
        public static readonly ScaleLabelPosition ScaleLabelPosition = SoldeMex.JalderiaChart.ScaleLabelPosition.BottomLeft;

        /// <summary>
        /// 主スケール線のデフォルト表示状態（非表示）
        /// </summary>
        public static readonly bool VisibleScaleLine = false;

        /// <summary>
        /// 副スケール線のデフォルト表示状態（非表示）
        /// </summary>
        public static readonly bool VisibleSubScaleLine = false;

        /// <summary>
        /// 単位のデフォルト値
        /// </summary>
        public static readonly UnitStyle UnitStyle = UnitStyle.None;

        /// <summary>
        /// オートスクロール機能を使用するデフォルト値
        /// </summary>
        public static readonly bool IsAutoScroll = false;

        /// <summary>
        /// 伸縮表示するデフォルト値
        /// </summary>
        public static readonly bool StretchImage = true;

        /// <summary>
        /// 見え方サイズ拡張量（Margin）のデフォルト値
        /// </summary>
        public static readonly int Margin = 50;

        /// <summary>
        /// Penのデフォルト値
        /// </summary>
        public static readonly System.Drawing.Pen Pen = System.Drawing.Pens.Black;
    }
}
