namespace jalteVo.Win.Controls.Main.Sub
{
    partial class SetteiJisuu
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 3");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 4");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 5");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 6");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 7");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 8");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 9");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("時間割 10");
            this.udsJikanwariNo = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.pnlSubBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).BeginInit();
            this.pnlSubHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udsJikanwariNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ugdLeft
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeft.DisplayLayout.Appearance = appearance1;
            this.ugdLeft.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeft.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.LemonChiffon;
            this.ugdLeft.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.GroupByBox.Hidden = true;
            this.ugdLeft.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeft.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeft.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ugdLeft.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeft.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeft.DisplayLayout.Override.CellAppearance = appearance5;
            this.ugdLeft.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdLeft.DisplayLayout.Override.CellPadding = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance7.TextHAlignAsString = "Left";
            this.ugdLeft.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ugdLeft.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeft.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance8.BackColor = System.Drawing.Color.LemonChiffon;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.ugdLeft.DisplayLayout.Override.RowAppearance = appearance8;
            appearance9.FontData.BoldAsString = "True";
            appearance9.ForeColor = System.Drawing.Color.Black;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.Character;
            appearance9.TextVAlignAsString = "Middle";
            this.ugdLeft.DisplayLayout.Override.RowSelectorAppearance = appearance9;
            this.ugdLeft.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ugdLeft.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ugdLeft.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdLeft.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdLeft.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeft.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.ugdLeft.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdLeft.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdLeft.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugdLeft.Location = new System.Drawing.Point(0, 0);
            this.ugdLeft.Size = new System.Drawing.Size(712, 330);
            this.ugdLeft.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugdLeft_AfterCellUpdate);
            this.ugdLeft.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugd_InitializeRow);
            this.ugdLeft.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugdLeft_ClickCell);
            this.ugdLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugdLeft_MouseDown);
            // 
            // ugdRight
            // 
            this.ugdRight.DataSource = this.ultraDataSource1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdRight.DisplayLayout.Appearance = appearance11;
            this.ugdRight.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.GroupByBox.Hidden = true;
            this.ugdRight.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdRight.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdRight.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdRight.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.ugdRight.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdRight.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextHAlignAsString = "Center";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            this.ugdRight.DisplayLayout.Override.CellAppearance = appearance15;
            this.ugdRight.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdRight.DisplayLayout.Override.CellPadding = 0;
            this.ugdRight.DisplayLayout.Override.DefaultColWidth = 40;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance17.TextHAlignAsString = "Center";
            appearance17.TextVAlignAsString = "Middle";
            this.ugdRight.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.ugdRight.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdRight.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.ugdRight.DisplayLayout.Override.RowAppearance = appearance18;
            this.ugdRight.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdRight.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.ugdRight.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdRight.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdRight.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdRight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ugdRight.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ugdRight.Location = new System.Drawing.Point(0, 312);
            this.ugdRight.Size = new System.Drawing.Size(712, 170);
            this.ugdRight.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugdRight_AfterCellUpdate);
            this.ugdRight.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugdRight_InitializeLayout);
            this.ugdRight.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugdRight_InitializeRow);
            // 
            // bf
            // 
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.bf.DisplayLayout.Appearance = appearance20;
            this.bf.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bf.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.bf.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bf.DisplayLayout.GroupByBox.Hidden = true;
            this.bf.DisplayLayout.MaxColScrollRegions = 1;
            this.bf.DisplayLayout.MaxRowScrollRegions = 1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bf.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bf.DisplayLayout.Override.ActiveRowAppearance = appearance22;
            this.bf.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.bf.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.bf.DisplayLayout.Override.CellAppearance = appearance24;
            this.bf.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.bf.DisplayLayout.Override.CellPadding = 0;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance26.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance26.TextHAlignAsString = "Left";
            this.bf.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.bf.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.bf.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            this.bf.DisplayLayout.Override.RowAppearance = appearance27;
            this.bf.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bf.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            this.bf.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bf.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.bf.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // ugdLeftB
            // 
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeftB.DisplayLayout.Appearance = appearance29;
            this.ugdLeftB.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeftB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeftB.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeftB.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeftB.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeftB.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeftB.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeftB.DisplayLayout.Override.CellAppearance = appearance33;
            this.ugdLeftB.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdLeftB.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.ugdLeftB.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.ugdLeftB.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeftB.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.ugdLeftB.DisplayLayout.Override.RowAppearance = appearance36;
            this.ugdLeftB.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeftB.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.ugdLeftB.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdLeftB.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdLeftB.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.SetChildIndex(this.ulblTitle, 0);
            // 
            // pnlSubControl
            // 
            this.pnlSubControl.Visible = false;
            // 
            // udsJikanwariNo
            // 
            ultraDataColumn1.DataType = typeof(byte);
            ultraDataColumn1.DefaultValue = ((byte)(1));
            ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.DataType = typeof(byte);
            ultraDataColumn2.DefaultValue = ((byte)(2));
            ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn3.DataType = typeof(byte);
            ultraDataColumn3.DefaultValue = ((byte)(3));
            ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn4.DataType = typeof(byte);
            ultraDataColumn4.DefaultValue = ((byte)(4));
            ultraDataColumn4.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn5.DataType = typeof(byte);
            ultraDataColumn5.DefaultValue = ((byte)(5));
            ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn6.DataType = typeof(byte);
            ultraDataColumn6.DefaultValue = ((byte)(6));
            ultraDataColumn6.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn7.DataType = typeof(byte);
            ultraDataColumn7.DefaultValue = ((byte)(7));
            ultraDataColumn7.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn8.DataType = typeof(byte);
            ultraDataColumn8.DefaultValue = ((byte)(8));
            ultraDataColumn8.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn9.DataType = typeof(byte);
            ultraDataColumn9.DefaultValue = ((byte)(9));
            ultraDataColumn9.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn10.DataType = typeof(byte);
            ultraDataColumn10.DefaultValue = ((byte)(10));
            ultraDataColumn10.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.udsJikanwariNo.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10});
            this.udsJikanwariNo.Band.Key = "バンド 0";
            // 
            // SetteiJisuu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Name = "SetteiJisuu";
            this.pnlSubBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).EndInit();
            this.pnlSubHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udsJikanwariNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsJikanwariNo;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
    }
}
