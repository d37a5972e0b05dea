#pragma warning disable 1591

namespace jalteVo.Win.Forms
{
    partial class FrmPrintPage
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintPage));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.imlPaper = new System.Windows.Forms.ImageList(this.components);
            this.cmbLayout = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.upctPaper = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.btnLandscape = new System.Windows.Forms.RadioButton();
            this.btnPortrait = new System.Windows.Forms.RadioButton();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPaparSize = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPaperSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.prDoc = new System.Drawing.Printing.PrintDocument();
            this.ulbtnPrint = new Infragistics.Win.Misc.UltraButton();
            this.ulbtnClose = new Infragistics.Win.Misc.UltraButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nudPrintCirculation = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnNotReduces = new System.Windows.Forms.RadioButton();
            this.btnReduces = new System.Windows.Forms.RadioButton();
            this.ulbtnRePreview = new Infragistics.Win.Misc.UltraButton();
            this.grbNormal = new System.Windows.Forms.GroupBox();
            this.uceKyujitu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEndPage = new System.Windows.Forms.TextBox();
            this.txtStartPage = new System.Windows.Forms.TextBox();
            this.btnPrintRangePage = new System.Windows.Forms.RadioButton();
            this.btnPrintRangeAll = new System.Windows.Forms.RadioButton();
            this.ulbtnPrintSettei = new Infragistics.Win.Misc.UltraButton();
            this.grbJidoSelect = new System.Windows.Forms.GroupBox();
            this.grbPageSelect = new System.Windows.Forms.GroupBox();
            this.uceUsePage6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceUsePage5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceUsePage4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceUsePage3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceUsePage2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceUsePage1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneJidoNoTo = new System.Windows.Forms.NumericUpDown();
            this.uneJidoNoFrom = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uosPrintSetting = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ulbtnPdf = new Infragistics.Win.Misc.UltraButton();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCirculation)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.grbNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceKyujitu)).BeginInit();
            this.grbJidoSelect.SuspendLayout();
            this.grbPageSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneJidoNoTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneJidoNoFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPrintSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // imlPaper
            // 
            this.imlPaper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlPaper.ImageStream")));
            this.imlPaper.TransparentColor = System.Drawing.Color.Transparent;
            this.imlPaper.Images.SetKeyName(0, "PortPaperImage.bmp");
            this.imlPaper.Images.SetKeyName(1, "LandPaperImage.bmp");
            // 
            // cmbLayout
            // 
            this.cmbLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayout.Enabled = false;
            this.cmbLayout.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.cmbLayout.FormattingEnabled = true;
            this.cmbLayout.Items.AddRange(new object[] {
            "１ページ／枚",
            "２ページ／枚"});
            this.cmbLayout.Location = new System.Drawing.Point(130, 58);
            this.cmbLayout.Name = "cmbLayout";
            this.cmbLayout.Size = new System.Drawing.Size(104, 20);
            this.cmbLayout.TabIndex = 2;
            this.cmbLayout.TabStop = false;
            this.cmbLayout.Visible = false;
            this.cmbLayout.SelectedIndexChanged += new System.EventHandler(this.cmbLayout_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(19, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 12);
            this.label4.TabIndex = 41;
            this.label4.Text = "ページレイアウト";
            this.label4.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.upctPaper);
            this.groupBox1.Controls.Add(this.btnLandscape);
            this.groupBox1.Controls.Add(this.btnPortrait);
            this.groupBox1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(29, 116);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(139, 80);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用紙方向";
            // 
            // upctPaper
            // 
            this.upctPaper.BackColor = System.Drawing.Color.Transparent;
            this.upctPaper.BorderShadowColor = System.Drawing.Color.Empty;
            this.upctPaper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.upctPaper.ImageTransparentColor = System.Drawing.Color.Silver;
            this.upctPaper.Location = new System.Drawing.Point(61, 20);
            this.upctPaper.Name = "upctPaper";
            this.upctPaper.Size = new System.Drawing.Size(47, 46);
            this.upctPaper.TabIndex = 3;
            // 
            // btnLandscape
            // 
            this.btnLandscape.AutoSize = true;
            this.btnLandscape.Location = new System.Drawing.Point(25, 48);
            this.btnLandscape.Name = "btnLandscape";
            this.btnLandscape.Size = new System.Drawing.Size(36, 16);
            this.btnLandscape.TabIndex = 2;
            this.btnLandscape.TabStop = true;
            this.btnLandscape.Text = "横";
            this.btnLandscape.UseVisualStyleBackColor = true;
            this.btnLandscape.CheckedChanged += new System.EventHandler(this.btnLandscape_CheckedChanged);
            // 
            // btnPortrait
            // 
            this.btnPortrait.AutoSize = true;
            this.btnPortrait.Location = new System.Drawing.Point(25, 22);
            this.btnPortrait.Name = "btnPortrait";
            this.btnPortrait.Size = new System.Drawing.Size(36, 16);
            this.btnPortrait.TabIndex = 1;
            this.btnPortrait.TabStop = true;
            this.btnPortrait.Text = "縦";
            this.btnPortrait.UseVisualStyleBackColor = true;
            this.btnPortrait.CheckedChanged += new System.EventHandler(this.btnPortrait_CheckedChanged);
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.cmbPrinter.Location = new System.Drawing.Point(130, 34);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(197, 20);
            this.cmbPrinter.TabIndex = 1;
            this.cmbPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbPrinter_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(36, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 12);
            this.label1.TabIndex = 38;
            this.label1.Text = "プリンタの選択";
            // 
            // txtPaparSize
            // 
            this.txtPaparSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(241)))), ((int)(((byte)(255)))));
            this.txtPaparSize.Enabled = false;
            this.txtPaparSize.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.txtPaparSize.Location = new System.Drawing.Point(130, 58);
            this.txtPaparSize.Name = "txtPaparSize";
            this.txtPaparSize.ReadOnly = true;
            this.txtPaparSize.Size = new System.Drawing.Size(197, 19);
            this.txtPaparSize.TabIndex = 37;
            this.txtPaparSize.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(17, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 12);
            this.label3.TabIndex = 36;
            this.label3.Text = "現在の用紙サイズ";
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSize.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.cmbPaperSize.FormattingEnabled = true;
            this.cmbPaperSize.Location = new System.Drawing.Point(130, 81);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(197, 20);
            this.cmbPaperSize.TabIndex = 3;
            this.cmbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cmbPaperSize_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(29, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 12);
            this.label2.TabIndex = 34;
            this.label2.Text = "出力用紙サイズ";
            // 
            // prDoc
            // 
            this.prDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.prDoc_PrintPage);
            this.prDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.prDoc_BeginPrint);
            // 
            // ulbtnPrint
            // 
            this.ulbtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnPrint.Appearance = appearance1;
            this.ulbtnPrint.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnPrint.HotTrackAppearance = appearance2;
            this.ulbtnPrint.Location = new System.Drawing.Point(138, 380);
            this.ulbtnPrint.Name = "ulbtnPrint";
            this.ulbtnPrint.Size = new System.Drawing.Size(84, 26);
            this.ulbtnPrint.TabIndex = 50;
            this.ulbtnPrint.Text = "印刷";
            this.ulbtnPrint.Click += new System.EventHandler(this.ulbtnPrint_Click);
            // 
            // ulbtnClose
            // 
            this.ulbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnClose.Appearance = appearance3;
            this.ulbtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ulbtnClose.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnClose.HotTrackAppearance = appearance4;
            this.ulbtnClose.Location = new System.Drawing.Point(243, 2);
            this.ulbtnClose.Name = "ulbtnClose";
            this.ulbtnClose.Size = new System.Drawing.Size(84, 26);
            this.ulbtnClose.TabIndex = 51;
            this.ulbtnClose.Text = "閉じる";
            this.ulbtnClose.Click += new System.EventHandler(this.ulbtnClose_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.nudPrintCirculation);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox3.Location = new System.Drawing.Point(173, 160);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(157, 36);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "印刷部数";
            // 
            // nudPrintCirculation
            // 
            this.nudPrintCirculation.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.nudPrintCirculation.Location = new System.Drawing.Point(59, 15);
            this.nudPrintCirculation.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudPrintCirculation.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPrintCirculation.Name = "nudPrintCirculation";
            this.nudPrintCirculation.Size = new System.Drawing.Size(39, 19);
            this.nudPrintCirculation.TabIndex = 1;
            this.nudPrintCirculation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPrintCirculation.ValueChanged += new System.EventHandler(this.nudPrintCirculation_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "部数";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnNotReduces);
            this.groupBox4.Controls.Add(this.btnReduces);
            this.groupBox4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(173, 116);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(157, 39);
            this.groupBox4.TabIndex = 54;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "縮小";
            // 
            // btnNotReduces
            // 
            this.btnNotReduces.AutoSize = true;
            this.btnNotReduces.Checked = true;
            this.btnNotReduces.Location = new System.Drawing.Point(57, 17);
            this.btnNotReduces.Name = "btnNotReduces";
            this.btnNotReduces.Size = new System.Drawing.Size(57, 16);
            this.btnNotReduces.TabIndex = 2;
            this.btnNotReduces.TabStop = true;
            this.btnNotReduces.Text = "しない";
            this.btnNotReduces.UseVisualStyleBackColor = true;
            this.btnNotReduces.CheckedChanged += new System.EventHandler(this.btnNotReduces_CheckedChanged);
            // 
            // btnReduces
            // 
            this.btnReduces.AutoSize = true;
            this.btnReduces.Location = new System.Drawing.Point(6, 17);
            this.btnReduces.Name = "btnReduces";
            this.btnReduces.Size = new System.Drawing.Size(47, 16);
            this.btnReduces.TabIndex = 1;
            this.btnReduces.Text = "する";
            this.btnReduces.UseVisualStyleBackColor = true;
            this.btnReduces.CheckedChanged += new System.EventHandler(this.btnReduces_CheckedChanged);
            // 
            // ulbtnRePreview
            // 
            this.ulbtnRePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnRePreview.Appearance = appearance5;
            this.ulbtnRePreview.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            appearance6.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnRePreview.HotTrackAppearance = appearance6;
            this.ulbtnRePreview.Location = new System.Drawing.Point(28, 380);
            this.ulbtnRePreview.Name = "ulbtnRePreview";
            this.ulbtnRePreview.Size = new System.Drawing.Size(84, 26);
            this.ulbtnRePreview.TabIndex = 55;
            this.ulbtnRePreview.Text = "プレビュー";
            this.ulbtnRePreview.Click += new System.EventHandler(this.ulbtnRePreview_Click);
            // 
            // grbNormal
            // 
            this.grbNormal.Controls.Add(this.uceKyujitu);
            this.grbNormal.Controls.Add(this.label6);
            this.grbNormal.Controls.Add(this.label5);
            this.grbNormal.Controls.Add(this.txtEndPage);
            this.grbNormal.Controls.Add(this.txtStartPage);
            this.grbNormal.Controls.Add(this.btnPrintRangePage);
            this.grbNormal.Controls.Add(this.btnPrintRangeAll);
            this.grbNormal.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold);
            this.grbNormal.Location = new System.Drawing.Point(29, 233);
            this.grbNormal.Name = "grbNormal";
            this.grbNormal.Size = new System.Drawing.Size(301, 132);
            this.grbNormal.TabIndex = 60;
            this.grbNormal.TabStop = false;
            this.grbNormal.Text = "印刷範囲";
            // 
            // uceKyujitu
            // 
            this.uceKyujitu.Location = new System.Drawing.Point(25, 102);
            this.uceKyujitu.Name = "uceKyujitu";
            this.uceKyujitu.Size = new System.Drawing.Size(120, 20);
            this.uceKyujitu.TabIndex = 63;
            this.uceKyujitu.Text = "土日を含める";
            this.uceKyujitu.CheckedChanged += new System.EventHandler(this.uceKyujitu_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(193, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "ページまで";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(193, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "ページから";
            // 
            // txtEndPage
            // 
            this.txtEndPage.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.txtEndPage.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtEndPage.Location = new System.Drawing.Point(112, 71);
            this.txtEndPage.Name = "txtEndPage";
            this.txtEndPage.Size = new System.Drawing.Size(75, 19);
            this.txtEndPage.TabIndex = 4;
            this.txtEndPage.Text = "2";
            this.txtEndPage.Enter += new System.EventHandler(this.PageRange_Enter);
            this.txtEndPage.Validating += new System.ComponentModel.CancelEventHandler(this.PrintPageRange_Validating);
            // 
            // txtStartPage
            // 
            this.txtStartPage.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.txtStartPage.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtStartPage.Location = new System.Drawing.Point(112, 48);
            this.txtStartPage.Name = "txtStartPage";
            this.txtStartPage.Size = new System.Drawing.Size(75, 19);
            this.txtStartPage.TabIndex = 3;
            this.txtStartPage.Text = "1";
            this.txtStartPage.Enter += new System.EventHandler(this.PageRange_Enter);
            this.txtStartPage.Validating += new System.ComponentModel.CancelEventHandler(this.PrintPageRange_Validating);
            // 
            // btnPrintRangePage
            // 
            this.btnPrintRangePage.AutoSize = true;
            this.btnPrintRangePage.Location = new System.Drawing.Point(24, 49);
            this.btnPrintRangePage.Name = "btnPrintRangePage";
            this.btnPrintRangePage.Size = new System.Drawing.Size(86, 16);
            this.btnPrintRangePage.TabIndex = 2;
            this.btnPrintRangePage.Text = "ページ指定";
            this.btnPrintRangePage.UseVisualStyleBackColor = true;
            this.btnPrintRangePage.CheckedChanged += new System.EventHandler(this.btnPrintRangePage_CheckedChanged);
            // 
            // btnPrintRangeAll
            // 
            this.btnPrintRangeAll.AutoSize = true;
            this.btnPrintRangeAll.Location = new System.Drawing.Point(25, 25);
            this.btnPrintRangeAll.Name = "btnPrintRangeAll";
            this.btnPrintRangeAll.Size = new System.Drawing.Size(61, 16);
            this.btnPrintRangeAll.TabIndex = 1;
            this.btnPrintRangeAll.Text = "すべて";
            this.btnPrintRangeAll.UseVisualStyleBackColor = true;
            this.btnPrintRangeAll.CheckedChanged += new System.EventHandler(this.btnPrintRangeAll_CheckedChanged);
            // 
            // ulbtnPrintSettei
            // 
            this.ulbtnPrintSettei.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnPrintSettei.Appearance = appearance7;
            this.ulbtnPrintSettei.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            appearance8.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnPrintSettei.HotTrackAppearance = appearance8;
            this.ulbtnPrintSettei.Location = new System.Drawing.Point(172, 202);
            this.ulbtnPrintSettei.Name = "ulbtnPrintSettei";
            this.ulbtnPrintSettei.Size = new System.Drawing.Size(157, 26);
            this.ulbtnPrintSettei.TabIndex = 62;
            this.ulbtnPrintSettei.Text = "プリンタの詳細設定";
            this.ulbtnPrintSettei.Click += new System.EventHandler(this.ulbtnPrintSettei_Click);
            // 
            // grbJidoSelect
            // 
            this.grbJidoSelect.Controls.Add(this.grbPageSelect);
            this.grbJidoSelect.Controls.Add(this.uneJidoNoTo);
            this.grbJidoSelect.Controls.Add(this.uneJidoNoFrom);
            this.grbJidoSelect.Controls.Add(this.ultraLabel1);
            this.grbJidoSelect.Controls.Add(this.uosPrintSetting);
            this.grbJidoSelect.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold);
            this.grbJidoSelect.Location = new System.Drawing.Point(29, 227);
            this.grbJidoSelect.Name = "grbJidoSelect";
            this.grbJidoSelect.Size = new System.Drawing.Size(301, 140);
            this.grbJidoSelect.TabIndex = 61;
            this.grbJidoSelect.TabStop = false;
            this.grbJidoSelect.Text = "印刷範囲";
            // 
            // grbPageSelect
            // 
            this.grbPageSelect.Controls.Add(this.uceUsePage6);
            this.grbPageSelect.Controls.Add(this.uceUsePage5);
            this.grbPageSelect.Controls.Add(this.uceUsePage4);
            this.grbPageSelect.Controls.Add(this.uceUsePage3);
            this.grbPageSelect.Controls.Add(this.uceUsePage2);
            this.grbPageSelect.Controls.Add(this.uceUsePage1);
            this.grbPageSelect.Location = new System.Drawing.Point(166, 9);
            this.grbPageSelect.Name = "grbPageSelect";
            this.grbPageSelect.Size = new System.Drawing.Size(129, 125);
            this.grbPageSelect.TabIndex = 9;
            this.grbPageSelect.TabStop = false;
            this.grbPageSelect.Text = "ページ指定";
            // 
            // uceUsePage6
            // 
            this.uceUsePage6.Location = new System.Drawing.Point(6, 103);
            this.uceUsePage6.Name = "uceUsePage6";
            this.uceUsePage6.Size = new System.Drawing.Size(120, 20);
            this.uceUsePage6.TabIndex = 69;
            this.uceUsePage6.Text = "６ ページ目";
            // 
            // uceUsePage5
            // 
            this.uceUsePage5.Location = new System.Drawing.Point(6, 85);
            this.uceUsePage5.Name = "uceUsePage5";
            this.uceUsePage5.Size = new System.Drawing.Size(120, 20);
            this.uceUsePage5.TabIndex = 68;
            this.uceUsePage5.Text = "５ ページ目";
            // 
            // uceUsePage4
            // 
            this.uceUsePage4.Location = new System.Drawing.Point(6, 67);
            this.uceUsePage4.Name = "uceUsePage4";
            this.uceUsePage4.Size = new System.Drawing.Size(120, 20);
            this.uceUsePage4.TabIndex = 67;
            this.uceUsePage4.Text = "４ ページ目";
            // 
            // uceUsePage3
            // 
            this.uceUsePage3.Location = new System.Drawing.Point(6, 49);
            this.uceUsePage3.Name = "uceUsePage3";
            this.uceUsePage3.Size = new System.Drawing.Size(120, 20);
            this.uceUsePage3.TabIndex = 66;
            this.uceUsePage3.Text = "３ ページ目";
            // 
            // uceUsePage2
            // 
            this.uceUsePage2.Location = new System.Drawing.Point(6, 31);
            this.uceUsePage2.Name = "uceUsePage2";
            this.uceUsePage2.Size = new System.Drawing.Size(120, 20);
            this.uceUsePage2.TabIndex = 65;
            this.uceUsePage2.Text = "２ ページ目";
            // 
            // uceUsePage1
            // 
            this.uceUsePage1.Location = new System.Drawing.Point(6, 13);
            this.uceUsePage1.Name = "uceUsePage1";
            this.uceUsePage1.Size = new System.Drawing.Size(120, 20);
            this.uceUsePage1.TabIndex = 64;
            this.uceUsePage1.Text = "１ ページ目";
            // 
            // uneJidoNoTo
            // 
            this.uneJidoNoTo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.uneJidoNoTo.Location = new System.Drawing.Point(95, 94);
            this.uneJidoNoTo.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.uneJidoNoTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uneJidoNoTo.Name = "uneJidoNoTo";
            this.uneJidoNoTo.Size = new System.Drawing.Size(45, 19);
            this.uneJidoNoTo.TabIndex = 8;
            this.uneJidoNoTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uneJidoNoTo.ValueChanged += new System.EventHandler(this.uneJidoNoTo_ValueChanged);
            // 
            // uneJidoNoFrom
            // 
            this.uneJidoNoFrom.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.uneJidoNoFrom.Location = new System.Drawing.Point(27, 93);
            this.uneJidoNoFrom.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.uneJidoNoFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uneJidoNoFrom.Name = "uneJidoNoFrom";
            this.uneJidoNoFrom.Size = new System.Drawing.Size(45, 19);
            this.uneJidoNoFrom.TabIndex = 7;
            this.uneJidoNoFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uneJidoNoFrom.ValueChanged += new System.EventHandler(this.uneJidoNoFrom_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(74, 98);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(18, 15);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "～";
            // 
            // uosPrintSetting
            // 
            this.uosPrintSetting.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosPrintSetting.CheckedIndex = 1;
            this.uosPrintSetting.ItemOrigin = new System.Drawing.Point(10, 5);
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "全員";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "現在選択中の児童";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "出席番号の指定";
            this.uosPrintSetting.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uosPrintSetting.ItemSpacingVertical = 10;
            this.uosPrintSetting.Location = new System.Drawing.Point(3, 13);
            this.uosPrintSetting.Name = "uosPrintSetting";
            this.uosPrintSetting.Size = new System.Drawing.Size(170, 84);
            this.uosPrintSetting.TabIndex = 3;
            this.uosPrintSetting.Text = "現在選択中の児童";
            this.uosPrintSetting.ValueChanged += new System.EventHandler(this.uosPrintSetting_ValueChanged);
            // 
            // ulbtnPdf
            // 
            this.ulbtnPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnPdf.Appearance = appearance9;
            this.ulbtnPdf.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            appearance10.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ulbtnPdf.HotTrackAppearance = appearance10;
            this.ulbtnPdf.Location = new System.Drawing.Point(245, 380);
            this.ulbtnPdf.Name = "ulbtnPdf";
            this.ulbtnPdf.Size = new System.Drawing.Size(84, 26);
            this.ulbtnPdf.TabIndex = 63;
            this.ulbtnPdf.Text = "ＰＤＦ出力";
            this.ulbtnPdf.Click += new System.EventHandler(this.ulbtnPdf_Click);
            // 
            // FrmPrintPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(241)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(357, 412);
            this.ControlBox = false;
            this.Controls.Add(this.ulbtnPdf);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ulbtnPrintSettei);
            this.Controls.Add(this.ulbtnRePreview);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.ulbtnPrint);
            this.Controls.Add(this.ulbtnClose);
            this.Controls.Add(this.cmbLayout);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbPrinter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPaparSize);
            this.Controls.Add(this.cmbPaperSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grbNormal);
            this.Controls.Add(this.grbJidoSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmPrintPage";
            this.Text = "印刷";
            this.Load += new System.EventHandler(this.frmPrintPage_Load);
            this.Controls.SetChildIndex(this.grbJidoSelect, 0);
            this.Controls.SetChildIndex(this.grbNormal, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cmbPaperSize, 0);
            this.Controls.SetChildIndex(this.txtPaparSize, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbPrinter, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cmbLayout, 0);
            this.Controls.SetChildIndex(this.ulbtnClose, 0);
            this.Controls.SetChildIndex(this.ulbtnPrint, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.ulbtnRePreview, 0);
            this.Controls.SetChildIndex(this.ulbtnPrintSettei, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.ulbtnPdf, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCirculation)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grbNormal.ResumeLayout(false);
            this.grbNormal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceKyujitu)).EndInit();
            this.grbJidoSelect.ResumeLayout(false);
            this.grbPageSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneJidoNoTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneJidoNoFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPrintSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region メンバー

        /// <summary>プレビューイメージピック</summary>
        private System.Windows.Forms.ImageList imlPaper;

        /// <summary>プレビュー用紙ページレイアウト（１頁／枚、２頁／枚）</summary>
        private System.Windows.Forms.ComboBox cmbLayout;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton btnLandscape;
        private System.Windows.Forms.RadioButton btnPortrait;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPaparSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbPaperSize;
        private System.Windows.Forms.Label label2;
        private System.Drawing.Printing.PrintDocument prDoc;
        private Infragistics.Win.Misc.UltraButton ulbtnPrint;
        private Infragistics.Win.Misc.UltraButton ulbtnClose;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox upctPaper;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudPrintCirculation;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton btnNotReduces;
        private System.Windows.Forms.RadioButton btnReduces;
        private Infragistics.Win.Misc.UltraButton ulbtnRePreview;
        private System.Windows.Forms.GroupBox grbNormal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEndPage;
        private System.Windows.Forms.TextBox txtStartPage;
        private System.Windows.Forms.RadioButton btnPrintRangePage;
        private System.Windows.Forms.RadioButton btnPrintRangeAll;
        private System.Windows.Forms.GroupBox grbJidoSelect;
        private System.Windows.Forms.NumericUpDown uneJidoNoTo;
        private System.Windows.Forms.NumericUpDown uneJidoNoFrom;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosPrintSetting;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceKyujitu;
        private Infragistics.Win.Misc.UltraButton ulbtnPrintSettei;
        private System.Windows.Forms.GroupBox grbPageSelect;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUsePage2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUsePage1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUsePage6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUsePage5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUsePage4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUsePage3;
        private Infragistics.Win.Misc.UltraButton ulbtnPdf;

        #endregion

    }
}

#pragma warning restore 1591
