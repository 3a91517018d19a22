/*
 * Zooms a JalderiaImage when the mouse wheel turns while Control is held, but only in the fixed
 * and auto-scroll view styles. Enabled attaches or detaches the wheel handler on the attached
 * image, and SetUp applies it again after a new image is attached. Each qualifying wheel event
 * changes ZoomRate on both axes by ZoomWheelRate, by multiplying or by adding according to
 * ZoomWheelStyle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// ホイールスクロールで拡大縮小を行うクラス
    /// </summary>
    public class ZoomWheel : JalderiaImageOverlay
    {
        /// <summary>
        /// アタッチがすべて終わった際に使用できるようにする
        /// </summary>
        private bool _Enabled;
        /// <summary>
        /// ホイール一度回した際の拡大縮小率
        /// </summary>
        private float _ZoomWheelRate;
        /// <summary>
        /// 拡大や縮小
        /// </summary>
        private ZoomStyle _ZoomStyle;

        #region プロパティ
        /// <summary>
        /// アタッチがすべて終わった際に使用できるようにする
        /// </summary>
        public bool Enabled
        {
            get { return _Enabled; }
            set
            {
                _Enabled = value;
                SetEvent(value);
                ThrowEvent(JalderiaLibrary.EventID.UpdateEnabled, value);
            }
        }

        /// <summary>
        /// ホイール一度回した際の拡大縮小率
        /// </summary>
        public float ZoomWheelRate
        {
            get { return _ZoomWheelRate; }
            set
            {
                _ZoomWheelRate = value;
                ThrowEvent(JalderiaLibrary.EventID.UpdateZoomWheelRate, value);
            }
        }

        /// <summary>
        /// 拡大縮小のやり方
        /// </summary>
        public ZoomStyle ZoomWheelStyle
        {
            get { return _ZoomStyle; }
            set
            {
                _ZoomStyle = value;
                ThrowEvent(JalderiaLibrary.EventID.UpdateLineDrawerZoomWheelStyle, value);
            }
        } 
        #endregion

        bool IsZoom
        {
            get { return JalderiaImage.ViewStyle == ViewStyle.ST_Fix || JalderiaImage.ViewStyle == ViewStyle.ST_AutoScroll; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key">キー</param>
        public ZoomWheel(string key) : base(key) { }

        /// <summary>
        /// ZoomWheelStyle is not set here, so it starts as Add, the first member of the enum.
        /// </summary>
        protected override void InitializeMember()
        {
            base.InitializeMember();
            _Enabled = Default.Enabled;
            _ZoomWheelRate = Default.ZoomWheelRate;
        }

        /// <summary>
        /// The handler is always removed before it is added, so setting Enabled to true again keeps
        /// a single subscription.
        /// </summary>
        private void SetEvent(bool isAdd)
        {
            if (JalderiaImage != null)
            {
                JalderiaImage.MouseWheel -= new MouseEventHandler(ImageViewer_MouseWheel);
                if (isAdd)
                {
                    JalderiaImage.MouseWheel += new MouseEventHandler(ImageViewer_MouseWheel);
                }
            }
        }

        public override void SetUp(object parent)
        {
            TearDown();
            base.SetUp(parent);
            // Assigning Enabled to itself runs its setter again, attaching the wheel handler to
            // the image that base.SetUp has just set.
            Enabled = Enabled;
        }

        public override void TearDown(object parent)
        {
            base.TearDown(parent);
            TearDown();
        }

        private void TearDown()
        {
            if (JalderiaImage != null)
            {
                SetEvent(false);
            }
        }

        #region 画像上にフォーカスが当たっている時の処理
        #region フォーカス時の処理
        private void ImageViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Utility.CheckModifierKey(Keys.Control) && IsZoom)
            {
                // e.Delta / Math.Abs(e.Delta) reduces any wheel movement to +1 or -1 by integer
                // division, so a delta of 240 zooms as much as one of 120.
                JalderiaImage.ZoomRate = GetZoomRate(e.Delta / Math.Abs(e.Delta));
                JalderiaImage.Invalidate();
            }
        }

        private SizeF GetZoomRate(int coefficient)
        {
            if (ZoomWheelStyle == ZoomStyle.Multiply)
            {
                // Multiply scales both axes by 1 plus or minus ZoomWheelRate. With a rate of 0.1,
                // a zoom of 2.0 becomes 2.2 going up or 1.8 going down.
                float rate = 1 + (coefficient * ZoomWheelRate);
                return new SizeF(JalderiaImage.ZoomRate.Width * rate, JalderiaImage.ZoomRate.Height * rate);
            }
            else
            {
                // Add shifts both axes by ZoomWheelRate, so with a rate of 0.1 a zoom of 2.0
                // becomes 2.1 or 1.9.
                float rate = (coefficient * ZoomWheelRate);
                return new SizeF(JalderiaImage.ZoomRate.Width + rate, JalderiaImage.ZoomRate.Height + rate);
            }
        }
        #endregion
        #endregion

        #region 列挙型class
        /// <summary>
        /// 拡大縮小のやり方
        /// </summary>
        public enum ZoomStyle
        {
            /// <summary>
            /// 足し算で拡大縮小する。
            /// </summary>
            Add,
            /// <summary>
            /// 掛け算で拡大縮小する。
            /// </summary>
            Multiply
        }
        #endregion
    }
}
