using jalteVo.Data.Constants;
namespace jalteVo.Win.Controls.Main.Sub
{
    partial class SyuanJikanwari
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance_ultraLabel1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance_ultraLabel2 = new Infragistics.Win.Appearance();
            this.udsJikanwariNo = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uccFromDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.uccToDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbJikanwariNo = new System.Windows.Forms.ComboBox();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.pnlSubBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).BeginInit();
            this.pnlSubHeader.SuspendLayout();
            this.pnlSubControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udsJikanwariNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ugdLeft
            // 
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeft.DisplayLayout.Appearance = appearance6;
            this.ugdLeft.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeft.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.LemonChiffon;
            this.ugdLeft.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.GroupByBox.Hidden = true;
            this.ugdLeft.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeft.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeft.DisplayLayout.Override.ActiveCellAppearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance = appearance2;
            this.ugdLeft.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeft.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.CardAreaAppearance = appearance3;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeft.DisplayLayout.Override.CellAppearance = appearance4;
            this.ugdLeft.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugdLeft.DisplayLayout.Override.CellPadding = 0;
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.GroupByRowAppearance = appearance5;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance7.TextHAlignAsString = "Left";
            this.ugdLeft.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ugdLeft.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeft.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.Color.LemonChiffon;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.ugdLeft.DisplayLayout.Override.RowAppearance = appearance8;
            appearance16.FontData.BoldAsString = "True";
            appearance16.ForeColor = System.Drawing.Color.Black;
            appearance16.TextHAlignAsString = "Center";
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.Character;
            appearance16.TextVAlignAsString = "Middle";
            this.ugdLeft.DisplayLayout.Override.RowSelectorAppearance = appearance16;
            this.ugdLeft.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ugdLeft.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ugdLeft.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdLeft.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugdLeft.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeft.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ugdLeft.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdLeft.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdLeft.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugdLeft.Location = new System.Drawing.Point(0, 0);
            this.ugdLeft.Size = new System.Drawing.Size(712, 330);
            this.ugdLeft.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugdLeft_AfterCellUpdate);
            this.ugdLeft.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugdLeft_InitializeRow);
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
            this.ugdRight.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugdRight.DisplayLayout.Override.CellPadding = 0;
            this.ugdRight.DisplayLayout.Override.DefaultColWidth = 40;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance18.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance18.TextHAlignAsString = "Center";
            appearance18.TextVAlignAsString = "Middle";
            this.ugdRight.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.ugdRight.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdRight.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.ugdRight.DisplayLayout.Override.RowAppearance = appearance19;
            this.ugdRight.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdRight.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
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
            this.ugdRight.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugdRight_BeforeCellUpdate);
            // 
            // bf
            // 
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.bf.DisplayLayout.Appearance = appearance21;
            this.bf.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bf.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.bf.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bf.DisplayLayout.GroupByBox.Hidden = true;
            this.bf.DisplayLayout.MaxColScrollRegions = 1;
            this.bf.DisplayLayout.MaxRowScrollRegions = 1;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bf.DisplayLayout.Override.ActiveCellAppearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Highlight;
            appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bf.DisplayLayout.Override.ActiveRowAppearance = appearance23;
            this.bf.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.bf.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.CardAreaAppearance = appearance24;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.bf.DisplayLayout.Override.CellAppearance = appearance25;
            this.bf.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.bf.DisplayLayout.Override.CellPadding = 0;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.GroupByRowAppearance = appearance26;
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance27.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance27.TextHAlignAsString = "Left";
            this.bf.DisplayLayout.Override.HeaderAppearance = appearance27;
            this.bf.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.bf.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            this.bf.DisplayLayout.Override.RowAppearance = appearance28;
            this.bf.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bf.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
            this.bf.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bf.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.bf.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // ugdLeftB
            // 
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeftB.DisplayLayout.Appearance = appearance30;
            this.ugdLeftB.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeftB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeftB.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeftB.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeftB.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeftB.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Highlight;
            appearance32.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeftB.DisplayLayout.Override.ActiveRowAppearance = appearance32;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeftB.DisplayLayout.Override.CellAppearance = appearance34;
            this.ugdLeftB.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugdLeftB.DisplayLayout.Override.CellPadding = 0;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.GroupByRowAppearance = appearance35;
            appearance36.TextHAlignAsString = "Left";
            this.ugdLeftB.DisplayLayout.Override.HeaderAppearance = appearance36;
            this.ugdLeftB.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeftB.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            this.ugdLeftB.DisplayLayout.Override.RowAppearance = appearance37;
            this.ugdLeftB.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeftB.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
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
            this.pnlSubControl.Controls.Add(this.cmbJikanwariNo);
            this.pnlSubControl.Controls.Add(this.ultraLabel2);
            this.pnlSubControl.Controls.Add(this.ultraLabel1);
            this.pnlSubControl.Controls.Add(this.uccToDate);
            this.pnlSubControl.Controls.Add(this.uccFromDate);
            //
            // cmbJikanwariNo
            //
            this.cmbJikanwariNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJikanwariNo.FormattingEnabled = true;
            this.cmbJikanwariNo.Items.AddRange(new object[] {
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
            this.cmbJikanwariNo.Location = new System.Drawing.Point(4, 6);
            this.cmbJikanwariNo.MaxDropDownItems = 10;
            this.cmbJikanwariNo.Name = "cmbJikanwariNo";
            this.cmbJikanwariNo.Size = new System.Drawing.Size(127, 20);
            this.cmbJikanwariNo.TabIndex = 5;
            this.cmbJikanwariNo.SelectedIndexChanged += new System.EventHandler(this.cmbJikanwariNo_SelectedIndexChanged);
            this.cmbJikanwariNo.SelectionChangeCommitted += new System.EventHandler(this.cmbJikanwariNo_SelectionChangeCommitted);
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
            // uccFromDate
            // 
            this.uccFromDate.DateButtons.Add(dateButton1);
            this.uccFromDate.Location = new System.Drawing.Point(186, 5);
            this.uccFromDate.Name = "uccFromDate";
            this.uccFromDate.NonAutoSizeHeight = 21;
            this.uccFromDate.Size = new System.Drawing.Size(107, 21);
            this.uccFromDate.TabIndex = 1;
            this.uccFromDate.Visible = false;
            this.uccFromDate.ValueChanged += new System.EventHandler(this.uccFromDate_ValueChanged);
            // 
            // uccToDate
            // 
            this.uccToDate.DateButtons.Add(dateButton2);
            this.uccToDate.Location = new System.Drawing.Point(336, 5);
            this.uccToDate.Name = "uccToDate";
            this.uccToDate.NonAutoSizeHeight = 21;
            this.uccToDate.Size = new System.Drawing.Size(107, 21);
            this.uccToDate.TabIndex = 2;
            this.uccToDate.Visible = false;
            this.uccToDate.ValueChanged += new System.EventHandler(this.uccToDate_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            appearance_ultraLabel1.FontData.BoldAsString = "True";
            appearance_ultraLabel1.TextHAlignAsString = "Right";
            appearance_ultraLabel1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance_ultraLabel1;
            this.ultraLabel1.Location = new System.Drawing.Point(137, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(43, 21);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "期間";
            this.ultraLabel1.Visible = false;
            this.ultraLabel1.Click += new System.EventHandler(this.ultraLabel1_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            appearance_ultraLabel2.FontData.BoldAsString = "True";
            appearance_ultraLabel2.TextHAlignAsString = "Center";
            appearance_ultraLabel2.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance_ultraLabel2;
            this.ultraLabel2.Location = new System.Drawing.Point(299, 5);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(31, 24);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "～";
            this.ultraLabel2.Visible = false;
            // 
            // SyuanJikanwari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Name = "SyuanJikanwari";
            this.pnlSubBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).EndInit();
            this.pnlSubHeader.ResumeLayout(false);
            this.pnlSubControl.ResumeLayout(false);
            this.pnlSubControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udsJikanwariNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccToDate;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccFromDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsJikanwariNo;        
        private System.Windows.Forms.ComboBox cmbJikanwariNo;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
    }
}
