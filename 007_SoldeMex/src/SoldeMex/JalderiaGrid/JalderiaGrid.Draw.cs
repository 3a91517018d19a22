/*
 * Paints the grid. OnPaint hands its Graphics to DrawGrid, which narrows the clip to the control's
 * bounds, lets the draw worker paint the model and then draws each overlay on top, restoring the
 * caller's clip afterwards. An overlay that carries a Matrix has it applied only while that
 * overlay draws.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SoldeMex.JalderiaLibrary;


namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// 描画関係クラス
    /// </summary>
    public partial class JalderiaGrid
    {
        //======================================================method=============================================================
        /// <summary>
        /// 描画する
        /// </summary>
        /// <param name="e">描画イベントの引数を取得する</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Exceptions from drawing are caught and dropped here, so base.OnPaint still runs
                // and raises Paint.
                this.DrawGrid(e.Graphics);
            }
            catch(Exception) { }

            base.OnPaint(e);
        }

        /// <summary>
        /// グリッドを描画する
        /// </summary>
        /// <param name="g">描画するGraphicsオブジェクトを取得する</param>
        public void DrawGrid(Graphics g)
        {
            try
            {
                // The caller's clip is kept so it can be put back after drawing; only the clone is
                // narrowed, and the using block disposes it.
                Region clipRegion = g.Clip;

                using (Region region = clipRegion.Clone())
                {
                    //ControlのClipRectangleのみに描画を制限する
                    region.Intersect(new Rectangle(0, 0, this.Width, this.Height));
                    //ClipにRegionを設定する
                    g.Clip = region;

                    //描画する
                    if (this.DrawWorker != null)
                    {
                        // DrawWorker is null once Teardown has released it, and then the model is
                        // not drawn.
                        this.DrawWorker.Draw(g);
                    }
                    // Overlays are drawn after the model, so they appear on top of it.
                    this.DrawOverlay(g);

                    g.Clip = clipRegion;
                }
            }
            catch (Exception){}
        }

        /// <summary>
        /// オーバーレイを描画する
        /// </summary>
        /// <param name="g">描画するGraphicsオブジェクトを取得する</param>
        protected virtual void DrawOverlay(Graphics g)
        {
            try
            {
                System.Drawing.Drawing2D.Matrix initialMatrix = g.Transform;
                foreach (IDraw o in this.Overlays)
                {
                    if (o.Matrix != null)
                    {
                        Utility.ApplayMatrix(ref g, o.Matrix);
                    }
                    o.Draw(g);
                    // Resetting to the transform captured before the loop stops one overlay's
                    // Matrix from carrying into the next.
                    g.Transform = initialMatrix;
                }
            }
            catch(Exception){}
        }
    }
}
