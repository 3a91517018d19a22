using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// イベント管理クラス
    /// </summary>
    public class EventManager : JalderiaUpdate
    {
        /// <summary>
        /// JalderiaChartオブジェクト
        /// </summary>
        private JalderiaChart _Chart = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="chart">Chartオブジェクト</param>
        public EventManager(JalderiaChart chart)
        {
            // The chart is stored for use by subclasses or later calls. UpdateEvent subscribers
            // are raised through ReceiveEvent.
            _Chart = chart;
        }

        /// <summary>
        /// イベントメッセージを受け取る関数
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e"></param>
        internal void ReceiveEvent(object sender, UpdateEventArgs e)
        {
            // Forwards a part's update to every UpdateEvent subscriber, including each ScaleDraw,
            // which recomputes its auto ranges from it.
            OnUpdateEvent(sender, e);
        }
    }
}
