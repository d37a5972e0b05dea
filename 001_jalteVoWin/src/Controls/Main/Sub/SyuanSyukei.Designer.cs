namespace jalteVo.Win.Controls.Main.Sub {
    partial class SyuanSyukei
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsJikanwariNo;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance;
            Infragistics.Win.Appearance _appearance2;
            Infragistics.Win.Appearance _appearance3;
            Infragistics.Win.Appearance _appearance4;
            Infragistics.Win.Appearance _appearance5;
            Infragistics.Win.Appearance _appearance6;
            Infragistics.Win.Appearance _appearance7;
            Infragistics.Win.Appearance _appearance9;
            Infragistics.Win.Appearance _appearance10;
            Infragistics.Win.Appearance _appearance11;
            Infragistics.Win.Appearance _appearance12;
            Infragistics.Win.Appearance _appearance13;
            Infragistics.Win.Appearance _appearance14;
            Infragistics.Win.Appearance _appearance15;
            Infragistics.Win.Appearance _appearance16;
            Infragistics.Win.Appearance _appearance17;
            Infragistics.Win.Appearance _appearance18;
            Infragistics.Win.Appearance _appearance19;
            Infragistics.Win.Appearance _appearance20;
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
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeft.DisplayLayout.Appearance = appearance58;
            this.ugdLeft.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeft.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeft.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.LemonChiffon;
            this.ugdLeft.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeft.DisplayLayout.GroupByBox.Hidden = true;
            this.ugdLeft.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeft.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeft.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance41.BackColor = System.Drawing.SystemColors.Highlight;
            appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance = appearance41;
            this.ugdLeft.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.CardAreaAppearance = appearance42;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeft.DisplayLayout.Override.CellAppearance = appearance62;
            this.ugdLeft.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdLeft.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance59.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))); appearance59.TextHAlignAsString = "Left";
            this.ugdLeft.DisplayLayout.Override.HeaderAppearance = appearance59;
            this.ugdLeft.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeft.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance64.BackColor = System.Drawing.Color.LemonChiffon;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            appearance64.ForeColor = System.Drawing.Color.Black;
            this.ugdLeft.DisplayLayout.Override.RowAppearance = appearance64;
            appearance77.FontData.BoldAsString = "True";
            appearance77.ForeColor = System.Drawing.Color.Black;
            appearance77.TextHAlignAsString = "Center";
            appearance77.TextTrimming = Infragistics.Win.TextTrimming.Character;
            appearance77.TextVAlignAsString = "Middle";
            this.ugdLeft.DisplayLayout.Override.RowSelectorAppearance = appearance77;
            this.ugdLeft.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ugdLeft.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ugdLeft.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdLeft.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdLeft.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeft.DisplayLayout.Override.TemplateAddRowAppearance = appearance35;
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
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdRight.DisplayLayout.Appearance = appearance37;
            this.ugdRight.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdRight.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdRight.DisplayLayout.GroupByBox.Hidden = true;
            this.ugdRight.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdRight.DisplayLayout.MaxRowScrollRegions = 1;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdRight.DisplayLayout.Override.ActiveCellAppearance = appearance38;
            appearance73.BackColor = System.Drawing.SystemColors.Highlight;
            appearance73.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdRight.DisplayLayout.Override.ActiveRowAppearance = appearance73;
            this.ugdRight.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.CardAreaAppearance = appearance72;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextHAlignAsString = "Center";
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance45.TextVAlignAsString = "Middle";
            this.ugdRight.DisplayLayout.Override.CellAppearance = appearance45;
            this.ugdRight.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdRight.DisplayLayout.Override.CellPadding = 0;
            this.ugdRight.DisplayLayout.Override.DefaultColWidth = 40;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance74.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))); appearance74.TextHAlignAsString = "Center";
            appearance74.TextVAlignAsString = "Middle";
            this.ugdRight.DisplayLayout.Override.HeaderAppearance = appearance74;
            this.ugdRight.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdRight.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.BorderColor = System.Drawing.Color.Silver;
            this.ugdRight.DisplayLayout.Override.RowAppearance = appearance75;
            this.ugdRight.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            _appearance = new Infragistics.Win.Appearance();
            _appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdRight.DisplayLayout.Override.TemplateAddRowAppearance = _appearance;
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
            _appearance2 = new Infragistics.Win.Appearance();
            _appearance2.BackColor = System.Drawing.SystemColors.Window;
            _appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.bf.DisplayLayout.Appearance = _appearance2;
            this.bf.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.bf.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.bf.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.bf.DisplayLayout.GroupByBox.Hidden = true;
            this.bf.DisplayLayout.MaxColScrollRegions = 1;
            this.bf.DisplayLayout.MaxRowScrollRegions = 1;
            _appearance3 = new Infragistics.Win.Appearance();
            _appearance3.BackColor = System.Drawing.SystemColors.Window;
            _appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bf.DisplayLayout.Override.ActiveCellAppearance = _appearance3;
            _appearance4 = new Infragistics.Win.Appearance();
            _appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            _appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bf.DisplayLayout.Override.ActiveRowAppearance = _appearance4;
            this.bf.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bf.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            _appearance5 = new Infragistics.Win.Appearance();
            _appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.CardAreaAppearance = _appearance5;
            _appearance6 = new Infragistics.Win.Appearance();
            _appearance6.BorderColor = System.Drawing.Color.Silver;
            _appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.bf.DisplayLayout.Override.CellAppearance = _appearance6;
            this.bf.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.bf.DisplayLayout.Override.CellPadding = 0;
            _appearance7 = new Infragistics.Win.Appearance();
            _appearance7.BackColor = System.Drawing.SystemColors.Control;
            _appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            _appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            _appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            _appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.GroupByRowAppearance = _appearance7;
            _appearance9 = new Infragistics.Win.Appearance();
            _appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            _appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))); _appearance9.TextHAlignAsString = "Left";
            this.bf.DisplayLayout.Override.HeaderAppearance = _appearance9;
            this.bf.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.bf.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            _appearance10 = new Infragistics.Win.Appearance();
            _appearance10.BackColor = System.Drawing.SystemColors.Window;
            _appearance10.BorderColor = System.Drawing.Color.Silver;
            this.bf.DisplayLayout.Override.RowAppearance = _appearance10;
            this.bf.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            _appearance11 = new Infragistics.Win.Appearance();
            _appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bf.DisplayLayout.Override.TemplateAddRowAppearance = _appearance11;
            this.bf.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bf.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.bf.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            _appearance12 = new Infragistics.Win.Appearance();
            _appearance12.BackColor = System.Drawing.SystemColors.Window;
            _appearance12.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeftB.DisplayLayout.Appearance = _appearance12;
            this.ugdLeftB.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeftB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeftB.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeftB.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeftB.DisplayLayout.MaxRowScrollRegions = 1;
            _appearance13 = new Infragistics.Win.Appearance();
            _appearance13.BackColor = System.Drawing.SystemColors.Window;
            _appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeftB.DisplayLayout.Override.ActiveCellAppearance = _appearance13;
            _appearance14 = new Infragistics.Win.Appearance();
            _appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            _appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeftB.DisplayLayout.Override.ActiveRowAppearance = _appearance14;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            _appearance15 = new Infragistics.Win.Appearance();
            _appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.CardAreaAppearance = _appearance15;
            _appearance16 = new Infragistics.Win.Appearance();
            _appearance16.BorderColor = System.Drawing.Color.Silver;
            _appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeftB.DisplayLayout.Override.CellAppearance = _appearance16;
            this.ugdLeftB.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdLeftB.DisplayLayout.Override.CellPadding = 0;
            _appearance17 = new Infragistics.Win.Appearance();
            _appearance17.BackColor = System.Drawing.SystemColors.Control;
            _appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            _appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            _appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            _appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.GroupByRowAppearance = _appearance17;
            _appearance18 = new Infragistics.Win.Appearance();
            _appearance18.TextHAlignAsString = "Left";
            this.ugdLeftB.DisplayLayout.Override.HeaderAppearance = _appearance18;
            this.ugdLeftB.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeftB.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            _appearance19 = new Infragistics.Win.Appearance();
            _appearance19.BackColor = System.Drawing.SystemColors.Window;
            _appearance19.BorderColor = System.Drawing.Color.Silver;
            this.ugdLeftB.DisplayLayout.Override.RowAppearance = _appearance19;
            this.ugdLeftB.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            _appearance20 = new Infragistics.Win.Appearance();
            _appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeftB.DisplayLayout.Override.TemplateAddRowAppearance = _appearance20;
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
            ultraDataColumn5.DefaultValue = ((byte)(5)); ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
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
            // SyuanSyukei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Default; this.DoubleBuffered = true;
            this.Name = "SyuanSyukei";
            this.pnlSubBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).EndInit();
            this.pnlSubHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udsJikanwariNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false); }

        #endregion
    }
}
