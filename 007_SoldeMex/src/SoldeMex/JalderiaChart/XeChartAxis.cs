/*
 * Holds the pen, visibility and position of one chart axis, starting from the values in Default
 * with Position set to BottomLeft. Setting Pen or Visible raises an update event through
 * ThrowEvent carrying the new value, while changing Position raises none.
 */
using System.Drawing;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart {
    /// <summary>
    /// JalderiaChartで使用する軸の定義
    /// </summary>
    public class XeChartAxis : JalderiaUpdate {
        private Pen _Pen;
        private bool _Visible;
        private AxisPosition _Position;

        /// <summary>
        /// XeChartAxisクラスのコンストラクタです。
        /// </summary>
        internal XeChartAxis() {
            //各プロパティメンバの初期化
            InitializeMember();
        }

        #region パブリック メソッド
        /// <summary>
        /// プロパティメンバ初期化メソッド
        /// </summary>
        public void InitializeMember() {
            // The default pen is cloned so that changes to this axis's pen leave the shared
            // default pen untouched.
            _Pen = (Pen)Default.Pen.Clone();
            _Visible = Default.Visible;
            _Position = AxisPosition.BottomLeft;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 軸を描画する時に使用するPenを取得・設定します。
        /// </summary>
        public Pen Pen {
            get {
                return _Pen;
            }
            set {
                // The assigned Pen is stored as given, not cloned.
                _Pen = value;
                ThrowEvent(EventID.UpdatePen, value);
            }
        }

        /// <summary>
        /// 軸を表示するかどうかを取得・設定します。
        /// </summary>
        public bool Visible {
            get {
                return _Visible;
            }
            set {
                _Visible = value;
                ThrowEvent(EventID.UpdateVisible, value);
            }
        }

        /// <summary>
        /// 軸の位置を取得・設定します。
        /// </summary>
        public AxisPosition Position {
            get {
                return _Position;
            }
            set {
                // No event is raised here, so update listeners are not told about a position
                // change.
                _Position = value;
            }
        }
        #endregion
    }
}
