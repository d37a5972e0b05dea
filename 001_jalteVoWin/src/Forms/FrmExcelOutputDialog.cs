/*
 * A dialog that lets the user pick one of two SYUAN_EXCEL_OUTPUT_TYPE values with two radio
 * buttons. The constructor preselects the button matching the value held in _quatetoCache.
 * Clicking OK stores the choice in SyuanOutputType and writes it back to the cache, so the next
 * instance opens with the last confirmed choice.
 */
namespace jalteVo.Win.Forms
{
    using jalteVo.Data.Enums;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmExcelOutputDialog : FrmDialog
    {
        private IContainer components = null;
        private GroupBox groupBox4;
        private RadioButton btnOutputType_2;
        private RadioButton btnOutputType_1;

        public FrmExcelOutputDialog()
        {
            this.InitializeComponent();
            // InitializeComponent must run first because it creates the buttons.
            if (_quatetoCache.CACHE_OF_SYUAN_EXCEL_OUTPUT_TYPE == SYUAN_EXCEL_OUTPUT_TYPE.HYOUJI)
            {
                this.btnOutputType_1.Checked = true;
                this.btnOutputType_2.Checked = false;
            }
            else
            {
                this.btnOutputType_1.Checked = false;
                this.btnOutputType_2.Checked = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox4 = new GroupBox();
            this.btnOutputType_2 = new RadioButton();
            this.btnOutputType_1 = new RadioButton();
            this.groupBox4.SuspendLayout();
            base.SuspendLayout();
            this.utbCancel.Location = new System.Drawing.Point(0xd3, 0x72);
            this.utbOK.Location = new System.Drawing.Point(0x86, 0x72);
            this.groupBox4.Controls.Add(this.btnOutputType_2);
            this.groupBox4.Controls.Add(this.btnOutputType_1);
            this.groupBox4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(12, 0x1b);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(270, 0x4e);
            this.groupBox4.TabIndex = 0x37;
            this.groupBox4.TabStop = false;
            this.btnOutputType_2.AutoSize = true;
            this.btnOutputType_2.Location = new System.Drawing.Point(0x16, 0x27);
            this.btnOutputType_2.Name = "btnOutputType_2";
            this.btnOutputType_2.Size = new System.Drawing.Size(0xc5, 0x10);
            this.btnOutputType_2.TabIndex = 2;
            this.btnOutputType_2.Text = "時数表　表示なし（保護者向け）";
            this.btnOutputType_2.UseVisualStyleBackColor = true;
            this.btnOutputType_1.AutoSize = true;
            this.btnOutputType_1.Checked = true;
            this.btnOutputType_1.Location = new System.Drawing.Point(0x16, 0x11);
            this.btnOutputType_1.Name = "btnOutputType_1";
            this.btnOutputType_1.Size = new System.Drawing.Size(0x77, 0x10);
            this.btnOutputType_1.TabIndex = 1;
            this.btnOutputType_1.TabStop = true;
            this.btnOutputType_1.Text = "時数表　表示あり";
            this.btnOutputType_1.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x126, 0x90);
            base.Controls.Add(this.groupBox4);
            base.Name = "FrmExcelOutputDialog";
            this.Text = "週案出力の選択";
            base.Controls.SetChildIndex(this.utbOK, 0);
            base.Controls.SetChildIndex(this.utbCancel, 0);
            base.Controls.SetChildIndex(this.groupBox4, 0);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void utbOK_Click(object sender, EventArgs e)
        {
            // Any state other than btnOutputType_2 checked maps to HYOUJI.
            this.SyuanOutputType = this.btnOutputType_2.Checked ? SYUAN_EXCEL_OUTPUT_TYPE.NOHYOUJI : SYUAN_EXCEL_OUTPUT_TYPE.HYOUJI;
            _quatetoCache.CACHE_OF_SYUAN_EXCEL_OUTPUT_TYPE = this.SyuanOutputType;
        }

        /// <summary>
        /// Only utbOK_Click assigns this, so before OK it holds the enum's default value.
        /// </summary>
        public SYUAN_EXCEL_OUTPUT_TYPE SyuanOutputType { get; set; }
    }
}
