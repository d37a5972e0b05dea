/*
 * Drives a two-grid editing screen for one selected week. The upper grid, ugdLeft, is bound to a
 * single row of Yotei data. That row is built from an XML user file plus holiday data. The lower
 * grid, ugdRight, is bound to GridDataOfSyuan rows built from the week's SyuanData. The
 * constructor wires the navigation panels and grid events. InitialaizeReturnControl then runs the
 * fixed load order: settings-derived data, all Syuan rows, column layout, week filter and binding.
 * SaveData writes the XML file first and writes Syuan rows to DataContext only if that succeeds.
 * Cell activation fills _CurrentSettingValues for the Sidokeikaku window, and text pasted from
 * that window goes into the remembered content cell.
 */
#nullable disable

using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data;
using jalteVo.Data.Enums;
using jalteVo.Data.Entities;
using jalteVo.Data.Constants;
using jalteVo.Data.TeacherEntities;
using jalteVo.Config;
using jalteVo.Logic;
using jalteVo.Logic.Utils;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;
using jalteVo.Win.Forms;
using System.Xml.Linq;


namespace jalteVo.Win.Controls.Main.Sub
{
    public class SyuanDetail : SubHasGridBase
    {
        #region [案内名称設定]

        const string ___BASE_NAME = "週案";

        /// <summary>
        /// Separator for column keys. __GetUpperIndex, __GetLowerIndex and SetParamsOfSidokeikaku
        /// split keys on it into a prefix, middle indexes and a trailing day suffix.
        /// </summary>
        const char ___INDEX_DELIMITER = '_';

        const int ___SCROLL_BAR = 18;

        /// <summary>
        /// SetupGridOfDefault uses this offset together with ___GRID_LEFT_POSITION, so the grids
        /// are inset by 4 pixels on both the left and the right of pnlSubBody.
        /// </summary>
        const int ___RIGHT_SPACE_OFFSET = 4;

        /// <summary>
        /// Subtracted from ugdLeft.Height when SetupGridOfDefault places ugdRight.
        /// </summary>
        const int ___BOTTOM_SPACE_OFFSET = 1;

        const int ___GRID_LEFT_POSITION = 4;

        const int ___GRID_TOP_POSITION = 0;

        const int ___LEFT_RIGHT_SPACE_OFFSET = -2;

        const int ___GYOUJI_YOTEI_HEIGHT_NOMAL = 70;

        const int ___GYOUJI_YOTEI_HEIGHT_LARGE = 105;

        const int ___KYOKA_JISUU_HEIGHT_NOMAL = 136;

        const int ___KYOKA_JISUU_HEIGHT_LARGE = 181;


        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// RightNaviを受け取る.
        /// </summary>
        public jalteVo.Win.Controls.Main.Navi.RightNaviSyuan _rightNavi;

        /// <summary>
        /// 行事予定のXMLデータ
        /// </summary>
        private string _xmlPathOfYotei;
        private XElement _xelmDataOfYotei;

        /// <summary>
        /// 担任枠のXMLデータ
        /// </summary>
        private string _xmlPathOfTangen;
        private XElement _xelmDataOfTangen;

        /// <summary>
        /// タイトルレイアウト前のため未初期化
        /// </summary>
        private bool _isFirstLoaded = true;

        private bool isBusyLeftNavi = false;

        /// <summary>
        /// Re-entry guard for ugdRight_AfterCellListCloseUp. It is set while the Sidokeikaku
        /// parameters are filled and the window is shown, and it is cleared in that method's
        /// finally block.
        /// </summary>
        private bool isBusyListup;

        /// <summary>
        /// Content cell that receives text from OnPastSyuanSidokeikakuSetRequest.
        /// SetParamsOfSidokeikaku always points it at the _NAIYO_ cell for the same prefix and day,
        /// even when a _KYOKA_CD_ cell was the one selected.
        /// </summary>
        private UltraGridCell _pastSidokeikakuCell;

        /// <summary>
        /// Full subject list loaded by InitializeLoadData. It is the source for KyokaList, for the
        /// dropdown items in SetColumnValueList and for the lower grid rows. SetupGrid and
        /// LoadGridData need it to be loaded first.
        /// </summary>
        private List<KyokaData> _kyokaData;

        //ヘッダータイトルデータ
        private List<TopSyuanHeader> _SyuanHeaderDataList = new List<TopSyuanHeader>();

        //授業実時数
        private List<TopJikanwariJikansuuData> _jikansuuDataList = new List<TopJikanwariJikansuuData>();

        //週案週リストデータ
        private List<SyuanWeekData> _syuanWeekList;

        //時限データ
        private List<TopSyuanSyuData> _SyuList = new List<TopSyuanSyuData>();

        //週案リストデータ
        private List<TopSyuanData> _syuanDataWeekList = new List<TopSyuanData>();

        /// <summary>
        /// Rows for the selected week only, filtered from _syuanDataOfAll by LoadGridData each time
        /// the grid is reloaded.
        /// </summary>
        private List<SyuanData> _syuanDataOfWeek;
        /// <summary>
        /// Every Syuan row for the current settings, read by PreLoadData. It is re-read after each
        /// save, so week changes can filter it without going back to the database.
        /// </summary>
        private List<SyuanData> _syuanDataOfAll;

        //月週案表データ
        private List<SyuanData> _syuanDataOfMonth;

        //行事予定データ
        private List<YOTEI_DAT> _yoteiDataOfMonth;

        //学期設定データ
        private List<NoteData> _noteData;
        private List<GakkiStartEndData> _gakkiSettingList;
        private List<HolidayData> _holidayList;

        /// <summary>
        /// Table used by SetJikanwari. The paste start date is derived from it, and
        /// PastDataOfJikanwari updates it by ref before it is rebound to ugdLeft.
        /// </summary>
        private DataTable _dtGridDataOfGetuan;

        //Logic
        private SyuanLogic SyuanLogic = new SyuanLogic();
        private SyuanGetuanLogic SyuanGetuanLogic = new SyuanGetuanLogic();
        private SyuanDetailLogic SyuanDetailLogic = new SyuanDetailLogic();
        private SetteiSyuanLogic SetteiSyuanLogic = new SetteiSyuanLogic();
        private SyuanJikanwariLogic SyuanJikanwariLogic = new SyuanJikanwariLogic();
        private SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();

        /// <summary>
        /// Bound to ugdLeft through a BindingSource. SaveData copies it back into _xelmDataOfYotei
        /// before the XML file is written.
        /// </summary>
        private GridDataOfYotei _gridDataOfYotei;
        /// <summary>
        /// Bound to ugdRight. SaveData passes it to SetSyuanData. CopyYoteiToJisseki may replace it
        /// through its ref parameter, and so it is rebound after that call.
        /// </summary>
        private List<GridDataOfSyuan> _gridDataOfSyuan;
        private List<JisuuDataEachOfKyoka> _gridDataOfJisuu;

