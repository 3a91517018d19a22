/*
 * Holds a chart caption's text, font and position, plus the size and location it is drawn at.
 * InitializeMember resets the text and position to Default and resets the font in place, leaving
 * DrawSize and DrawLocation untouched. The Caption and CaptionPosition setters raise update events
 * carrying the stored value in an object array. DrawSize and DrawLocation are internal and are set
 * without raising any event.
 */
using System.Drawing;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart {
    /// <summary>
    /// JalderiaChartで使用するキャプション
    /// </summary>
    public class XeChartCaption : JalderiaUpdate {
        private string _Caption;
        private XeChartFont _GraphFont;
        private CaptionPosition _CaptionPosition;
        /// <summary>
        /// These start empty and keep whatever was last assigned, because InitializeMember does not
        /// clear them.
        /// </summary>
        private SizeF _DrawSize = SizeF.Empty;
        private PointF _DrawLocation = PointF.Empty;

        /// <summary>
        /// XeChartCaptionクラスのコンストラクタです。
        /// </summary>
        internal XeChartCaption() {
            //各プロパティメンバの初期化
            InitializeMember();
        }
        #region パブリック メソッド
        /// <summary>
        /// キャプションの初期化
        /// </summary>
        public void InitializeMember() {
            this._Caption = Default.Caption;
            // Reusing the existing font object keeps references returned by XeChartFont pointing
            // at the live font.
            if (this._GraphFont == null) {
                this._GraphFont = new XeChartFont();
            } else {
                this._GraphFont.InitializeMember();
            }
            this._CaptionPosition = Default.CaptionPosition;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// グラフのキャプションの表示内容となるテキストを取得、設定します。
        /// </summary>
        public string Caption {
            get {
                return _Caption;
            }
            set {
                // Unlike XeChartAxisLabel.Label, a null here is replaced by Default.Caption and
                // the event is still raised, carrying the stored text rather than null.
                if (value == null) {
                    _Caption = Default.Caption;
                } else {
                    _Caption = value;
                }
                ThrowEvent(EventID.UpdateCaption, new object[] { _Caption });
            }
        }

        /// <summary>
        /// グラフのキャプションのフォントなどを設定します。
        /// </summary>
        public XeChartFont XeChartFont {
            get {
                return _GraphFont;
            }
        }

        /// <summary>
        /// グラフのキャプションの位置を取得、設定します。
        /// </summary>
        public CaptionPosition CaptionPosition {
            get {
                return _CaptionPosition;
            }
            set {
                _CaptionPosition = value;
                ThrowEvent(EventID.UpdateCaptionPosition, new object[] { value });
            }
        }

        /// <summary>
        /// Captionの描画サイズを取得する。
        /// </summary>
        internal SizeF DrawSize {
            get {
                return _DrawSize;
            }
            set {
                // Stored without raising an event, unlike the public setters.
                _DrawSize = value;
            }
        }

        /// <summary>
        /// Captionの描画位置を取得する。
        /// </summary>
        internal PointF DrawLocation {
            get {
                return _DrawLocation;
            }
            set {
                _DrawLocation = value;
            }
        }
        #endregion
    }
}
