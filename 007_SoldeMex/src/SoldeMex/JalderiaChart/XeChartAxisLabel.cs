/*
 * Holds the text, font and style of an axis label, resetting them to defaults on construction and
 * through InitializeMember. The Label and AxisLabelStyle setters raise update events with the new
 * value wrapped in an object array. The font is exposed read-only and is changed in place rather
 * than replaced.
 */
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart {
    /// <summary>
    /// JalderiaChartで使用する軸のラベル
    /// </summary>
    public class XeChartAxisLabel : JalderiaUpdate {
        private string _Label;
        private XeChartFont _GraphFont;
        private AxisLabelStyle _AxisLabelStyle;

        /// <summary>
        /// XeChartAxisLabelクラスのコンストラクタです。
        /// </summary>
        public XeChartAxisLabel() {
            //各プロパティメンバの初期化
            InitializeMember();
        }

        #region パブリック メソッド
        /// <summary>
        /// 軸ラベルの初期化
        /// </summary>
        public void InitializeMember() {
            _Label = Default.Label;
            // The existing font object is reset rather than replaced, so references already handed
            // out through XeChartFont stay valid.
            if (_GraphFont == null) {
                _GraphFont = new XeChartFont();
            } else {
                _GraphFont.InitializeMember();
            }
            _AxisLabelStyle = Default.AxisLabelStyle;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 軸ラベルの表示内容となるテキストを取得、設定します。
        /// </summary>
        public string Label {
            get {
                return _Label;
            }
            set {
                // A null label falls back to Default.Label and returns before ThrowEvent, so no
                // UpdateAxisLabel event is raised in that case.
                if (value == null) {
                    _Label = Default.Label;
                    return;
                }
                _Label = value;
                // The value is wrapped in an object array, whereas XeChartAxis passes its value
                // directly.
                ThrowEvent(EventID.UpdateAxisLabel, new object[] { value });
            }
        }

        /// <summary>
        /// 軸ラベルのフォントなどを設定します。
        /// </summary>
        public XeChartFont XeChartFont {
            get {
                return _GraphFont;
            }
        }

        /// <summary>
        /// 軸ラベルのスタイルを取得、設定します。
        /// </summary>
        public AxisLabelStyle AxisLabelStyle {
            get {
                return _AxisLabelStyle;
            }
            set {
                _AxisLabelStyle = value;
                ThrowEvent(EventID.UpdateAxisLabelStyle, new object[] { value });
            }
        }
        #endregion
    }
}
