namespace HeightImageViewer
{
    partial class CCHeightRangeColorControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            CCTransformTool ccTransformTool1 = new CCTransformTool();
            this.ccHeightRangeRegion = new CCHeightRangeRegion();
            this.SuspendLayout();
            // 
            // ccHeightRangeRegion
            // 
            this.ccHeightRangeRegion.DisplayRange = new System.Drawing.Rectangle(0, 0, 263, 20);
            this.ccHeightRangeRegion.Location = new System.Drawing.Point(0, 0);
            this.ccHeightRangeRegion.Name = "ccHeightRangeRegion";
            this.ccHeightRangeRegion.PictureBoxAllowDrop = false;
            this.ccHeightRangeRegion.PictureBoxBackColor = System.Drawing.Color.Empty;
            this.ccHeightRangeRegion.PictureBoxLocation = new System.Drawing.Point(0, 0);
            this.ccHeightRangeRegion.PictureBoxSize = new System.Drawing.Size(261, 20);
            this.ccHeightRangeRegion.Range = new System.Drawing.Rectangle(0, 0, 263, 20);
            this.ccHeightRangeRegion.Size = new System.Drawing.Size(263, 20);
            this.ccHeightRangeRegion.TabIndex = 0;
            ccTransformTool1.Angle = 0;
            ccTransformTool1.Position = new System.Drawing.Point(0, 0);
            ccTransformTool1.Scale = new System.Drawing.Point(100, 100);
            ccTransformTool1.Zoom = 100;
            this.ccHeightRangeRegion.Transformer = ccTransformTool1;
            this.ccHeightRangeRegion.PictureBoxMouseMove += new CCGraphicsPanel.OnPictureBoxMouseMove(this.ccHeightRangeRegion_PictureBoxMouseMove);
            this.ccHeightRangeRegion.PictureBoxMouseUp += new CCGraphicsPanel.OnPictureBoxMouseUp(this.ccHeightRangeRegion_PictureBoxMouseUp);
            this.ccHeightRangeRegion.PictureBoxMouseLeave += new CCGraphicsPanel.OnPictureBoxMouseLeave(this.ccHeightRangeRegion_PictureBoxMouseLeave);
            this.ccHeightRangeRegion.PictureBoxMouseDown += new CCGraphicsPanel.OnPictureBoxMouseDown(this.ccHeightRangeRegion_PictureBoxMouseDown);
            // 
            // CCHeightRangeColorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Empty;
            this.Controls.Add(this.ccHeightRangeRegion);
            this.Name = "CCHeightRangeColorControl";
            this.Size = new System.Drawing.Size(263, 20);
            this.ResumeLayout(false);

        }

        #endregion

        private CCHeightRangeRegion ccHeightRangeRegion;
    }
}
