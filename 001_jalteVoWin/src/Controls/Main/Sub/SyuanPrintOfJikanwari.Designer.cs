namespace jalteVo.Win.Controls.Main.Sub
{
    partial class SyuanPrintOfJikanwari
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
            this.cmbSyuNo = new System.Windows.Forms.ComboBox();
            this.splPanel = new System.Windows.Forms.SplitContainer();
            this.pnlSubBody.SuspendLayout();
            this.pnlSubHeader.SuspendLayout();
            this.splPanel.Panel1.SuspendLayout();
            this.splPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSubBody
            // 
            this.pnlSubBody.Controls.Add(this.splPanel);
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.SetChildIndex(this.ulblTitle, 0);
            // 
            // cmbSyuNo
            // 
            this.cmbSyuNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbSyuNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSyuNo.FormattingEnabled = true;
            this.cmbSyuNo.Items.AddRange(new object[] {
            "時間割 1",
            "時間割 2",
            "時間割 3",
            "時間割 4",
            "時間割 5",
            "時間割 6",
            "時間割 7",
            "時間割 8",
            "時間割 9",
            "時間割 10"});
            this.cmbSyuNo.Location = new System.Drawing.Point(8, 8);
            this.cmbSyuNo.MaxDropDownItems = 10;
            this.cmbSyuNo.Name = "cmbSyuNo";
            this.cmbSyuNo.Size = new System.Drawing.Size(182, 20);
            this.cmbSyuNo.TabIndex = 7;
            // 
            // splPanel
            // 
            this.splPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splPanel.Location = new System.Drawing.Point(0, 0);
            this.splPanel.Name = "splPanel";
            // 
            // splPanel.Panel1
            // 
            this.splPanel.Panel1.Controls.Add(this.cmbSyuNo);
            this.splPanel.Panel1.Padding = new System.Windows.Forms.Padding(8);
            this.splPanel.Panel1MinSize = 180;
            this.splPanel.Size = new System.Drawing.Size(712, 512);
            this.splPanel.SplitterDistance = 200;
            this.splPanel.TabIndex = 0;
            // 
            // SyuanPrintOfJikanwari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SyuanPrintOfJikanwari";
            this.pnlSubBody.ResumeLayout(false);
            this.pnlSubHeader.ResumeLayout(false);
            this.splPanel.Panel1.ResumeLayout(false);
            this.splPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbSyuNo;
        private System.Windows.Forms.SplitContainer splPanel;
    }
}
