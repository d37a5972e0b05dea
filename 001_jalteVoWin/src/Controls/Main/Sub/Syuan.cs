/*
 * Runs the week plan settings screen, in which five Infragistics grids show the selected week: day
 * buttons (ugdButton), a one-row event line (ugdLeft), the per-period plan grid (ugdRight), a
 * notes card (ugdLeftB) and subject hour totals (ugdBottom). Loading runs in a fixed order.
 * InitializeControl resolves the XML paths, InitializeLoadData reads the subject, holiday, term
 * and week lists and fills the week combo, PreLoadData reads all saved plan rows, SetupGrid builds
 * columns and positions for the selected week, and LoadGridData builds the models that
 * ReSetDataSource binds. Edits set IsEdit and recalculate totals through
 * GridRefreshAndReCalcOfJisuu. SaveData writes the event XML first and the database second, and
 * retries on one SQL CE error code. The shared _IsBusy flag keeps rebinding and programmatic
 * changes from re-running the handlers that check it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using jalteVo.Data.Constants;
using jalteVo.Data.Enums;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using jalteVo.Logic.Extensions;
using jalteVo.Win.Reports;
using jalteVo.Win.Forms;
using jalteVo.Win.Misc;
using System.Xml.Linq;
using jalteVo.Config;
using System.Xml.XPath;
using jalteVo.Win.Controls.Main.Navi;
using System.Data.SqlServerCe;

namespace jalteVo.Win.Controls.Main.Sub
{
	/// <summary>
	/// 週案の設定画面です。
	/// </summary>
	public class Syuan : SubHasGridBase
	{

		#region 変数定義（ Field ）
		/// <summary>ベースファイル名定数</summary>
		private const string ___BASE_NAME = "週案";
		/// <summary>日付クラスの日付区切り文字列</summary>
		private const char ___INDEX_DELIMITER = '_';
		/// <summary>スクロールバー幅定数</summary>
		private const int ___SCROLL_BAR = 18;
		/// <summary>スクロールバースペース</summary>
		private const int ___SCROLL_BAR_SPACE = 20;
		/// <summary>右側に確保するスペース</summary>
		private const int ___RIGHT_SPACE_OFFSET = 4;
		/// <summary>下側に確保するスペース</summary>
		private const int ___BOTTOM_SPACE_OFFSET = 1;
		/// <summary>グリッドのPoint.X</summary>
		private const int ___GRID_LEFT_POSITION = 4;
		/// <summary>グリッドのPoint.Y</summary>
		private const int ___GRID_TOP_POSITION = 0;
		/// <summary>左右のスペース</summary>
		private const int ___LEFT_RIGHT_SPACE_OFFSET = -2;
		/// <summary>行事予定行サイズ</summary>
		private const int ___GYOUJI_YOTEI_HEIGHT_NOMAL = 70;
		private const int ___GYOUJI_YOTEI_HEIGHT_LARGE = 105;
		/// <summary>教科時数行サイズ</summary>
		private const int ___KYOKA_JISUU_HEIGHT_NOMAL = 136;
		private const int ___KYOKA_JISUU_HEIGHT_LARGE = 181;

		#endregion


		#region プロパティー定義（ Property ）
		#region デフォルトから追加したプロパティー

        /// <summary>
        /// Right navigation panel shared with the host. Its commands arrive through
        /// RightNaviChanged, and InitializeRightNavi syncs its radio buttons from the cached
        /// AppRecodeData.
        /// </summary>
        public RightNaviSyuan _rightNavi;
		private bool isBusyLeftNavi;

		private string _xmlPath;
		private XElement _xelmSettei;
		private string _xmlPathOfTangen;
		private XElement _xelmDataOfTangen;
		/// <summary>
		/// Event-schedule XML path, set in InitializeControl. It is used both to load
		/// _xelmDataOfYotei and as the file SaveData writes.
		/// </summary>
		private string _xmlPathOfYotei;
		/// <summary>
		/// Event-schedule XML tree. LoadGridData builds the event row from it, and SaveData writes
		/// the edited row back into it before saving the file.
		/// </summary>
		private XElement _xelmDataOfYotei;

		private List<YOTEI_DAT> _yoteiDataOfWeek;
		private List<KyokaData> _kyokaData;
		/// <summary>
		/// Weeks offered in cmbSyuNo. The selected index into this list drives the week's dates,
		/// its invalid days and SyuNo in SetupGrid.
		/// </summary>
		private List<SyuanWeekData> _syuanWeekList;
		private List<SyuanData> _syuanDataOfGakki;
		/// <summary>
		/// Every saved plan row, loaded by PreLoadData. LoadGridData narrows it to the selected
		/// week and also derives both cumulative hour bases from it.
		/// </summary>
		private List<SyuanData> _syuanDataOfAll;
		private List<SyuanData> _syuanDataOfWeek;
		private List<JisuuData> _jissuMasterData;
		private List<KYOKA_SYUAN_DAT> _kyokaList;
		private List<NoteData> _noteData;
		private List<GakkiStartEndData> _gakkiSettingList;
		private List<HolidayData> _holidayList;

		private bool _isFirstLoaded = true;
		/// <summary>
		/// Index of the selected week in _syuanWeekList, kept in step with cmbSyuNo. It is mirrored
		/// into the cache's selDetailWheekList so a return from a detail page can restore it.
		/// </summary>
		private int _selectedIndexOfWheekList;
		/// <summary>
		/// Single-row model bound to both ugdButton and ugdLeft, built from the event XML and the
		/// holiday list.
		/// </summary>
		private GridDataOfYotei _gridDataOfYotei;
		/// <summary>
		/// Row models bound to ugdRight. Grid edits change these objects, and saving, totals,
		/// printing and Excel export all read them.
		/// </summary>
		private List<GridDataOfSyuan> _gridDataOfSyuan;
		/// <summary>
		/// Subject hour totals. They are rebuilt from _gridDataOfSyuan and the two cumulative bases
		/// on every recalculation, and ugdBottom edits write into them cell by cell.
		/// </summary>
		private List<JisuuDataEachOfKyoka> _gridDataOfJisuu;
		/// <summary>
		/// Cumulative hour base computed in LoadGridData from all saved rows, weeks and term
		/// settings. It is passed to every totals recalculation together with the monthly base
		/// below.
		/// </summary>
		private JisuuDataEachOfKyoka _jisuuOfRuikeiBase;
		private JisuuDataEachOfKyoka _jisuuOfTukiRuikeiBase;
		/// <summary>
		/// Content cell that OnPastSyuanSidokeikakuSetRequest appends to. SetParamsOfSidokeikaku
		/// sets it, and it stays null until a cell has been chosen.
		/// </summary>
		private UltraGridCell _pastSidokeikakuCell;
		private List<GridDataOfJikanwari> _gridDataOfJikanwari;
		private List<TopSyuanHeader> _SyuanHeaderDataList = new List<TopSyuanHeader>();
		private List<TopJikanwariJikansuuData> _jikansuuDataList = new List<TopJikanwariJikansuuData>();
		private List<TopSyuanSyuData> _SyuList = new List<TopSyuanSyuData>();
		private List<TopSyuanData> _syuanDataWeekList = new List<TopSyuanData>();
		public List<JikanwariNoData> jikanwariList { get; set; }
		private List<JikanwariNoData> _jikanwariNoList;
		private List<int> _invalidNoOfWeek;
		private int _selectSyuNo;
		private SetteiSyuanLogic SetteiSyuanLogic = new SetteiSyuanLogic();
		private SyuanLogic SyuanLogic = new SyuanLogic();
		private SyuanJikanwariLogic SyuanJikanwariLogic = new SyuanJikanwariLogic();
		private SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();
		private SyuanExcelOutLogic SyuanExcelOutLogic = new SyuanExcelOutLogic();
		private ExportExcelLogic ExportExcelLogic = new ExportExcelLogic();
		private ExportExcelHogosyaLogic ExportExcelHogosyaLogic = new ExportExcelHogosyaLogic();
		public byte SelectKyoka { get; set; }
		public int SyuNo { get; set; }
		/// <summary>
		/// Re-entry guard for ugdRight_AfterCellListCloseUp, cleared in that handler's finally
		/// block.
		/// </summary>
		private bool isBusyListup;
		/// <summary>
		/// Shared subject dropdown built by SetColumnValueList. It is put back onto a cell that
		/// stops being a mixed-subject cell.
		/// </summary>
		private ValueList _vLists;
		/// <summary>
		/// When true, the next successful XML save skips the full reload. ugdButton_ClickCellButton
		/// sets it because that handler moves to another settings page right after Validate; it is
		/// cleared after the save.
		/// </summary>
		private bool _skipAfterSaveReload;
		/// <summary>
		/// Set by InitialaizeReturnControl so that InitializeLoadData selects the cached week index
		/// instead of the week containing today. It is consumed once.
		/// </summary>
		private bool _isReturnDetail;
		/// <summary>
		/// Busy flag checked by the week combo handler, the header checkbox handler and
		/// GridRefreshAndReCalcOfJisuu, so that programmatic rebinding does not re-run them.
		/// </summary>
		public bool _IsBusy { get; set; }

		/// <summary>
		/// 画面で使用するグリッドの一覧
		/// </summary>
		protected override UltraGrid[] FormGrids
		{
			get
			{
				// Lists all six grids for the base class, including ugdExcelOut, which sits in the
				// footer panel.
				return new UltraGrid[] { ugdButton, ugdLeft, ugdRight, ugdBottom, ugdLeftB, ugdExcelOut };
			}
		}

		#endregion
		#endregion


		#region コンストラクタ（ Constructor ）

		/// <summary>
		/// 週案控え画面
		/// </summary>
		public Syuan(LeftNavi uctlLeftNavi, RightNaviSyuan uctlRightNavi)
		{
			// InitializeComponent must run first. It creates cmbSyuNo and ugdButton and wires the
			// handlers that the later subscriptions add to.
			InitializeComponent();
			this.TitleName = "週案の設定";
			_syuanOfPageType = SYUAN_PAGE_TYPE.SyuanDataNotDateOfSyuan; // 初期は、週案の設定で使用する週案データの制御タイプ
			this._leftNavi = uctlLeftNavi;
			this._rightNavi = uctlRightNavi;
			// InitializeRightNavi copies the cached display options into _CurrentSettingValues and
			// into the radio buttons. SetupGrid later reads them from _CurrentSettingValues.
			this.InitializeLeftNavi();
			this.InitializeRightNavi();
			this._rightNavi.subPageCode = (int)SETTEI_PAGE_CD.SyuanNaiyo;
			this._PrintDialog = new PrintDialog();
			this.Resize += new EventHandler(OnResize);
			this.UpdateData += new EventHandler(OnUpdateData);
			this.LeftNaviChanged += new EventHandler(OnLeftNaviChanged);
			this.RightNaviChanged += new EventHandler(OnRightNaviChanged);
			this.ugdButton.ClickCellButton += new CellEventHandler(ugdButton_ClickCellButton);
			this.ugdButton.AfterColRegionScroll += new ColScrollRegionEventHandler(ugdButton_AfterColRegionScroll);
			this.ugdLeft.AfterHeaderCheckStateChanged += new AfterHeaderCheckStateChangedEventHandler(ugdLeft_AfterHeaderCheckStateChanged);
			this.ugdLeft.InitializeRow += new InitializeRowEventHandler(ugdLeft_InitializeRow);
			this.ugdRight.AfterCellListCloseUp += new CellEventHandler(ugdRight_AfterCellListCloseUp);
			this.ugdRight.AfterCellActivate += new EventHandler(ugdRight_AfterCellActivate);
			this.ugdRight.BeforeCellActivate += new CancelableCellEventHandler(ugdRight_BeforeCellActivate);
			this.ugdRight.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(ugdRight_BeforeCellDeactivate);
			this.ugdBottom.KeyPress += new KeyPressEventHandler(ugdBottom_KeyPress);
			this.ugdBottom.KeyDown += ugdBottom_KeyDown;
			this.ugdBottom.InitializeRow += new InitializeRowEventHandler(ugdBottom_InitializeRow);
			this.ugdBottom.BeforeCellUpdate += new BeforeCellUpdateEventHandler(ugdBottom_BeforeCellUpdate);
			this.ugdBottom.AfterCellUpdate += new CellEventHandler(ugdBottom_AfterCellUpdate);
			this.ugdLeftB.AfterCellUpdate += new CellEventHandler(ugdLeftB_AfterCellUpdate);
			// _IsBusy brackets the combo member setup so that the week selection handler does
			// nothing while the member names change.
			this._IsBusy = true;
			this.ulblTitle.Text = "週案の設定";
			this.cmbSyuNo.DisplayMember = "DISP_DATA";
			this.cmbSyuNo.ValueMember = "SYU_NO";
			this._IsBusy = false;
		}

		#endregion

		#region 継承メソッド（ Override Method ）
		#region 初期化メソッド

		/// <summary>
		/// コントロールを初期化します。
		/// </summary>
		public override void InitializeControl()
		{

			try
			{
				this.SetCurrentSettingValues();

				this._TitleInfoItems = new int[] { 3 };
				this.UpdateTitle(this.TitleName, this.MakeTitleInfo(this._TitleInfoItems));

				// Only the paths are resolved here. InitializeLoadData reads the event XML from
				// _xmlPathOfYotei, so this method must run before it.
				this._xmlPathOfYotei = this.SyuanLogic.GetXMLPathOfUserData(
					AppConfig.AppSettings.UserDataFileNameOfGyojiyotei);
				this._xmlPathOfTangen = this.SyuanLogic.GetXMLPathOfUserData(
					AppConfig.AppSettings.UserDataFileNameOfTangen);

			}
			catch (Exception ex)
			{
				this.ShowExceptionMessage(ex);
			}
		}
		//backpage former menu page
		public override void InitialaizeReturnControl()
		{
			// Returning from a detail page. The flag and the cached index make InitializeLoadData
			// reselect the week the user left rather than today's week, and clearing Tag lets that
			// reselection happen.
			_isReturnDetail = true;
			this._selectedIndexOfWheekList = _quatetoCache.AppRecodeData.selDetailWheekList;
			this.cmbSyuNo.Tag = null;
			this.ResetDataContext();
			base.SetCurrentSettingValues();
			this.InitializeLoadData();
			this.PreLoadData();
			this.LoadGridData();
		}

		//saveAfterReload
		public void ReInitialaizeControlOfSave()
		{
			// A reload after a save keeps the week list and combo because InitializeLoadData is
			// skipped. PreLoadData still re-reads all saved rows, so the grids and totals reflect
			// what was just written.
			this.ResetDataContext();
			base.SetCurrentSettingValues();
			this.PreLoadData();
			this.SetupGrid();
			this.LoadGridData();
		}

		/// <summary>
		/// 左ナビを初期化します。
		/// </summary>
		public override void InitializeLeftNavi()
		{
			this._leftNavi.grdGakki.Visibility = System.Windows.Visibility.Visible;
			this._leftNavi.grdKyoka.Visibility = System.Windows.Visibility.Collapsed;
		}
		/// <summary>
		/// 右ナビを初期化します。
		/// </summary>
		public override void InitializeRightNavi()
		{
			// デフォルトの右ナビ項目表示
            this._rightNavi.suspendMode = true;
			// Visibility changes are made while suspendMode is on; it is switched off again after
			// the last one.
			this._rightNavi.fncSave.Visibility = System.Windows.Visibility.Visible;
			this._rightNavi.fncOutputExcel.Visibility = System.Windows.Visibility.Visible;
			this._rightNavi.fncViewMonth.Visibility = System.Windows.Visibility.Collapsed;
			this._rightNavi.fncKyolaList.Visibility = System.Windows.Visibility.Collapsed;
			this._rightNavi.fncPrint.Visibility = System.Windows.Visibility.Visible;
			this._rightNavi.fncClear.Visibility = System.Windows.Visibility.Collapsed;
			this._rightNavi.fncHaneiJikanwari.Visibility = System.Windows.Visibility.Visible;
			this._rightNavi.fncSettei.Visibility = System.Windows.Visibility.Visible;
			this._rightNavi.fncDispPositionJisuu.Visibility = System.Windows.Visibility.Visible;
			this._rightNavi.fncSidoKeikaku.Visibility = System.Windows.Visibility.Visible;
			this._rightNavi.fncDispTukiRuikei.Visibility = System.Windows.Visibility.Visible;

			this._rightNavi.suspendMode = false;

			// Each display option is read from the cached AppRecodeData and copied into two
			// places. One is _CurrentSettingValues, which SetupGrid and the logic classes read;
			// the other is the matching radio button.
			if (_quatetoCache.AppRecodeData.IsDispWeekend)
			{
				_CurrentSettingValues.IsDispWeekend = BOOL_YES_NO.YES;
				this._rightNavi.rbtnDispWeekend_1.IsChecked = true;
			}
			else
			{
				_CurrentSettingValues.IsDispWeekend = BOOL_YES_NO.NO;
				this._rightNavi.rbtnDispWeekend_2.IsChecked = true;
			}

			if (_quatetoCache.AppRecodeData.IsDispTukiRuikei)
			{
				_CurrentSettingValues.IsDispTukiRuikei = BOOL_YES_NO.YES;
				this._rightNavi.rbtnDispTukiRuikei_1.IsChecked = true;
			}
			else
			{
				_CurrentSettingValues.IsDispTukiRuikei = BOOL_YES_NO.NO;
				this._rightNavi.rbtnDispTukiRuikei_2.IsChecked = true;
			}

			//実績表示
			if(_quatetoCache.AppRecodeData.IsDispJisseki){
				// The copy-plan-to-actual command is offered only while actual rows are displayed.
				// OnRightNaviChanged applies the same rule when this option changes.
				_CurrentSettingValues.IsDispJisseki = BOOL_YES_NO.YES;
                this._rightNavi.rbtnDispJisseki_1.IsChecked = true;
                this._rightNavi.fncCopyYoteiToJisseki.Visibility = System.Windows.Visibility.Visible;
			}else{
				_CurrentSettingValues.IsDispJisseki = BOOL_YES_NO.NO;
				this._rightNavi.rbtnDispJisseki_2.IsChecked = true;
                this._rightNavi.fncCopyYoteiToJisseki.Visibility = System.Windows.Visibility.Collapsed;
			}

			//横持ち表示モード初期表示Set
			if (_quatetoCache.AppRecodeData.SyuanLayoutType == SYUAN_LAYOUT_TYPE.LayoutTypeOfRIGHT)
			{
				_CurrentSettingValues.SYUAN_LAYOUT_MODE = SYUAN_LAYOUT_TYPE.LayoutTypeOfRIGHT;
				this._rightNavi.rbtnDispPositionJisuu_2.IsChecked = true;
			}
			else
			{
				_CurrentSettingValues.SYUAN_LAYOUT_MODE = SYUAN_LAYOUT_TYPE.LayoutTypeOfDefault;
				this._rightNavi.rbtnDispPositionJisuu_1.IsChecked = true;
			}
			isBusyLeftNavi = true;
			this._leftNavi.ResetGakunenOfCurrentClass();
			isBusyLeftNavi = false;
		}
		/// <summary>
		/// コントロールデータのローディング時の初期化メソッド
		/// </summary>
		protected override void InitializeLoadData()
		{
			try
			{
				// The event XML is read from disk again on every load, so the tree no longer holds
				// edits that were never saved.
				this._xelmDataOfYotei = this.SyuanLogic.GetSettingXML(this._xmlPathOfYotei);
				this._CurrentSettingValues.KyokaJyunkyoList = this.SetteiSyuanLogic.GetKyokaJyunkyoData(this.DataContext, this._CurrentSettingValues);
				// Order matters here. KyokaList is the non-empty subset of _kyokaData, and
				// KyokaSumList is grouped from KyokaList, so both must follow GetSetteiKyokaList.
				this._kyokaData = this.SetteiSyuanKyokaLogic.GetSetteiKyokaList(this.DataContext, this._CurrentSettingValues);
				this._CurrentSettingValues.KyokaList = this.SyuanLogic.GetKyokaDataByNotEmpty(this._kyokaData); // 空の科目は、除く
				this._CurrentSettingValues.KyokaSumList = this.SetteiSyuanLogic.GetKyokaSumData(this._CurrentSettingValues.KyokaList);
				this._holidayList = this.SyuanLogic.GetHolidayData();
				this.jikanwariList = this.SyuanJikanwariLogic.GetJikanwariSetData(this.DataContext, this._CurrentSettingValues);
				this._gakkiSettingList = this.SyuanLogic.GetGakkiSettingList(this.DataContext);
                // The week list depends on the term settings loaded just above.
                this._syuanWeekList = this.SyuanLogic.GetSyuanWeekList(_gakkiSettingList , this._CurrentSettingValues);


				this.cmbSyuNo.DisplayMember = "DISP_DATA";
				this.cmbSyuNo.ValueMember = "SYU_NO";
				try
				{
					// The selection handler is detached while DataSource and SelectedIndex change;
					// otherwise each change would run Validate, SetupGrid and LoadData in the
					// middle of the load. The finally block reattaches it even if binding throws.
					this.cmbSyuNo.SelectedIndexChanged -= new System.EventHandler(this.cmbSyuNo_SelectedIndexChanged);
					this.cmbSyuNo.DataSource = this._syuanWeekList;

					// Tag serves as a marker that the combo is initialized. A non-null Tag keeps
					// the selection that binding produced, and only callers that clear Tag trigger
					// the reselection below.
					if (cmbSyuNo.Tag == null)
					{
						if (this._syuanWeekList != null && this._syuanWeekList.Count > 0)
						{
							var minvalue = this._syuanWeekList.OrderBy(q => q.SYU_NO).First().SYU_NO;
							var lastOne = this._syuanWeekList.FirstOrDefault(q => q.START_DATE <= DateTime.Now.Date && q.END_DATE >= DateTime.Now.Date);
							// Finds the week whose START_DATE to END_DATE range contains today.
							// For example, if today falls in the third week's range, index is 2;
							// if no range contains today, index is 0.
							var data = this._syuanWeekList.Select((x, i) => new { Index = i, START_DATE = x.START_DATE, END_DATE = x.END_DATE }).FirstOrDefault(q => q.START_DATE <= DateTime.Now.Date && q.END_DATE >= DateTime.Now.Date);
							int index = data == null ? 0 : data.Index; //Index position
							if (_isReturnDetail){
								index = _selectedIndexOfWheekList;
								_isReturnDetail = false;
							}
                            this.cmbSyuNo.SelectedIndex = index;
							this._selectedIndexOfWheekList = index;
							_quatetoCache.AppRecodeData.selDetailWheekList = index;
							// Storing the index in Tag marks the combo as initialized for later
							// loads.
							cmbSyuNo.Tag = index;
						}
					}
				}
				finally
				{
					this.cmbSyuNo.SelectedIndexChanged += new System.EventHandler(this.cmbSyuNo_SelectedIndexChanged);
				}
			}
			catch (Exception ex)
			{
				this.ShowExceptionMessage(ex);
			}
		}
		/// <summary>
		/// コントロールを一連のデータローディングのため準備します。
		/// メンバ変数_CurrentSettingValuesに優先してキャッシュする値を設定する
		/// </summary>
		protected override void PreLoadData()
		{
			// The month hour master is placed on _CurrentSettingValues before any grid is built,
			// so later logic calls can read it there.
			this._CurrentSettingValues.JissuMasterList = this.SyuanLogic.GetJisuuMasterDataOfTuki(this._CurrentSettingValues, true);
			// LoadGridData narrows these rows to the selected week and computes both cumulative
			// bases from the full set.
			this._syuanDataOfAll = this.SyuanLogic.GetSyuanDateOfAll(this.DataContext, this._CurrentSettingValues);
		}

		/// <summary>
		/// グリッドを初期化します。
		/// </summary>
		protected void InitializeGridData()
		{
		}

		/// <summary>
		/// グリッドのセットアップを行います。
		/// </summary>
		protected override void SetupGrid()
		{
			try
			{
				// All grid layouts are suspended and _IsBusy is raised while columns are rebuilt,
				// so events fired during the rebuild skip their recalculation.
				this._IsBusy = true;
				this.pnlSubBody.SuspendLayout();
				this.ugdButton.SuspendLayout();
				this.ugdLeft.SuspendLayout();
				this.ugdRight.SuspendLayout();
				this.ugdBottom.SuspendLayout();
				this.ugdLeftB.SuspendLayout();

				// Three values are derived from the selected week index: its day dates, the day
				// numbers outside the term (InvalidNoOfWeek, read by ugdLeft_InitializeRow) and
				// its SyuNo.
				this._CurrentSettingValues.SelectedIndexOfWeekList = _selectedIndexOfWheekList;
				this._CurrentSettingValues.WeekDateList = this.SyuanLogic.GetDateOfWeek(_syuanWeekList, this._CurrentSettingValues);
                this._CurrentSettingValues.InvalidNoOfWeek = this.SyuanLogic.GetInvalidNoOfWeek(_syuanWeekList, this._gakkiSettingList, this._CurrentSettingValues);
				this._CurrentSettingValues.SyuNo = this.SyuanLogic.GetSyuNo(_syuanWeekList, _selectedIndexOfWheekList);

				base.SetupGrid();

				// Data sources are cleared before columns are added so that the bands take the new
				// schema. LoadGridData or ReSetDataSource must bind data afterwards.
				this.ugdButton.DataSource = null;
				this.ugdLeft.DataSource = null;
				this.ugdRight.DataSource = null;
				this.ugdBottom.DataSource = null;
				this.ugdLeftB.DataSource = null;
				this.SyuanLogic.SetScaleOfGrid(_CurrentSettingValues);
				int basicRowHeight = this._CurrentSettingValues.AppRecodeData.IsLargeFontMode ? 20 : 25;
				int bottomRowHeight = this._CurrentSettingValues.AppRecodeData.IsLargeFontMode ? 23 : 28;

				#region 【 ボタン領域 】
				this.ugdButton.Dock = DockStyle.None;
				this.ugdButton.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
				UltraGridBand bandOfButton = this.ugdButton.DisplayLayout.Bands[0];
				bandOfButton.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
				this.SyuanLogic.AddDataColumnOfDayButton(bandOfButton, null, false, false, _syuanWeekList, this._CurrentSettingValues);
				#endregion 【 ボタン領域 】

				#region 【 予定列領域 】

				this.ugdLeft.Dock = DockStyle.None;
				this.ugdLeft.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
				UltraGridBand bandOfYotei = this.ugdLeft.DisplayLayout.Bands[0];
				bandOfYotei.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
				this.SyuanLogic.AddDataColumnOfYotei(bandOfYotei, null, false, false, _syuanWeekList, this._CurrentSettingValues);

				#endregion 【 予定列領域 】

				#region 【 週案列領域 】
				this.ugdRight.Dock = DockStyle.None;
				this.ugdRight.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
				UltraGridBand bandOfSyuan = this.ugdRight.DisplayLayout.Bands[0];
				bandOfSyuan.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
				this.SyuanLogic.AddDataColumnOfSyuan(bandOfSyuan, null, false, false, this._CurrentSettingValues);
				this.ugdRight.DisplayLayout.Scrollbars = Scrollbars.Both;
				#endregion 【 週案列領域 】

				#region 【 備考領域 】
				this.ugdLeftB.Dock = DockStyle.None;
				this.ugdLeftB.Visible = true;
				this.ugdLeftB.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
				UltraGridBand bandOfNote = this.ugdLeftB.DisplayLayout.Bands[0];
				bandOfNote.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
				this.SyuanLogic.AddDataColumnOfNote(bandOfNote, null, false, false, this._CurrentSettingValues);
				this.ugdLeftB.DisplayLayout.Scrollbars = Scrollbars.None;

				#endregion 【 備考領域 】

				#region 【 ボトム領域 】
				this.ugdBottom.Dock = DockStyle.None;
				this.ugdBottom.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
				UltraGridBand bandOfBottom = this.ugdBottom.DisplayLayout.Bands[0];
				bandOfBottom.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
				this.SyuanLogic.AddDataColumnOfJisuu(bandOfBottom, null, false, false, this._CurrentSettingValues);
				#endregion 【 ボトム領域 】
				// Positions depend on the layout mode. The default mode stacks the totals under
				// the plan grid; the right mode puts totals and notes in a column to the right.
				if (_CurrentSettingValues.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.LayoutTypeOfDefault)
				{
					this.SetupGridOfDefault();
				}
				else
				{
					this.SetupGridOfRight();
				}
				// Subject dropdowns are attached after the columns exist. _kyokaData must already
				// have been loaded by InitializeLoadData.
				this.SetColumnValueList();
				this._IsBusy = false;
				this.ugdButton.ResumeLayout();
				this.ugdLeft.ResumeLayout();
				this.ugdRight.ResumeLayout();
				this.ugdBottom.ResumeLayout();
				this.ugdLeftB.ResumeLayout();
				this.pnlSubBody.ResumeLayout();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// DB/XMLからグリッド用の集合を取得します。
		/// </summary>
		/// <returns>グリッド用の集合</returns>
		protected override bool LoadGridData()
		{
			try
			{
				// The order follows the dependencies. Week rows come from _syuanDataOfAll, the
				// plan grid needs the event row, and the totals need the plan grid plus both
				// cumulative bases.
				_IsBusy = true;
				
				this._syuanDataOfWeek = this.SyuanLogic.GetSyuanDateOfWeek(_syuanDataOfAll, _CurrentSettingValues);
				this._jisuuOfRuikeiBase = this.SyuanLogic.GetJisuuOfRuikeiBase(this._syuanDataOfAll, _syuanWeekList, _gakkiSettingList, this._CurrentSettingValues);
				this._jisuuOfTukiRuikeiBase = this.SyuanLogic.GetJisuuOfTukiRuikeiBase(this._syuanDataOfAll, _syuanWeekList, _gakkiSettingList, this._CurrentSettingValues);
				this._gridDataOfYotei = this.SyuanLogic.GetGridDataOfGyoujiYoteiXML(this._xelmDataOfYotei, this._holidayList, _syuanWeekList, this._CurrentSettingValues);
				this._gridDataOfSyuan = this.SyuanLogic.GetGridDataOfSyuan(this._syuanDataOfWeek, this._kyokaData, this._gridDataOfYotei, this._CurrentSettingValues, true);
				var kyokaSumList = this.SyuanLogic.GetKyokaSumData(this._kyokaData);
				this._gridDataOfJisuu = this.SyuanLogic.GetGridDataOfJisuu(
					this.DataContext,
					this._gridDataOfSyuan,
					this._jisuuOfRuikeiBase,
					this._jisuuOfTukiRuikeiBase,
					this._CurrentSettingValues);
				this.SyuanLogic.CreateGridFormatOfJisuuByLayout(this._gridDataOfJisuu, this._CurrentSettingValues);
				
				this._noteData = this.SyuanLogic.GetDataOfNote(this.DataContext, this._CurrentSettingValues);
				// _IsBusy is cleared before rebinding, so grid events raised by ReSetDataSource
				// run their normal logic.
				this._IsBusy = false;
				ReSetDataSource();
			}
			catch
			{

			}
			return true;
		}


		///<summary>
		///Gridのフォーカスを移してキャッシュするデータをCommitする
		///</summary>
		public void PreSave()
		{
			try
			{
				this.ugdLeft.ActiveCell = null; // バインドしているので、フォーカスを外して、データをあてる
			}
			catch
			{

			}
		}
		/// <summary>
		/// データを保存します。
		///予定データは、左Grid上で重複しているが、管理上は、行事予定XMLへの保存なので、触れない
		/// </summary>
		/// <returns>保存された場合、true。保存されていない場合、false。</returns>
		protected override bool SaveData()
		{
			return SaveData(true);
		}
		protected override bool SaveData(bool messageDisp)
		{
			// retryCount and sleepMillSeconds are passed by ref to Util.ShareLockAndThreadSleep,
			// which keeps the retry state across loop iterations.
			int retryCount = 0;

			int sleepMillSeconds = 0;
			bool recoverdResult = false;
			// The loop runs again only when a SQL CE exception with native error 25035 asks for
			// another try; every other outcome reaches break.
			while (true)
			{
				recoverdResult = false;
				try
				{
					// The steps run in order: commit pending grid edits, write the event row into
					// the XML tree and save the file, then write plan rows and notes to the
					// database and let the base class finish. The database steps run only if the
					// file save reported true.
					base.PreSaveData();
					PreSave();
					this.SyuanLogic.SetSyuanOfYoteiXML(this._xelmDataOfYotei, _gridDataOfYotei, _CurrentSettingValues);
					try
					{
						recoverdResult = this.SaveXmlData(this._xelmDataOfYotei, this._xmlPathOfYotei);
					}
					catch (Exception ex)
					{
						throw ex;
					}

					if (recoverdResult)
					{
						// The database is written only after the XML file has been saved. A failed
						// XML save therefore leaves the database untouched and the method returns
						// false.
						this.SyuanLogic.SetSyuanData(this.DataContext, this._gridDataOfSyuan, this._CurrentSettingValues);

						int i2 = this._CurrentSettingValues.GakkiCd;
						this.SyuanLogic.SetSyuanOfNote(this.DataContext, this._noteData, this._CurrentSettingValues);

						// The base class result becomes the return value. Afterwards the screen
						// reloads unless the day-button handler set _skipAfterSaveReload.
						recoverdResult = base.SaveData(messageDisp);
						if (!_skipAfterSaveReload)
						{
							//on save reload
							ReInitialaizeControlOfSave();
						}
						// The flag is reset here so that it affects one save only.
						_skipAfterSaveReload = false;
					}
				}
				catch (SqlCeException sEx)
				{
					// Native error 25035 is retried first through the timed wait helper, for as
					// long as it allows more tries, and then by asking the user. If both decline,
					// the loop ends.
					if (sEx.NativeError == 25035)
					{
						if (Util.ShareLockAndThreadSleep(ref retryCount, ref sleepMillSeconds)) continue;  //リトライ時間カウント
						if (Util.RetryMessage()) continue;  //リトライかどうか判定
					}
				}
				catch (Exception ex)
				{
					// Any other exception is shown to the user and the save reports false.
					recoverdResult = false;
					this.ShowExceptionMessage(ex);
				}
				break;
			}
			return recoverdResult;
		}

		#endregion

		/// <summary>
		/// 左ナビゲーション項目変更時イベント
		/// </summary>
		/// <param name="sender">イベント基</param>
		/// <param name="e">イベントオブジェクト</param>
		private void OnLeftNaviChanged(object sender, EventArgs e)
		{
			this.InitLoadFlag = true;
			this.SetCurrentSettingValues();
			SubBase.NaviEventArgs EArgs = (SubBase.NaviEventArgs)e;
			this.ResetDataContext();

			// Only the SyuanData command reloads. Clearing Tag makes InitializeLoadData pick the
			// week containing today again, and then the full load sequence runs in the same order
			// as the first load.
			switch (EArgs.eventCommand)
			{
				case SubBase.NaviEventCode.SyuanData:
					//--Left Navi Click Call Function
					this.cmbSyuNo.Tag = null;
					this.InitializeLoadData();
					this.PreLoadData();
					this.SetupGrid();
					this.LoadGridData();
					break;
				default:
					break;
			}
			this.InitLoadFlag = false;
			// The title is rebuilt for every left navi change, including commands that do not
			// reload.
			this.UpdateTitle(this.TitleName, this.MakeTitleInfo(this._TitleInfoItems));
		}

		/// <summary>
		/// 右ナビゲーション項目変更時イベント
		/// </summary>
		/// <param name="sender">イベント基</param>
		/// <param name="e">イベントオブジェクト</param>
		private void OnRightNaviChanged(object sender, EventArgs e)
		{
			// Commands are tested one after another. Most branches return, but KyokaList and Print
			// fall through to the tests that follow.
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.KyokaList)
			{ // 教科一覧画面が指定した場合
				this.SelectKyoka = (byte)((SubBase.NaviEventArgs)e).eventValue;
			}
			#region 【印刷】
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.Print)
			{ // 印刷が指定された場合
				// Print and Excel follow the same rule. Unedited data goes straight out; edited
				// data goes out only after Validate has saved it (Validate returns true only on a
				// successful save), followed by LoadData.
				if (!IsEdit)
				{
					this.Printout();
				}
				else if (this.Validate())
				{	// バリデーションチェック
					this.LoadData();
					this.Printout();
				}
			}
			#endregion
			#region 【設定：時間割画面へ】
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.SelectJikanwari)
			{
				SetJikanwari();
				return;
			}
			#endregion
			#region 【設定：週案簡易画面へ】
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.CopyYoteiToJisseki)
			{
				// Rows copied from plan to actual count as unsaved edits.
				this.CopyYoteiToJisseki();
				this.IsEdit = true;
				return;
			}
			#endregion
			#region 【表示：教科】
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.Kyoka)
			{
				// A subject display change rebuilds the columns and rebinds the existing models
				// without reading data again.
				this._IsBusy = true;
				this.SetupGrid();
				this.ReSetDataSource();
				this._IsBusy = false;
				return;
			}
			#endregion
			#region 【表示：週累計】
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.Hyojunjisu)
			{
				this._IsBusy = true;
				this.SetupGrid();
				// Standard hours are applied to the totals list by reference before the rebind,
				// which then recalculates from it.
				this.SyuanLogic.SetHyojyunjisuuToTukiOrGakki(this.DataContext, ref this._gridDataOfJisuu, this._CurrentSettingValues);

				this.ReSetDataSource();
				this._IsBusy = false;
				return;
			}
			#endregion
			#region 【表示：実績予定】
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.Jisseki)
			{
				this._IsBusy = true;
				// The copy command is shown only while actual rows are displayed, matching
				// InitializeRightNavi.
				_rightNavi.fncCopyYoteiToJisseki.Visibility = _CurrentSettingValues.IsDispJisseki == BOOL_YES_NO.YES ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
				this.SetupGrid();
				this.ReSetDataSource();
				this._IsBusy = false;
				return;
			}
			#endregion
			#region 【表示範囲拡大】
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.SidokeikakuBunrei)
			{
				// Opens the guidance window only for a valid plan cell and only if the window is
				// not already open. While it is open, ugdRight_AfterCellActivate makes it follow
				// the active cell.
				var targetCell = this.ugdRight.ActiveCell;
				if (targetCell != null)
				{
					if (IsValidCellOfSidokeikaku(targetCell))
					{
						if (!IsOpenSyuanSidokeikakuWindow())
						{
							this.SetParamsOfSidokeikaku(targetCell);
							this.ShowSyuanSidokeikakuWindow(this._CurrentSettingValues);
						}
					}
				}
				else
				{
					this.ShowWarningMessage("週案表を選択してください。");
				}
				return;
			}
			#endregion
			#region 【レイアウト変更】
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.Syuan)
			{
				this.SetupGrid();
				this.ReSetDataSource();
				// Print orientation follows the layout: landscape for the default stacked layout,
				// portrait for the right-side layout.
				this.PrintCustomInfo.Orientatio = this._CurrentSettingValues.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.LayoutTypeOfDefault ? (int?)PRINT_ORIENTATIO.LANDSCAPE : (int?)PRINT_ORIENTATIO.PORTRAIT;
				return;
			}
			#endregion
			#region 【Excel出力】
			if (((SubBase.NaviEventArgs)e).eventCommand == SubBase.NaviEventCode.Excel)
			{
				if (!IsEdit)
				{
					this.ExcelOutPutSelect();
				}
				else if (this.Validate())
				{	// バリデーションチェック
					this.LoadData();
					this.ExcelOutPutSelect();
				}
			}
			#endregion
		}


		/// <summary>
		/// 週リスト制御時イベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">EventArgs</param>
		private void cmbSyuNo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored while _IsBusy is set, which covers programmatic changes during loads.
			if (!this._IsBusy)
			{
				// 保存しているか、再チェック
				this.Validate();
				// Validate first offers to save edits made to the old week. The new index is
				// stored before SetupGrid, which derives the week's dates and invalid days from
				// it.
				this._selectedIndexOfWheekList = cmbSyuNo.SelectedIndex;
                _quatetoCache.AppRecodeData.selDetailWheekList = cmbSyuNo.SelectedIndex;

				this.SetupGrid();
				this.LoadData();
			}
		}

		/// <summary>
		/// ボタンセルクリック時イベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">CellEventArgs</param>
		private void ugdButton_ClickCellButton(object sender, CellEventArgs e)
		{
			try
			{
				// Set before Validate so that a save triggered here skips the reload, because this
				// handler then moves to another settings page.
				_skipAfterSaveReload = true;
				this.Validate();
				// The day number is the last character of the button column key. For example,
				// BUTTON_3 gives "3" and reads YOTEI_DATE_3 from the same row, so only
				// single-digit day numbers are told apart.
				string selectRow = e.Cell.Column.Key.Right(1);
				_CurrentSettingValues.EditSyuanDateTime = (DateTime)e.Cell.Row.Cells["YOTEI_DATE_" + selectRow].Value;

		           _quatetoCache.AppRecodeData.selDetailWeekNo= int.Parse(selectRow);
	            // The guidance window is closed before navigating to the start-note page.
	            this.CloseSyuanSidokeikakuWindow();
				this._rightNavi.ShowSettiPage(SETTEI_PAGE_CD.StartNote, 0);

			}
			catch
			{

			}
		}

		/// <summary>
		/// 行初期化時イベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">InitializeRowEventArgs</param>
		private void ugdLeft_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// _IsBusy is raised so that header check-state changes made here do not run the logic
			// in ugdLeft_AfterHeaderCheckStateChanged.
			this._IsBusy = true;
			// Runs only when a row is first initialized, not when a refresh fires the event again.
			if (!e.ReInitialize)
			{
				List<int> invalidWeekNo = this._CurrentSettingValues.InvalidNoOfWeek.ToList();
				foreach (UltraGridCell cell in e.Row.Cells)
				{
					// Each KYUJITU_FLG_n column describes day n, where n is the last character of
					// the key; for example, KYUJITU_FLG_4 gives "4".
					if (cell.Column.Key.Contains("KYUJITU_FLG_"))
					{
						string selectRow = cell.Column.Key.Right(1);
						// Days outside the term get read-only styling and lose their header
						// checkbox. Days inside it copy the holiday flag onto the plan columns,
						// the header checkbox and the day button.
						if (!invalidWeekNo.Contains(int.Parse(selectRow)))
						{

							if ((bool)e.Row.Cells["KYUJITU_FLG_" + selectRow].Value)
							{//祝日判定
								ChangeToEditOrReadOnlyOfHoliday(this.ugdRight, selectRow, true);
								this.ugdLeft.DisplayLayout.Bands[0].Columns["NAIYO_" + selectRow].Header.Column.SetHeaderCheckedState(this.ugdLeft.Rows, CheckState.Checked);
								foreach (var ret in this.ugdRight.Rows)
								{
									// The holiday flag is copied into every plan row so that each
									// row model carries it.
									ret.Cells["KYUJITU_FLG_" + selectRow].Value = true;
								}
								// PlainText display style stops the day's button from being drawn,
								// so it cannot be clicked.
								this.ugdButton.DisplayLayout.Bands[0].Columns["BUTTON_" + selectRow].CellDisplayStyle = CellDisplayStyle.PlainText;

							}
							else
							{
								this.ugdLeft.DisplayLayout.Bands[0].Columns["NAIYO_" + selectRow].Header.Column.SetHeaderCheckedState(this.ugdLeft.Rows, CheckState.Unchecked);
							}
						}
						else
						{
							ChangeToEditOrReadOnlyOfInvalidDay(this.ugdRight, selectRow);
							this.ugdLeft.DisplayLayout.Bands[0].Columns["NAIYO_" + selectRow].Header.Column.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Never;
							this.ugdButton.DisplayLayout.Bands[0].Columns["BUTTON_" + selectRow].CellDisplayStyle = CellDisplayStyle.PlainText;
						}
					}
				}
			}
			this._IsBusy = false;
		}

		/// <summary>
		/// ヘッダーのチェック状態変更後イベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">AfterHeaderCheckStateChangedEventArgs</param>
		private void ugdLeft_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
		{
			if (this._IsBusy) return;

			// The header checkbox is the user's holiday toggle for one day. Its state is written
			// to the event row, applied to the plan columns, copied into every plan row and
			// followed by a totals recalculation.
			bool isChecked = e.Column.GetHeaderCheckedState(this.ugdLeft.Rows) == CheckState.Checked;
			string selectRow = e.Column.Key.Right(1);
			// ugdLeft holds a single row, so Rows[0] is the event row for the whole week.
			this.ugdLeft.Rows[0].Cells["KYUJITU_FLG_" + selectRow].Value = isChecked;

			if (isChecked)
			{
				ChangeToEditOrReadOnlyOfHoliday(this.ugdRight, selectRow, true);
			}
			else
			{
				ChangeToEditOrReadOnlyOfHoliday(this.ugdRight, selectRow, false);
			}
			foreach (var ret in this.ugdRight.Rows)
			{
				ret.Cells["KYUJITU_FLG_" + selectRow].Value = isChecked;
			}
			this.GridRefreshAndReCalcOfJisuu();
		}

		/// <summary>
		/// 左側グリッドのセル更新後のイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">CellEventArgs</param>
		private void ugdLeft_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if (IsLoadData == true)
			{
				this.IsEdit = true;
			}


		}

		private void ugdLeftB_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if (IsLoadData == true)
			{
				this.IsEdit = true;
			}

		}

		/// <summary>
		/// 右側グリッドの行初期化処理時のイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">InitializeRowEventArgs</param>
		private void ugdRight_InitializeRow(object sender, InitializeRowEventArgs e)
		{
		}

		/// <summary>
		/// Builds the display name of a mixed-subject slot from its first subject column and
		/// returns whether a second or third subject is set. Keys follow PREFIX_KYOKA_CD_k_DAY; for
		/// example, YOTEI_KYOKA_CD_1_3 splits into five parts, so splits[0] is YOTEI, splits[4] is
		/// 3 and the sibling keys are YOTEI_KYOKA_CD_2_3 and YOTEI_KYOKA_CD_3_3. Names are joined
		/// with "/", and an unknown code contributes an empty name. Only slot-1 cells can return
		/// true.
		/// </summary>
		private bool isMixKyoka(UltraGridCell cell, ref string kyokaName)
		{
			//混合のstatusであればtrueを返す
			int length = cell.Column.Key.Length;
			if (cell.Column.Key.Contains("KYOKA_CD_1") && cell.Value != null)
			{
				string[] splits = cell.Column.Key.Split('_');
				ArrayList arr = new ArrayList();
				//科目AがNullではない場合は、備考欄を表示する
				var kyoukaCd2 = (string)splits[0] + "_KYOKA_CD_2_" + (string)splits[4];
				var kyoukaCd3 = (string)splits[0] + "_KYOKA_CD_3_" + (string)splits[4];

				if (cell.Value != null)
				{
					// Cell values are cast straight to int, so these columns are expected to hold
					// int codes or null.
					var q = this._kyokaData.FirstOrDefault(q1 => q1.KYOKA_CD == (int)cell.Value);
					string diplayKyokaName = q == null ? "" : q.KYOKA_NAME;
					arr.Add(diplayKyokaName);
				}
				if (cell.Row.Cells[kyoukaCd2].Value != null)
				{
					var q = this._kyokaData.FirstOrDefault(q1 => q1.KYOKA_CD == (int)cell.Row.Cells[kyoukaCd2].Value);
					string diplayKyokaName = q == null ? "" : q.KYOKA_NAME;
					arr.Add(diplayKyokaName);
				}
				if (cell.Row.Cells[kyoukaCd3].Value != null)
				{
					var q = this._kyokaData.FirstOrDefault(q1 => q1.KYOKA_CD == (int)cell.Row.Cells[kyoukaCd3].Value);
					string diplayKyokaName = q == null ? "" : q.KYOKA_NAME;
					arr.Add(diplayKyokaName);
				}
				kyokaName = String.Join("/", (string[])arr.ToArray(typeof(string)));//Joining by "/"
				//科目２か科目３のどちらかがNonNullか判定
				return (cell.Row.Cells[kyoukaCd2].Value != null || cell.Row.Cells[kyoukaCd3].Value != null);
			}
			return false;
		}

		/// <summary>
		/// 右側グリッドの行初期化処理時のイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">InitializeRowEventArgs</param>
		private void ugdRight_InitializeRow_1(object sender, InitializeRowEventArgs e)
		{
			// Styles every subject cell of a plan row as it is bound. A slot-1 cell with extra
			// subjects becomes read-only and shows the joined names. Other cells get the shared
			// list back if they were read-only, and their background shows the subject group color
			// or an empty-cell color.
			string kyokaName = "";
			foreach (var cell in e.Row.Cells)
			{
				if (cell.Column.Key.Contains("KYOKA_CD"))
				{
					kyokaName = "";
					//科目A、科目B、科目CのいずれかにNonNullの値が入っているか
					if (isMixKyoka(cell, ref kyokaName))
					{
						//科目A、科目B、科目CのいずれかにNonNullの値
						ValueList vList = new ValueList();
						// A list holding only the current code makes the cell display the joined
						// text, for example "A/B", in place of the single subject name.
						vList.ValueListItems.Add((int)cell.Value, kyokaName);
						cell.ValueList = vList;
						cell.Appearance.BackColor = Color.WhiteSmoke;
						cell.Activation = Activation.NoEdit;
					}
					else
					{
						// Restores the shared dropdown on a cell that an earlier mixed state left
						// read-only.
						if (cell.Activation == Activation.NoEdit)
						{
							cell.ValueList = _vLists;
						}
						if (cell.Value != null)
						{
							//group coloring
							var kyoka = _CurrentSettingValues.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains((int)cell.Value)).FirstOrDefault();
							if (kyoka != null)
							{
								int kyokCd = kyoka.KYOKA_CD;
								cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[kyokCd];
							}
						}
						else
						{
							// Empty cells are colored AliceBlue in actual (JISSEKI_) columns and
							// LemonChiffon in planned ones.
							cell.Appearance.BackColor = cell.Column.Key.StartsWith("JISSEKI_") ? System.Drawing.Color.AliceBlue : System.Drawing.Color.LemonChiffon;
						}
					}
				}
			}
		}

		private void ugdRight_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Leaving a content cell removes the highlight that ugdRight_BeforeCellActivate gave
			// it; ActiveCell is still the cell being left at this point.
			string key = this.ugdRight.ActiveCell.Column.Key;
			if (key.StartsWith("NAIYO_")
				|| key.StartsWith("YOTEI_NAIYO")
				|| key.StartsWith("JISSEKI_NAIYO"))
			{
				this.ugdRight.ActiveCell.Appearance.ResetBackColor();
			}
		}
		private void ugdRight_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			UltraGridCell cell = e.Cell;
			if (cell.Column.Key.StartsWith("NAIYO_")
				|| cell.Column.Key.StartsWith("YOTEI_NAIYO")
				|| cell.Column.Key.StartsWith("JISSEKI_NAIYO"))
			{
				// Content cells (keys starting with NAIYO_, YOTEI_NAIYO or JISSEKI_NAIYO) are
				// highlighted while they are active.
				cell.Appearance.BackColor = Constants.INPUT_SENTAKU_BACKCOLOR;
			}
		}
		/// <summary>
		/// 右側グリッドのセルアクティブ化後のイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e"></param>
		protected override void ugdRight_AfterCellActivate(object sender, EventArgs e)
		{
			base.ugdRight_AfterCellActivate(sender, e);
			UltraGrid ugd = (UltraGrid)sender;
			UltraGridCell cell = ugd.ActiveCell;
			// While the guidance window is open it follows the active cell: each valid cell
			// refreshes the parameters and redisplays the window.
			if (this.IsValidCellOfSidokeikaku(cell))
			{
				if (IsOpenSyuanSidokeikakuWindow())
				{
					this.SetParamsOfSidokeikaku(cell);
					this.ShowSyuanSidokeikakuWindow(this._CurrentSettingValues);
				}
			}
		}

		/// <summary>
		/// 右側グリッドの教科リスト選択後のイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">CellEventArgs</param>
		private void ugdRight_AfterCellListCloseUp(object sender, CellEventArgs e)
		{
			try
			{
				UltraGrid ugd = (UltraGrid)sender;
				// Leaving edit mode commits the picked item, so e.Cell.Value holds the new code
				// before it is tested.
				ugd.PerformAction(UltraGridAction.ExitEditMode, false, false);
				// isBusyListup blocks re-entry while the window is shown. It is reset in finally,
				// even when an exception is swallowed.
				if (IsValidCellOfSidokeikaku(e.Cell) && e.Cell.Value != null && isBusyListup == false)
				{
					isBusyListup = true;
					this.SetParamsOfSidokeikaku(e.Cell);
					// Unless SyuanMode is 2, the window is also told whether the chosen code is
					// listed in KYOKA_CD_OF_SIDOKEIKAKU_BUNREI.
					if (_CurrentSettingValues.SyuanMode != 2)
					{
						ShowSyuanSidokeikakuWindow(this._CurrentSettingValues, Constants.KYOKA_CD_OF_SIDOKEIKAKU_BUNREI.Contains((int)e.Cell.Value));
					}
					else{
						this.ShowSyuanSidokeikakuWindow(this._CurrentSettingValues);
					}
				}
			}
			catch (Exception ex)
			{
				var s = ex.Message;
			}
			finally
			{
				isBusyListup = false;
			}
		}

		private bool IsCheckHasTangenDataByKyokaName()
		{
			return true;
		}

		private void ugdRight_AfterCellUpdate(object sender, CellEventArgs e)
		{
			// For subject columns, a non-numeric value is cleared and a numeric one is recolored
			// by its group. Totals are then recalculated in both cases.
			if (e.Cell.Column.Key.Contains("KYOKA_CD"))
			{
				if (e.Cell.Value != null)
				{
					if (!e.Cell.Value.ToString().IsNumeric())
					{
						e.Cell.Value = null;
					}
					else
					{
						var kyoka = _CurrentSettingValues.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains((int)e.Cell.Value)).FirstOrDefault();
						if (kyoka != null)
						{
							int kyokCd = kyoka.KYOKA_CD;
							e.Cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[kyokCd];
						}
					}
				}
				this.GridRefreshAndReCalcOfJisuu();
			}

			if (IsLoadData)
			{
				this.IsEdit = true;
			}
		}

		/// <summary>
		/// ボタングリッドの水平スクロールバー操作後のイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">ColScrollRegionEventArgs</param>
		private void ugdButton_AfterColRegionScroll(object sender, ColScrollRegionEventArgs e)
		{
			// The other two grids' scroll handlers are detached while their positions are set, so
			// the move cannot fire those handlers back at this grid; they are reattached
			// afterwards. Removing a newly created delegate works because delegates compare by
			// target and method. The same pattern keeps all three grids horizontally in step,
			// whichever one the user scrolls.
			this.ugdLeft.AfterColRegionScroll -= new ColScrollRegionEventHandler(this.ugdLeft_AfterColRegionScroll);
			this.ugdRight.AfterColRegionScroll -= new ColScrollRegionEventHandler(this.ugdRight_AfterColRegionScroll);

			// 1. 週案グリッドのスクロール位置を合わせる
			this.ugdRight.ActiveColScrollRegion.Position = e.ColScrollRegion.Position;
			this.ugdRight.Refresh();

			// 2. 予定グリッドのスクロール位置を合わせる
			this.ugdLeft.ActiveColScrollRegion.Position = e.ColScrollRegion.Position;
			this.ugdLeft.Refresh();

			this.ugdLeft.AfterColRegionScroll += new ColScrollRegionEventHandler(this.ugdLeft_AfterColRegionScroll);
			this.ugdRight.AfterColRegionScroll += new ColScrollRegionEventHandler(this.ugdRight_AfterColRegionScroll);
		}
		/// <summary>
		/// 予定グリッドの水平スクロールバー操作後のイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">ColScrollRegionEventArgs</param>
		private void ugdLeft_AfterColRegionScroll(object sender, ColScrollRegionEventArgs e)
		{
			// Same pattern as ugdButton_AfterColRegionScroll, with the event grid as the source.
			this.ugdRight.AfterColRegionScroll -= new ColScrollRegionEventHandler(this.ugdRight_AfterColRegionScroll);
			this.ugdButton.AfterColRegionScroll -= new ColScrollRegionEventHandler(this.ugdButton_AfterColRegionScroll);

			// 1. 週案グリッドのスクロール位置を合わせる
			this.ugdRight.ActiveColScrollRegion.Position = e.ColScrollRegion.Position;
			this.ugdRight.Refresh();

			// 2. ボタングリッドのスクロール位置を合わせる
			this.ugdButton.ActiveColScrollRegion.Position = e.ColScrollRegion.Position;
			this.ugdButton.Refresh();

			this.ugdRight.AfterColRegionScroll += new ColScrollRegionEventHandler(this.ugdRight_AfterColRegionScroll);
			this.ugdButton.AfterColRegionScroll += new ColScrollRegionEventHandler(this.ugdButton_AfterColRegionScroll);
		}

		/// <summary>
		/// 右側週案表グリッドの水平スクロールバー操作後のイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">ColScrollRegionEventArgs</param>
		private void ugdRight_AfterColRegionScroll(object sender, ColScrollRegionEventArgs e)
		{
			// Same pattern, with the plan grid as the source.
			this.ugdLeft.AfterColRegionScroll -= new ColScrollRegionEventHandler(this.ugdLeft_AfterColRegionScroll);
			this.ugdButton.AfterColRegionScroll -= new ColScrollRegionEventHandler(this.ugdButton_AfterColRegionScroll);

			// 1. 予定グリッドのスクロール位置を合わせる
			this.ugdLeft.ActiveColScrollRegion.Position = e.ColScrollRegion.Position;
			this.ugdLeft.Refresh();

			// 2. ボタングリッドのスクロール位置を合わせる
			this.ugdButton.ActiveColScrollRegion.Position = e.ColScrollRegion.Position;
			this.ugdButton.Refresh();

			this.ugdLeft.AfterColRegionScroll += new ColScrollRegionEventHandler(this.ugdLeft_AfterColRegionScroll);
			this.ugdButton.AfterColRegionScroll += new ColScrollRegionEventHandler(this.ugdButton_AfterColRegionScroll);
		}

		/// <summary>
		/// 下グリッドのキー押下イベントです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">KeyPressEventArgs</param>
		private void ugdBottom_KeyPress(object sender, KeyPressEventArgs e)
		{
			UltraGrid grid = (UltraGrid)sender;

			try
			{
				if (grid.ActiveCell == null)
				{
					return;
				}

				// Key filter for the totals grid. Enter moves the cursor, digits may open edit
				// mode, control keys such as Backspace pass through, and all other characters are
				// swallowed.
				if (e.KeyChar == '\r')
				{   // Enterキーでセル移動させたい場合
					this.MoveCursor(grid);
				}
				else if (Char.IsDigit(e.KeyChar))
				{
					if (this.IsKeyPressCanEnterEditMode(grid, e))
					{
						this.DoEnterEditMode(grid, e);
					}
				}
				else
				{
					if (Char.IsControl(e.KeyChar))
					{
						return;
					}

					e.Handled = true;    // そうでない場合は入力を許可しない
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 下グリッドのアロー系キー押下イベントです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">KeyEventArgs</param>
		private void ugdBottom_KeyDown(object sender, KeyEventArgs e)
		{
			UltraGrid grid = (UltraGrid)sender;

			try
			{
				// The base helper handles arrow keys. The switch below only lets Tab leave the
				// grid from its last cell and Shift+Tab leave it from its first cell.
				this.SetActionCursorKeyOfGrid(grid, e);

				Keys key;
				key = e.KeyData;
				switch (key)
				{
					case Keys.Tab:

						if (grid.ActiveCell != null)
						{
							// For example, in a grid with 5 columns and 3 rows, only the cell at
							// column 4, row 2 moves focus to the next control. Anywhere else, Tab
							// stays inside the grid.
							int colMaxCount = grid.DisplayLayout.Bands[0].Columns.Count - 1;
							int rowMaxCount = grid.Rows.Count - 1;
							if (grid.ActiveCell.Column.Index.Equals(colMaxCount))
							{
								if (grid.ActiveCell.Row.Index.Equals(rowMaxCount))
								{
									this.SelectNextControl(this.ActiveControl, true, true, true, true);

									e.Handled = true;
								}
							}
						}
						break;
					case Keys.Tab | Keys.Shift:
						if (grid.ActiveCell != null)
						{
							if (grid.ActiveCell.Column.Index.Equals(0))
							{
								if (grid.ActiveCell.Row.Index.Equals(0))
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
		/// 下グリッドの行初期化イベントです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">InitializeRowEventarts</param>
		private void ugdBottom_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			if (!e.ReInitialize)
			{
				if (this._CurrentSettingValues.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.LayoutTypeOfDefault)
				{
					var orderNo = e.Row.Cells["ORDER_NO"].Value;
				}

			}
		}

		/// <summary>
		/// 下グリッドのセル更新時前イベントです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">BeforeCellUpdateEventargs</param>
		private void ugdBottom_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
			// Totals accept only non-null values of at most three characters. For example, "999"
			// passes, while "1000" is refused with a message and the edit is cancelled.
			if (e.NewValue == null)
			{
				this.ShowErrorMessage("数値を入力してください。");
				e.Cancel = true;
				return;
			}
			if (e.NewValue.ToString().Length > 3)
			{
				this.ShowErrorMessage("数値は999以下で入力してください。");
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// 下グリッドのセル更新時後イベントです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">CellEventArgs</param>
		private void ugdBottom_AfterCellUpdate(object sender, CellEventArgs e)
		{
			// The active cell is mapped onto the totals model, whose orientation depends on the
			// layout.
			if (IsLoadData == true)
			{
				UltraGridCell cell = ((UltraGrid)sender).ActiveCell;
				int row = -1;
				int col = -1;
				string value = "0";
				// In the default layout, the row index gives the column and the key's number gives
				// the row; for example, row 2 with key KYOKA_JISUU_5 gives row 5, col 2. The right
				// layout is transposed and shifted: row index 0 with key KYOKA_JISUU_3 gives row
				// 1, col 2.
				if (this._CurrentSettingValues.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.LayoutTypeOfDefault)
				{
					col = cell.Row.Index;
					row = int.Parse(cell.Column.Key.Replace("KYOKA_JISUU_", ""));
					value = cell.Value.ToString();
				}
				else
				{
					row = cell.Row.Index + 1;
					col = int.Parse(cell.Column.Key.Replace("KYOKA_JISUU_", "")) - 1;
					value = cell.Value.ToString();
				}
				// The model is updated first, and the recalculation then rebinds the bottom grid
				// from it.
				this.SyuanLogic.SetToGridDataOfSyuanDataByUpdate(this._gridDataOfJisuu, row, col, value);
				this.GridRefreshAndReCalcOfJisuu();
				IsEdit = true;
			}


		}

		#endregion

		#region イベントハンドラ（ Event Handler ）

		/// <summary>
		/// サイズ変更時イベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">EventArgs</param>
		protected override void OnResize(object sender, EventArgs e)
		{
			// Resizing re-runs the positioning for the current layout mode; the columns are left
			// unchanged.
			if (this._CurrentSettingValues.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.LayoutTypeOfDefault)
			{
				this.SetupGridOfDefault();
			}
			else
			{
				this.SetupGridOfRight();
			}
		}

		//縦ScrollBarの存在チェック！
		public bool HasVertScrollBar(UltraGrid UG)
		{
			// Returns true when the grid's UI element tree contains a row scrollbar element,
			// meaning a vertical scrollbar is currently shown.
			RowScrollbarUIElement rs;
			rs = (RowScrollbarUIElement)UG.DisplayLayout.UIElement.GetDescendant(typeof(RowScrollbarUIElement));
			if (null == rs)
				return false;
			else
				return true;
		}

		/// <summary>
		/// 保存ボタン押下イベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">EventArgs</param>
		private void OnUpdateData(object sender, EventArgs e)
		{
			// The save command asks for confirmation only when there are unsaved edits; otherwise
			// it just tells the user the data is already registered.
			if (this.IsEdit)
			{
				if (this.ShowYesNoMessage("表示されている週案の設定を保存しますか？"))
				{
					this.SaveData();
				}
			}
			else
			{
				this.ShowNotifyInformationMessage("既に登録済みです。");
			}
		}


		/// <summary>
		/// Excel出力の種類選択です。
		/// </summary>
		private void ExcelOutPutSelect()
		{
			// Any dialog choice other than Normal leads to the home-use export.
			var f = new FrmExcelOutputDialog();
			if (f.ShowDialog() == DialogResult.OK)
			{
				if (f.SyuanOutputType == SYUAN_EXCEL_OUTPUT_TYPE.Normal)
				{
					ExcelOutPutToDefault();
				}
				else
				{
					ExcelOutPutToHogosya();
				}

			}

		}


		/// <summary>
		/// Excel出力（時間割）処理です。
		/// </summary>
		private void ExcelOutPutToDefault()
		{
			FrmProgress fp = null;
			try
			{
				// The suggested file name uses the week's period text taken from the event row.
				// The dialog starts on the desktop, and a null result (cancel) ends the export.
				string kikan = this.SyuanLogic.ToSyuanWeekKikan(this._gridDataOfYotei);
				string newFileName = string.Format("週案_{0}", kikan);
				this._CurrentSettingValues.TextOfSelectedWeek = this.cmbSyuNo.Text;

				string fileName = Util.GetSaveFileName(
					System.Environment.GetFolderPath(
						System.Environment.SpecialFolder.DesktopDirectory),
						newFileName, ".xls", "Excelファイル(*.xls;*.xlsx)|*.xls;*.xlsx|すべてのファイル(*.*)|*.*");

				if (fileName != null)
				{

					fp = new jalteVo.Win.Forms.FrmProgress();
					fp.Show();
					fp.Refresh();
					// More than 20 subject groups need the extended template; for example, 21
					// groups select the extended file and 20 select the normal one.
					if (_CurrentSettingValues.KyokaSumList.Count > 20)
					{
						ExportExcelLogic.TEMPLATE_FILE_NAME = "週報テンプレート拡張.xls";
					}
					else
					{
						ExportExcelLogic.TEMPLATE_FILE_NAME = "週報テンプレート.xls";
					}

					this.ExportExcelLogic.ACTIVE_SHEET_NAME = ExportExcelLogic.GetActiveSheetNameByStatus(this._CurrentSettingValues);
					this.ExportExcelLogic.SHEET_RENAME = newFileName;

					// Workbook load, schema read, data fill and export run in this order. The
					// schema read from the template is passed to GetExcelData to shape the table.
					if (this.ExportExcelLogic.LoadExcelBook())
					{
						List<ExcelPlotData> schemaData = this.ExportExcelLogic.GetSchemaData();

						DataTable dataTable = this.SyuanLogic.GetExcelData(schemaData, this._gridDataOfYotei, this._gridDataOfSyuan,
							this._gridDataOfJisuu, this._noteData, this._CurrentSettingValues);
						this.ExportExcelLogic.SetDataSource(dataTable);
						var result = "週報Excelファイルを出力しました。";
						// On failure, the export logic's own message replaces the success text.
						if (!this.ExportExcelLogic.ExportExcel(fileName, this._CurrentSettingValues))
						{
							result = this.ExportExcelLogic.GetResultMessage();
						}
						// The progress form is closed before the message box appears. The finally
						// block closes and disposes it again, ignoring any errors from the
						// repeated close.
						fp.Close();
						this.ShowInformationMessage(result);

					}
				}

			}
			finally
			{
				if (fp != null)
				{
					try { fp.Close(); }
					catch (Exception ex3) { }
					try { fp.Dispose(); }
					catch (Exception ex3) { }
				}
			}

		}


		/// <summary>
		/// Excel出力(家庭用)処理です。
		/// </summary>
		private void ExcelOutPutToHogosya()
		{
			FrmProgress fp = null;
			try
			{
				string kikan = this.SyuanLogic.ToSyuanWeekKikan(this._gridDataOfYotei);
				string newFileName = string.Format("週案_{0}", kikan);
				this._CurrentSettingValues.TextOfSelectedWeek = this.cmbSyuNo.Text;

				string fileName = Util.GetSaveFileName(
					System.Environment.GetFolderPath(
						System.Environment.SpecialFolder.DesktopDirectory),
						newFileName, ".xls", "Excelファイル(*.xls;*.xlsx)|*.xls;*.xlsx|すべてのファイル(*.*)|*.*");
				if (fileName != null)
				{
					fp = new jalteVo.Win.Forms.FrmProgress();
					fp.Show();
					fp.Refresh();
					// Same flow as ExcelOutPutToDefault, but always with the home-use template and
					// the separate home-use export logic.
					this.ExportExcelHogosyaLogic.TEMPLATE_FILE_NAME = "週案テンプレート家庭用.xls";
					this.ExportExcelHogosyaLogic.ACTIVE_SHEET_NAME = ExportExcelHogosyaLogic.GetActiveSheetNameByStatus(this._CurrentSettingValues);
					this.ExportExcelHogosyaLogic.SHEET_RENAME = newFileName;

					if (this.ExportExcelHogosyaLogic.LoadExcelBook())
					{
						List<ExcelPlotData> schemaData = this.ExportExcelHogosyaLogic.GetSchemaData();

						DataTable dataTable = this.SyuanLogic.GetExcelData(schemaData, this._gridDataOfYotei, this._gridDataOfSyuan,
							this._gridDataOfJisuu, this._noteData, this._CurrentSettingValues);
						this.ExportExcelHogosyaLogic.SetDataSource(dataTable);
						var result = "週報Excelファイルを出力しました。";
						if (!this.ExportExcelHogosyaLogic.ExportExcel(fileName, this._CurrentSettingValues))
						{
							result = this.ExportExcelHogosyaLogic.GetResultMessage();
						}
						fp.Close();
						this.ShowInformationMessage(result);

					}
				}

			}
			finally
			{
				if (fp != null)
				{
					try { fp.Close(); }
					catch (Exception ex3) { }
					try { fp.Dispose(); }
					catch (Exception ex3) { }
				}
			}

		}

		/// <summary>
		/// 印刷要求時の処理です。
		/// </summary>
		private void Printout()
		{
			// The print page receives a first rendered document and a ReportPrintRequest callback
			// it can call again with new page settings. The same PrintDialog instance is reused
			// across calls.
			using (FrmPrintPage f = new FrmPrintPage())
			{
				f.QuatetoCache = this._quatetoCache;
				this.PrintCustomInfo.PdfSaveName = this.ulblTitle.Text;
				f.PrintCustomInfo = this.PrintCustomInfo;
				f.PreviewCloseMode = false;

				f.ListMode = true;
				f.ARDocument = this.PreviewPrint(this.GetDefaultPageSettings(), false, false);
				f.ReportPrintRequest += new ReportPrint(this.ReportPrintRequest);

				f.MyPrintDialog = this._PrintDialog;
				DialogResult result = f.ShowDialog();
			}
		}

		/// <summary>
		/// 印刷プレ表示を出力します。
		/// </summary>
		/// <param name="PageSettings">印刷ページ情報</param>
		/// <returns>SectionDocument</returns>
		private GrapeCity.ActiveReports.Document.SectionDocument PreviewPrint(System.Drawing.Printing.PageSettings PageSettings, bool IsReduce, bool Kyujitu)
		{
			FrmProgress fp = null;
			GrapeCity.ActiveReports.Document.SectionDocument ardoc = null;
			try
			{
				fp = new jalteVo.Win.Forms.FrmProgress();
				fp.Show();
				fp.Refresh();

				// Builds the print table from the same four models as the Excel export, then lets
				// the report configure itself from the models before page settings are applied.
				DataTable data = this.SyuanLogic.GetDefaultPrintData(this._gridDataOfYotei, this._gridDataOfSyuan,
					this._gridDataOfJisuu, this._noteData, _CurrentSettingValues);

				List<GrapeCity.ActiveReports.SectionReport> rptList = new List<GrapeCity.ActiveReports.SectionReport>();

				//実績予定は RptSyuan2 が予定と同じ帳票に出力する
				RptSyuan2 report = new RptSyuan2();
				this._CurrentSettingValues.SelectedTextOfWeekList = this.cmbSyuNo.Text;
				report.CreateReportObject(this._gridDataOfYotei, this._gridDataOfJisuu, this._noteData, _CurrentSettingValues);

				// The report's own orientation overrides the caller's PageSettings, so the layout
				// chosen in CreateReportObject wins.
				PageSettings.Landscape = report.PageSettings.Orientation == GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
				this.SetPageSettings(report, PageSettings);

				if (IsReduce)
				{
					SetIsReduce(report);
				}
				report.DataSource = data;
				report.Run();
				ardoc = report.Document;
			}
			catch (System.ApplicationException) // 予定外の例外を捕捉
			{
			}
			catch
			{
			}
			finally
			{
				if (fp != null)
				{
					try { fp.Close(); }
					catch (Exception ex3) { }
					try { fp.Dispose(); }
					catch (Exception ex3) { }
				}
			}
			// If any step throws, ardoc stays null and null is returned.
			return ardoc;
		}

		/// <summary>
		/// 印刷要求時の処理です。
		/// "FrmPrintPage.cs内で呼ばれます。"
		/// </summary>
		/// <param name="pageSettings">ページ設定</param>
		/// <param name="isPreview">プレビュー表示モード有無</param>
		/// <param name="IsReduce">等倍印刷有無</param>
		/// <param name="JidoAll">自動生成全学年モード</param>
		/// <param name="from">印刷開始ページ番号</param>
		/// <param name="to">印刷終了ページ番号</param>
		private GrapeCity.ActiveReports.Document.SectionDocument ReportPrintRequest(
			System.Drawing.Printing.PageSettings pageSettings, bool isPreview, bool isReduce, int JidoAll, int from, int to)
		{
			// 指定ページ数
			GrapeCity.ActiveReports.Document.SectionDocument ardoc = this.PreviewPrint(pageSettings, isReduce, isPreview);
			// Preview requests also load the document into the preview viewer; the document is
			// returned in both cases.
			if (isPreview)
			{
				//プレビュー表示
				this.CreatePreviewViewerDocument(ardoc);
			}

			return ardoc;
		}

		/// <summary>
		/// グリッドにデータソースを再設定します。
		/// </summary>
		private void ReSetDataSource()
		{
			// ugdButton and ugdLeft share the event model through separate BindingSources, so each
			// grid keeps its own position.
			this.ugdButton.DataSource = new BindingSource(_gridDataOfYotei, null);
			this.ugdLeft.DataSource = new BindingSource(_gridDataOfYotei, null);
			// Row labels are switched before binding so that the plan grid shows the label that
			// matches the current display option.
			ToChangeNameOfYotei(this._gridDataOfSyuan);
			this.ugdRight.DataSource = new BindingSource(_gridDataOfSyuan, null);
			// Totals are recomputed from the current plan rows before the bottom grid is bound.
			_gridDataOfJisuu = this.SyuanLogic.GetGridDataOfJisuuForHyojyun(
				this._gridDataOfSyuan, this._gridDataOfJisuu, this._jisuuOfRuikeiBase, this._jisuuOfTukiRuikeiBase, this._CurrentSettingValues);
			var gridDataOfJisuuLayout = this.SyuanLogic.CreateGridFormatOfJisuuByLayout(this._gridDataOfJisuu, this._CurrentSettingValues);
			this.ugdBottom.DataSource = new BindingSource(gridDataOfJisuuLayout, null);
			this.ugdLeftB.DataSource = new BindingSource(this._noteData, null);

			// In the default layout, rows 1 and 2 follow IsDispJisseki.
			// GridRefreshAndReCalcOfJisuu repeats the same rule, so both places must change
			// together.
			if (this._CurrentSettingValues.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.LayoutTypeOfDefault && this._gridDataOfJisuu != null && this._gridDataOfJisuu.Count > 0)
			{
				//set invisible 2lines
				if (_CurrentSettingValues.IsDispJisseki == BOOL_YES_NO.NO)
				{
					this.ugdBottom.Rows[1].Hidden = true;
					this.ugdBottom.Rows[2].Hidden = true;
				}
				else
				{
					this.ugdBottom.Rows[1].Hidden = false;
					this.ugdBottom.Rows[2].Hidden = false;
				}
			}
		}

		/// <summary>
		/// 実績表示の有無に合わせて予定名の表記を切り替えます。
		/// </summary>
		private void ToChangeNameOfYotei(List<GridDataOfSyuan> data)
		{

			// The label is replaced in both directions, so calling this again leaves a label that
			// is already in the wanted form unchanged.
			for (int i = 0; i < data.Count(); i++)
			{
				if (this._CurrentSettingValues.IsDispJisseki == BOOL_YES_NO.YES)
				{
					//内容を予定に置き換え
					data[i].YOTEI_NAME = (data[i].YOTEI_NAME).Replace("内\r\n容", "予\r\n定");
				}
				else
				{
					//予定を内容に置き換え
					data[i].YOTEI_NAME = (data[i].YOTEI_NAME).Replace("予\r\n定", "内\r\n容");
				}

			}
		}

		/// <summary>
		/// バリデートチェックです。
		/// </summary>
		/// <returns>バリデートチェック結果。</returns>
		public override bool Validate()
		{
			// Returns true only when unsaved edits were saved. Declining discards pending database
			// changes, sets IsValidate on the cache and clears IsEdit. With no edits it returns
			// false without prompting, so callers check IsEdit before relying on the result.
			bool result = false;
			try
			{
				if (this.IsEdit)
				{
					if (this.ShowYesNoMessage("データが登録されていません。登録しますか？"))
					{
						if (this.SaveData())
						{
							this.IsEdit = false;
							result = true;
						}
					}
					else
					{
						this.ResetDataContext();
						this._quatetoCache.IsValidate = true; // message一回きりなので、trueに設定
						this.IsEdit = false;
						result = false;
					}
				}
			}
			catch (Exception)
			{ // Contextが開いている場合の想定
				// Exceptions are rethrown unchanged to the caller.
				throw;
			}
			return result;
		}

		private void SetColumnValueList()
		{
			// The first entry maps null to "---" so that a slot can be cleared; subjects with an
			// empty name are left out.
			ValueList vList = new ValueList();
			vList.ValueListItems.Add(null, "---");
			foreach (var data in _kyokaData)
			{
				if (!string.IsNullOrEmpty(data.KYOKA_NAME))
				{
					vList.ValueListItems.Add(data.KYOKA_CD, data.KYOKA_NAME);
				}
			}
			_vLists = vList;
			{
				// The list is applied to every day (YOUBI_) and subject (KYOKA_CD) column of the
				// plan grid.
				foreach (UltraGridColumn column in this.ugdRight.DisplayLayout.Bands[0].Columns)
				{
					if (column.Key.Contains("YOUBI_") || column.Key.Contains("KYOKA_CD"))
					{
						column.CellAppearance.TextHAlign = HAlign.Center;
						column.ValueList = vList;
					}
				}
			}
		}

		/// <summary>
		/// 週累計を再計算しリフレッシュする
		/// </summary>
		private void GridRefreshAndReCalcOfJisuu()
		{
			// Skipped while _IsBusy is set, so that bulk rebinding does not recalculate once per
			// row. Callers that set _IsBusy call this again after clearing it.
			if (this._IsBusy) return; //イベントが行き渡らないよう対応
			this._gridDataOfJisuu = this.SyuanLogic.GetGridDataOfJisuuForHyojyun(
				this._gridDataOfSyuan, this._gridDataOfJisuu, this._jisuuOfRuikeiBase, this._jisuuOfTukiRuikeiBase, this._CurrentSettingValues);
			var gridDataOfJisuuLayout = this.SyuanLogic.CreateGridFormatOfJisuuByLayout(this._gridDataOfJisuu, this._CurrentSettingValues);


			// Only the bottom grid is rebound; the plan grid keeps its binding.
			this.ugdBottom.DataSource = new BindingSource(gridDataOfJisuuLayout, null);
			if (this._CurrentSettingValues.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.LayoutTypeOfDefault && this._gridDataOfJisuu != null && this._gridDataOfJisuu.Count > 0)
			{
				//set invisible 2lines
				if (_CurrentSettingValues.IsDispJisseki == BOOL_YES_NO.NO)
				{
					this.ugdBottom.Rows[1].Hidden = true;
					this.ugdBottom.Rows[2].Hidden = true;
				}
				else
				{
					this.ugdBottom.Rows[1].Hidden = false;
					this.ugdBottom.Rows[2].Hidden = false;
				}
			}
		}

		/// <summary>
		/// 時間割処理です。
		/// </summary>
		private void SetJikanwari()
		{
			FrmJikanwariSet frmJikanwariSet = new FrmJikanwariSet(false);
			frmJikanwariSet.jikanwariList = this.jikanwariList;
			// Nothing changes when the dialog is cancelled or its timetable list is empty.
			if (frmJikanwariSet.ShowDialog() == DialogResult.OK&& !frmJikanwariSet.IsEmptyJikanwariList())
			{
				int selectIndex = frmJikanwariSet.SelectIndex;
				this._CurrentSettingValues.SelectedIndexOfJikanwariList = selectIndex;
				List<JIKANWARI_DAT> result = this.SyuanJikanwariLogic.GetJikanwariData(this.DataContext, this._CurrentSettingValues);
				//週案の時間割へ差し替えてRefresh
				this.SyuanLogic.PastDataOfJikanwari(result, ref this._gridDataOfSyuan, this._CurrentSettingValues);
				//リフレッシュ
				this._IsBusy = true;
				// Rebinding under _IsBusy fires InitializeRow again for coloring without a
				// recalculation per row. Totals are recalculated once afterwards, and the pasted
				// timetable counts as an edit.
				this.ugdRight.DataSource = new BindingSource(_gridDataOfSyuan, null);
				this.ugdRight.Rows.Refresh(RefreshRow.FireInitializeRow);
				this._IsBusy = false;
				this.GridRefreshAndReCalcOfJisuu();
				this.IsEdit = true;
			}

		}


		/// <summary>
		/// 予定を実績へ写す処理です。
		/// </summary>
		private void CopyYoteiToJisseki()
		{
			// Same rebind-then-recalculate pattern as SetJikanwari; the caller marks the edit.
			this.SyuanLogic.CopyYoteiToJisseki(ref this._gridDataOfSyuan, this._CurrentSettingValues);
			//リフレッシュ
			this._IsBusy = true;
			this.ugdRight.DataSource = new BindingSource(this._gridDataOfSyuan, null);
			this.ugdRight.Rows.Refresh(RefreshRow.FireInitializeRow);
			this._IsBusy = false;
			this.GridRefreshAndReCalcOfJisuu();

		}

		private void ChangeToEditOrReadOnlyOfHoliday(UltraGrid grid, string colStr, bool isHoliday)
		{
			//休日対応
			Color color = System.Drawing.Color.White;
			// Holiday styling for day colStr makes the columns pink and read-only and gives the
			// day button edit style. The non-holiday call restores white, editable columns and
			// button style, so the two calls undo each other.
			Color buttonBaseColor = System.Drawing.Color.WhiteSmoke;
			Activation holidayActivate = Activation.AllowEdit;
			Infragistics.Win.UltraWinGrid.ColumnStyle holidayStyle = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			if (isHoliday)
			{
				color = Color.LightPink;
				holidayActivate = Activation.NoEdit;
				holidayStyle = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
			}
			// Covers the content column and the three subject slots for both planned (YOTEI_) and
			// actual (JISSEKI_) rows, plus the event cell and the day button.
			grid.DisplayLayout.Bands[0].Columns["YOTEI_NAIYO_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_1_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_2_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_3_" + colStr].CellActivation = holidayActivate;

			grid.DisplayLayout.Bands[0].Columns["JISSEKI_NAIYO_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_1_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_2_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_3_" + colStr].CellActivation = holidayActivate;

			grid.DisplayLayout.Bands[0].Columns["YOTEI_NAIYO_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_1_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_2_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_3_" + colStr].CellAppearance.BackColor = color;

			grid.DisplayLayout.Bands[0].Columns["JISSEKI_NAIYO_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_1_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_2_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_3_" + colStr].CellAppearance.BackColor = color;

			this.ugdLeft.DisplayLayout.Bands[0].Columns["NAIYO_" + colStr].CellAppearance.BackColor = color;
			this.ugdLeft.DisplayLayout.Bands[0].Columns["NAIYO_" + colStr].CellActivation = holidayActivate;

			this.ugdButton.DisplayLayout.Bands[0].Columns["BUTTON_" + colStr].Style = holidayStyle;
			this.ugdButton.DisplayLayout.Bands[0].Columns["BUTTON_" + colStr].CellActivation = holidayActivate;
			this.ugdButton.DisplayLayout.Bands[0].Columns["BUTTON_" + colStr].CellAppearance.BackColor = buttonBaseColor;
		}

		/// <summary>
		/// 週間外日付対応
		/// </summary>
		/// <param name="grid">変更対象のグリッド</param>
		/// <param name="colStr">変更列の末端番号</param>
		private void ChangeToEditOrReadOnlyOfInvalidDay(UltraGrid grid, string colStr)
		{
			//休日対応
			Color color = System.Drawing.Color.WhiteSmoke;
			// Days outside the term are made read-only and WhiteSmoke in the same columns as
			// holidays. Unlike the holiday styling, nothing here makes them editable again.
			Activation holidayActivate = Activation.NoEdit;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_NAIYO_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_1_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_2_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_3_" + colStr].CellActivation = holidayActivate;

			grid.DisplayLayout.Bands[0].Columns["JISSEKI_NAIYO_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_1_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_2_" + colStr].CellActivation = holidayActivate;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_3_" + colStr].CellActivation = holidayActivate;

			grid.DisplayLayout.Bands[0].Columns["YOTEI_NAIYO_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_1_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_2_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["YOTEI_KYOKA_CD_3_" + colStr].CellAppearance.BackColor = color;

			grid.DisplayLayout.Bands[0].Columns["JISSEKI_NAIYO_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_1_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_2_" + colStr].CellAppearance.BackColor = color;
			grid.DisplayLayout.Bands[0].Columns["JISSEKI_KYOKA_CD_3_" + colStr].CellAppearance.BackColor = color;


			this.ugdLeft.DisplayLayout.Bands[0].Columns["NAIYO_" + colStr].CellAppearance.BackColor = color;
			this.ugdLeft.DisplayLayout.Bands[0].Columns["NAIYO_" + colStr].CellActivation = holidayActivate;

			this.ugdButton.DisplayLayout.Bands[0].Columns["BUTTON_" + colStr].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
			this.ugdButton.DisplayLayout.Bands[0].Columns["BUTTON_" + colStr].CellActivation = holidayActivate;
		}

		/// <summary>
		/// 週案作成サブ画面を返すAction
		/// </summary>
		protected override void OnPastSyuanSidokeikakuSetRequest(string value)
		{
			// Appends the text from the guidance window at the end of the remembered content cell;
			// with no remembered cell, a warning is shown instead.
			if (this._pastSidokeikakuCell != null)
			{
				int textLength = _pastSidokeikakuCell.Text.Length;
				_pastSidokeikakuCell.SetValue(InsertContentToText(textLength,_pastSidokeikakuCell.Text, value), true);
			}
			else
			{
				this.ShowNotifyWarningMessage("選択したセルには貼付けることはできません。");
			}
		}

		/// <summary>
		/// 週案作成サブ画面を呼び出し可能なCellかどうか判定する
		/// </summary>
		private bool IsValidCellOfSidokeikaku(UltraGridCell cell)
		{
			// A cell qualifies when it is active and editable and its key contains _KYOKA_CD_ or
			// _NAIYO_, such as YOTEI_NAIYO_3 or JISSEKI_KYOKA_CD_2_3. ugdLeft's NAIYO_n keys do
			// not match.
			return cell.Activated &&
					cell.Activation != Activation.NoEdit &&
					(cell.Column.Key.Contains("_KYOKA_CD_") ||
						cell.Column.Key.Contains("_NAIYO_"));
		}

		/// <summary>
		/// 週案作成サブ画面に渡したいパラメータを取得し、メンバ変数にセットする
		/// </summary>
		public void SetParamsOfSidokeikaku(UltraGridCell cell)
		{
			// For example, key JISSEKI_KYOKA_CD_2_4 splits into JISSEKI, KYOKA, CD, 2 and 4. The
			// prefix selects planned or actual columns, the last part is the day, and the paste
			// target becomes JISSEKI_NAIYO_4.
			string[] keyArray = cell.Column.Key.Split('_');
			string columnChar = keyArray[0].ToString();
			// 時限名
			string dispJigenName = cell.Row.Cells["JIGEN_NAME"].Text.Replace("\r\n", "");

			// 授業日付
			string selectDateCol = keyArray[keyArray.Length - 1];
			DateTime syuanDateTime = (DateTime)cell.Row.Cells["SYUAN_DATE_" + selectDateCol].Value;
		    // ddd is the abbreviated day name of the current culture.
		    string dispSyuanDate = syuanDateTime.ToString("M月d日（ddd）");

			if (cell.Column.Key.Contains("_KYOKA_CD_")
				&& cell.Value != null)
			{
				// 教科の場合
				this._CurrentSettingValues.KyokaCd = (int)cell.Value;
				this._CurrentSettingValues.KyokaName = cell.Text;
			}
			else
			{
				// 内容の場合（教科の列を順に見て、設定されている教科を取得する）
				for (int i = 1; i <= 3; ++i)
				{
					// For a content cell, the three subject slots are scanned in order and the
					// last positive code wins; for example, slot 1 = 5 and slot 3 = 8 give KyokaCd
					// 8. If no slot is set, KyokaCd and KyokaName keep their earlier values.
					object kyokaCdValue = cell.Row.Cells[columnChar + "_KYOKA_CD_" + i.ToString() + "_" + selectDateCol].Value;
					string kyokaCdText = cell.Row.Cells[columnChar + "_KYOKA_CD_" + i.ToString() + "_" + selectDateCol].Text;
					if (kyokaCdValue != null && (Int32)kyokaCdValue > 0)
					{

						this._CurrentSettingValues.KyokaCd = (int)kyokaCdValue;
						this._CurrentSettingValues.KyokaName = kyokaCdText;
					}
				}
			}
			this._CurrentSettingValues.SyuanDateTime = syuanDateTime;

			this._CurrentSettingValues.DispJigenName = dispJigenName;
			this._CurrentSettingValues.DispSyuanDate = dispSyuanDate;
			// The paste target is always the content cell with the same prefix and day, even when
			// a subject cell was chosen.
			this._pastSidokeikakuCell = cell.Row.Cells[columnChar + "_NAIYO_" + selectDateCol];
		}

		/// <summary>
		/// サブ画面からメイン画面にアクティブを戻す際に実行されるメソッド
		/// </summary>
		public override void AfterSubControllFilter()
		{
			// Runs when focus returns from a sub screen, and passes the right navi to
			// RedirectSettingPage with all three flags true.
			RedirectSettingPage(this._rightNavi, true, true, true);
		}
		/// <summary>
		/// Browse実績グリッド非表示
		/// </summary>
		private void SetHiddenJissekiGrid()
		{

			// Hides each cell of bottom rows 1 and 2 individually rather than hiding the rows
			// themselves.
			foreach (UltraGridRow row in this.ugdBottom.Rows)
			{
				if (row.Index == 1 || row.Index == 2)
				{
					foreach (UltraGridCell cell in row.Cells)
					{
						cell.Hidden = true;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// 列のkeynameを見て、上限を求める
		/// </summary>
		/// <param name="colKeyName">[LOWER]_[UPPER]_[ID]</param>
		/// <returns>UpperBound</returns>
		private static int __GetUpperIndex(string colKeyName)
		{
			// Returns the third underscore-separated part as an int; for example, "2_5_9" gives 9.
			// Convert.ToInt32 throws on a non-numeric part.
			string[] arr = colKeyName.Split('_');
			string upper = arr[2];
			return Convert.ToInt32(upper);
		}

		/// <summary>
		/// 列のkeynameを見て、下限を求める
		/// </summary>
		/// <param name="colKeyName">[LOWER]_[UPPER]_[ID]</param>
		/// <returns>LowerBound</returns>
		private static int __GetLowerIndex(string colKeyName)
		{
			// Returns the second underscore-separated part as an int; for example, "2_5_9" gives
			// 5.
			string[] arr = colKeyName.Split('_');
			string upper = arr[1];
			return Convert.ToInt32(upper);
		}

		#region 独自メソッド（ Private Method ）

		private void SetupGridOfDefault()
		{
			#region 週間ボタングリッドセル
			// The default layout stacks the grids: day buttons at the top, the event row just
			// below them with a 1 pixel overlap, the plan grid filling the middle, and at the
			// bottom the notes card with the totals to its right.
			var bandOfButton = this.ugdButton.DisplayLayout.Bands[0];
			this.ugdButton.Left = ___GRID_LEFT_POSITION;
			this.ugdButton.Top = ___GRID_TOP_POSITION;
			this.ugdButton.Width = pnlSubBody.Width - ___SCROLL_BAR_SPACE;
			this.ugdButton.Height = bandOfButton.TotalHeaderHeight + bandOfButton.Override.DefaultRowHeight;
			this.ugdButton.DisplayLayout.Scrollbars = Scrollbars.None;
			#endregion

			#region 予定グリッドセル
			var bandOfYotei = this.ugdLeft.DisplayLayout.Bands[0];
			this.ugdLeft.Top = this.ugdButton.Height - 1;
			this.ugdLeft.Left = ___GRID_LEFT_POSITION;
			this.ugdLeft.Width = this.ugdButton.Width;
			this.ugdLeft.Height = bandOfYotei.TotalHeaderHeight + bandOfYotei.Override.DefaultRowHeight;
			this.ugdLeft.DisplayLayout.Scrollbars = Scrollbars.None;
			#endregion

			#region 週案列グリッドセル
			this.ugdRight.Top = this.ugdButton.Height + this.ugdLeft.Height - ___BOTTOM_SPACE_OFFSET - 1;
			this.ugdRight.Left = this.ugdLeft.Left;
			this.ugdRight.Width = pnlSubBody.Width - ___RIGHT_SPACE_OFFSET;
			#endregion

			#region 備考欄
			var bandOfNote = this.ugdLeftB.DisplayLayout.Bands[0];
			this.ugdLeftB.Width = bandOfNote.CardLabelWidthResolved + 1;
			this.ugdLeftB.Left = this.ugdLeft.Left;

			#endregion

			#region 週間時数
			this.ugdBottom.Width = this.ugdRight.Width - this.ugdLeftB.Width;
			this.ugdLeftB.Height = this.ugdBottom.Height; //両方ドッキングされているので、大きさをあわせることで隙間をなくす！

			var bandOfBottom = this.ugdBottom.DisplayLayout.Bands[0];
			bandOfBottom.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
			this.ugdBottom.Left = ___GRID_LEFT_POSITION + this.ugdLeftB.Width;
			// The totals height fits the headers plus six rows plus a scrollbar.
			this.ugdBottom.Height = bandOfBottom.TotalHeaderHeight + bandOfBottom.Override.DefaultRowHeight * 6 + ___SCROLL_BAR;

			// The plan grid gets the remaining height. For example, with a 600 panel, totals 200,
			// event row 60 and buttons 50: 600 - (200 + 60 + 50 - 1 - 1) = 292, and the notes and
			// totals then start at 50 + 60 + 292 - 3 = 399.
			this.ugdRight.Height = this.pnlSubBody.Height - (this.ugdBottom.Height + this.ugdLeft.Height + this.ugdButton.Height - ___BOTTOM_SPACE_OFFSET - 1);
			this.ugdLeftB.Top = this.ugdButton.Height + this.ugdLeft.Height + this.ugdRight.Height - 3;
			this.ugdBottom.Top = this.ugdLeftB.Top;
			this.ugdBottom.DisplayLayout.Scrollbars = Scrollbars.Vertical;
			#endregion 週間時数
		}
		private void SetupGridOfRight()
		{
			#region 週間ボタングリッドセル
			var bandOfButton = this.ugdButton.DisplayLayout.Bands[0];
			var bandOfYotei = this.ugdLeft.DisplayLayout.Bands[0];
			var bandOfNote = this.ugdLeftB.DisplayLayout.Bands[0];
			var bandOfBottom = this.ugdBottom.DisplayLayout.Bands[0];
			// The right layout puts totals and notes in a column bottomWidth wide on the right;
			// for example, a card label width of 119 gives 120. With a 1000 pixel panel, the
			// buttons get 1000 - (4 + 120 + 16) = 860, the plan grid gets 876, and the column
			// starts at 4 + 876 = 880.
			int bottomWidth = bandOfNote.CardLabelWidthResolved + 1;
			this.ugdButton.Left = ___GRID_LEFT_POSITION;
			this.ugdButton.Top = ___GRID_TOP_POSITION;
			this.ugdButton.Width = this.pnlSubBody.Width - (___GRID_LEFT_POSITION + bottomWidth + 16);
			this.ugdButton.Height = bandOfButton.TotalHeaderHeight + bandOfButton.Override.DefaultRowHeight;
			this.ugdButton.DisplayLayout.Scrollbars = Scrollbars.None;
			#endregion

			ugdLeft.Left = ___GRID_LEFT_POSITION;
			ugdLeft.Top = this.ugdButton.Height - 1;
			ugdLeft.Width = this.ugdButton.Width;
			ugdLeft.Height = bandOfYotei.TotalHeaderHeight + bandOfYotei.Override.DefaultRowHeight;
			ugdLeft.DisplayLayout.Scrollbars = Scrollbars.None;

			this.ugdRight.Top = this.ugdButton.Height + this.ugdLeft.Height - ___BOTTOM_SPACE_OFFSET - 1;
			this.ugdRight.Left = this.ugdLeft.Left;
			this.ugdRight.Width = this.pnlSubBody.Width - (___GRID_LEFT_POSITION + bottomWidth);

			this.ugdRight.Height = this.pnlSubBody.Height - (this.ugdButton.Height + this.ugdLeft.Height);
			this.ugdBottom.Top = this.ugdButton.Top;
			this.ugdBottom.Left = ___GRID_LEFT_POSITION + this.ugdRight.Width;
			this.ugdBottom.Width = bottomWidth;
			// The totals fill the column height except for the notes card, which sits directly
			// below them.
			this.ugdBottom.Height = this.pnlSubBody.Height - (bandOfNote.TotalHeaderHeight + bandOfNote.Override.DefaultRowHeight);

			this.ugdLeftB.Top = this.ugdBottom.Height; //両方ドッキングされているので、大きさをあわせることで隙間をなくす！
			this.ugdLeftB.Width = bottomWidth;
			this.ugdLeftB.Left = this.ugdBottom.Left;
			this.ugdLeftB.Height = bandOfNote.TotalHeaderHeight + bandOfNote.Override.DefaultRowHeight;
		}

		#region イベント処理
		/// <summary>
		/// カーソル移動を行います。
		/// </summary>
		/// <param name="grid">グリッド</param>
		private void MoveCursor(UltraGrid grid)
		{
			//転送先調整
			int rowIndex_Min = 0;
			// Target bounds cover all rows and only the columns that hold values, meaning those
			// that are not label-only and whose keys do not start with HEAD_.
			int rowIndex_Max = grid.Rows.Count - 1;
			int colIndex_Min = 0;
			UltraGridColumn[] listColumns = GetColumnsCollectionArray(grid.DisplayLayout.Bands[0].Columns);
			UltraGridColumn[] _listColumns = listColumns.Where(q => { return q.RowLayoutColumnInfo.LabelPosition != LabelPosition.LabelOnly && !q.Key.StartsWith("HEAD_"); }).ToArray();
			int colIndex_Max = _listColumns.Count() - 1;
			//全非表示時の対応
			for (int i = colIndex_Max; i > 0; i--)
			{
				// Trailing hidden columns are dropped from the upper bound; for example, five
				// value columns with the last two hidden give colIndex_Max 2. Index 0 is never
				// checked.
				if (_listColumns[i].Hidden == false)
				{
					break;
				}
				colIndex_Max--;
			}

			//セル移動基本機能（セル端判定）
			int cursorMove = this._CurrentSettingValues.CursorMove;
			//1:↓、2:→
			UltraGridCell cell = grid.ActiveCell;
			// GetNextMoveCell picks the next cell within these bounds in the CursorMove direction,
			// and edit mode is opened there at once.
			grid.ActiveCell = this.GetNextMoveCell(grid, rowIndex_Min, rowIndex_Max, colIndex_Min, colIndex_Max, cursorMove);
			grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
		}
		#region キー押下対応
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#endregion

		#endregion

		#region コンポーネント（ Component ）

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cmbSyuNo;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugdExcelOut;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugdButton;

		/// <summary>
		/// 画面のコントロールを構成します。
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
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
			this.cmbSyuNo = new System.Windows.Forms.ComboBox();
			this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ugdExcelOut = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ugdButton = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.pnlSubFooter.SuspendLayout();
			this.pnlSubBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).BeginInit();
			this.pnlSubHeader.SuspendLayout();
			this.pnlSubControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdExcelOut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdButton)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlSubFooter
			// 
			this.pnlSubFooter.Controls.Add(this.ugdExcelOut);
			// 
			// pnlSubBody
			// 
			this.pnlSubBody.Controls.Add(this.ugdButton);
			this.pnlSubBody.Controls.SetChildIndex(this.ugdLeft, 0);
			this.pnlSubBody.Controls.SetChildIndex(this.ugdRight, 0);
			this.pnlSubBody.Controls.SetChildIndex(this.ugdLeftB, 0);
			this.pnlSubBody.Controls.SetChildIndex(this.ugdBottom, 0);
			this.pnlSubBody.Controls.SetChildIndex(this.ugdButton, 0);
			// 
			// ugdLeft
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugdLeft.DisplayLayout.Appearance = appearance1;
			this.ugdLeft.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugdLeft.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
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
			appearance7.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			appearance7.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 255);
			appearance7.TextHAlignAsString = "Left";
			this.ugdLeft.DisplayLayout.Override.HeaderAppearance = appearance7;
			this.ugdLeft.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugdLeft.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			this.ugdLeft.DisplayLayout.Override.RowAppearance = appearance8;
			this.ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugdLeft.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
			this.ugdLeft.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugdLeft.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugdLeft.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugdLeft.Dock = System.Windows.Forms.DockStyle.Top;
			this.ugdLeft.Location = new System.Drawing.Point(0, 0);
			this.ugdLeft.Size = new System.Drawing.Size(712, 50);
			this.ugdLeft.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugdLeft_AfterCellUpdate);
			this.ugdLeft.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ugdLeft_AfterColRegionScroll);
			// 
			// ugdRight
			// 
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugdRight.DisplayLayout.Appearance = appearance10;
			this.ugdRight.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugdRight.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugdRight.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugdRight.DisplayLayout.GroupByBox.Hidden = true;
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
			appearance16.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			appearance16.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 255);
			appearance16.TextHAlignAsString = "Left";
			this.ugdRight.DisplayLayout.Override.HeaderAppearance = appearance16;
			this.ugdRight.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugdRight.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			appearance17.BackColor = System.Drawing.SystemColors.Window;
			appearance17.BorderColor = System.Drawing.Color.Silver;
			this.ugdRight.DisplayLayout.Override.RowAppearance = appearance17;
			this.ugdRight.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugdRight.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
			this.ugdRight.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugdRight.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugdRight.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugdRight.Dock = System.Windows.Forms.DockStyle.Top;
			this.ugdRight.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ugdRight.Location = new System.Drawing.Point(0, 50);
			this.ugdRight.Size = new System.Drawing.Size(712, 400);
			this.ugdRight.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugdRight_AfterCellUpdate);
			this.ugdRight.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugdRight_InitializeRow_1);
			this.ugdRight.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ugdRight_AfterColRegionScroll);
			// 
			// ugdBottom
			// 
			appearance19.BackColor = System.Drawing.SystemColors.Window;
			appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugdBottom.DisplayLayout.Appearance = appearance19;
			this.ugdBottom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugdBottom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugdBottom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugdBottom.DisplayLayout.GroupByBox.Hidden = true;
			this.ugdBottom.DisplayLayout.MaxColScrollRegions = 1;
			this.ugdBottom.DisplayLayout.MaxRowScrollRegions = 1;
			appearance20.BackColor = System.Drawing.SystemColors.Window;
			appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugdBottom.DisplayLayout.Override.ActiveCellAppearance = appearance20;
			appearance21.BackColor = System.Drawing.SystemColors.Highlight;
			appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugdBottom.DisplayLayout.Override.ActiveRowAppearance = appearance21;
			this.ugdBottom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugdBottom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance22.BackColor = System.Drawing.SystemColors.Window;
			this.ugdBottom.DisplayLayout.Override.CardAreaAppearance = appearance22;
			appearance23.BorderColor = System.Drawing.Color.Silver;
			appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugdBottom.DisplayLayout.Override.CellAppearance = appearance23;
			this.ugdBottom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugdBottom.DisplayLayout.Override.CellPadding = 0;
			appearance24.BackColor = System.Drawing.SystemColors.Control;
			appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance24.BorderColor = System.Drawing.SystemColors.Window;
			this.ugdBottom.DisplayLayout.Override.GroupByRowAppearance = appearance24;
			appearance25.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			appearance25.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 255);
			appearance25.TextHAlignAsString = "Left";
			this.ugdBottom.DisplayLayout.Override.HeaderAppearance = appearance25;
			this.ugdBottom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugdBottom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			appearance26.BackColor = System.Drawing.SystemColors.Window;
			appearance26.BorderColor = System.Drawing.Color.Silver;
			this.ugdBottom.DisplayLayout.Override.RowAppearance = appearance26;
			this.ugdBottom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugdBottom.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
			this.ugdBottom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugdBottom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugdBottom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugdBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ugdBottom.Location = new System.Drawing.Point(0, 254);
			this.ugdBottom.Size = new System.Drawing.Size(712, 228);
			this.ugdBottom.Visible = true;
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
			// pnlSubControl
			// 
			this.pnlSubControl.Controls.Add(this.ultraComboEditor1);
			this.pnlSubControl.Controls.Add(this.cmbSyuNo);
			// 
			// cmbSyuNo
			// 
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
			this.cmbSyuNo.Location = new System.Drawing.Point(6, 5);
			this.cmbSyuNo.MaxDropDownItems = 10;
			this.cmbSyuNo.Name = "cmbSyuNo";
			this.cmbSyuNo.Size = new System.Drawing.Size(336, 20);
			this.cmbSyuNo.TabIndex = 6;
			this.cmbSyuNo.SelectedIndexChanged += new System.EventHandler(this.cmbSyuNo_SelectedIndexChanged);
			// 
			// ultraComboEditor1
			// 
			this.ultraComboEditor1.Location = new System.Drawing.Point(385, 6);
			this.ultraComboEditor1.Name = "ultraComboEditor1";
			this.ultraComboEditor1.Size = new System.Drawing.Size(279, 21);
			this.ultraComboEditor1.TabIndex = 7;
			this.ultraComboEditor1.Text = "ultraComboEditor1";
			this.ultraComboEditor1.Visible = false;
			// 
			// ugdExcelOut
			// 
			appearance37.BackColor = System.Drawing.SystemColors.Window;
			appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugdExcelOut.DisplayLayout.Appearance = appearance37;
			this.ugdExcelOut.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugdExcelOut.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance38.BorderColor = System.Drawing.SystemColors.Window;
			this.ugdExcelOut.DisplayLayout.GroupByBox.Appearance = appearance38;
			appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugdExcelOut.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
			this.ugdExcelOut.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance40.BackColor2 = System.Drawing.SystemColors.Control;
			appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugdExcelOut.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
			this.ugdExcelOut.DisplayLayout.MaxColScrollRegions = 1;
			this.ugdExcelOut.DisplayLayout.MaxRowScrollRegions = 1;
			appearance41.BackColor = System.Drawing.SystemColors.Window;
			appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugdExcelOut.DisplayLayout.Override.ActiveCellAppearance = appearance41;
			appearance42.BackColor = System.Drawing.SystemColors.Highlight;
			appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugdExcelOut.DisplayLayout.Override.ActiveRowAppearance = appearance42;
			this.ugdExcelOut.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugdExcelOut.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance43.BackColor = System.Drawing.SystemColors.Window;
			this.ugdExcelOut.DisplayLayout.Override.CardAreaAppearance = appearance43;
			appearance44.BorderColor = System.Drawing.Color.Silver;
			appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugdExcelOut.DisplayLayout.Override.CellAppearance = appearance44;
			this.ugdExcelOut.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugdExcelOut.DisplayLayout.Override.CellPadding = 0;
			appearance45.BackColor = System.Drawing.SystemColors.Control;
			appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance45.BorderColor = System.Drawing.SystemColors.Window;
			this.ugdExcelOut.DisplayLayout.Override.GroupByRowAppearance = appearance45;
			appearance46.TextHAlignAsString = "Left";
			this.ugdExcelOut.DisplayLayout.Override.HeaderAppearance = appearance46;
			this.ugdExcelOut.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugdExcelOut.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance47.BackColor = System.Drawing.SystemColors.Window;
			appearance47.BorderColor = System.Drawing.Color.Silver;
			this.ugdExcelOut.DisplayLayout.Override.RowAppearance = appearance47;
			this.ugdExcelOut.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugdExcelOut.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
			this.ugdExcelOut.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugdExcelOut.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugdExcelOut.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugdExcelOut.Location = new System.Drawing.Point(362, -53);
			this.ugdExcelOut.Name = "ugdExcelOut";
			this.ugdExcelOut.Size = new System.Drawing.Size(228, 80);
			this.ugdExcelOut.TabIndex = 0;
			this.ugdExcelOut.Text = "ultraGrid1";
			// 
			// ugdButton
			// 
			appearance49.BackColor = System.Drawing.SystemColors.Window;
			appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugdButton.DisplayLayout.Appearance = appearance49;
			this.ugdButton.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugdButton.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance50.BorderColor = System.Drawing.SystemColors.Window;
			this.ugdButton.DisplayLayout.GroupByBox.Appearance = appearance50;
			appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugdButton.DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
			this.ugdButton.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance52.BackColor2 = System.Drawing.SystemColors.Control;
			appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugdButton.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
			this.ugdButton.DisplayLayout.MaxColScrollRegions = 1;
			this.ugdButton.DisplayLayout.MaxRowScrollRegions = 1;
			appearance53.BackColor = System.Drawing.SystemColors.Window;
			appearance53.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugdButton.DisplayLayout.Override.ActiveCellAppearance = appearance53;
			appearance54.BackColor = System.Drawing.SystemColors.Highlight;
			appearance54.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugdButton.DisplayLayout.Override.ActiveRowAppearance = appearance54;
			this.ugdButton.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugdButton.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance55.BackColor = System.Drawing.SystemColors.Window;
			this.ugdButton.DisplayLayout.Override.CardAreaAppearance = appearance55;
			appearance56.BorderColor = System.Drawing.Color.Silver;
			appearance56.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugdButton.DisplayLayout.Override.CellAppearance = appearance56;
			this.ugdButton.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugdButton.DisplayLayout.Override.CellPadding = 0;
			appearance57.BackColor = System.Drawing.SystemColors.Control;
			appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance57.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance57.BorderColor = System.Drawing.SystemColors.Window;
			this.ugdButton.DisplayLayout.Override.GroupByRowAppearance = appearance57;
			appearance58.TextHAlignAsString = "Left";
			this.ugdButton.DisplayLayout.Override.HeaderAppearance = appearance58;
			this.ugdButton.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugdButton.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance59.BackColor = System.Drawing.SystemColors.Window;
			appearance59.BorderColor = System.Drawing.Color.Silver;
			this.ugdButton.DisplayLayout.Override.RowAppearance = appearance59;
			this.ugdButton.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance60.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugdButton.DisplayLayout.Override.TemplateAddRowAppearance = appearance60;
			this.ugdButton.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugdButton.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugdButton.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugdButton.Dock = System.Windows.Forms.DockStyle.Top;
			this.ugdButton.Location = new System.Drawing.Point(0, 450);
			this.ugdButton.Name = "ugdButton";
			this.ugdButton.Size = new System.Drawing.Size(712, 80);
			this.ugdButton.TabIndex = 4;
			this.ugdButton.Text = "ultraGrid1";
			// 
			// Syuan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.DoubleBuffered = true;
			this.Name = "Syuan";
			this.pnlSubFooter.ResumeLayout(false);
			this.pnlSubBody.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).EndInit();
			this.pnlSubHeader.ResumeLayout(false);
			this.pnlSubControl.ResumeLayout(false);
			this.pnlSubControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdExcelOut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugdButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
