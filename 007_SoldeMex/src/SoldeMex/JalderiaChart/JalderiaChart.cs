/*
 * Implements a Windows Forms user control that draws a chart from keyed data series, scales and
 * overlays, each kept in a list and found by linear search on its key. The constructor first
 * builds the event manager and one shared update handler. The scrolls, each data series made by
 * CreateXeChartData and both axes of each scale made by CreateXeChartScale subscribe to that
 * handler, so their setting changes reach the manager. Painting goes through DrawControl. It clips
 * to the client area and calls the delegates in _DrawList in the order given by the DrawOrders
 * array. Each delegate belongs to a drawer object built with this control, except the overlay
 * step, which the control draws itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 複数データを表示するグラフのクラス
    /// </summary>
    public class JalderiaChart : UserControl
    {
        #region member

        /// <summary>
        /// 描画順
        /// </summary>
        private XeChartDrawOrder[] _DrawOrders;

        /// <summary>
        /// データリスト
        /// </summary>
        private List<XeChartData> _DataList;

        /// <summary>
        /// X軸のスクロール値
        /// </summary>
        private XeChartScroll _XScroll;

        /// <summary>
        /// Y軸のスクロール値
        /// </summary>
        private XeChartScroll _YScroll;

        /// <summary>
        /// X方向の軸
        /// </summary>
        private XeChartAxis _XAxis;

        /// <summary>
        /// Y方向の軸
        /// </summary>
        private XeChartAxis _YAxis;

        /// <summary>
        /// スケールリスト
        /// </summary>
        private List<JalderiaChartScale> _ScaleList;

        /// <summary>
        /// 選択中のスケールリストのキー
        /// </summary>
        private string _SelectedScaleKey;

        /// <summary>
        /// 表題
        /// </summary>
        private XeChartCaption _Caption;

        /// <summary>
        /// X方向の軸のラベル
        /// </summary>
        private XeChartAxisLabel _XLabel;

        /// <summary>
        /// Y方向の軸のラベル
        /// </summary>
        private XeChartAxisLabel _YLabel;

        /// <summary>
        /// 表示するテキストのフォント
        /// </summary>
        private XeChartFont _TextFont;

        /// <summary>
        /// 表示枠
        /// </summary>
        private XeChartFrame _Frame;

        /// <summary>
        /// 重ね合わせリスト
        /// </summary>
        private List<IOverlay> _OverlayList;

        /// <summary>
        /// 描画のデリゲート
        /// </summary>
        private Dictionary<XeChartDrawOrder, DrawXeChart> _DrawList;

        /// <summary>
        /// X方向のスクロール値を描画するクラス
        /// </summary>
        private ScrollDraw _XScrollDraw;

        /// <summary>
        /// Y方向のスクロール値を描画するクラス
        /// </summary>
        private ScrollDraw _YScrollDraw;

        /// <summary>
        /// 外枠を描画するクラス
        /// </summary>
        private FrameDraw _FrameDraw;

        /// <summary>
        /// 基準線を描画するクラス
        /// </summary>
        private AxisDraw _AxisDraw;

        /// <summary>
        /// X方向の軸を描画するクラス
        /// </summary>
        private XScaleDraw _XScaleDraw;

        /// <summary>
        /// Y方向の軸を描画するクラス
        /// </summary>
        private YScaleDraw _YScaleDraw;

        /// <summary>
        /// 値をグラフ化するクラス
        /// </summary>
        private DataDraw _DataDraw;

        /// <summary>
        /// 軸を描くクラス
        /// </summary>
        private AxisLabelDraw _AxisLabelDraw;

        /// <summary>
        /// 表題を描画するクラス
        /// </summary>
        private CaptionDraw _CaptionDraw;

        /// <summary>
        /// イベント管理用クラス
        /// </summary>
        private EventManager _EventManager;

        /// <summary>
        /// コントロール内のイベントハンドラー受信用
        /// </summary>
        private UpdateEventHandler _UpdateEventHandlerReceive;

        /// <summary>
        /// グラフに描画するデリゲート
        /// </summary>
        /// <param name="g"></param>
        public delegate void DrawXeChart(Graphics g);

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JalderiaChart()
        {
            // InitializeStyle is virtual and runs during construction, so an override in a derived
            // class runs before that class's own constructor body has set its fields.
            InitializeComponent();
            InitializeStyle();
            InitializeMember();
        }

        /// <summary>
        /// メンバーの初期化
        /// </summary>
        private void InitializeMember()
        {
            // The event manager and its handler delegate are created first because the next call
            // subscribes _UpdateEventHandlerReceive to both scrolls; if that came first, the
            // handler would still be null and scroll updates would not reach the manager.
            InitializeEventManager();
            InitializeMemberRelatedData();
            InitializeMemberRelatedDrawing();
        }

        /// <summary>
        /// データ関連のメンバーの初期化
        /// </summary>
        private void InitializeMemberRelatedData()
        {
            _DataList = new List<XeChartData>();
            _XScroll = new XeChartScroll();
            _YScroll = new XeChartScroll();
            _XAxis = new XeChartAxis();
            _YAxis = new XeChartAxis();
            _ScaleList = new List<JalderiaChartScale>();
            _SelectedScaleKey = null;
            _Caption = new XeChartCaption();
            _XLabel = new XeChartAxisLabel();
            _YLabel = new XeChartAxisLabel();
            _TextFont = new XeChartFont();
            // The frame starts 20 pixels inside each edge of the size at construction; with the
            // 150 by 150 default size of a UserControl this gives the rectangle (20, 20, 110,
            // 110), and nothing in this class recomputes it when the control is resized.
            _Frame = new XeChartFrame(new Rectangle(20, 20, Width - 40, Height - 40));
            _OverlayList = new List<IOverlay>();

            // Scroll changes feed the same handler as data series and scale axes, so every kind of
            // setting change passes through the one event manager.
            _XScroll.UpdateEvent += _UpdateEventHandlerReceive;
            _YScroll.UpdateEvent += _UpdateEventHandlerReceive;
        }

        /// <summary>
        /// 描画関連のメンバーを初期化する
        /// </summary>
        private void InitializeMemberRelatedDrawing()
        {
            // Each draw step is stored under its draw-order value; a dictionary holds one delegate
            // per value, so adding the same value twice would throw.
            _DrawList = new Dictionary<XeChartDrawOrder, DrawXeChart>();
            _XScrollDraw = new XScrollDraw(this);
            _YScrollDraw = new YScrollDraw(this);
            _FrameDraw = new FrameDraw(this);
            _AxisDraw = new AxisDraw(this);
            _XScaleDraw = new XScaleDraw(this);
            _YScaleDraw = new YScaleDraw(this);
            _DataDraw = new DataDraw(this);
            _AxisLabelDraw = new AxisLabelDraw(this);
            _CaptionDraw = new CaptionDraw(this);

            _DrawList.Add(XeChartDrawOrder.XScrollDraw, _XScrollDraw.Draw);
            _DrawList.Add(XeChartDrawOrder.YScrollDraw, _YScrollDraw.Draw);
            _DrawList.Add(XeChartDrawOrder.FrameDraw, _FrameDraw.Draw);
            _DrawList.Add(XeChartDrawOrder.AxisDraw, _AxisDraw.Draw);
            _DrawList.Add(XeChartDrawOrder.XScaleDraw, _XScaleDraw.Draw);
            _DrawList.Add(XeChartDrawOrder.YScaleDraw, _YScaleDraw.Draw);
            _DrawList.Add(XeChartDrawOrder.DataDraw, _DataDraw.Draw);
            _DrawList.Add(XeChartDrawOrder.AxisLabelDraw, _AxisLabelDraw.Draw);
            _DrawList.Add(XeChartDrawOrder.CaptionDraw, _CaptionDraw.Draw);
            // Overlays are drawn by this control's own DrawOverlay rather than by a separate
            // drawer, in the order they were added to the overlay list.
            _DrawList.Add(XeChartDrawOrder.OverlayDraw, DrawOverlay);

            // The default order is every defined enum value, which Enum.GetValues returns sorted
            // by numeric value, so the numbers declared in XeChartDrawOrder decide which step
            // paints over which.
            _DrawOrders = (XeChartDrawOrder[])Enum.GetValues(typeof(XeChartDrawOrder));
        }

        /// <summary>
        /// イベント関連のメンバーを初期化する
        /// </summary>
        private void InitializeEventManager()
        {
            // The handler delegate wraps the manager's ReceiveEvent and is the single instance
            // subscribed everywhere, which lets the later -= in DeleteXeChartScale match the
            // earlier +=.
            _EventManager = new EventManager(this);
            _UpdateEventHandlerReceive = new UpdateEventHandler(_EventManager.ReceiveEvent);
        }

        #region プロパティ

        /// <summary>
        /// 描画順
        /// </summary>
        public virtual XeChartDrawOrder[] DrawOrders
        {
            // Returns the live array, so changing one of its elements changes the next paint's
            // order; the setter stores the caller's array without copying or checking it.
            get { return _DrawOrders; }
            set { _DrawOrders = value; }
        }

        /// <summary>
        /// データリスト
        /// </summary>
        internal virtual List<XeChartData> DataList
        {
            // Returns the live list rather than a copy; series added through it skip the
            // duplicate-key check and the update-event subscription done in CreateXeChartData.
            get { return _DataList; }
        }

        /// <summary>
        /// スケールのコレクション
        /// </summary>
        internal virtual List<JalderiaChartScale> ScaleList
        {
            // Also the live list, so scales added directly are not subscribed to the shared
            // handler.
            get { return _ScaleList; }
        }

        /// <summary>
        /// 重ね合わせのリスト
        /// </summary>
        internal virtual List<IOverlay> OverlayList
        {
            get { return _OverlayList; }
        }

        /// <summary>
        /// データの数
        /// </summary>
        public virtual int DataCount
        {
            // Counts every series in the list, whether or not it is drawn.
            get { return _DataList.Count; }
        }

        /// <summary>
        /// X軸のスクロールプロパティ
        /// </summary>
        public virtual XeChartScroll XScroll
        {
            get { return _XScroll; }
        }

        /// <summary>
        /// Y軸のスクロールプロパティ
        /// </summary>
        public virtual XeChartScroll YScroll
        {
            get { return _YScroll; }
        }

        /// <summary>
        /// X方向の軸プロパティ
        /// </summary>
        public virtual XeChartAxis XAxis
        {
            get { return _XAxis; }
        }

        /// <summary>
        /// Y方向の軸プロパティ
        /// </summary>
        public virtual XeChartAxis YAxis
        {
            get { return _YAxis; }
        }

        /// <summary>
        /// スケールの個数
        /// </summary>
        public virtual int ScaleCount
        {
            get { return _ScaleList.Count; }
        }

        /// <summary>
        /// 選択されているスケールのキー
        /// </summary>
        public virtual string SelectedScaleKey
        {
            get { return _SelectedScaleKey; }
            // No check ties the key to an entry in the scale list; it starts as null and any
            // string is accepted.
            set { _SelectedScaleKey = value; }
        }

        /// <summary>
        /// 表題プロパティ
        /// </summary>
        public virtual XeChartCaption Caption
        {
            get { return _Caption; }
        }

        /// <summary>
        /// X方向の軸ラベルプロパティ
        /// </summary>
        public virtual XeChartAxisLabel XLabel
        {
            get { return _XLabel; }
        }

        /// <summary>
        /// Y方向の軸ラベルプロパティ
        /// </summary>
        public virtual XeChartAxisLabel YLabel
        {
            get { return _YLabel; }
        }

        /// <summary>
        /// 表示するフォントプロパティ
        /// </summary>
        public virtual XeChartFont TextFont
        {
            get { return _TextFont; }
        }

        /// <summary>
        /// 表示枠のプロパティ
        /// </summary>
        public virtual XeChartFrame Frame
        {
            get { return _Frame; }
        }
        
        /// <summary>
        /// 重ね合わせの数
        /// </summary>
        public virtual int OverlayCount
        {
            get { return _OverlayList.Count; }
        }

        /// <summary>
        /// 本コントロールのイベント管理クラスのプロパティ
        /// </summary>
        internal virtual EventManager EventManager
        {
            get { return _EventManager; }
        }

        #endregion

        #region データリストの設定メソッド

        /// <summary>
        /// データクラスを新規に作成する
        /// </summary>
        /// <param name="key">新規に作成するデータクラスのキー</param>
        /// <returns>成功した場合、作成されたデータクラスを返す。失敗した場合、nullを返す</returns>
        public virtual XeChartData CreateXeChartData(string key)
        {
            try
            {
                // A key already present makes creation fail with null instead of replacing the
                // existing series; keys are compared with Equals and the first match counts.
                if (ContainsXeChartDataInDataList(key) == true)
                {
                    return null;
                }

                XeChartData data = new XeChartData(key);

                // 設定を更新した際のイベントを受け取る
                data.UpdateEvent += _UpdateEventHandlerReceive;

                // The series is subscribed to the shared handler before it joins the list, so
                // updates it raises from now on reach the event manager.
                _DataList.Add(data);

                return data;
            }
            catch (Exception)
            {
                // Any exception from the duplicate check or the constructor is swallowed and
                // reported as null, the same result as a duplicate key, so callers cannot tell the
                // two apart.
                return null;
            }
        }

        /// <summary>
        /// 指定したキーを持つデータクラスを返す
        /// </summary>
        /// <param name="key">検索するデータクラスのキー</param>
        /// <returns>成功した場合、データクラスを返す。失敗した場合、nullを返す</returns>
        public virtual XeChartData GetXeChartData(string key)
        {
            try
            {
                // Returns the first series whose key matches, or null when none does; the try only
                // turns an exception during the search into null.
                XeChartData data = GetXeChartDataFromDataList(key);
                return data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 指定したキーを持つデータクラスを削除する
        /// </summary>
        /// <param name="key">削除するデータクラスのキー</param>
        public virtual void DeleteXeChartData(string key)
        {
            // Unlike GetXeChartData, exceptions from the search are not caught here and reach the
            // caller; a key that matches nothing does nothing.
            XeChartData data = GetXeChartDataFromDataList(key);

            if (data != null)
            {
                DeleteXeChartDataFromDataList(data);
            }
        }

        /// <summary>
        /// データクラスをリストから削除する
        /// </summary>
        /// <param name="data">削除するデータクラス</param>
        public void DeleteXeChartData(XeChartData data)
        {
            // Goes through the same virtual helper as the key overload, so a derived class's
            // override covers both; List.Remove returns false and changes nothing when the item is
            // absent.
            DeleteXeChartDataFromDataList(data);
        }

        #endregion

        #region データリストの設定を行うメソッド

        /// <summary>
        /// 指定したキーを持つデータクラスがリスト内に存在するか判定する
        /// </summary>
        /// <param name="key"></param>
        /// <returns>成功した場合、true。失敗した場合、false</returns>
        protected virtual bool ContainsXeChartDataInDataList(string key)
        {
            // Linear search that stops at the first series whose Key equals the given key.
            foreach (XeChartData data in _DataList)
            {
                if (data.Key.Equals(key))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定したキーを持つデータクラスを取得する
        /// </summary>
        /// <param name="key"></param>
        /// <returns>成功した場合、データクラスを返す。失敗した場合、nullを返す</returns>
        protected virtual XeChartData GetXeChartDataFromDataList(string key)
        {
            foreach (XeChartData data in _DataList)
            {
                if (data.Key.Equals(key))
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// データクラスをリストから削除する
        /// </summary>
        /// <param name="data">削除するデータクラス</param>
        protected virtual void DeleteXeChartDataFromDataList(XeChartData data)
        {
            // Both public delete methods pass through this overridable step, so removal behaviour
            // can be changed in one place.
            _DataList.Remove(data);
        }

        #endregion

        #region スケールリストの設定メソッド

        /// <summary>
        /// スケールを新規に作成する
        /// </summary>
        /// <param name="key">新規に作成するスケールのキー</param>
        /// <returns>成功した場合、作成されたスケールを返す。失敗した場合、nullを返す</returns>
        public virtual JalderiaChartScale CreateXeChartScale(string key)
        {
            try
            {
                // As with data series, a duplicate key returns null and leaves the existing scale
                // in place.
                if (ContainsXeChartScaleInScaleList(key) == true)
                {
                    return null;
                }

                JalderiaChartScale scale = new JalderiaChartScale(key);
                _ScaleList.Add(scale);
                // Both axes of the new scale subscribe the shared handler once it is in the list;
                // DeleteXeChartScale by key removes these subscriptions again.
                scale.XScale.UpdateEvent += _UpdateEventHandlerReceive;
                scale.YScale.UpdateEvent += _UpdateEventHandlerReceive;
                return scale;
            }
            catch (Exception)
            {
                // Exceptions from the duplicate check, the constructor or the subscriptions all
                // end up as null.
                return null;
            }
        }

        /// <summary>
        /// 指定したキーを持つスケールを返す
        /// </summary>
        /// <param name="key">検索するスケールのキー</param>
        /// <returns>成功した場合、スケールを返す。失敗した場合、nullを返す</returns>
        public virtual JalderiaChartScale GetJalderiaChartScale(string key)
        {
            try
            {
                JalderiaChartScale scale = GetJalderiaChartScaleFromScaleList(key);
                return scale;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 指定したキーを持つスケールを削除する
        /// </summary>
        /// <param name="key">削除するスケールのキー</param>
        public virtual void DeleteXeChartScale(string key)
        {
            try
            {
                JalderiaChartScale scale = GetJalderiaChartScaleFromScaleList(key);
                if (scale != null)
                {
                    // The scale is removed from the list first, then its two axis subscriptions
                    // are removed; any exception along the way is swallowed, so the caller gets no
                    // sign of failure.
                    DeleteXeChartScaleFromScaleList(scale);
                    
                    scale.XScale.UpdateEvent -= _UpdateEventHandlerReceive;
                    scale.YScale.UpdateEvent -= _UpdateEventHandlerReceive;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// スケールをリストから削除する
        /// </summary>
        /// <param name="scale">削除するスケール</param>
        public void DeleteXeChartScale(JalderiaChartScale scale)
        {
            // This overload only removes the scale from the list through the helper and does not
            // touch its axes' event subscriptions.
            DeleteXeChartScaleFromScaleList(scale);
        }

        #endregion

        #region スケールリストの設定を行うメソッド

        /// <summary>
        /// 指定したキーを持つスケールがリスト内に存在するか判定する
        /// </summary>
        /// <param name="key"></param>
        /// <returns>成功した場合、true。失敗した場合、false</returns>
        protected virtual bool ContainsXeChartScaleInScaleList(string key)
        {
            // Linear search over the scales, matching on Key with Equals.
            foreach (JalderiaChartScale scale in _ScaleList)
            {
                if (scale.Key.Equals(key))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定したキーを持つスケールを取得する
        /// </summary>
        /// <param name="key"></param>
        /// <returns>成功した場合、スケールを返す。失敗した場合、nullを返す</returns>
        protected virtual JalderiaChartScale GetJalderiaChartScaleFromScaleList(string key)
        {
            foreach (JalderiaChartScale scale in _ScaleList)
            {
                if (scale.Key.Equals(key))
                {
                    return scale;
                }
            }
            return null;
        }

        /// <summary>
        /// スケールをリストから削除する
        /// </summary>
        /// <param name="scale">削除するスケール</param>
        protected virtual void DeleteXeChartScaleFromScaleList(JalderiaChartScale scale)
        {
            _ScaleList.Remove(scale);
        }

        #endregion

        #region 重ね合わせリストの設定メソッド

        /// <summary>
        /// 重ね合わせクラスをリストに追加する
        /// </summary>
        /// <param name="overlay">追加するオブジェクト</param>
        /// <returns>成功した場合、true。失敗した場合、false</returns>
        public virtual bool AddOverlay(IOverlay overlay)
        {
            try
            {
                // A null overlay or a failing key lookup ends in the catch and returns false; a
                // duplicate key also returns false, without calling SetUp.
                if (ContainsIOverlayInOverlayList(overlay.Key) == true)
                {
                    return false;
                }

                // 重ね合わせクラスの初期化
                overlay.SetUp(this);

                // リストに追加する
                _OverlayList.Add(overlay);

                // SetUp runs before the overlay joins the list, so an overlay whose SetUp throws
                // is never added and never drawn.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 指定したキーを持つオブジェクトを返す
        /// </summary>
        /// <param name="key">検索するオブジェクトのキー</param>
        /// <returns>成功した場合、オブジェクトを返す。失敗した場合、nullを返す</returns>
        public virtual IOverlay GetOverlay(string key)
        {
            // Unlike the other getters, this has no try, so an exception from the search reaches
            // the caller.
            IOverlay overlay = GetIOverlayFromOverlayList(key);
            return overlay;
        }

        /// <summary>
        /// 指定したキーを持つオブジェクトを削除する
        /// </summary>
        /// <param name="key">削除するオブジェクトのキー</param>
        public virtual void DeleteOverlay(string key)
        {
            try
            {
                IOverlay overlay = GetIOverlayFromOverlayList(key);
                if (overlay != null)
                {
                    // The helper calls TearDown before removing, so a found overlay is torn down
                    // exactly once through this path.
                    DeleteIOverlayFromOverlayList(overlay);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 指定したオブジェクトを削除する
        /// </summary>
        /// <param name="overlay">削除するオブジェクト</param>
        public virtual void DeleteOverlay(IOverlay overlay)
        {
            try
            {
                // If TearDown inside the helper throws, the overlay stays in the list and the
                // exception is swallowed here.
                DeleteIOverlayFromOverlayList(overlay);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 重ね合わせリストの設定を行うメソッド

        /// <summary>
        /// 指定したキーを持つオブジェクトがリスト内に存在するか判定する
        /// </summary>
        /// <param name="key"></param>
        /// <returns>成功した場合、true。失敗した場合、false</returns>
        protected virtual bool ContainsIOverlayInOverlayList(string key)
        {
            // Linear search matching each overlay's Key with Equals; the first match wins.
            foreach (IOverlay overlay in _OverlayList)
            {
                if (overlay.Key.Equals(key))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定したキーを持つオブジェクトを取得する
        /// </summary>
        /// <param name="key"></param>
        /// <returns>成功した場合、オブジェクトを返す。失敗した場合、nullを返す</returns>
        protected virtual IOverlay GetIOverlayFromOverlayList(string key)
        {
            foreach (IOverlay overlay in _OverlayList)
            {
                if (overlay.Key.Equals(key))
                {
                    return overlay;
                }
            }
            return null;
        }

        /// <summary>
        /// リストからオブジェクトを削除する
        /// </summary>
        /// <param name="overlay">削除するオブジェクト</param>
        protected virtual void DeleteIOverlayFromOverlayList(IOverlay overlay)
        {
            // 重ね合わせクラスの後処理
            overlay.TearDown(this);

            // リストから削除する
            _OverlayList.Remove(overlay);
        }

        #endregion

        #region 描画メソッド

        /// <summary>
        /// コントロールの描画パターンの初期化
        /// </summary>
        protected virtual void InitializeStyle()
        {
            // ResizeRedraw invalidates the whole control on every resize, so the chart is
            // repainted at the new size rather than only the newly exposed strip.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 描画の初期化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Base OnPaint raises the Paint event first, so handlers attached to Paint draw
                // beneath the chart.
                base.OnPaint(e);

                // Any exception during chart drawing is swallowed, so a failed paint does not
                // raise an error out of the paint message.
                DrawControl(e.Graphics);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="g"></param>
        protected virtual void DrawControl(Graphics g)
        {
            try
            {
                // A null order array means nothing of the chart is drawn, though the control's
                // background is still painted by the framework.
                if (_DrawOrders == null)
                {
                    return;
                }

                // The current clip is saved to put back later; the getter returns a copy, so the
                // clone below is changed and then assigned rather than edited in place.
                Region region = g.Clip;

                using (Region clone = region.Clone())
                {
                    // For example, on a 200 by 100 control the drawing steps are limited to the
                    // intersection of the paint clip with (0, 0, 200, 100).
                    clone.Intersect(new Rectangle(0, 0, Width, Height));
                    g.Clip = clone;

                    foreach (XeChartDrawOrder drawOrder in _DrawOrders)
                    {
                        // Values not defined in the enum, such as a number cast to
                        // XeChartDrawOrder, and values with no registered delegate are skipped
                        // instead of throwing.
                        if (Enum.IsDefined(typeof(XeChartDrawOrder), drawOrder) == false || _DrawList.ContainsKey(drawOrder) == false)
                        {
                            continue;
                        }

                        // Steps run one after another on the same Graphics, so each later step
                        // paints over the earlier ones.
                        _DrawList[drawOrder](g);
                    }

                    // The saved region is put back before the using block ends, so the clone is no
                    // longer the clip when it is disposed.
                    g.Clip = region;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 重ね合わせの描画
        /// </summary>
        /// <param name="g"></param>
        protected virtual void DrawOverlay(Graphics g)
        {
            // Graphics.Transform returns a copy, so this is a snapshot of the transform in force
            // before any overlay runs; the using disposes it afterward.
            using (Matrix matrixBackUp = g.Transform)
            {
                // The list holds IOverlay, but each item is cast to IDraw to reach Matrix and
                // Draw; the cast happens outside the try, so an item that is not an IDraw stops
                // the overlay pass and the exception is swallowed in DrawControl.
                foreach (IDraw overlay in _OverlayList)
                {
                    try
                    {
                        if (overlay.Matrix != null)
                        {
                            // The overlay's matrix is applied to the graphics through Utility; an
                            // overlay with a null matrix draws with the transform in force before
                            // the overlays.
                            Utility.ApplayMatrix(ref g, overlay.Matrix);
                        }

                        overlay.Draw(g);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Restoring in finally resets the transform after every overlay, even one
                        // that threw, so one overlay's matrix never carries over to the next
                        // overlay or to later draw steps.
                        g.Transform = matrixBackUp;
                    }
                }
            }
        }

        #endregion

        #region アップデートイベントのハンドル

        /// <summary>
        /// 再描画を要求する
        /// </summary>
        /// <param name="sender"></param>
        public virtual void UpdateDraw(object sender)
        {
            try
            {
                // Invalidate marks the whole control for repainting and Update paints it at once,
                // so the chart shows the change before this call returns rather than on a later
                // message.
                Invalidate();
                Update();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region スクロールのメソッド

        /// <summary>
        /// X方向のスクロールを行う
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <returns>X方向のスクロールの現在地</returns>
        public virtual int ScrollX(int scrollValue)
        {
            try
            {
                // SetScrollValue works out the position actually reached, which is returned; any
                // exception it throws is replaced by an ArgumentException with no message or inner
                // exception.
                return _XScrollDraw.SetScrollValue(scrollValue);
            }
            catch (Exception)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Y方向のスクロールを行う
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <returns>Y方向のスクロールの現在地</returns>
        public virtual int ScrollY(int scrollValue)
        {
            try
            {
                // Same as ScrollX, using the Y scroll drawer; its failures are likewise turned
                // into a bare ArgumentException.
                return _YScrollDraw.SetScrollValue(scrollValue);
            }
            catch (Exception)
            {
                throw new ArgumentException();
            }
        }

        #endregion

        #region デザイナー生成Windows フォーム デザイナーが必要です。

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; the drawers, lists and
            // event manager are not disposed by this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // JalderiaChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(10, 10);
            this.Name = "JalderiaChart";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
