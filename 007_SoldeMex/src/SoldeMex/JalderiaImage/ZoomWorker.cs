/*
 * Drives the zoom level of a JalderiaImage control from a fixed table of rates, from the mouse
 * wheel, from right or middle double-clicks, and from the public ZoomIn, ZoomOut, SetZoomRate,
 * SetMaxZoomRate and FitZoom calls. The constructor subscribes the wheel and double-click handlers
 * on the control, and the zoom paths write a uniform SizeF into the control's ZoomRate. _rateIndex
 * records which table entry is in use, or -1 after a fit or rectangle zoom. Wheel and button steps
 * move from that entry, or from the nearest entry to the current rate. SetZoom later turns
 * ZoomRate into a scale on the single Matrix instance it returns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SoldeMex.JalderiaImage;

namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// ズーム処理専用クラス
    /// </summary>
    internal sealed class ZoomWorker
    {
        /// <summary>
        /// -1 marks a zoom rate that does not come from _rateList; SetZoomRate also accepts it as a
        /// request to fit.
        /// </summary>
        private const int OUTOF_RATE_INDEX = -1;
        private JalderiaImage _XeImage;
        /// <summary>
        /// Single instance rebuilt by SetZoom and handed out by both SetZoom and the Matrix
        /// property, so anyone holding it sees each later rebuild.
        /// </summary>
        private Matrix _Matrix;
        private readonly float[] _rateList;//内容は1/10,2/10,3/10・・・10
        /// <summary>
        /// Last valid index into _rateList, which is 27 for the 28 entries set in the constructor.
        /// </summary>
        private readonly int _rateIndexMax;
        /// <summary>
        /// Zoom anchor, exposed through MousePoint: it is copied from the control's MousePoint on a
        /// wheel step, or set to the control centre by ZoomIn and ZoomOut.
        /// </summary>
        private Point _MousePoint;

        //--- プロパティ

        internal Matrix Matrix
        {
            get
            {
                return this._Matrix;
            }
        }

        /// <summary>
        /// Only the ST_Fix and ST_AutoScroll view styles let SetZoom apply ZoomRate; other styles
        /// get the identity matrix.
        /// </summary>
        private bool IsZoom
        {
            get
            {
                return this._XeImage.ViewStyle == ViewStyle.ST_Fix 
                    || this._XeImage.ViewStyle == ViewStyle.ST_AutoScroll;
            }
        }

        internal Point MousePoint
        {
            get
            {
                return this._MousePoint;
            }
            set
            {
                this._MousePoint = value;
            }
        }

        /// <summary>
        /// Starts at -1, so the first wheel or button step searches the table for the entry nearest
        /// the current ZoomRate.
        /// </summary>
        private int _rateIndex = OUTOF_RATE_INDEX;

        //--- メソッド

        //--- コンストラクタ

        internal ZoomWorker(JalderiaImage imageViewer)
        {
            this._XeImage = imageViewer;
            this._Matrix = new Matrix();

            // SetEvent(true) removes before adding, so the wheel and double-click handlers are
            // attached only once per instance.
            this.SetEvent(true);

            //ズームレートの初期設定。
            //ズームレートの刻み具合と範囲の変更は、ここの配列を変更すればOK
            this._rateList = new float[] { 
                0.1f ,0.2f ,0.3f ,0.4f ,0.5f ,0.6f ,0.7f ,0.8f ,0.9f ,1,
                1.5f ,2 ,2.5f ,3 ,3.5f ,4 ,4.5f ,5 ,5.5f ,6 ,6.5f ,7 ,7.5f ,8 ,8.5f ,9 ,9.5f ,10 
            };

            //ズームレートListのMax値はこのイメージビューワクラスの端末仕様。
            this._rateIndexMax = _rateList.Length - 1;
        }

        /// <summary>
        /// フィットズームの理想値を生成
        /// </summary>
        /// <returns></returns>
        private float GetFitRate()
        {
            // Divides the control's width and height by the viewer's and keeps the smaller ratio:
            // an 800x600 control in a 400x400 viewer gives 2 and 1.5, so 1.5.
            float rate = 0;

            //XeImageの幅
            int imgWidth = this._XeImage.Width;
            //XeImageの高さ
            int imgHeight = this._XeImage.Height;            

            // A zero-sized viewer would make the division meaningless, so 0 is returned instead.
            if (this._XeImage.Viewer.Size.Width == 0 || this._XeImage.Viewer.Size.Height == 0)
            {
                return 0;
            }

            //XeImage.Widthを参照ImageViewer.Widthで割り実際に写す必要のあるImageの幅を得る
            float correctWidth = (float)imgWidth / (float)this._XeImage.Viewer.Size.Width;
            //XeImage.Heightを参照ImageViewer.Heightで割り実際に写す必要のあるImageの高さを得る
            float correctHeight = (float)imgHeight / (float)this._XeImage.Viewer.Size.Height;

            //得られたImageの高さ・幅のうち小さい方をzoomRateに代入
            rate = correctWidth < correctHeight ? correctWidth : correctHeight;

            return rate;
        }

        /// <summary>
        /// Always unsubscribes first, so calling this again never doubles the handlers; false
        /// leaves them detached.
        /// </summary>
        private void SetEvent(bool isAdd)
        {
            this._XeImage.MouseWheel -= new MouseEventHandler(ImageViewer_MouseWheel);
            this._XeImage.DoubleClick -= new EventHandler(this.ImageViewer_DoubleClick);

            if(isAdd == true)
            {
                this._XeImage.MouseWheel += new MouseEventHandler(ImageViewer_MouseWheel);
                this._XeImage.DoubleClick += new EventHandler(this.ImageViewer_DoubleClick);
            }
        }

        //--- イベント

        #region マウスホイールイベント ImageViewer_MouseWheel
        /// <summary>
        /// マウスホイールイベントハンドラ
        /// </summary>
        /// <param name="sender">このイベントの発生元セット</param>
        /// <param name="e">イベント引数セット</param>
        /// <remarks>マウスホイールによるズーム操作を行う</remarks>
        private void ImageViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel events outside the control's bounds are ignored by the check below; both ends
            // of each bound count as inside.
            if (this._XeImage == null)
            {
                return;
            }

            //マウスカーソルがXeImage上に無ければ処理を終了する
            if (0 > e.X || e.X > this._XeImage.Width || 0 > e.Y || e.Y > this._XeImage.Height)
            {
                return;
            }

            //回転方向の値を取得
            int delta = e.Delta / SystemInformation.MouseWheelScrollDelta;
            //マウスポイントを設定する

            this._MousePoint.X = this._XeImage.MousePoint.X;
            // The anchor comes from the control's own MousePoint, not from e.X and e.Y.
            this._MousePoint.Y = this._XeImage.MousePoint.Y;

            // e.Delta divided by SystemInformation.MouseWheelScrollDelta gives whole notches: with
            // the usual 120 per notch, a roll of 240 steps two entries, and a partial delta of 60
            // truncates to 0.
            this.ZoomProc(delta);
        }
        #endregion

        /// <summary>
        /// レートの要素数
        /// </summary>
        /// <returns>レートの長さ[要素数]</returns>
        public int GetRateNum()
        {
            // Count of table entries, 28 with the constructor's list.
            return this._rateIndexMax + 1;
        }

        /// <summary>
        /// 現在のズームレートのインデックス番号を取得
        /// </summary>
        /// <returns>現在のズームレートのインデックス番号</returns>
        public int GetRateIndex()
        {
            // Stays -1 until a table rate is chosen, and returns to -1 after FitZoom or
            // SetMaxZoomRate.
            return this._rateIndex;
        }

        public int GetRateIndex(bool bNeerPositive)
        {
            // A rate that came from the table needs no search.
            if (OUTOF_RATE_INDEX != this._rateIndex)
            {
                return this._rateIndex;
            }

            // The search finds the first entry at or above ZoomRate.Height. With a fit rate of 1.2
            // it finds index 10 (1.5): true returns 10 and false returns 9 (1.0), so ZoomProc's
            // step of -1 or +1 lands on 1.0 or 1.5, the table neighbours of 1.2.
            for (int i = 0; i < this._rateIndexMax; i++)
            {
                float rate = this._rateList[i];
                if (rate >= this._XeImage.ZoomRate.Height)
                {
                    if (true == bNeerPositive)
                    {
                        return i;
                    }
                    else
                    {
                        return i - 1;
                    }
                }
            }
            // Rates above every entry the loop checks resolve to the last index.
            return this._rateIndexMax;
        }

        #region ズーム処理 ZoomProc
        /// <summary>
        /// マウスホールやボタンよりズーム処理
        /// </summary>
        /// <param name="delta">マウスホイールの回転角格納変数</param>
        /// <remarks>レートを元にズームを行う</remarks>
        private void ZoomProc(int delta)
        {
            // Zooming out rounds an off-table start up and zooming in rounds it down, so one notch
            // moves to the first table entry past the current rate in the step's direction.
            bool bNeerPositive = ((0 >= delta) ? true : false);
            this.GetRateIndex(bNeerPositive);

            int index = this.GetRateIndex(bNeerPositive);

            if (delta > 0)
            {
                // Zooming in only happens while both axes are below 10, the table's top, and the
                // sum is clamped: three notches from index 26 stop at 27.
                if (this._XeImage.ZoomRate.Width < 10f)
                {
                    if (this._XeImage.ZoomRate.Height < 10f)
                    {
                        index += delta;

                        if (index > this._rateIndexMax)
                        {
                            index = this._rateIndexMax;
                        }
                    }
                }

            }
            else
            {
                // Zooming out only happens while both axes exceed 0.1, the table's bottom, and the
                // index is clamped at 0.
                if (0.1f < this._XeImage.ZoomRate.Width)
                {
                    if (0.1f < this._XeImage.ZoomRate.Height)
                    {
                        index += delta;

                        if (index < 0)
                        {
                            index = 0;
                        }

                        // When zooming out past the fit is not allowed, the step is dropped if the
                        // new rate is below both control/viewer ratios, that is, below the
                        // GetFitRate value. An 800x600 control in a 400x400 viewer refuses 1.0 but
                        // accepts 1.5, because 600 is not greater than 1.5 * 400.
                        if (false == this._XeImage.CanZoomOutOverFit)
                        {
                            if (this._XeImage.Width > this._rateList[index] * this._XeImage.Viewer.Size.Width)
                            {
                                if (this._XeImage.Height > this._rateList[index] * this._XeImage.Viewer.Size.Height)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Also reached when a limit blocked the step; an off-table rate then snaps to the
            // entry GetRateIndex chose.
            this.SetZoomRate(index);
            this.UpdateXeImage();
        }
        #endregion

        #region マウスのダブルクリックイベント ImageViewer_DoubleClick
        /// <summary>
        ///  マウスのダブルクリックイベント
        /// </summary>
        /// <param name="sender">このイベントの発生元セット</param>
        /// <param name="e">イベント引数セット</param>
        /// <remarks>マウスのダブルクリック操作によるズーム処理を行う</remarks>
        private void ImageViewer_DoubleClick(object sender, System.EventArgs e)
        {
            // Events whose arguments are not MouseEventArgs are ignored.
            MouseEventArgs me = e as MouseEventArgs;
            if (me == null) { return; }

            //中クリックまたは右クリックされたらフィットズームを行う
            switch (me.Button)
            {
                // Right and middle double-clicks fit the image and repaint; a left double-click
                // does nothing here.
                case MouseButtons.Right:
                case MouseButtons.Middle:

                    this.FitZoom();
                    this.UpdateXeImage();

                    break;
            }
        }
        #endregion

        /// <summary>
        /// 自分を更新
        /// </summary>
        /// <remarks>Xeイメージビューワー用、Invalidate+Updateはここにまとめて"UpdateXeImage"</remarks>
        public void UpdateXeImage()
        {
            if (this._XeImage == null)
            {
                return;
            }

            // Invalidate marks the control for repainting, and Update paints it at once instead of
            // waiting for the message loop.
            this._XeImage.Invalidate();
            this._XeImage.Update();
        }

        #region 拡大処理[ZoomIn] ～ 縮小処理[ZoomOut]

        /// <summary>
        /// 拡大処理
        /// </summary>
        /// <remarks>現在の拡大率・倍率を大きくする（中央）</remarks>
        public void ZoomIn()
        {
            // ZoomIn and ZoomOut anchor at the control's centre, for example (320, 240) for a
            // 640x480 control, and step one entry.
            this._MousePoint.X = this._XeImage.Size.Width / 2;
            this._MousePoint.Y = this._XeImage.Size.Height / 2;

            this.ZoomProc(1);
        }


        /// <summary>
        /// 縮小処理
        /// </summary>
        /// <remarks>現在の拡大率・倍率を小さくする（中央）</remarks>
        public void ZoomOut()
        {
            this._MousePoint.X = this._XeImage.Size.Width / 2;
            this._MousePoint.Y = this._XeImage.Size.Height / 2;

            this.ZoomProc(-1);
        }

        /// <summary>
        /// ズームレートを指定する
        /// </summary>
        /// <param name="rateIndex">ズームレートのインデックス番号</param>
        public void SetZoomRate(int rateIndex)
        {
            //範囲外は無視
            if (OUTOF_RATE_INDEX > rateIndex || this._rateIndexMax < rateIndex)
            {
                return;
            }

            // Accepts -1 through the last index. -1 switches to FitZoom and other values set a
            // uniform table rate. Neither path repaints; ZoomProc follows this call with
            // UpdateXeImage.
            this._rateIndex = rateIndex;

            if (OUTOF_RATE_INDEX == this._rateIndex)
            {
                this.FitZoom();
                return;
            }

            float rate = this.GetRate(rateIndex);
            this._XeImage.ZoomRate = new SizeF(rate, rate);
        }

        private float GetRate(int rateIndex)
        {
            // Index 10 reads 1.5, which is then rounded to three decimals.
            float rate = this._rateList[rateIndex];
            rate = Convert.ToSingle(Math.Round((double)rate, 3));
            return rate;
        }

        /// <summary>
        /// 指定した矩形枠にフィットズームする
        /// </summary>
        /// <param name="rect">指定矩形</param>
        internal void SetMaxZoomRate(Rectangle rect)
        {
            if (this._XeImage == null)
            {
                return;
            }

            if(this._XeImage.Viewer.Size.Width == 0 || this._XeImage.Viewer.Size.Height == 0)
            {
                return;
            }

            // Fits the control into rect: a 1000x500 control and a 200x200 rect give 5 and 2.5, so
            // 2.5.
            int width = rect.Size.Width;
            int height = rect.Size.Height;
            float correct1 = (float)this._XeImage.Width / (float)width;
            float correct2 = (float)this._XeImage.Height / (float)height;
            float rate = Math.Min(correct1, correct2);

            this._XeImage.ZoomRate = new SizeF(rate, rate);

            // Marking the rate as off-table makes the next wheel step search for its neighbours.
            this._rateIndex = OUTOF_RATE_INDEX;
        }
        #endregion

        /// <summary>
        /// XeIImageのViewerとXeImageの比率を考慮し、フィットズームする
        /// </summary>
        internal bool FitZoom()
        {
            if (0 == this._XeImage.Viewer.Size.Width || 0 == this._XeImage.Viewer.Size.Height)
            {
                return false;
            }

            // Same smaller-ratio rule as GetFitRate; the zero-size check above already returned
            // false for an empty viewer.
            float zoomRate = this.GetFitRate();
            this._XeImage.ZoomRate = new SizeF(zoomRate, zoomRate);

            this._rateIndex = OUTOF_RATE_INDEX;

            //表示を更新させるため
            this._XeImage.SetScrollValue(new Rectangle(0, 0, this._XeImage.Viewer.Size.Width, this._XeImage.Viewer.Size.Height));

            return true;
        }

        internal Matrix SetZoom()
        {
            // Reset on every call so scales do not accumulate from one call to the next.
            this.ResetTransform();

            if (this.IsZoom == true)
            {
                this._Matrix.Scale(this._XeImage.ZoomRate.Width, this._XeImage.ZoomRate.Height);
            }

            return this._Matrix;
        }

        #region 各変換行列をリセットする ResetTransform
        /// <summary>
        /// 変換行列を元に戻す
        /// </summary>
        private void ResetTransform()
        {
            this._Matrix.Reset();
        }
        #endregion
    }
}