        /// <summary>
        /// Gives the base class both bound grids, so that its shared grid handling covers the upper
        /// and lower grids.
        /// </summary>
        protected override UltraGrid[] FormGrids
        {
            get
            {
                return new UltraGrid[] { ugdLeft, ugdRight };
            }
        }

        public byte SelectKyoka { get; set; }

        public int SyuNo { get; set; }

        /// <summary>
        /// Raised while columns are rebuilt or a grid is rebound, and lowered afterwards.
        /// SetupGrid, LoadGridData, ugdLeft_InitializeRow, SetJikanwari, CopyYoteiToJisseki and the
        /// command 50 branch of OnRightNaviChanged all bracket their work with it.
        /// </summary>
        public bool _IsBusy { get; set; }

        /// <summary>
        /// Timetable sets loaded by InitializeLoadData and handed to FrmJikanwariSet in
        /// SetJikanwari.
        /// </summary>
        public List<JikanwariNoData> jikanwariList { get; set; }

        /// <summary>
        /// Disposes the designer container only when disposing is true and the container exists,
        /// then defers to the base.
        /// </summary>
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
        /// Gives the four grids ugdLeft, ugdRight, bf and ugdLeftB identical appearance, click,
        /// header and scroll settings. It runs between BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout, so the grids are not laid out while half configured.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.pnlSubBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).BeginInit();
            this.pnlSubHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugdLeft
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeft.DisplayLayout.Appearance = appearance1;
            this.ugdLeft.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeft.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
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
            appearance7.TextHAlignAsString = "Left";
            this.ugdLeft.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ugdLeft.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeft.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ugdLeft.DisplayLayout.Override.RowAppearance = appearance8;
            this.ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeft.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ugdLeft.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdLeft.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdLeft.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // ugdRight
            // 
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdRight.DisplayLayout.Appearance = appearance10;
            this.ugdRight.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdRight.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdRight.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdRight.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.ugdRight.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdRight.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdRight.DisplayLayout.Override.CellAppearance = appearance14;
            this.ugdRight.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdRight.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            this.ugdRight.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.ugdRight.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdRight.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.ugdRight.DisplayLayout.Override.RowAppearance = appearance17;
            this.ugdRight.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdRight.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.ugdRight.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdRight.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdRight.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // bf
            // 
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.bf.DisplayLayout.Appearance = appearance19;
            this.bf.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bf.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.bf.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bf.DisplayLayout.MaxColScrollRegions = 1;
            this.bf.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bf.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bf.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.bf.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.bf.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.bf.DisplayLayout.Override.CellAppearance = appearance23;
            this.bf.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.bf.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.bf.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.bf.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.bf.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.bf.DisplayLayout.Override.RowAppearance = appearance26;
            this.bf.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bf.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.bf.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bf.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.bf.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // ugdLeftB
            // 
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeftB.DisplayLayout.Appearance = appearance28;
            this.ugdLeftB.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeftB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeftB.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeftB.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeftB.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeftB.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeftB.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeftB.DisplayLayout.Override.CellAppearance = appearance32;
            this.ugdLeftB.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdLeftB.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.ugdLeftB.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.ugdLeftB.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeftB.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.ugdLeftB.DisplayLayout.Override.RowAppearance = appearance35;
            this.ugdLeftB.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeftB.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.ugdLeftB.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdLeftB.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdLeftB.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.SetChildIndex(this.ulblTitle, 0);
            // 
            // SyuanDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SyuanDetail";
            this.pnlSubBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).EndInit();
            this.pnlSubHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uctlLeftNavi"></param>
        /// <param name="uctlRightNavi"></param>
        public SyuanDetail(jalteVo.Win.Controls.Main.Navi.LeftNavi uctlLeftNavi, jalteVo.Win.Controls.Main.Navi.RightNaviSyuan uctlRightNavi)
        {
            // Must run first, because the grid event subscriptions below need the grids it
            // configures.
            InitializeComponent();

            TitleName = "週案の日別入力";

            _syuanOfPageType = SYUAN_PAGE_TYPE.SYUAN_DETAIL;

            // Both navigation panels are stored before InitializeLeftNavi and InitializeRightNavi
            // run, because those methods dereference _leftNavi and _rightNavi.
            _leftNavi = uctlLeftNavi;
            _rightNavi = uctlRightNavi;

            InitializeLeftNavi();
            InitializeRightNavi();

            //下段の固定
            _rightNavi.subPageCode = 0;
            _PrintDialog = new System.Windows.Forms.PrintDialog();

            // Only ugdLeft and ugdRight handlers are attached here. The ugdLeft_BeforeCell* and
            // ugdBottom_* handlers below are written for grids passed in as sender.
            this.Resize += new System.EventHandler(OnResize);
            UpdateData += new System.EventHandler(OnUpdateData);

            LeftNaviChanged += new System.EventHandler(OnLeftNaviChanged);
            RightNaviChanged += new System.EventHandler(OnRightNaviChanged);

            ugdLeft.InitializeRow += new InitializeRowEventHandler(this.ugdLeft_InitializeRow);
            ugdLeft.AfterCellUpdate += new CellEventHandler(this.ugdLeft_AfterCellUpdate);

            ugdRight.InitializeRow += new InitializeRowEventHandler(this.ugdRight_InitializeRow);
            ugdRight.AfterCellUpdate += new CellEventHandler(ugdRight_AfterCellUpdate);
            ugdRight.AfterCellListCloseUp += new CellEventHandler(ugdRight_AfterCellListCloseUp);
            ugdRight.AfterCellActivate += new System.EventHandler(ugdRight_AfterCellActivate);
            ugdRight.BeforeCellActivate += new CancelableCellEventHandler(ugdRight_BeforeCellActivate);
            ugdRight.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(ugdRight_BeforeCellDeactivate);
        }

