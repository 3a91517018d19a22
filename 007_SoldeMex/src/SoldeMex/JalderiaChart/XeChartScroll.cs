/*
 * Holds one axis's scroll settings: auto scroll, image stretching and two edge margins. Each
 * setter stores its field and then raises its own update event through ThrowEvent. MarginAll
 * returns the two margins summed, which the scroll drawers subtract when sizing a stretched frame.
 */
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// グラフのスクロールに関する設定を行うプロパティ
    /// </summary>
    public class  XeChartScroll : JalderiaUpdate
	{
        /// <summary>
        /// 自動スクロール
        /// </summary>
        private bool _AutoScroll;
        /// <summary>
        /// 可視画像の引き伸ばし
        /// </summary>	
        private bool _StretchImage;
        /// <summary>
        /// 右／上マージン
        /// </summary>
        private int _MarginTopRight;
        /// <summary>
        /// 左／下マージン
        /// </summary>
        private int _MarginBottomLeft;

        #region 初期化、更新処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        internal XeChartScroll()
        {
            // プロパティの初期化
            InitializeMember();
        }

        /// <summary>
        /// プロパティの初期化
        /// </summary>
        public void InitializeMember()
        {
            // The fields are set directly, so resetting to defaults raises no update events,
            // unlike the property setters.
            _AutoScroll = Default.IsAutoScroll;
            _StretchImage = Default.StretchImage;
            _MarginTopRight = Default.Margin;
            _MarginBottomLeft = Default.Margin;
        }
        #endregion

        #region プロパティ値
        /// <summary>
        /// 自動スクロール
        /// </summary>	
        public bool IsAutoScroll
        {
            set
            {
                // The field is written before the event is raised, so a listener reading
                // IsAutoScroll sees the new value. Assigning an unchanged value still raises the
                // event.
                _AutoScroll = value;
                ThrowEvent(EventID.UpdateAutoScroll, value);
            }
            get { return _AutoScroll; }
        }
        /// <summary>
        /// 可視画像の引き伸ばし
        /// </summary>	
        public bool StretchImage
        {
            set
            {
                _StretchImage = value;
                ThrowEvent(EventID.UpdateStretchImage, value);
            }
            get { return _StretchImage; }
        }
        /// <summary>
        /// 右／上マージン
        /// </summary>
        public int MarginTopRight
        {
            set
            {
                // For the X axis this holds the right gap and for the Y axis the top gap, as the
                // scroll drawers store them.
                _MarginTopRight = value;
                ThrowEvent(EventID.UpdateMarginTopRight, value);
            }
            get { return _MarginTopRight; }
        }
        /// <summary>
        /// 左／下マージン
        /// </summary>
        public int MarginBottomLeft
        {
            set
            {
                _MarginBottomLeft = value;
                ThrowEvent(EventID.UpdateMarginBottomLeft, value);
            }
            get { return _MarginBottomLeft; }
        }
        /// <summary>
        /// 左右上下マージン
        /// </summary>
        public int MarginAll
        {
            // Margins of 40 and 20 give 60, which is subtracted from the chart width or height.
            get { return _MarginBottomLeft + _MarginTopRight; }
        }
        #endregion
    }
}
