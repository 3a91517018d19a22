using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HeightImageViewer
{
    public partial class CCHeightRangeColorControl : UserControl
    {
        #region 定数

        /// <summary>
        /// 指定できる高さ範囲下限
        /// </summary>
        private const int RANGE_MIN = 1;

        /// <summary>
        /// 指定できる高さ範囲上限
        /// </summary>
        private const int RANGE_MAX = 32767;

        /// <summary>
        /// 範囲バーのリストインデックス
        /// </summary>
        private const int LIST_INDEX_RANGE_BAR = 0;

        /// <summary>
        /// 範囲領域の上端ラインのリストインデックス
        /// </summary>
        private const int LIST_INDEX_RANGE_REGION_TOP = 1;

        /// <summary>
        /// 範囲領域の下端ラインのリストインデックス
        /// </summary>
        private const int LIST_INDEX_RANGE_REGION_BOTTOM = 2;

        /// <summary>
        /// 範囲領域の左端ラインのリストインデックス
        /// </summary>
        private const int LIST_INDEX_RANGE_REGION_LEFT = 3;

        /// <summary>
        /// 範囲領域の右端ラインのリストインデックス
        /// </summary>
        private const int LIST_INDEX_RANGE_REGION_RIGHT = 4;

        /// <summary>
        /// マウスカーソルのヒットテスト幅
        /// </summary>
        private const int HITTEST_OFFSET = 3;

        #endregion

        #region 列挙型

        /// <summary>
        /// カラーパレット
        /// </summary>
        public enum HeightRangeColorPaletteType
        {
            /// <summary>
            /// レインボー1
            /// </summary>
            COLOR_PALETTE_RAINBOW1 = 0,
            /// <summary>
            /// レインボー2
            /// </summary>
            COLOR_PALETTE_RAINBOW2,
            /// <summary>
            /// シアン
            /// </summary>
            COLOR_PALETTE_CYAN,
            /// <summary>
            /// マゼンタ
            /// </summary>
            COLOR_PALETTE_MAGENTA,
            /// <summary>
            /// イエロー
            /// </summary>
            COLOR_PALETTE_YELLOW,

            /// <summary>
            /// Not a palette: because the members above start at 0 with no gaps, this equals their
            /// count, 5.
            /// </summary>
            NUM_COLOR_PALETTE_TYPE
        }

        /// <summary>
        /// 範囲領域移動状態
        /// </summary>
        private enum MoveRangeRegionState
        {
            /// <summary>
            /// 領域が移動対象に選択されていない状態
            /// 領域のつまみは非アクティブ
            /// </summary>
            SELECT_NONE = 0,
            /// <summary>
            /// 範囲下面が移動対象に選択された状態
            /// 領域下面のつまみはアクティブ
            /// </summary>
            SELECT_MIN,
            /// <summary>
            /// 範囲上面が移動対象に選択された状態
            /// 領域上面のつまみはアクティブ
            /// </summary>
            SELECT_MAX,
            /// <summary>
            /// 範囲下面と上面が移動対象に選択された状態
            /// 領域下面と上面のつまみはアクティブ
            /// </summary>
            SELECT_ALL,
            /// <summary>
            /// 範囲下面が移動中
            /// </summary>
            MOVE_MIN,
            /// <summary>
            /// 範囲上面が移動中
            /// </summary>
            MOVE_MAX,
            /// <summary>
            /// 範囲下面と上面が移動中
            /// </summary>
            MOVE_ALL
        }

        #endregion


        #region デリゲート

        /// <summary>
        /// Raised from mouse down only when the press lands in a grab zone, before any value has
        /// changed, so listeners receive the range as it stood when the drag began.
        /// </summary>
        public delegate void HeightRangeValueChangeStartedEventHandler(int rangeMin, int rangeMax);
        public event HeightRangeValueChangeStartedEventHandler HeightRangeValueChangeStarted;

        /// <summary>
        /// Raised on every mouse move while a drag is active, after clamping, with the live range.
        /// It fires even when the move left both values unchanged.
        /// </summary>
        public delegate void HeightRangeValueChangedEventHandler(int rangeMin, int rangeMax);
        public event HeightRangeValueChangedEventHandler HeightRangeValueChanged;

        /// <summary>
        /// Raised once when a drag ends by mouse up or by the pointer leaving the panel, after the
        /// values are committed and the bar is rebuilt. It is not raised when
        /// UpdateHeightRangeIndicator cuts a drag off.
        /// </summary>
        public delegate void HeightRangeValueFixedEventHandler(int rangeMin, int rangeMax);
        public event HeightRangeValueFixedEventHandler HeightRangeValueFixed;

        #endregion

        #region インスタンス変数

        /// <summary>
        /// 現在のパレットタイプ
        /// </summary>
        private int _currentPaletteType;
        
        /// <summary>
        /// 現在のオートレンジ
        /// 0: 設定レンジ
        /// 1: 自動レンジ
        /// </summary>
        private bool _currentAutoRangeFit;
        
        /// <summary>
        /// 現在の高さ下限
        /// 1から32767
        /// </summary>
        private int _currentMin = RANGE_MIN;

        /// <summary>
        /// 現在の高さ上限
        /// 1から32767
        /// </summary>
        private int _currentMax = RANGE_MAX;
        
        //---------------------------------------------------------------------

        /// <summary>
        /// 表示初期化した際のパレットタイプ
        /// </summary>
        private int _initPaletteType;
        
        /// <summary>
        /// 表示初期化した際のオートレンジ
        /// 0: 設定レンジ
        /// 1: 自動レンジ
        /// </summary>
        private bool _initAutoRangeFit;
        
        /// <summary>
        /// 表示初期化した際の高さ下限
        /// 1から32767
        /// </summary>
        private int _initMin = RANGE_MIN;
        
        /// <summary>
        /// 表示初期化した際の高さ上限
        /// 1から32767
        /// </summary>
        private int _initMax = RANGE_MAX;

        //---------------------------------------------------------------------
        
        /// <summary>
        /// 範囲下面のつまみを移動中かどうか
        /// </summary>
        private bool _movingRangeMin;

        /// <summary>
        /// 範囲上面のつまみを移動中かどうか
        /// </summary>
        private bool _movingRangeMax;

        /// <summary>
        /// 範囲全面を移動中かどうか
        /// </summary>
        private bool _movingRangeAll;

        /// <summary>
        /// 範囲領域の移動開始量
        /// </summary>
        private int _initPosX;

        /// <summary>
        /// 範囲領域の移動開始位置からの移動量
        /// </summary>
        private int _movePosX;

        #endregion


        /// <summary>
        /// Starts with the field defaults: minimum 1, maximum 32767, palette type 0 and auto range
        /// off.
        /// </summary>
        public CCHeightRangeColorControl()
        {
            // Must run first because it creates ccHeightRangeRegion, which UpdateHeightRangeBar
            // draws into.
            InitializeComponent();
            // With the defaults 1 and 32767, barBeginX is 0 and barEndX equals the bar width, so
            // the first draw shows the palette across the whole bar with the frame around all of
            // it.
            UpdateHeightRangeBar();
        }

        #region プロパティ

        /// <summary>
        /// These getters return the live fields, so during a drag they follow the mouse rather than
        /// the last committed range.
        /// </summary>
        public int CurrentPaletteType
        {
            get { return _currentPaletteType; }
        }

        public bool CurrentAutoRangeFit
        {
            get { return _currentAutoRangeFit; }
        }

        public int CurrentRangeMin
        {
            get { return _currentMin; }
        }

        public int CurrentRangeMax
        {
            get { return _currentMax; }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 範囲領域インジケータ表示を更新する
        /// </summary>
        /// <param name="rangeLower">高さ範囲下限</param>
        /// <param name="rangeUpper">高さ範囲上限</param>
        /// <param name="bAutoRangeFit">オートレンジ</param>
        /// <param name="iPaletteType">カラーパレットタイプ</param>
        public void UpdateHeightRangeIndicator(int rangeLower, int rangeUpper, bool bAutoRangeFit, int iPaletteType)
        {
            //上書きしてはいけない場合は新しい値をセットしない
            if (IsMovingRange() && !EqualsInitRangeValue(rangeLower, rangeUpper, bAutoRangeFit, iPaletteType))
            {
                //マウスでインジケータつまみを移動中に別のリモート通知によって更新された場合は
                //マウスでの移動処理を強制的に中断する
                _movingRangeMin = false;
                // When a drag is cut off this way, no HeightRangeValueFixed is raised; the
                // incoming values replace whatever the drag had set.
                _movingRangeMax = false;
                _movingRangeAll = false;
                _initPosX = 0;
                _movePosX = 0;
                Cursor.Current = Cursors.Default;
            }
            else if (IsMovingRange() && EqualsInitRangeValue(rangeLower, rangeUpper, bAutoRangeFit, iPaletteType))
            {
                // During a drag, a call whose values all equal the snapshot taken when the drag
                // began is ignored, so the drag continues and keeps the live values it has already
                // set.
                return;
            }

            //現在の値を保存する
            _currentPaletteType = iPaletteType;
            // Both the abort case and the not-dragging case reach this point. The values are
            // stored as given, with no clamping to 1..32767 and no check that the minimum does not
            // exceed the maximum; they then become the new snapshot and the bar is rebuilt.
            _currentAutoRangeFit = bAutoRangeFit;
            _currentMin = rangeLower;
            _currentMax = rangeUpper;
            //表示初期化したときの値を保存する
            UpdateInitRangeValue();
            //範囲バーの表示を更新する
            UpdateHeightRangeBar();
        }

        /// <summary>
        /// 表示初期化した範囲値であるかどうかを返す
        /// </summary>
        /// <param name="rangeLower">高さ範囲下限</param>
        /// <param name="rangeUpper">高さ範囲上限</param>
        /// <param name="bAutoRangeFit">オートレンジ</param>
        /// <param name="iPaletteType">カラーパレットタイプ</param>
        /// <returns></returns>
        private bool EqualsInitRangeValue(int rangeLower, int rangeUpper, bool bAutoRangeFit, int iPaletteType)
        {
            bool bRet = false;

            // Compares against the _init* snapshot, not the current values, because during a drag
            // the current values have already moved away from it.
            if (_initMin == rangeLower 
                && _initMax == rangeUpper 
                && _initAutoRangeFit == bAutoRangeFit 
                && _initPaletteType == iPaletteType)
            {
                bRet = true;
            }

            return bRet;
        }
        
        /// <summary>
        /// 現在の高さ下限を移動する
        /// </summary>
        private void MoveCurrentRangeMin(int heghtMoveValue)
        {
            // The offset is added to the snapshot _initMin, not to the current value. Each mouse
            // move therefore recomputes from the drag start, and truncation from the pixel
            // conversion does not build up. Example: _initMin 1000 with an offset of +1250 gives
            // 2250.
            int rangeMin = _initMin + heghtMoveValue;

            //交差しない(rangeMin <= rangeMax)
            if (_currentMax < rangeMin)
            {
                // The crossing check comes before the bounds checks, so the minimum stops at the
                // current maximum and can equal it but never pass it.
                _currentMin = _currentMax;
            }
            else if (rangeMin < RANGE_MIN)
            {
                _currentMin = RANGE_MIN;
            }
            else if (RANGE_MAX < rangeMin)
            {
                _currentMin = RANGE_MAX;
            }
            else
            {
                _currentMin = rangeMin;
            }
        }

        /// <summary>
        /// 現在の高さ上限を移動する
        /// </summary>
        private void MoveCurrentRangeMax(int heghtMoveValue)
        {
            // Same scheme as MoveCurrentRangeMin: the offset applies to the snapshot _initMax. The
            // crossing check runs first, so the maximum stops at the current minimum and can equal
            // it.
            int rangeMax = _initMax + heghtMoveValue;
            
            //交差しない(rangeMin <= rangeMax)
            if (rangeMax < _currentMin)
            {
                _currentMax = _currentMin;
            }
            else if (rangeMax < RANGE_MIN)
            {
                _currentMax = RANGE_MIN;
            }
            else if (RANGE_MAX < rangeMax)
            {
                _currentMax = RANGE_MAX;
            }
            else
            {
                _currentMax = rangeMax;
            }
        }

        /// <summary>
        /// 現在の高さ下限と上限を移動する
        /// </summary>
        private void MoveCurrentRangeAll(int heghtMoveValue)
        {
            // Both ends shift by the same offset from the snapshot, so the width _initMax -
            // _initMin is kept. When one end would cross a limit, that end is pinned to the limit
            // and the other end is placed so the width still holds.
            int rangeMin = _initMin + heghtMoveValue;
            int rangeMax = _initMax + heghtMoveValue;


            if (rangeMin < RANGE_MIN)
            {
                _currentMin = RANGE_MIN;
                // Example: snapshot 100..600 with an offset of -200 gives min 1 and max 600 + (1 -
                // 100) = 501, so the width stays 500.
                _currentMax = _initMax + (RANGE_MIN - _initMin);
            }
            else if (RANGE_MAX < rangeMax)
            {
                // Example: snapshot 32000..32500 with an offset of +500 gives max 32767 and min
                // 32000 + (32767 - 32500) = 32267, so the width stays 500.
                _currentMin = _initMin + (RANGE_MAX - _initMax);
                _currentMax = RANGE_MAX;
            }
            else
            {
                _currentMin = rangeMin;
                _currentMax = rangeMax;
            }
        }
        
        /// <summary>
        /// 現在の値を初期値にコピーする
        /// </summary>
        private void UpdateInitRangeValue()
        {
            // Called after an external update and at the end of a drag, so the next drag measures
            // its offsets from the committed values, and EqualsInitRangeValue compares against
            // them.
            _initPaletteType = _currentPaletteType;
            _initAutoRangeFit = _currentAutoRangeFit;
            _initMin = _currentMin;
            _initMax = _currentMax;
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 範囲バーの表示を更新する
        /// </summary>
        /// <param name="colorPaletteType">カラーパレットタイプ</param>
        public void UpdateHeightRangeBar(int colorPaletteType)
        {
            //現在のパレットを保存する
            _currentPaletteType = colorPaletteType;
            //ヒット判定重複防止のためにパレット描画の最後で範囲インジケータを描画する
            //表示を更新する
            UpdateHeightRangeBar();
        }

        /// <summary>
        /// 範囲バーの表示を更新する
        /// </summary>
        private void UpdateHeightRangeBar()
        {
            //表示を更新する(リストを削除して作成しなおし)
            if (IsMovingRange())
            {
                //マウスでの移動処理を強制的に中断する
                _movingRangeMin = false;
                _movingRangeMax = false;
                _movingRangeAll = false;
                _initPosX = 0;
                _movePosX = 0;
                Cursor.Current = Cursors.Default;
            }
            // Every list is cleared and rebuilt on each call. The list indices used below must
            // match the constants, because DrawRangeRegion in update mode and MoveRangeRegion
            // later fetch the edge lines through GetRegion by those indices.
            ccHeightRangeRegion.RemoveAllRegions();


            // Heights map to pixels as (value - 1) / 32766 times (Width - 1), truncated, so 1 maps
            // to 0 and 32767 maps to the right end. Example with the designer width 263:
            // rangeWidth is 262; min 1000 gives 7, max 20000 gives 159, and barWidth is 152.
            Point regionLocation = this.ccHeightRangeRegion.Location;

            //範囲バーの描画領域
            //  上端下端を1[pixel]ずつずらして描画する
            Point rangeLocation = new Point(regionLocation.X, this.ccHeightRangeRegion.Location.Y + 1);

            //バーの高さ
            int rangeHeight = this.ccHeightRangeRegion.Height;
            //バーの幅
            //  かぶらないので1減らす
            int rangeWidth = this.ccHeightRangeRegion.Width - 1;


            //色付け用幅
            //最下限(RANGE_MIN)から最大限(RANGE_MAX)までを正規化するため
            int heighRangeWidth = RANGE_MAX - RANGE_MIN;

            //範囲下限を0-1で正規化
            double normRangeMin = (double)(_currentMin - 1) / heighRangeWidth;
            //範囲上限を0-1で正規化
            double normRangeMax = (double)(_currentMax - 1) / heighRangeWidth;

             //バーの描画開始位置
            int barBeginX = (int)(rangeWidth * normRangeMin);
            //バーの描画終了位置
            int barEndX = (int)(rangeWidth * normRangeMax);
            //バーの描画幅
            int barWidth = barEndX - barBeginX;


            //ここから範囲バー描画
            CCRectangleRegion rangeRegion;
            CCPolygonalLine rangeLine;

            //範囲下限より左側は最下限の色で塗りつぶす
            if (0 < barBeginX)
            {
                // Left of the range, a single filled rectangle in the palette colour for
                // RANGE_MIN. It is skipped when the range starts at pixel 0.
                rangeRegion = (CCRectangleRegion)this.ccHeightRangeRegion.AddList(
                    LIST_INDEX_RANGE_BAR, "HeightImageViewer.CCRectangleRegion");

                int b = 0;
                int g = 0;
                int r = 0;
                Color rangeColor = Color.Empty;
                ushort heigh = RANGE_MIN;

                HeightImageData.ConvertHeight2BGR(heigh, _currentPaletteType, out b, out g, out r);
                try
                {
                    // ConvertHeight2BGR fills b, g and r. Color.FromArgb throws ArgumentException
                    // if any of them is outside 0..255, and in that case Color.Empty is used
                    // instead.
                    rangeColor = Color.FromArgb(r, g, b);
                }
                catch (ArgumentException)
                {
                    rangeColor = Color.Empty;
                }

                // Any pen already on the newly added region is disposed before being replaced.
                // This repeats for every region built in this method.
                if (rangeRegion.RegionPen != null)
                {
                    rangeRegion.RegionPen.Dispose();
                }
                rangeRegion.RegionPen = new Pen(rangeColor);
                rangeRegion.IsFill = true;
                if (rangeRegion.RegionFillPen != null)
                {
                    rangeRegion.RegionFillPen.Dispose();
                }
                rangeRegion.RegionFillPen = new Pen(rangeColor);

                rangeRegion.SetProperties(rangeLocation, barBeginX, rangeHeight - 3);
            }

            //ラインのみのバーを描画する
            //現在指定している範囲でのみ描画する
            if (0 < barWidth)
            {
                // Draws one vertical line per pixel column from barBeginX up to barEndX - 1. The
                // column at barEndX is drawn by one of the branches below. A full-width bar of
                // width 263 creates 262 line regions, each with its own Pen.
                for (int i = barBeginX; i < barEndX; ++i)
                {
                    List<Point> points = new List<Point>();

                    rangeLine = (CCPolygonalLine)this.ccHeightRangeRegion.AddList(
                        LIST_INDEX_RANGE_BAR, "HeightImageViewer.CCPolygonalLine");

                    int b = 0;
                    int g = 0;
                    int r = 0;
                    Color rangeColor = Color.Empty;
                    // Spreads the whole palette across the selected columns whatever the actual
                    // heights are: the first column gets 32767 / barWidth and the last gets
                    // exactly 32767. Example with barWidth 152: the first column is 215 and the
                    // last is 32767. The value never exceeds 32767, so the ushort cast keeps it.
                    ushort heigh = (ushort)(RANGE_MAX * (i - barBeginX + 1) / barWidth);

                    HeightImageData.ConvertHeight2BGR(heigh, _currentPaletteType, out b, out g, out r);
                    try
                    {
                        rangeColor = Color.FromArgb(r, g, b);
                    }
                    catch (ArgumentException)
                    {
                        rangeColor = Color.Empty;
                    }

                    if (rangeLine.RegionPen != null)
                    {
                        rangeLine.RegionPen.Dispose();
                    }

                    rangeLine.RegionPen = new Pen(rangeColor);

                    // Each line spans from rangeLocation.Y to rangeHeight - 2; with the panel at Y
                    // 0 and height 20, that is 1 to 18.
                    points.Add(new Point(i, rangeLocation.Y));
                    points.Add(new Point(i, rangeHeight - 2));

                    rangeLine.SetProperties(points);
                }
            }

            //範囲上限より右側は最大限の色で塗りつぶす
            if (barEndX < rangeWidth)
            {
                // Right of the range, a filled rectangle in the RANGE_MAX colour, plus a line at
                // barEndX in the same colour, because the loop above stops one column short of
                // barEndX.
                rangeRegion = (CCRectangleRegion)this.ccHeightRangeRegion.AddList(
                    LIST_INDEX_RANGE_BAR, "HeightImageViewer.CCRectangleRegion");

                int b = 0;
                int g = 0;
                int r = 0;
                Color rangeColor = Color.Empty;
                ushort heigh = RANGE_MAX;

                HeightImageData.ConvertHeight2BGR(heigh, _currentPaletteType, out b, out g, out r);
                try
                {
                    rangeColor = Color.FromArgb(r, g, b);
                }
                catch (ArgumentException)
                {
                    rangeColor = Color.Empty;
                }

                if (rangeRegion.RegionPen != null)
                {
                    rangeRegion.RegionPen.Dispose();
                }
                rangeRegion.RegionPen = new Pen(rangeColor);
                rangeRegion.IsFill = true;
                if (rangeRegion.RegionFillPen != null)
                {
                    rangeRegion.RegionFillPen.Dispose();
                }
                rangeRegion.RegionFillPen = new Pen(rangeColor);

                rangeRegion.SetProperties(new Point(barEndX, rangeLocation.Y), rangeWidth, rangeHeight - 3);


                List<Point> points = new List<Point>();

                rangeLine = (CCPolygonalLine)this.ccHeightRangeRegion.AddList(
                    LIST_INDEX_RANGE_BAR, "HeightImageViewer.CCPolygonalLine");

                if (rangeLine.RegionPen != null)
                {
                    rangeLine.RegionPen.Dispose();
                }
                rangeLine.RegionPen = new Pen(rangeColor);

                points.Add(new Point(barEndX, rangeLocation.Y));
                points.Add(new Point(barEndX, rangeHeight - 2));

                rangeLine.SetProperties(points);
            }
            else if (barEndX == rangeWidth)
            {
                // The range reaches the right end, so there is no rectangle, only the closing
                // column at barEndX.
                int b = 0;
                int g = 0;
                int r = 0;
                Color rangeColor = Color.Empty;
                ushort heigh = RANGE_MAX;

                // A zero-width range at the right end (for example min = max = 32767) leaves
                // everything left of it filled with the RANGE_MIN colour, so the closing column
                // uses that colour too.
                if (barEndX == barBeginX)
                {
                    heigh = RANGE_MIN;
                }

                HeightImageData.ConvertHeight2BGR(heigh, _currentPaletteType, out b, out g, out r);
                try
                {
                    rangeColor = Color.FromArgb(r, g, b);
                }
                catch (ArgumentException)
                {
                    rangeColor = Color.Empty;
                }


                List<Point> points = new List<Point>();

                rangeLine = (CCPolygonalLine)this.ccHeightRangeRegion.AddList(
                    LIST_INDEX_RANGE_BAR, "HeightImageViewer.CCPolygonalLine");

                if (rangeLine.RegionPen != null)
                {
                    rangeLine.RegionPen.Dispose();
                }
                rangeLine.RegionPen = new Pen(rangeColor);

                points.Add(new Point(barEndX, rangeLocation.Y));
                points.Add(new Point(barEndX, rangeHeight - 2));

                rangeLine.SetProperties(points);
            }
            //範囲バーの上下端ラインと左右端ラインを描画する
            this.DrawRangeRegion(barBeginX, rangeLocation.Y - 1, barEndX, rangeHeight - 1, false);
            // The frame is added last with bUpdate false, so lists 1 to 4 each get a new line in
            // the frame colour. It runs from the panel's top (rangeLocation.Y - 1) to rangeHeight
            // - 1. Refresh then repaints once for the whole rebuild.
            this.ccHeightRangeRegion.Refresh();
        }

        /// <summary>
        /// 範囲領域のラインの色を色設定に応じて返す
        /// </summary>
        /// <param name="iPaletteType">カラーパレットタイプ</param>
        /// <returns></returns>
        private Color GetRangeRegionLineColor(int iPaletteType)
        {
            // Only the yellow palette gets a cyan frame. Every other value, including out-of-range
            // palette numbers, gets yellow.
            if ((int)HeightRangeColorPaletteType.COLOR_PALETTE_YELLOW == iPaletteType)
            {
                return Color.Cyan;
            }
            else
            {
                return Color.Yellow;
            }
        }

        /// <summary>
        /// 範囲領域のラインを描画する
        /// </summary>
        /// <param name="left">領域左端のX座標</param>
        /// <param name="top">領域上端のY座標</param>
        /// <param name="right">領域右端のX座標</param>
        /// <param name="bottom">領域下端のY座標</param>
        /// <param name="bUpdate">値を更新する場合はtrue,しない場合はfalse</param>
        private void DrawRangeRegion(int left, int top, int right, int bottom, bool bUpdate)
        {
            // With bUpdate false, each edge is a new line added to its list with a new pen. With
            // bUpdate true, the existing line is fetched and only its points are replaced, so its
            // pen and handle settings survive a drag. If no line is found in update mode, that
            // edge is skipped.
            List<Point> points = null;
            CCPolygonalLine rangeRegionLine = null;

            //領域色を決定する
            Color regionLineColor = this.GetRangeRegionLineColor(this._currentPaletteType);


            //領域の上端ラインを更新する
            points = new List<Point>();

            //属性を指定して作成しているので更新する場合はリスト削除後に作成する
            if (bUpdate)
            {
                // The cast assumes the first region in the top-edge list is a CCPolygonalLine,
                // which holds because only DrawRangeRegion adds to that list.
                rangeRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                    LIST_INDEX_RANGE_REGION_TOP);
            }
            else
            {
                rangeRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.AddList(
                    LIST_INDEX_RANGE_REGION_TOP, "HeightImageViewer.CCPolygonalLine");
                if (rangeRegionLine.RegionPen != null)
                {
                    rangeRegionLine.RegionPen.Dispose();
                }
                rangeRegionLine.RegionPen = new Pen(regionLineColor);
            }

            if (rangeRegionLine != null)
            {
                points.Add(new Point(left, top));
                points.Add(new Point(right, top));
                rangeRegionLine.SetProperties(points);
            }


            points = null;
            rangeRegionLine = null;

            //領域の下端ラインを更新する
            points = new List<Point>();

            //属性を指定して作成しているので更新する場合はリスト削除後に作成する
            if (bUpdate)
            {
                rangeRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                    LIST_INDEX_RANGE_REGION_BOTTOM);
            }
            else
            {
                rangeRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.AddList(
                    LIST_INDEX_RANGE_REGION_BOTTOM, "HeightImageViewer.CCPolygonalLine");
                if (rangeRegionLine.RegionPen != null)
                {
                    rangeRegionLine.RegionPen.Dispose();
                }
                rangeRegionLine.RegionPen = new Pen(regionLineColor);
            }

            if (rangeRegionLine != null)
            {
                points.Add(new Point(left, bottom));
                points.Add(new Point(right, bottom));
                rangeRegionLine.SetProperties(points);
            }


            points = null;
            rangeRegionLine = null;
            
            //領域の左端ラインを更新する
            points = new List<Point>();

            //属性を指定して作成しているので更新する場合はリスト削除後に作成する
            if (bUpdate)
            {
                rangeRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                    LIST_INDEX_RANGE_REGION_LEFT);
            }
            else
            {
                rangeRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.AddList(
                    LIST_INDEX_RANGE_REGION_LEFT, "HeightImageViewer.CCPolygonalLine");
                if (rangeRegionLine.RegionPen != null)
                {
                    rangeRegionLine.RegionPen.Dispose();
                }
                rangeRegionLine.RegionPen = new Pen(regionLineColor);
            }

            if (rangeRegionLine != null)
            {
                // The left edge sits at barBeginX and serves as the minimum marker;
                // MoveRangeRegion toggles its handle for SELECT_MIN.
                points.Add(new Point(left, top));
                points.Add(new Point(left, bottom));
                rangeRegionLine.SetProperties(points);
            }


            points = null;
            rangeRegionLine = null;

            //領域の右端ラインを更新する
            points = new List<Point>();

            //属性を指定して作成しているので更新する場合はリスト削除後に作成する
            if (bUpdate)
            {
                rangeRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                    LIST_INDEX_RANGE_REGION_RIGHT);
            }
            else
            {
                rangeRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.AddList(
                    LIST_INDEX_RANGE_REGION_RIGHT, "HeightImageViewer.CCPolygonalLine");
                if (rangeRegionLine.RegionPen != null)
                {
                    rangeRegionLine.RegionPen.Dispose();
                }
                rangeRegionLine.RegionPen = new Pen(regionLineColor);
            }

            if (rangeRegionLine != null)
            {
                // The right edge sits at barEndX and serves as the maximum marker; MoveRangeRegion
                // toggles its handle for SELECT_MAX.
                points.Add(new Point(right, top));
                points.Add(new Point(right, bottom));
                rangeRegionLine.SetProperties(points);
            }
        }

        /// <summary>
        /// 範囲領域の上端ラインまたは下端ラインを移動する
        /// </summary>
        private void MoveRangeRegion(MoveRangeRegionState moveState)
        {
            //範囲バー領域の左上端の座標を取得する
            Point barLocation = this.ccHeightRangeRegion.Location;

            //範囲バーの描画開始位置
            Point rangeLocation = new Point(barLocation.X, this.ccHeightRangeRegion.Location.Y + 1);

            //バーの高さ
            int rangeHeight = this.ccHeightRangeRegion.Height;
            //バーの幅
            //  かぶらないので1減らす
            int rangeWidth = this.ccHeightRangeRegion.Width - 1;


            //色付け用幅
            //最下限(RANGE_MIN)から最大限(RANGE_MAX)までを正規化するため
            int heighRangeWidth = RANGE_MAX - RANGE_MIN;

            //範囲下限を0-1で正規化
            double normRangeMin = (double)(_currentMin - 1) / heighRangeWidth;
            //範囲上限を0-1で正規化
            double normRangeMax = (double)(_currentMax - 1) / heighRangeWidth;

            //バーの描画開始位置
            int barBeginX = (int)(rangeWidth * normRangeMin);
            //バーの描画終了位置
            int barEndX = (int)(rangeWidth * normRangeMax);


            CCPolygonalLine rangeMinRegionLine = null;
            CCPolygonalLine rangeMaxRegionLine = null;

            // The SELECT_* states only set the cursor and show or hide the handles on the left and
            // right edges. The MOVE_* states move the four frame lines to the current values in
            // update mode. The colour bar itself is not redrawn during a drag; it catches up when
            // the drag ends and UpdateHeightRangeBar runs.
            switch (moveState)
            {
                // Hides both handles; used when a drag ends, before the bar is rebuilt.
                case MoveRangeRegionState.SELECT_NONE:
                        Cursor.Current = Cursors.Default;

                        rangeMinRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                            LIST_INDEX_RANGE_REGION_LEFT);
                        if (rangeMinRegionLine != null)
                        {
                            rangeMinRegionLine.HandleEnabled = false;
                            rangeMinRegionLine.HandleDisplayed = false;
                        }
                        rangeMaxRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                            LIST_INDEX_RANGE_REGION_RIGHT);
                        if (rangeMaxRegionLine != null)
                        {
                            rangeMaxRegionLine.HandleEnabled = false;
                            rangeMaxRegionLine.HandleDisplayed = false;
                        }
                    break;
                // Enables only the minimum handle and leaves the maximum handle as it is.
                case MoveRangeRegionState.SELECT_MIN:
                        //左右のカーソル
                        Cursor.Current = Cursors.SizeWE;

                        rangeMinRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                            LIST_INDEX_RANGE_REGION_LEFT);
                        if (rangeMinRegionLine != null)
                        {
                            rangeMinRegionLine.HandleEnabled = true;
                            rangeMinRegionLine.HandleDisplayed = true;
                        }
                    break;
                case MoveRangeRegionState.SELECT_MAX:
                        //左右のカーソル
                        Cursor.Current = Cursors.SizeWE;

                        rangeMaxRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                            LIST_INDEX_RANGE_REGION_RIGHT);
                        if (rangeMaxRegionLine != null)
                        {
                            rangeMaxRegionLine.HandleEnabled = true;
                            rangeMaxRegionLine.HandleDisplayed = true;
                        }
                    break;
                // Enables both handles for a whole-range drag.
                case MoveRangeRegionState.SELECT_ALL:
                        //上下左右のカーソル
                        Cursor.Current = Cursors.SizeAll;

                        rangeMinRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                            LIST_INDEX_RANGE_REGION_LEFT);
                        if (rangeMinRegionLine != null)
                        {
                            rangeMinRegionLine.HandleEnabled = true;
                            rangeMinRegionLine.HandleDisplayed = true;
                        }
                        rangeMaxRegionLine = (CCPolygonalLine)this.ccHeightRangeRegion.GetRegion(
                            LIST_INDEX_RANGE_REGION_RIGHT);
                        if (rangeMaxRegionLine != null)
                        {
                            rangeMaxRegionLine.HandleEnabled = true;
                            rangeMaxRegionLine.HandleDisplayed = true;
                        }
                    break;
                // The three MOVE_* cases are identical: each redraws the frame from the already
                // clamped _currentMin and _currentMax.
                case MoveRangeRegionState.MOVE_MIN:
                        //範囲バーの上下端ラインと左右端ラインを描画する
                        this.DrawRangeRegion(
                            barBeginX, rangeLocation.Y - 1,
                            barEndX, rangeHeight - 1, true);
                    break;
                case MoveRangeRegionState.MOVE_MAX:
                        //範囲バーの上下端ラインと左右端ラインを描画する
                        this.DrawRangeRegion(
                            barBeginX, rangeLocation.Y - 1,
                            barEndX, rangeHeight - 1, true);
                    break;
                case MoveRangeRegionState.MOVE_ALL:
                        //範囲バーの上下端ラインと左右端ラインを描画する
                        this.DrawRangeRegion(
                            barBeginX, rangeLocation.Y - 1,
                            barEndX, rangeHeight - 1, true);
                    break;
            }
        }

        /// <summary>
        /// 範囲領域を移動中であるかどうかを返す
        /// </summary>
        /// <returns></returns>
        private bool IsMovingRange()
        {
            // Mouse down sets at most one of these flags, because HitTestMousePointer reports at
            // most one zone.
            if (_movingRangeMin || _movingRangeMax || _movingRangeAll)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// マウスポインタの位置を判定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="movesMin">カーソル位置がハンドルであればTrue, そうでなければ、Falseがが返されます。</param>
        /// <param name="movesMax">カーソル位置がハンドルであればTrue, そうでなければ、Falseがが返されます。</param>
        /// <param name="movesAll">カーソル位置がハンドルであればTrue, そうでなければ、Falseがが返されます。</param>
        private void HitTestMousePointer(object sender, MouseEventArgs e,
            out bool movesMin, out bool movesMax, out bool movesAll)
        {
            //バーの幅
            //  かぶらないので1減らす
            int rangeWidth = this.ccHeightRangeRegion.Width - 1;


            //色付け用幅
            //最下限(RANGE_MIN)から最大限(RANGE_MAX)までを正規化するため
            int heighRangeWidth = RANGE_MAX - RANGE_MIN;

            //範囲下限を0-1で正規化
            double normRangeMin = (double)(_currentMin - 1) / heighRangeWidth;
            //範囲上限を0-1で正規化
            double normRangeMax = (double)(_currentMax - 1) / heighRangeWidth;

            //バーの描画開始位置
            int barBeginX = (int)(rangeWidth * normRangeMin);
            //バーの描画終了位置
            int barEndX = (int)(rangeWidth * normRangeMax);


            // Only e.X is tested, so any vertical position over the panel counts; sender is not
            // used.
            movesMin = false;
            movesMax = false;
            movesAll = false;

            //range[Min、Max]Regionの当たり判定領域
            int regionMinX;
            int regionMaxX;

            // Zones for a range drawn from 50 to 150 with an offset of 3: the middle zone is
            // 54..146 (whole range), the left zone is 47..53 (minimum), the right zone is 147..153
            // (maximum), and anything else hits nothing.
            regionMinX = barBeginX + HITTEST_OFFSET + 1;
            regionMaxX = barEndX - HITTEST_OFFSET - 1;

            //レンジが小さい時ちょうど領域が無くなるように補正する
            if (regionMaxX < regionMinX)
            {
                // For a narrow range the middle zone collapses to one column at the midpoint.
                // Example: 50..55 gives regionMinX 54 and regionMaxX 51, which become 52. The left
                // zone is then 47..51 and the right zone 53..58.
                regionMinX = (barBeginX + barEndX) / 2;
                regionMaxX = regionMinX;
            }

            //バー中間クリックでレンジ移動
            if (regionMinX <= e.X && e.X <= regionMaxX)
            {
                // The middle test runs first, so a point in the middle zone never reports an edge.
                movesAll = true;
                return;
            }

            //左右いずれかマウスクリックでレンジ移動
            if ((barBeginX - HITTEST_OFFSET) <= e.X && e.X < regionMinX)
            {
                // The left zone is tested before the right one, so it takes precedence if the two
                // ever meet.
                movesMin = true;
            }
            else if (regionMaxX < e.X && e.X <= (barEndX + HITTEST_OFFSET))
            {
                movesMax = true;
            }
        }


        /// <summary>
        /// 勾配の画素数値移動量値から高さの移動量値を求める
        /// </summary>
        /// <param name="gradMoveValue"></param>
        /// <returns></returns>
        private int ConvertGrad2HeighMoveValue(int gradMoveValue)
        {
            // Uses the same width, Width - 1, as the drawing code, so one pixel of drag
            // corresponds to one pixel step of the drawn frame.
            int rangeWidth = this.ccHeightRangeRegion.Width - 1;

            int heghtRangeWidth = RANGE_MAX - RANGE_MIN;

            //変換割合
            double normFactor = (double)heghtRangeWidth / rangeWidth;
            //移動量
            int heghtMoveValue = 0;

            // Truncates toward zero. Example with width 263: the factor is 32766 / 262 ≈ 125.06,
            // so +10 px gives 1250 and -3 px gives -375.
            heghtMoveValue = (int)(gradMoveValue * normFactor);

            return heghtMoveValue;
        }

        #endregion

        #region プライベートイベントハンドラ

        /// <summary>
        /// When not dragging, this only updates the cursor from the hit test. While dragging, it
        /// turns the offset from the press point into a height offset, clamps it through
        /// MoveCurrentRange*, moves the frame, repaints and raises HeightRangeValueChanged.
        /// </summary>
        private void ccHeightRangeRegion_PictureBoxMouseMove(object sender, MouseEventArgs e)
        {
            //プレビュー表示領域上をマウスポインタで移動中の場合

            if (!this.IsMovingRange())
            {
                //範囲領域を移動中ではない場合
                //移動領域判定
                bool movesMin;
                bool movesMax;
                bool movesAll;

                // Uses the same zones as mouse down, so the hover cursor shows which drag a press
                // at this point would start.
                this.HitTestMousePointer(sender, e, out movesMin, out movesMax, out movesAll);

                //カーソルを更新する
                if (movesMin)
                {
                    //左右のカーソル
                    Cursor.Current = Cursors.SizeWE;
                }
                else if (movesMax)
                {
                    //左右のカーソル
                    Cursor.Current = Cursors.SizeWE;
                }
                else if (movesAll)
                {
                    //上下左右のカーソル
                    Cursor.Current = Cursors.SizeAll;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                //範囲領域を移動中である場合
                //移動量を計算する
                _movePosX = e.X - _initPosX;


                //現在範囲領域をプレビュー表示する
                if (this._movingRangeMin)
                {
                    //移動領域を更新する
                    //値を勾配の画素数値として取得する
                    int gradMoveValue = _movePosX;

                    //値を勾配の画素数値から高さの画素数値に変換する
                    int heghtMoveValue = this.ConvertGrad2HeighMoveValue(gradMoveValue);


                    // The offset is measured from the press point, not from the previous move,
                    // which pairs with MoveCurrentRange* adding it to the snapshot.
                    this.MoveCurrentRangeMin(heghtMoveValue);

                    this.MoveRangeRegion(MoveRangeRegionState.MOVE_MIN);
                }
                else if (this._movingRangeMax)
                {
                    //移動領域を更新する
                    //値を勾配の画素数値として取得する
                    int gradMoveValue = _movePosX;

                    //値を勾配の画素数値から高さの画素数値に変換する
                    int heghtMoveValue = this.ConvertGrad2HeighMoveValue(gradMoveValue);


                    this.MoveCurrentRangeMax(heghtMoveValue);

                    this.MoveRangeRegion(MoveRangeRegionState.MOVE_MAX);
                }
                else if (this._movingRangeAll)
                {
                    //移動領域を更新する
                    //値を勾配の画素数値として取得する
                    int gradMoveValue = _movePosX;

                    //値を勾配の画素数値から高さの画素数値に変換する
                    int heghtMoveValue = this.ConvertGrad2HeighMoveValue(gradMoveValue);


                    this.MoveCurrentRangeAll(heghtMoveValue);

                    this.MoveRangeRegion(MoveRangeRegionState.MOVE_ALL);
                }

                // Repaints once per move, after whichever branch moved the frame.
                this.ccHeightRangeRegion.Refresh();

                // Raised on every move during a drag, even if clamping left the values where they
                // were.
                if (this.HeightRangeValueChanged != null)
                {
                    this.HeightRangeValueChanged(_currentMin, _currentMax);
                }
            }
        }

        /// <summary>
        /// Starts a drag only for a left-button press inside a grab zone. It records the press x as
        /// the origin for all later move offsets.
        /// </summary>
        private void ccHeightRangeRegion_PictureBoxMouseDown(object sender, MouseEventArgs e)
        {
            //プレビュー表示領域上でマウスのボタンを押下中の場合

            //左ボタンのみ処理対象とする
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            //初期位置をマウスポインタの座標とする
            _initPosX = e.X;
            // Cleared here so a drag never starts with an offset left over from an earlier one.
            _movePosX = 0;

            //移動領域判定
            bool movesMin;
            bool movesMax;
            bool movesAll;

            //指定した座標が領域内かを判定する
            this.HitTestMousePointer(sender, e, out movesMin, out movesMax, out movesAll);

            //移動領域を更新する
             if (movesMin || movesMax || movesAll)
            {
                // Raised before the flags are set, carrying the values as they were before the
                // drag.
                if (this.HeightRangeValueChangeStarted != null)
                {
                    this.HeightRangeValueChangeStarted(_currentMin, _currentMax);
                }

                // At most one of the three is true, which the if/else chains in the move handler
                // and below rely on.
                _movingRangeMin = movesMin;
                _movingRangeMax = movesMax;
                _movingRangeAll = movesAll;
            }
             else
             {
                // A press outside every zone starts nothing. _initPosX keeps the press x, but it
                // is only read while a flag is set.
                return;
             }


            //範囲バーの左右端ラインで囲まれた範囲を強調表示する
            if (_movingRangeMin)
            {
                // Shows the handle or handles for the part being dragged and sets the matching
                // cursor.
                this.MoveRangeRegion(MoveRangeRegionState.SELECT_MIN);
            }
            else if (_movingRangeMax)
            {
                this.MoveRangeRegion(MoveRangeRegionState.SELECT_MAX);
            }
            else if (_movingRangeAll)
            {
                this.MoveRangeRegion(MoveRangeRegionState.SELECT_ALL);
            }

            this.ccHeightRangeRegion.Refresh();

        }

        /// <summary>
        /// Releasing any button ends a drag the same way as leaving the panel, since the button is
        /// not checked here.
        /// </summary>
        private void ccHeightRangeRegion_PictureBoxMouseUp(object sender, MouseEventArgs e)
        {
            //プレビュー画面上でマウスのボタンを離した場合

            //処理はマウスポインタが位置から離れた場合の処理と同じである
            this.ccHeightRangeRegion_PictureBoxMouseLeave(sender, e);
        }

        /// <summary>
        /// Ends an active drag: it hides the handles, commits the live values as the new snapshot,
        /// clears the flags, rebuilds the bar at the new range, then raises HeightRangeValueFixed.
        /// Leaving the panel mid-drag therefore commits the range rather than reverting it.
        /// </summary>
        private void ccHeightRangeRegion_PictureBoxMouseLeave(object sender, EventArgs e)
        {
            //プレビュー表示領域から離れた場合

            //範囲領域を移動中の場合
            if (this.IsMovingRange())
            {
                Cursor.Current = Cursors.Default;

                //初期位置と位置移動量をクリアする
                _initPosX = 0;
                // The snapshot is updated before the rebuild so that later external updates and
                // drags compare against the committed values.
                _movePosX = 0;

                //領域の強調表示を解除する
                this.MoveRangeRegion(MoveRangeRegionState.SELECT_NONE);

                //表示上書きの際に使う数値を更新する
                this.UpdateInitRangeValue();

                //状態をクリアする
                _movingRangeMin = false;
                // The flags are cleared before UpdateHeightRangeBar, which otherwise treats the
                // call as a drag in progress and runs its own abort reset.
                _movingRangeMax = false;
                _movingRangeAll = false;

                //領域表示を更新する
                //パレット描画が入っているため一行にまとめた
                this.UpdateHeightRangeBar();

                // Raised after the rebuild, with the committed range.
                if (this.HeightRangeValueFixed != null)
                {
                    this.HeightRangeValueFixed(_currentMin, _currentMax);
                }
            }
        }

        #endregion

    }
}