        /// <summary>
        /// Prepares the title and the XML paths, and restores the week number remembered in the
        /// application cache. Any exception is shown as a message instead of being rethrown, so
        /// later loads then see whatever fields were already set.
        /// </summary>
        public override void InitializeControl()
        {
            try
            {
                this.pnlSubControl.Visible = false;
                SetCurrentSettingValues();

                // Restores the week last chosen on this screen, so the title built next names that
                // week.
                _CurrentSettingValues.selWeekNo = _quatetoCache.AppRecodeData.selDetailWeekNo;

                _TitleInfoItems = new int[]{
					(int)SELECT_ITEM_KEY.NoOfWeek,
				};

                UpdateTitle(TitleName, MakeTitleInfo(_TitleInfoItems));

                // Only the paths are resolved here. InitializeLoadData reads the Yotei file, and
                // SaveData writes it back to the same path.
                _xmlPathOfYotei = SyuanDetailLogic.GetXMLPathOfUserData(AppConfig.AppSettings.UserDataFileNameOfGyojiyotei);
                _xmlPathOfTangen = SyuanDetailLogic.GetXMLPathOfUserData(AppConfig.AppSettings.UserDataFileNameOfTangen);
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Full reload, in an order the later steps depend on. InitializeLoadData must fill
        /// _syuanWeekList and _kyokaData before SetupGrid builds columns and value lists.
        /// PreLoadData must fill _syuanDataOfAll before LoadGridData filters it to the week.
        /// </summary>
        public override void InitialaizeReturnControl()
        {
            ResetDataContext();
            base.SetCurrentSettingValues();

            InitializeLoadData();
            PreLoadData();
            InitializeGridData();
            SetupGrid();
            LoadGridData();
        }

        /// <summary>
        /// Lighter reload used after a successful save. It keeps the columns and the loaded XML
        /// element, re-reads all Syuan rows and rebinds, which gives fresh data without rebuilding
        /// the grid layout.
        /// </summary>
        public void ReInitialaizeControlOfSave()
        {
            ResetDataContext();
            base.SetCurrentSettingValues();
            PreLoadData();
            LoadGridData();
        }

        /// <summary>
        /// 左側ナビゲーションの初期化
        /// </summary>
        public override void InitializeLeftNavi()
        {
            this._leftNavi.grdTuki.Visibility = System.Windows.Visibility.Collapsed;
            this._leftNavi.grdKyoka.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// 右側ナビゲーションの初期化
        /// </summary>
        public override void InitializeRightNavi()
        {
            // The visibility changes are made while suspendMode is set. The flag is cleared before
            // the display radio button is checked below.
            _rightNavi.suspendMode = true;
            _rightNavi.fncSave.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.fncOutputExcel.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncViewMonth.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncKyolaList.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncPrint.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncClear.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncHaneiJikanwari.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncSettei.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.fncWeekend.Visibility = System.Windows.Visibility.Collapsed;

            _rightNavi.fncSettei.Visibility = System.Windows.Visibility.Visible;

            _rightNavi.fncDispPositionJisuu.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncSidoKeikaku.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.fncDispTukiRuikei.Visibility = System.Windows.Visibility.Collapsed;

            _rightNavi.suspendMode = false;

            // The cached display choice sets three things together: the setting value, the
            // matching radio button and whether the copy button is shown. This keeps the three in
            // agreement.
            if (_quatetoCache.AppRecodeData.IsDispJisseki)
            {
                this._CurrentSettingValues.IsDispJisseki = BOOL_YES_NO.YES;
                _rightNavi.rbtnDispJisseki_1.IsChecked = true;
                _rightNavi.fncCopyYoteiToJisseki.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this._CurrentSettingValues.IsDispJisseki = BOOL_YES_NO.NO;
                _rightNavi.rbtnDispJisseki_2.IsChecked = true;
                _rightNavi.fncCopyYoteiToJisseki.Visibility = System.Windows.Visibility.Collapsed;
            }

            isBusyLeftNavi = true;
            this._leftNavi.ResetGakunenOfCurrentClass();
            isBusyLeftNavi = false;
        }

        /// <summary>
        /// 設定から取得データのみ
        /// </summary>
        protected override void InitializeLoadData()
        {
            try
            {
                // Restores the cached week index before _syuanWeekList is built, because SetupGrid
                // later resolves dates and SyuNo from that index.
                _CurrentSettingValues.SelectedIndexOfWeekList = _quatetoCache.AppRecodeData.selDetailWheekList;
                _xelmDataOfYotei = SyuanDetailLogic.GetSettingXML(_xmlPathOfYotei);

                //授業記号と順序をセット（表示用）
                this._CurrentSettingValues.KyokaJyunkyoList = SetteiSyuanLogic.GetKyokaJyunkyoData(DataContext, _CurrentSettingValues);
                _kyokaData = SetteiSyuanKyokaLogic.GetSetteiKyokaList(DataContext, _CurrentSettingValues, false);
                // KyokaSumList is derived from this filtered list, not from the full _kyokaData,
                // so it depends on this assignment running first.
                this._CurrentSettingValues.KyokaList = SyuanDetailLogic.GetKyokaDataByNotEmpty(_kyokaData);

                //科目合算の記号リスト
                this._CurrentSettingValues.KyokaSumList = SetteiSyuanLogic.GetKyokaSumData(this._CurrentSettingValues.KyokaList);

                // Holiday data is kept so that LoadGridData can merge it into the Yotei grid data.
                _holidayList = SyuanDetailLogic.GetHolidayData();

                jikanwariList = SyuanJikanwariLogic.GetJikanwariSetData(DataContext, _CurrentSettingValues);

                _gakkiSettingList = SyuanDetailLogic.GetGakkiSettingList(DataContext);

                // The week list is derived from the term settings just read. SetupGrid and
                // LoadGridData both depend on it.
                _syuanWeekList = SyuanDetailLogic.GetSyuanWeekList(_gakkiSettingList, _CurrentSettingValues);
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// グリッドビューに関わらないデータの取得
        /// </summary>
        protected override void PreLoadData()
        {
            // Loads rows for the whole setting range. LoadGridData narrows them to the selected
            // week.
            _syuanDataOfAll = SyuanLogic.GetSyuanDateOfAll(DataContext, _CurrentSettingValues);
        }

        /// <summary>
        /// 個々の画面で初期化を行う.SetupGrid呼び出し前
        /// </summary>
        protected void InitializeGridData()
        {

        }

        /// <summary>
        /// Rebuilds both grids' columns for the selected week. It first derives the week's dates,
        /// the invalid week flag and SyuNo from _syuanWeekList and the selected index. Column
        /// creation reads those values from _CurrentSettingValues, so they must be set before it
        /// runs.
        /// </summary>
        protected override void SetupGrid()
        {
            _IsBusy = true;

            this.pnlSubBody.SuspendLayout();
            this.ugdLeft.SuspendLayout();
            this.ugdRight.SuspendLayout();

            // These three values must be set before AddDataColumnOfYotei and AddDataColumnOfSyuan
            // run, because both receive _CurrentSettingValues.
            _CurrentSettingValues.WeekDateList = SyuanDetailLogic.GetDateOfWeek(_syuanWeekList, _CurrentSettingValues);
            _CurrentSettingValues.InvalidNoOfWeek = SyuanDetailLogic.GetInvalidNoOfWeek(_syuanWeekList, _gakkiSettingList, _CurrentSettingValues);
            _CurrentSettingValues.SyuNo = SyuanDetailLogic.GetSyuNo(_syuanWeekList, _CurrentSettingValues.SelectedIndexOfWeekList);

            base.SetupGrid();
            //DataSource の変更でエラーが発生する件に対処するため、バインドデータを外しておく
            ugdLeft.DataSource = null;
            ugdRight.DataSource = null;

            // Applies the scale setting before the columns are added, so the added columns are
            // built after it.
            SyuanDetailLogic.SetScaleOfGrid(_CurrentSettingValues);

            // Controlの再配置は OnResizeで行う

            // 上段の行事予定項目
            this.ugdLeft.Dock = System.Windows.Forms.DockStyle.None;
            this.ugdLeft.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
            UltraGridBand bandOfTie = this.ugdLeft.DisplayLayout.Bands[0];
            bandOfTie.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            // The upper grid gets a horizontal scrollbar only; the lower grid, set up next, gets a
            // vertical one. Together they split scrolling between the day axis and the period
            // axis.
            SyuanDetailLogic.AddDataColumnOfYotei(bandOfTie, null, false, false, _syuanWeekList, _CurrentSettingValues);
            this.ugdLeft.DisplayLayout.Scrollbars = Scrollbars.Horizontal;

            // 下段の週案項目
            this.ugdRight.Dock = System.Windows.Forms.DockStyle.None;
            this.ugdRight.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
            UltraGridBand bandOfJisuu = this.ugdRight.DisplayLayout.Bands[0];
            bandOfJisuu.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            SyuanDetailLogic.AddDataColumnOfSyuan(bandOfJisuu, null, false, false, _CurrentSettingValues);
            this.ugdRight.DisplayLayout.Scrollbars = Scrollbars.Vertical;

            // Sizing happens after the columns exist, because the upper grid's height comes from
            // the band's header and row heights.
            SetupGridOfDefault();
            SetColumnValueList();

            _IsBusy = false;

            this.ugdLeft.ResumeLayout();
            this.ugdRight.ResumeLayout();
            this.pnlSubBody.ResumeLayout();
        }


        /// <summary>
        /// Filters the week's Syuan rows, builds the Yotei grid data from the XML and holidays,
        /// builds the lower grid rows from both, and rebinds. Exceptions are swallowed and true is
        /// returned in every case.
        /// </summary>
        protected override bool LoadGridData()
        {
            try
            {
                _IsBusy = true;

                // Must run before GetGridDataOfSyuanBySel, which takes the filtered week rows and
                // the Yotei grid data built on the next line.
                _syuanDataOfWeek = SyuanDetailLogic.GetSyuanDateOfWeek(_syuanDataOfAll, _CurrentSettingValues);
                _gridDataOfYotei = SyuanDetailLogic.GetGridDataOfGyoujiYoteiXML(_xelmDataOfYotei, _holidayList, _syuanWeekList, _CurrentSettingValues);
                _gridDataOfSyuan = SyuanDetailLogic.GetGridDataOfSyuanBySel(_syuanDataOfWeek, _kyokaData, _gridDataOfYotei, _CurrentSettingValues);

                _IsBusy = false;

                // Binding happens after _IsBusy is lowered, so the InitializeRow handlers fire
                // with the flag already false.
                ReSetDataSource();

            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Takes ugdLeft out of edit mode, so a value still held by the cell editor reaches
        /// _gridDataOfYotei before SaveData copies it into the XML.
        /// </summary>
        public void PreSave()
        {
            try
            {
                //コンボボックスを変更して直ぐに保存するとEditorが入っていて、見本データが取れない為、一旦クリアする
                this.ugdLeft.ActiveCell = null;
            }
            catch { }
        }


        protected override bool SaveData()
        {
            return SaveData(messageDisp: true);
        }
        /// <summary>
        /// Saves in a fixed order: validate, base pre-save, commit the upper grid's edit, copy the
        /// Yotei data into the XML element and write the file. Only if the file write returns true
        /// are the Syuan rows written to DataContext and committed, followed by
        /// ReInitialaizeControlOfSave. A SqlCeException with NativeError 25035 can restart the
        /// whole sequence, including the XML write.
        /// </summary>
        protected override bool SaveData(bool messageDisp)
        {

            // Kept outside the loop, so ShareLockAndThreadSleep can count attempts and grow the
            // wait across retries through its ref parameters.
            int retryCount = 0;
            int sleepTime = 0;

            bool isSaveFlg;
            while (true)
            {
                isSaveFlg = false;

                try
                {
                    // The steps below run only when _ValidateSaveData returns true. Otherwise the
                    // loop breaks with isSaveFlg false.
                    if (_ValidateSaveData())
                    {
                        try
                        {
                            base.PreSaveData();

                            this.PreSave();

                            // Copies the edited upper-grid values into the in-memory XML element.
                            // SaveXmlData then writes that element to _xmlPathOfYotei.
                            SyuanDetailLogic.SetSyuanOfYoteiXML(_xelmDataOfYotei, _gridDataOfYotei, _CurrentSettingValues);

                            try
                            {
                                isSaveFlg = base.SaveXmlData(_xelmDataOfYotei, _xmlPathOfYotei);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }

                            // A failed XML write skips the database write entirely, so the Syuan
                            // rows are never committed without the Yotei file.
                            if (isSaveFlg)
                            {
                                SyuanDetailLogic.SetSyuanData(DataContext, _gridDataOfSyuan, this._CurrentSettingValues);

                                isSaveFlg = base.SaveData(messageDisp);
                                // Reloads from the database after the commit, so the grids show
                                // stored values rather than the edited ones.
                                ReInitialaizeControlOfSave();
                            }
                        }
                        catch
                        {
                            isSaveFlg = false;
                            throw;
                        }
                    }
                }
                catch (SqlCeException ex)
                {
                    // Only this native error code retries. ShareLockAndThreadSleep is asked first.
                    // If it declines, RetryMessage gives a second chance. Any other SqlCeException
                    // falls through to break with isSaveFlg false.
                    if (ex.NativeError == 25035)
                    {
                        if (jalteVo.Logic.Utils.Util.ShareLockAndThreadSleep(ref retryCount, ref sleepTime))
                        {
                            continue;
                        }

                        if (jalteVo.Logic.Utils.Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }
                catch
                {
                    isSaveFlg = false;
                }

                // Reached after a finished attempt or a declined retry. The loop only repeats
                // through the continue statements above.
                break;
            }

            return isSaveFlg;
        }

        /// <summary>
        /// Checks the upper grid's rows before saving. A failure is wrapped in an
        /// ApplicationException that carries the original as its inner exception.
        /// </summary>
        private bool _ValidateSaveData()
        {
            bool isValid = true;

            try
            {
                try
                {
                    foreach (UltraGridRow row in this.ugdLeft.Rows)
                    {
                    }
                }
                catch (Exception ex)
                {
                    throw new System.ApplicationException("登録前ﾁｪｯｸで例外が発生しました。", ex);
                }
            }
            finally
            {
                // In a finally block, so _quatetoCache.IsValidate is written even when the check
                // throws.
                this._quatetoCache.IsValidate = isValid;
            }

            return isValid;
        }

        /// <summary>
        /// Runs before the screen is left. It returns true only when there were unsaved edits and
        /// SaveData succeeded. It returns false when nothing was edited and when the user discards
        /// the edits.
        /// </summary>
        public override bool Validate()
        {
            bool isValid = false;

            try
            {
                // When IsEdit is false, nothing is asked and false is returned.
                if (IsEdit)
                {
                    if (ShowYesNoMessage("データが登録されていません。登録しますか？"))
                    {
                        isValid = this.SaveData();
                        IsEdit = !isValid;
                    }
                    else
                    {
                        //IsEditを無効な状態に戻さなければならない.
                        this.ResetDataContext();
                        // Discarding marks the cache as valid and clears IsEdit, so later checks
                        // do not ask about the same edits again.
                        _quatetoCache.IsValidate = true;
                        IsEdit = false;
                        isValid = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return isValid;
        }

        /// <summary>
        /// With unsaved edits, asks to save, then saves and reloads. Without edits, only a notice
        /// is shown.
        /// </summary>
        private void OnUpdateData(object sender, EventArgs e)
        {
            if (IsEdit)
            {
                if (ShowYesNoMessage("表示されている週案の設定を保存しますか？"))
                {
                    this.SaveData();
                    // After the save, PreLoadData re-reads all rows and LoadData reloads the
                    // screen.
                    PreLoadData();
                    LoadData();
                }
            }
            else
            {
                ShowNotifyInformationMessage("既に登録済みです。");
            }
        }

        private void OnLeftNaviChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on the navigation command number. Each if is checked separately, and at most
        /// one branch matches a given value.
        /// </summary>
        private void OnRightNaviChanged(object sender, EventArgs e)
        {
            var naviArgs = (SubBase.NaviEventArgs)e;

            // CopyYoteiToJisseki rebinds ugdRight. IsEdit is then set directly, because the rebind
            // is not a cell edit.
            if (naviArgs.eventCommand == 106)
            {
                CopyYoteiToJisseki();
                IsEdit = true;
            }

            // Rebuilds the columns and rebinds without reloading data. The copy button is shown
            // only when IsDispJisseki is YES.
            if (naviArgs.eventCommand == 50)
            {
                _IsBusy = true;
                _rightNavi.fncCopyYoteiToJisseki.Visibility = _CurrentSettingValues.IsDispJisseki == BOOL_YES_NO.YES ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                SetupGrid();
                ReSetDataSource();
                _IsBusy = false;
            }

            // Opens the Sidokeikaku window for the active lower-grid cell only if that cell
            // qualifies and the window is not already open. With no active cell, a warning is
            // shown instead.
            if (naviArgs.eventCommand == 108)
            {
                var activeCell = ugdRight.ActiveCell;

                if (activeCell != null)
                {
                    if (this.IsValidCellOfSidokeikaku(activeCell) && !this.IsOpenSyuanSidokeikakuWindow())
                    {
                        this.SetParamsOfSidokeikaku(activeCell);
                        this.ShowSyuanSidokeikakuWindow(_CurrentSettingValues, true, false);
                    }
                }
                else
                {
                    ShowWarningMessage("週案表を選択してください。");
                }
            }
        }

        /// <summary>
        /// On first initialisation only (not ReInitialize), makes the Yotei row editable. For each
        /// KYUJITU_FLG_ column it shows a header checkbox on the matching NAIYO_ column and enables
        /// that column.
        /// </summary>
        private void ugdLeft_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            _IsBusy = true;

            if (!e.ReInitialize)
            {
                e.Row.Activation = Activation.AllowEdit;

                foreach (UltraGridCell cell in e.Row.Cells)
                {
                    if (cell.Column.Key.Contains("KYUJITU_FLG_"))
                    {
                        // Right(1) supplies the day suffix. The NAIYO_ column with the same suffix
                        // is looked up from it, which assumes the day number is a single
                        // character.
                        string dayNo = cell.Column.Key.Right(1);
                        UltraGridColumn naiyoColumn = this.ugdLeft.DisplayLayout.Bands[0].Columns["NAIYO_" + dayNo];
                        naiyoColumn.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        naiyoColumn.CellActivation = Activation.AllowEdit;
                    }
                }
            }

            _IsBusy = false;
        }

        /// <summary>
        /// Colours each KYOKA_CD cell as it is bound. A filled cell takes the colour of the
        /// KyokaSumList group whose KYOKA_SUM_CD_LIST contains its code. An empty cell is AliceBlue
        /// in JISSEKI_ columns and LemonChiffon in the others.
        /// </summary>
        private void ugdRight_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            foreach (UltraGridCell cell in e.Row.Cells)
            {
                if (cell.Column.Key.Contains("KYOKA_CD"))
                {
                    if (cell.Value != null)
                    {
                        // Example: if the cell holds 12 and a group with KYOKA_CD 3 lists 12 in
                        // KYOKA_SUM_CD_LIST, the cell uses JIKANWARI_KYOKA_COLOR[3]. Combined
                        // codes therefore share their group's colour.
                        int kyoka_cd = this._CurrentSettingValues.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains((int)cell.Value)).FirstOrDefault().KYOKA_CD;
                        cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[kyoka_cd];
                    }
                    else
                    {
                        cell.Appearance.BackColor = cell.Column.Key.StartsWith("JISSEKI_") ? Color.AliceBlue : Color.LemonChiffon;
                    }
                }
            }
        }

        /// <summary>
        /// Key filter for a grid passed as sender. Enter moves to the next cell, a digit opens the
        /// editor when IsKeyPressCanEnterEditMode allows it, and other printable characters are
        /// swallowed. Control characters pass through. Exceptions are ignored.
        /// </summary>
        private void ugdBottom_KeyPress(object sender, KeyPressEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;

            try
            {
                if (grid.ActiveCell == null)
                {
                    return;
                }

                if (e.KeyChar == '\r')
                {
                    MoveCursor(grid);
                }
                else if (char.IsDigit(e.KeyChar))
                {
                    if (IsKeyPressCanEnterEditMode(grid, e))
                    {
                        DoEnterEditMode(grid, e);
                    }
                }
                else if (!char.IsControl(e.KeyChar))
                {
                    // Marking the key as handled stops letters and symbols from reaching the cell,
                    // so only digits can be typed this way.
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets Tab and Shift+Tab leave the grid at its edges instead of wrapping inside it.
        /// SetActionCursorKeyOfGrid handles the cursor keys first.
        /// </summary>
        private void ugdBottom_KeyDown(object sender, KeyEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;

            try
            {
                SetActionCursorKeyOfGrid(grid, e);

                switch (e.KeyData)
                {
                    case Keys.Tab:
                        {
                            UltraGridCell activeCell = grid.ActiveCell;
                            if (activeCell != null)
                            {
                                int lastColumnIndex = grid.DisplayLayout.Bands[0].Columns.Count - 1;
                                int lastRowIndex = grid.Rows.Count - 1;

                                // Leaves the grid only from the cell in both the last column and
                                // the last row. Column.Index counts every column in the band.
                                if (activeCell.Column.Index.Equals(lastColumnIndex) && activeCell.Row.Index.Equals(lastRowIndex))
                                {
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    e.Handled = true;
                                }
                            }
                        }
                        break;
                    case Keys.Shift | Keys.Tab:
                        {
                            UltraGridCell activeCell = grid.ActiveCell;
                            if (activeCell != null)
                            {
                                // The mirror case: only the top-left cell sends focus to the
                                // previous control.
                                if (activeCell.Column.Index.Equals(0) && activeCell.Row.Index.Equals(0))
                                {
                                    this.SelectNextControl(this.ActiveControl, false, true, true, true);
                                    e.Handled = true;
                                }
                            }
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only re-sizes and re-places the grids. Columns and data are unchanged.
        /// </summary>
        protected override void OnResize(object sender, EventArgs e)
        {
            SetupGridOfDefault();
        }

        /// <summary>
        /// Rebinds both grids with new BindingSource instances. The label text is rewritten before
        /// ugdRight is bound, so rows are bound with the correct label.
        /// </summary>
        private void ReSetDataSource()
        {
            // バインドの前に、値配列を判別し、text項目を変更する
            //DataSource の変更でエラーが発生する件に対処するため、個別にインスタンス再作成
            ugdLeft.DataSource = new BindingSource(this._gridDataOfYotei, null);
            ToChangeNameOfYotei(_gridDataOfSyuan);
            //DataSource の変更でエラーが発生する件に対処するため、個別にインスタンス再作成
            ugdRight.DataSource = new BindingSource(this._gridDataOfSyuan, null);
        }

        /// <summary>
        /// Swaps each row's YOTEI_NAME label to match IsDispJisseki. The replacement is a no-op
        /// when the label already has the target text, so running it again on the same rows is
        /// harmless.
        /// </summary>
        private void ToChangeNameOfYotei(List<GridDataOfSyuan> data)
        {

            for (int no = 0; no < data.Count(); no++)
            {
                // With JISSEKI shown, "内\r\n容" becomes "予\r\n定". Otherwise the reverse replacement
                // restores it.
                if (_CurrentSettingValues.IsDispJisseki == BOOL_YES_NO.YES)
                {
                    data[no].YOTEI_NAME = data[no].YOTEI_NAME.Replace("内\r\n容", "予\r\n定");
                }
                else
                {

                    data[no].YOTEI_NAME = data[no].YOTEI_NAME.Replace("予\r\n定", "内\r\n容");
                }
            }
        }

        /// <summary>
        /// Builds one ValueList from _kyokaData and assigns it to every YOUBI_ and KYOKA_CD column
        /// of ugdRight. All such dropdowns therefore share the same items.
        /// </summary>
        private void SetColumnValueList()
        {
            Infragistics.Win.ValueList lstValue = new Infragistics.Win.ValueList();

            // The leading null item shown as "---" lets a cell be cleared back to null. Subjects
            // with an empty name are left out below.
            lstValue.ValueListItems.Add(null, "---");
            foreach (KyokaData base_data in _kyokaData)
            {
                if (!string.IsNullOrEmpty(base_data.KYOKA_NAME))
                {
                    lstValue.ValueListItems.Add(base_data.KYOKA_CD, base_data.KYOKA_NAME);
                }
            }

            // Columns are matched by substring, so any key containing YOUBI_ or KYOKA_CD gets the
            // list and centred text.
            foreach (UltraGridColumn column in this.ugdRight.DisplayLayout.Bands[0].Columns)
            {
                if (column.Key.Contains("YOUBI_") || column.Key.Contains("KYOKA_CD"))
                {
                    column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    column.ValueList = lstValue;
                }
            }
        }

        /// <summary>
        /// Requires ugdLeft to have an active row, whose index marks where to start. It acts only
        /// when the dialog returns OK with a non-empty timetable list. It then pastes the chosen
        /// timetable from that row's date into _dtGridDataOfGetuan, colours the JIGEN_KYOKA_CD_
        /// cells, rebinds and marks the screen edited.
        /// </summary>
        private void SetJikanwari()
        {
            int selRow = this.ugdLeft.ActiveRow.Index;
            FrmJikanwariSet FrmJikanwari = new FrmJikanwariSet(true);
            FrmJikanwari.jikanwariList = this.jikanwariList;

            if (FrmJikanwari.ShowDialog() == System.Windows.Forms.DialogResult.OK && !FrmJikanwari.IsEmptyJikanwariList())
            {
                // Reads the start date before the dialog selection is stored, using the row index
                // captured before the dialog opened.
                System.DateTime targetDate = SyuanGetuanLogic.GetStartPastRowOfJikanwari(selRow, _dtGridDataOfGetuan);
                int index = FrmJikanwari.SelectIndex;

                _CurrentSettingValues.SelectedIndexOfJikanwariList = index;
                _CurrentSettingValues.CheckJikanwariIsRepeat = FrmJikanwari.CheckJikanwariIsRepeat();

                List<jalteVo.Data.TeacherEntities.JIKANWARI_DAT> dataList = this.SyuanJikanwariLogic.GetJikanwariData(this.DataContext, this._CurrentSettingValues);
                SyuanGetuanLogic.PastDataOfJikanwari(targetDate, dataList, ref _dtGridDataOfGetuan, _CurrentSettingValues);

                // Colours from the values currently shown. short.Parse expects each non-empty cell
                // value to be a whole number.
                foreach (UltraGridRow row in this.ugdLeft.Rows)
                {
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        if (cell.Column.Key.Contains("JIGEN_KYOKA_CD_") && cell.Text != "")
                        {
                            int kyoka_cd = short.Parse(cell.Value.ToString());
                            cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[kyoka_cd];
                        }
                    }
                }
                //DataSource の変更でエラーが発生する件に対処するため、新規インスタンスを作る事で対処
                this._IsBusy = true;

                // A new BindingSource followed by a ReloadData refresh makes the grid show the
                // table that PastDataOfJikanwari changed by ref.
                ugdLeft.DataSource = new BindingSource(_dtGridDataOfGetuan, null);
                ugdLeft.Rows.Refresh(RefreshRow.ReloadData);

                this._IsBusy = false;

                IsEdit = true;
            }
        }

        private void ugdLeft_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
        }

        #region [ugg event value change event]
        /// <summary>
        /// IsEdit is raised only while IsLoadData is true.
        /// </summary>
        private void ugdLeft_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (IsLoadData) IsEdit = true;
        }
        /// <summary>
        /// Works with ugdLeft_BeforeCellDeactivate: a JIGEN_KYOKA_CD_ cell is highlighted while it
        /// is active, and its colour is reset when the cursor leaves it.
        /// </summary>
        private void ugdLeft_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Key.StartsWith("JIGEN_KYOKA_CD_"))
            {
                e.Cell.Appearance.BackColor = Constants.INPUT_SENTAKU_BACKCOLOR;
            }
        }

        private void ugdLeft_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string key = ugdLeft.ActiveCell.Column.Key;

            if (key.StartsWith("JIGEN_KYOKA_CD_"))
            {
                ugdLeft.ActiveCell.Appearance.ResetBackColor();
            }
        }
        #endregion
        #region
        /// <summary>
        /// 設定画面へのリダイレクトを行う.別画面への遷移イベントを実装したい場合は、このイベントに実装する。
        /// ナビゲーションイベントで、アウトプットタイプが”LIST”の場合のみ、このイベントが実行される。
        /// </summary>
        public override void AfterSubControllFilter()
        {
            this.RedirectSettingPage(this._rightNavi, true, true, true);
        }

        #endregion

        /// <summary>
        /// Returns the third '_' segment of a column key as an integer. Example: "X_2_5" gives 5. A
        /// key with fewer than three segments throws IndexOutOfRangeException, and a non-numeric
        /// segment throws FormatException.
        /// </summary>
        private static int __GetUpperIndex(string colKeyName)
        {
            string[] keys = colKeyName.Split(___INDEX_DELIMITER);
            string upperIdx = keys[2];
            return Convert.ToInt32(upperIdx);
        }

        /// <summary>
        /// Returns the second '_' segment. Example: "X_2_5" gives 2. The failure cases are the same
        /// as for __GetUpperIndex.
        /// </summary>
        private static int __GetLowerIndex(string colKeyName)
        {
            string[] keys = colKeyName.Split(___INDEX_DELIMITER);
            string lowerIdx = keys[1];
            return Convert.ToInt32(lowerIdx);
        }

        /// <summary>
        /// サイズ調整
        /// </summary>
        private void SetupGridOfDefault()
        {
            UltraGridBand gyojiBand = this.ugdLeft.DisplayLayout.Bands[0];

            this.ugdLeft.Top = 4;
            this.ugdLeft.Left = ___GRID_LEFT_POSITION;
            // Example: with pnlSubBody 800 wide, both grids are 800 - 4 - 4 = 792 wide.
            this.ugdLeft.Width = pnlSubBody.Width - ___GRID_LEFT_POSITION - ___RIGHT_SPACE_OFFSET;
            // Sized to the headers plus one default-height row, the single Yotei row, so no
            // vertical scrollbar is needed.
            this.ugdLeft.Height = gyojiBand.TotalHeaderHeight + gyojiBand.Override.DefaultRowHeight;
            this.ugdLeft.DisplayLayout.Scrollbars = Scrollbars.Horizontal;

            // ugdRight is placed relative to ugdLeft's height. The following lines copy ugdLeft's
            // left edge and width.
            this.ugdRight.Top = this.ugdLeft.Height - ___BOTTOM_SPACE_OFFSET;
            this.ugdRight.Top = this.ugdLeft.Height - ___BOTTOM_SPACE_OFFSET;
            this.ugdRight.Left = this.ugdLeft.Left;
            this.ugdRight.Width = this.ugdLeft.Width;
            // Example: with pnlSubBody 600 high and ugdLeft 100 high, ugdRight starts at 99 and is
            // 500 high.
            this.ugdRight.Height = pnlSubBody.Height - this.ugdLeft.Height;
        }

        /// <summary>
        /// Enter-key movement. It works out the last column that can be reached, then lets
        /// GetNextMoveCell pick the target in the direction set by CursorMove, and opens the editor
        /// there.
        /// </summary>
        private void MoveCursor(UltraGrid grid)
        {
            int firstRowIndex = 0;
            int lastRowIndex = grid.Rows.Count - 1;
            int firstColumnIndex = 0;

            UltraGridColumn[] allCols = this.GetColumnsCollectionArray(grid.DisplayLayout.Bands[0].Columns);

            // Candidates are the columns whose label is not LabelPosition.None, excluding HEAD_
            // header columns.
            UltraGridColumn[] visibleCols = allCols.Where(q => q.RowLayoutColumnInfo.LabelPosition != LabelPosition.None         //None以外を表示対象にする
                                        && !q.Key.StartsWith("HEAD_")).ToArray();                   //ヘッダー行は除く

            int lastColumnIndex = visibleCols.Count() - 1;
            // Trims hidden columns from the end, stopping at the first visible one. Index 0 is
            // never examined. Example: 10 candidates whose last two are Hidden give
            // lastColumnIndex 7.
            for (int no = lastColumnIndex; no > 0; no--)
            {
                //右下が非表示項目で使われている場合、移動先となる項目を1つ手前にずらす
                if (visibleCols[no].Hidden == true)
                {
                    lastColumnIndex--;
                    continue;
                }

                break;
            }

            // The direction comes from the setting value, so Enter follows whichever direction is
            // stored there.
            int direction = _CurrentSettingValues.CursorMove;

            grid.ActiveCell = this.GetNextMoveCell(grid, firstRowIndex, lastRowIndex, firstColumnIndex, lastColumnIndex, direction);
            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        /// <summary>
        /// Restores the default background when leaving a NAIYO_, YOTEI_NAIYO or JISSEKI_NAIYO
        /// cell, undoing the highlight set in ugdRight_BeforeCellActivate.
        /// </summary>
        private void ugdRight_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string key = ugdRight.ActiveCell.Column.Key;

            if (key.StartsWith("NAIYO_") || key.StartsWith("YOTEI_NAIYO") || key.StartsWith("JISSEKI_NAIYO"))
            {
                ugdRight.ActiveCell.Appearance.ResetBackColor();
            }
        }

        private void ugdRight_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Key.StartsWith("NAIYO_") || e.Cell.Column.Key.StartsWith("YOTEI_NAIYO") || e.Cell.Column.Key.StartsWith("JISSEKI_NAIYO"))
            {
                e.Cell.Appearance.BackColor = Constants.INPUT_SENTAKU_BACKCOLOR;
            }
        }

        /// <summary>
        /// Keeps an already open Sidokeikaku window in step with the cursor: a qualifying cell
        /// refreshes the parameters and shows the window again. Command 108 is the only path in
        /// this class that opens the window while it is not already open.
        /// </summary>
        protected override void ugdRight_AfterCellActivate(object sender, EventArgs e)
        {
            base.ugdRight_AfterCellActivate(sender, e);

            var ownerGrid = (UltraGrid)sender;
            var activeCell = ownerGrid.ActiveCell;

            if (this.IsValidCellOfSidokeikaku(activeCell) && this.IsOpenSyuanSidokeikakuWindow())
            {
                this.SetParamsOfSidokeikaku(activeCell);
                this.ShowSyuanSidokeikakuWindow(_CurrentSettingValues, true, false);
            }
        }

        /// <summary>
        /// Commits the row first, so e.Cell.Value holds the item just picked. For a qualifying,
        /// non-null cell, it fills the Sidokeikaku parameters and shows the window. Exceptions are
        /// ignored, and the busy flag is always cleared.
        /// </summary>
        private void ugdRight_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            try
            {
                var ownerGrid = (UltraGrid)sender;

                ownerGrid.PerformAction(UltraGridAction.CommitRow, false, false);

                if (this.IsValidCellOfSidokeikaku(e.Cell) && e.Cell.Value != null && !this.isBusyListup)
                {
                    this.isBusyListup = true;
                    this.SetParamsOfSidokeikaku(e.Cell);
                    // When SyuanMode is 2 the second argument is always true. Otherwise it is true
                    // only when the picked code is listed in KYOKA_CD_OF_SIDOKEIKAKU_BUNREI.
                    if (_CurrentSettingValues.SyuanMode == 2)
                    {
                        this.ShowSyuanSidokeikakuWindow(_CurrentSettingValues, true, false);
                    }
                    else
                    {
                        this.ShowSyuanSidokeikakuWindow(_CurrentSettingValues, Constants.KYOKA_CD_OF_SIDOKEIKAKU_BUNREI.Contains((int)e.Cell.Value), false);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.isBusyListup = false;
            }
        }

        /// <summary>
        /// For KYOKA_CD cells, a non-numeric value is reset to null and a numeric one takes its
        /// group colour, using the same lookup as ugdRight_InitializeRow. Any update made while
        /// IsLoadData is true marks the screen edited.
        /// </summary>
        private void ugdRight_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.Contains("KYOKA_CD"))
            {
                if (e.Cell.Value != null)
                {
                    // Typed text that is not a number is cleared, so only codes from the value
                    // list survive.
                    if (!e.Cell.Value.ToString().IsNumeric())
                    {
                        e.Cell.Value = null;
                    }
                    else
                    {
                        int kyoka_cd = this._CurrentSettingValues.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains((int)e.Cell.Value)).FirstOrDefault().KYOKA_CD;
                        e.Cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[kyoka_cd];
                    }
                }
            }

            if (IsLoadData) IsEdit = true;
        }

        /// <summary>
        /// Appends the text from the Sidokeikaku window to the remembered content cell, passing the
        /// current text length as the insertion position. Example: with "abc" in the cell, the
        /// insertion position is 3. raiseEvent is true, so the grid's update events fire. Without a
        /// remembered cell, a warning is shown.
        /// </summary>
        protected override void OnPastSyuanSidokeikakuSetRequest(string value)
        {
            if (this._pastSidokeikakuCell != null)
            {
                int cellTextLength = this._pastSidokeikakuCell.Text.Length;
                this._pastSidokeikakuCell.SetValue(value: base.InsertContentToText(cellTextLength, this._pastSidokeikakuCell.Text, value), raiseEvent: true);
            }
            else
            {
                this.ShowNotifyWarningMessage(msg: "選択したセルには貼付けることはできません。");
            }
        }

        /// <summary>
        /// A cell qualifies when it is activated, not disabled and its key contains _KYOKA_CD_ or
        /// _NAIYO_.
        /// </summary>
        private bool IsValidCellOfSidokeikaku(UltraGridCell cell)
        {
            return cell.Activated && cell.Activation != Activation.Disabled && (cell.Column.Key.Contains("_KYOKA_CD_") || cell.Column.Key.Contains("_NAIYO_"));
        }

        /// <summary>
        /// Splits the column key into its first segment and its last segment (the day suffix).
        /// Example: "YOTEI_KYOKA_CD_2_3" gives YOTEI and 3. The date is then read from
        /// SYUAN_DATE_3, and YOTEI_NAIYO_3 becomes the paste target.
        /// </summary>
        public void SetParamsOfSidokeikaku(UltraGridCell cell)
        {
            var keys = cell.Column.Key.Split(___INDEX_DELIMITER);
            string colKeyPrefix = keys[0].ToString();

            string jigenName = cell.Row.Cells["JIGEN_NAME"].Text.Replace("\r\n", "");
            // The last segment is taken whatever the key's length, so the suffix resolves for both
            // _KYOKA_CD_n_d and _NAIYO_d keys.
            string colKeyPostfix = keys[keys.Length - 1];
            DateTime syuanDate = (DateTime)cell.Row.Cells["SYUAN_DATE_" + colKeyPostfix].Value;
            // Formatted with the current culture, so the day name in brackets follows the
            // culture's abbreviated day names.
            string dispSyuanDate = syuanDate.ToString("M月d日（ddd）");

            if (cell.Column.Key.Contains("_KYOKA_CD_") && cell.Value != null)
            {
                _CurrentSettingValues.KyokaCd = (int)cell.Value;
                _CurrentSettingValues.KyokaName = cell.Text;
            }
            else
            {
                // For a content cell or an empty subject cell, scans subject slots 1 to 3 of the
                // same prefix and day. The last positive code wins. If none is positive, KyokaCd
                // and KyokaName keep their previous values.
                for (int i = 1; i <= 3; i++)
                {
                    var value = cell.Row.Cells[$"{colKeyPrefix}_KYOKA_CD_{i.ToString()}_{colKeyPostfix}"].Value;
                    var text = cell.Row.Cells[$"{colKeyPrefix}_KYOKA_CD_{i.ToString()}_{colKeyPostfix}"].Text;

                    if (value != null)
                    {
                        if ((int)value > 0)
                        {
                            _CurrentSettingValues.KyokaCd = (int)value;
                            _CurrentSettingValues.KyokaName = text;
                        }
                    }
                }
            }

            _CurrentSettingValues.SyuanDateTime = syuanDate;
            _CurrentSettingValues.DispJigenName = jigenName;
            _CurrentSettingValues.DispSyuanDate = dispSyuanDate;

            // The paste target is always the content cell, even when a subject cell was selected.
            _pastSidokeikakuCell = cell.Row.Cells[colKeyPrefix + "_NAIYO_" + colKeyPostfix];
        }

        /// <summary>
        /// Copies the Yotei values into the JISSEKI side of the lower-grid rows, then rebinds with
        /// a new BindingSource and reloads the rows, so the grid shows the list the ref call may
        /// have replaced.
        /// </summary>
        private void CopyYoteiToJisseki()
        {
            this.SyuanDetailLogic.CopyYoteiToJisseki(ref this._gridDataOfSyuan, this._CurrentSettingValues);
            this._IsBusy = true;

            //DataSource の変更でエラーが発生する件に対処するため、新規インスタンスを作る事で対処
            this.ugdRight.DataSource = new BindingSource(_gridDataOfSyuan, null);
            this.ugdRight.Rows.Refresh(RefreshRow.ReloadData);
            this._IsBusy = false;
        }
    }
}
