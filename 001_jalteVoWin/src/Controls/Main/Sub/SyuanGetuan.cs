/*
 * Drives the monthly plan (月案) screen: a day-by-day grid (ugdLeft) bound to a DataTable, and a
 * notes grid (ugdLeftB) bound to the note list. InitializeLoadData reads the school-event XML and
 * the master lists. PreLoadData reads the hour master, every weekly-plan record and the notes.
 * SetupGrid builds the columns, and LoadGridData derives the month's tables from those lists and
 * binds them, so the calls have to run in that order. Saving writes the month's events back into
 * the XML file first and only then stores the plan and notes through DataContext and reloads.
 * Printing and Excel export build reports from the same DataTable and lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Pdf.Section;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Documents.Excel;

using jalteVo.Data.Constants;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Forms;
using jalteVo.Win.Misc;
using jalteVo.Win.Reports;

using jalteVo.Config;
using jalteVo.Data.Enums;
using jalteVo.Data;

using Visibility = System.Windows.Visibility;

namespace jalteVo.Win.Controls.Main.Sub
{
    public partial class SyuanGetuan : SubHasGridBase
    {

        #region メンバー

        private const string ___BASE_NAME = "週案";

        /// <summary>
        /// Separator used by __GetUpperIndex and __GetLowerIndex to split column keys into parts;
        /// for a key like "K_3_7" the parts are "K", "3" and "7".
        /// </summary>
        private const char ___INDEX_DELIMITER = '_';

        #region 画面関連

        /// <summary>スクロールバーの幅</summary>
        private const int ___SCROLL_BAR = 18;

        /// <summary>右端領域のオフセット</summary>
        private const int ___RIGHT_SPACE_OFFSET = 4;

        /// <summary>下端領域のオフセット</summary>
        private const int ___BOTTOM_SPACE_OFFSET = 1;

        #region グリッド描画関連

        /// <summary>グリッドの左位置</summary>
        private const int ___GRID_LEFT_POSITION = 4;

        /// <summary>グリッドの上位置</summary>
        private const int ___GRID_TOP_POSITION = 0;

        /// <summary>左右の隙間</summary>
        private const int ___LEFT_RIGHT_SPACE_OFFSET = -2;

        /// <summary>行事予定表示の高さ_標準</summary>
        private const int ___GYOUJI_YOTEI_HEIGHT_NOMAL = 70;

        /// <summary>行事予定表示の高さ_大</summary>
        private const int ___GYOUJI_YOTEI_HEIGHT_LARGE = 105;

        /// <summary>教科時数表示の高さ_標準</summary>
        private const int ___KYOKA_JISUU_HEIGHT_NOMAL = 136;

        /// <summary>教科時数表示の高さ_大</summary>
        private const int ___KYOKA_JISUU_HEIGHT_LARGE = 181;

        /// <summary>特記事項の高さ</summary>
        private const int ___NOTE_HEIGHT_NOMAL = 136;

        #endregion // 画面関連

        #endregion // 画面関連

        #region Form内のグリッドコレクション

        /// <summary>
        /// Exposes the two grids this screen fills through the base class's FormGrids. ugdRight is
        /// hidden in SetupGrid and bf is not listed.
        /// </summary>
        protected override UltraGrid[] FormGrids
        {
            get
            {
                // A new array is built on every read, so callers get the current ugdLeft and
                // ugdLeftB references.
                return new UltraGrid[] { ugdLeft, ugdLeftB };
            }
        }
        #endregion

        /// <summary>
        /// Set once in the constructor. The navi initialization, the settings sync and the command
        /// dispatch all act on it.
        /// </summary>
        public RightNaviSyuan _rightNavi;
        /// <summary>初回のみタブページ切替時の処理を行わないようにする</summary>
        private bool _isFirstLoaded = true;
        /// <summary>行事予定のデータの全体XMLファイルパス</summary>
        private string _xmlPathOfYotei;
        /// <summary>行事予定のデータ</summary>
        private System.Xml.Linq.XElement _xelmDataOfYotei;

        /// <summary>左ナビタブ変更のフラグ</summary>
        private bool isBusyLeftNavi;

        /// <summary>科目データ</summary>
        private List<KyokaData> _kyokaData;

        /// <summary>週案週データ</summary>
        private List<SyuanWeekData> _syuanWeekList;

        /// <summary>週案データ(全て)</summary>
        private List<SyuanData> _syuanDataOfAll;

        /// <summary>週案データ(月)</summary>
        private List<SyuanData> _syuanDataOfMonth;

        /// <summary>行事予定(月)</summary>
        private List<YOTEI_DAT> _yoteiDataOfMonth;

        /// <summary>記録データ</summary>
        private List<NoteData> _noteData;

        /// <summary>学期開始終了日の情報リスト</summary>
        private List<GakkiStartEndData> _gakkiSettingList;

        /// <summary>祝日データ</summary>
        private List<HolidayData> _holidayList;

        #region 週案ヘッダーコンポーネント

        private List<TopSyuanHeader> _SyuanHeaderDataList = new List<TopSyuanHeader>();

        #endregion

        #region 時数データコンポーネント

        private List<TopJikanwariJikansuuData> _jikansuuDataList = new List<TopJikanwariJikansuuData>();

        #endregion

        #region 週案数データコンポーネント

        private List<TopSyuanSyuData> _SyuList = new List<TopSyuanSyuData>();

        #endregion

        #region 週案コンポーネント

        private List<TopSyuanData> _syuanDataWeekList = new List<TopSyuanData>();

        #endregion

        /// <summary>週案ロジック</summary>
        private SyuanLogic SyuanLogic = new SyuanLogic();

        /// <summary>週案週間ロジック</summary>
        private SyuanGetuanLogic SyuanGetuanLogic = new SyuanGetuanLogic();

        /// <summary>週案時間ロジック</summary>
        private SyuanJikanwariLogic SyuanJikanwariLogic = new SyuanJikanwariLogic();

        /// <summary>週案設定科目ロジック</summary>
        private SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();

        /// <summary>月案エクスポートロジック</summary>
        private ExportExcelGetuanLogic ExportExcelLogic = new ExportExcelGetuanLogic();

        /// <summary>選択した時間割リストのインデックス</summary>
        private int _selectedIndexOfWheekList;

        /// <summary>月案のDataTable</summary>
        private DataTable _dtGridDataOfGetuan;

        /// <summary>累計時数、時数のDataTable</summary>
        private DataTable _dtGridDataOfJisuu;

        /// <summary>月案の時数情報</summary>
        private GridDataOfYotei _gridDataOfYotei;

        /// <summary>月案の1列情報</summary>
        private List<GridDataOfSyuan> _gridDataOfSyuan;

        /// <summary>月案の時数情報</summary>
        private List<JisuuDataEachOfKyoka> _gridDataOfJisuu;

        /// <summary>累計時数情報</summary>
        private JisuuDataEachOfKyoka _jisuuOfRuikeiBase;

        #endregion
        #region プロパティ

        /// <summary>
        /// 選択した教科
        /// </summary>
        public byte SelectKyoka { get; set; }

        /// <summary>
        /// 選択した週の週番号
        /// </summary>
        public int SyuNo { get; set; }

        /// <summary>
        /// <c>true</c>の時に処理中、<c>false</c>の時に通常
        /// </summary>
        public bool _IsBusy
        {
            // Set to true while SetupGrid, LoadGridData, ugdLeft_InitializeRow and the rebinding
            // in SetJikanwari run, and set back to false when each of them finishes.
            get;
            set;
        }

        /// <summary>
        /// 時間割の情報リスト
        /// </summary>
        public List<JikanwariNoData> jikanwariList
        {
            // Filled by InitializeLoadData from the timetable settings and handed to
            // FrmJikanwariSet when the user applies a timetable.
            get;
            set;
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// The navis have to be stored before InitializeLeftNavi and InitializeRightNavi run,
        /// because both read _leftNavi and _rightNavi. InitializeComponent must come first so the
        /// grids already exist when their events are attached below.
        /// </summary>
        public SyuanGetuan(LeftNavi uctlLeftNavi, RightNaviSyuan uctlRightNavi)
        {
            InitializeComponent();

            TitleName = "月案の出力";
            _syuanOfPageType = SYUAN_PAGE_TYPE.SYUAN_GETUAN;

            _leftNavi = uctlLeftNavi;
            _rightNavi = uctlRightNavi;

            InitializeLeftNavi();
            InitializeRightNavi();

            // Starts the right navi on sub page 0 for this screen.
            _rightNavi.subPageCode = 0;

            // A single PrintDialog is kept for the control's lifetime and passed to every
            // FrmPrintPage opened by Printout.
            _PrintDialog = new PrintDialog();

            // イベント処理を登録
            this.Resize += OnResize;
            // The update, left-navi and right-navi events are routed to the handlers in the イベント処理
            // region, which decide what to reload.
            this.UpdateData += OnUpdateData;
            this.LeftNaviChanged += OnLeftNaviChanged;
            this.RightNaviChanged += OnRightNaviChanged;

            // Only these grid handlers are attached here. ugdLeftB reports edits through
            // AfterCellUpdate, and ugdLeft also recolors rows in InitializeRow.
            this.ugdLeft.AfterCellListCloseUp += ugdLeft_AfterCellListCloseUp;
            this.ugdLeft.AfterCellActivate += ugdLeft_AfterCellActivate;
            this.ugdLeft.AfterCellUpdate += ugdLeft_AfterCellUpdate;
            this.ugdLeft.InitializeRow += ugdLeft_InitializeRow;
            this.ugdLeftB.AfterCellUpdate += ugdLeftB_AfterCellUpdate;
        }
        #endregion

        #region 初期化

        /// <summary>
        /// Prepares the screen on first show. It fixes the title, which lists grade and class, and
        /// the path of the event XML file. It loads no data itself. Any exception is reported
        /// through ShowExceptionMessage instead of being thrown.
        /// </summary>
        public override void InitializeControl()
        {
            try
            {
                this.pnlSubControl.Visible = false;

                SetCurrentSettingValues();

                // 表示制御情報のタイトルの表示
                _TitleInfoItems = new int[] {
					(int)SELECT_ITEM_KEY.GAKUNEN_AND_CLASSNAME
				};
                UpdateTitle(this.TitleName, this.MakeTitleInfo(this._TitleInfoItems));

                // 行事予定データのファイルのパスを生成する
                _xmlPathOfYotei = SyuanGetuanLogic.GetXMLPathOfUserData(AppConfig.AppSettings.UserDataFileNameOfGyojiyotei);

            }
            catch (Exception ex)
            {
                // 共通エラー処理
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 左ナビメニュを初期化を行います。
        /// </summary>
        public override void InitializeLeftNavi()
        {
            // This screen picks data by month, so the month selector is shown and the subject
            // selector is hidden.
            _leftNavi.grdTuki.Visibility = Visibility.Visible;
            _leftNavi.grdKyoka.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Full reload used when returning to this screen. The DataContext is discarded, the
        /// settings are refreshed, and then master data, plan data, grid columns and grid data are
        /// loaded in turn. LoadGridData relies on _xelmDataOfYotei, _syuanWeekList and
        /// _gakkiSettingList, and SetupGrid relies on _kyokaData, so InitializeLoadData must come
        /// before both.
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
        /// Same sequence as InitialaizeReturnControl but without InitializeLoadData. It reuses the
        /// event XML element, the week and term lists and the subject data that were already
        /// loaded.
        /// </summary>
        public void ReInitialaizeControlOfSave()
        {
            this.ResetDataContext();

            base.SetCurrentSettingValues();

            PreLoadData();

            InitializeGridData();

            SetupGrid();

            LoadGridData();
        }

        /// <summary>
        /// 右ナビゲーションメニューを初期化します
        /// </summary>
        public override void InitializeRightNavi()
        {
            // The button visibility changes are made between suspendMode true and false. The radio
            // buttons below are set after it is turned back off.
            _rightNavi.suspendMode = true;

            _rightNavi.SetChangeTextOfGetuan();
            _rightNavi.fncSave.Visibility = Visibility.Visible;
            _rightNavi.fncOutputExcel.Visibility = Visibility.Visible;
            _rightNavi.fncViewMonth.Visibility = Visibility.Collapsed;
            _rightNavi.fncKyolaList.Visibility = Visibility.Collapsed;
            _rightNavi.fncPrint.Visibility = Visibility.Visible;
            _rightNavi.fncClear.Visibility = Visibility.Collapsed;

            _rightNavi.fncHaneiJikanwari.Visibility = Visibility.Visible;

            _rightNavi.fncSettei.Visibility = Visibility.Visible;
            _rightNavi.fncDispPositionJisuu.Visibility = Visibility.Visible;
            _rightNavi.fncSidoKeikaku.Visibility = Visibility.Collapsed;

            _rightNavi.suspendMode = false;

            // 朝の時間の表示可否
            if (this._quatetoCache.AppRecodeData.IsDispAsanojikan)
            {
                _CurrentSettingValues.IsDispAsanojikan = BOOL_YES_NO.YES;
                this._rightNavi.rbtnDispWeekend_1.IsChecked = true;
            }
            else
            {
                _CurrentSettingValues.IsDispAsanojikan = BOOL_YES_NO.NO;
                this._rightNavi.rbtnDispWeekend_2.IsChecked = true;
            }

            // その他の時間の表示可否
            if (this._quatetoCache.AppRecodeData.IsDispSonotajikan)
            {
                _CurrentSettingValues.IsDispSonotajikan = BOOL_YES_NO.YES;
                this._rightNavi.rbtnDispJisseki_1.IsChecked = true;
            }
            else
            {
                _CurrentSettingValues.IsDispSonotajikan = BOOL_YES_NO.NO;
                this._rightNavi.rbtnDispJisseki_2.IsChecked = true;
            }

            // 行事表示の表示可否
            if (this._quatetoCache.AppRecodeData.IsDispGyojiyotei == BOOL_YES_NO.NO)
            {
                _CurrentSettingValues.IsDispGyojiyotei = BOOL_YES_NO.NO;
                this._rightNavi.rbtnDispPositionJisuu_2.IsChecked = true;
            }
            else
            {
                _CurrentSettingValues.IsDispGyojiyotei = BOOL_YES_NO.YES;
                this._rightNavi.rbtnDispPositionJisuu_1.IsChecked = true;
            }

            // isBusyLeftNavi is raised for the duration of the grade reset on the left navi and
            // cleared right after it.
            isBusyLeftNavi = true;
            _leftNavi.ResetGakunenOfCurrentClass();
            isBusyLeftNavi = false;
        }

        #endregion

        #region データベースアクセス系メソッド

        /// <summary>
        /// 初期データ取得に使用するマスタデータの取得および、必要なキャッシュ情報を取得、準備します。
        /// </summary>
        protected override void InitializeLoadData()
        {
            try
            {

                // Loads the whole event XML into memory. LoadGridData takes the current month's
                // events from it, and SaveData writes edits back into this same element before
                // saving it to _xmlPathOfYotei.
                _xelmDataOfYotei = SyuanGetuanLogic.GetSettingXML(this._xmlPathOfYotei);

                this.jikanwariList = SyuanJikanwariLogic.GetJikanwariSetData(DataContext, _CurrentSettingValues);

                _gakkiSettingList
                    = SyuanGetuanLogic.GetGakkiSettingList(DataContext);

                // The week list is built from the term start and end dates, so it must follow
                // GetGakkiSettingList.
                _syuanWeekList
                    = SyuanLogic.GetSyuanWeekList(_gakkiSettingList, _CurrentSettingValues);

                // KyokaList and KyokaSumList are both derived from this list, so it is read first.
                // KyokaSumList later maps the codes in cells to subject colors.
                _kyokaData
                    = SetteiSyuanKyokaLogic.GetSetteiKyokaList(DataContext, _CurrentSettingValues, false);

                _CurrentSettingValues.KyokaList
                    = SetteiSyuanKyokaLogic.GetKyokaDataByNotEmpty(this._kyokaData);

                _CurrentSettingValues.KyokaSumList
                    = SetteiSyuanKyokaLogic.GetKyokaSumData(this._kyokaData);

                // Holidays are used in LoadGridData when the month table is built.
                _holidayList
                    = SetteiSyuanKyokaLogic.GetHolidayData();

            }
            catch (Exception ex)
            {
                // 共通エラー処理
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 時数マスタ、週案データ、記録データを取得します。
        /// </summary>
        protected override void PreLoadData()
        {
           // Refreshes the hour master for the selected month, then reads every weekly-plan record
           // and the notes for the current settings. LoadGridData reads the notes again with the
           // same call.
           _CurrentSettingValues.JissuMasterList = SyuanLogic.GetJisuuMasterDataOfTuki(_CurrentSettingValues, true);
			
            _syuanDataOfAll
                = SyuanLogic.GetSyuanDateOfAll(DataContext, _CurrentSettingValues);

            _noteData
                = SyuanGetuanLogic.GetDataOfNote(DataContext, _CurrentSettingValues);
        }

        #endregion

        #region グリッド関連のメソッド

        /// <summary>
        /// グリッドのデータソースを初期化します
        /// </summary>
        protected void InitializeGridData()
        {
        }

        /// <summary>
        /// ナビで選択された教科情報を使用してグリッドを初期化します。
        /// </summary>
        protected override void SetupGrid()
        {
            // Rebuilds the column layout of both visible grids from the current settings. It is
            // called again after display toggles, and ReSetDataSource then rebinds the existing
            // tables to it.
            this._IsBusy = true;

            this.ugdRight.Visible = false; // 右側の列は使用しないので表示しない

            this.ugdLeft.SuspendLayout();
            this.ugdLeftB.SuspendLayout();

            base.SetupGrid();

            // Unbinding before the band is rebuilt lets AddDataColumnOfGetuan lay out columns on
            // an empty grid. LoadGridData or ReSetDataSource binds the data again afterwards.
            this.ugdLeft.DataSource = null;

            // データの種類は設定内容により変動するのでここでリストの切り替え処理を行う
            #region リスト処理

			SyuanGetuanLogic.SetScaleOfGrid(_CurrentSettingValues);

			// Docking is turned off because SetupGridOfDefault places and sizes both grids by hand
			// from pnlSubBody's size.
			this.ugdLeft.Dock = DockStyle.None;
			this.ugdLeft.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
			UltraGridBand displayBand = this.ugdLeft.DisplayLayout.Bands[0];
			displayBand.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
			// The day grid's columns depend on the display flags in _CurrentSettingValues. That is
			// why changing events, hours or other display options leads back here.
			SyuanGetuanLogic.AddDataColumnOfGetuan(displayBand, null, false, false, _CurrentSettingValues);
			this.ugdLeft.DisplayLayout.Scrollbars = Scrollbars.Vertical;
			this.ugdLeft.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;


			// Active and selected rows keep black text on a transparent background, so the subject
			// colors set in InitializeRow stay visible on the current row.
			this.ugdLeft.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
			this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance.ForeColor = Color.Black;
			this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.Transparent;
			this.ugdLeft.DisplayLayout.Override.SelectedRowAppearance.ForeColor = Color.Black;
			this.ugdLeft.DisplayLayout.Override.SelectedRowAppearance.BackColor = Color.Transparent;

			this.ugdLeft.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			this.ugdLeft.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

			this.ugdLeftB.Dock = DockStyle.None;
			this.ugdLeftB.Visible = true;
			this.ugdLeftB.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
			UltraGridBand displayBand1 = this.ugdLeftB.DisplayLayout.Bands[0];
			displayBand1.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
			// The notes grid gets its own columns and the default scrollbars, while the day grid
			// keeps vertical scrolling only.
			SyuanGetuanLogic.AddDataColumnOfNote(displayBand1, null, false, false, _CurrentSettingValues);
			this.ugdLeftB.DisplayLayout.Scrollbars = Scrollbars.Default;

			#endregion

			// リスト登録
			this.SyuanGetuanLogic.SetColumnValueList(this.ugdLeft, this._kyokaData); ;

			this._IsBusy = false;

            this.ugdLeft.ResumeLayout();
            this.ugdLeftB.ResumeLayout();

            this.pnlSubBody.ResumeLayout();
        }

        /// <summary>
        /// グリッドにデータをロードします。（表示する列数や、メタデータに依存）
        /// </summary>
        /// <returns><c>True</c>の時にロード成功、<c>False</c>の時は失敗。</returns>
        protected override bool LoadGridData()
        {
            // Steps depend on one another. The running total base has to exist before
            // GetGridDataOfJisuu, and the month's events and plan records feed
            // GetGridDataOfGetuan. Each table is bound through a new BindingSource. Any exception
            // is caught silently, and the method returns true whether or not a step threw.
            try
            {
                this._IsBusy = true;

                // Base for the running hour totals, computed from every plan record together with
                // the week and term lists.
                this._jisuuOfRuikeiBase
                    = this.SyuanGetuanLogic.GetJisuuOfRuikeiBase(this._syuanDataOfAll,
                        this._syuanWeekList, this._gakkiSettingList,
                        this._CurrentSettingValues);

                // Extracts the selected month's events from the in-memory XML element, not from
                // the file.
                this._yoteiDataOfMonth
                    = this.SyuanGetuanLogic.GetYoteiDataOfMonthXML(this._xelmDataOfYotei,
                        this._CurrentSettingValues);

                this._syuanDataOfMonth
                    = this.SyuanGetuanLogic.GetSyuanDateOfMonth(this._syuanDataOfAll,
                        this._CurrentSettingValues);

                // Builds one DataTable for the month. It combines the month's events, plan
                // records, holidays and term limits, and holds the day, weekday, event, flag and
                // period columns that InitializeRow reads.
                _dtGridDataOfGetuan = this.SyuanGetuanLogic.GetGridDataOfGetuan(this.DataContext,
                    this._yoteiDataOfMonth,
                    this._syuanDataOfMonth,
                    this._holidayList,
                    this._gakkiSettingList,
                    this._CurrentSettingValues);

                this._noteData = this.SyuanGetuanLogic
                    .GetDataOfNote(this.DataContext, _CurrentSettingValues);

                this._gridDataOfJisuu = SyuanGetuanLogic.GetGridDataOfJisuu(DataContext,
                    this._syuanDataOfAll, this._jisuuOfRuikeiBase, this._CurrentSettingValues);

                ugdLeft.DataSource = new BindingSource(_dtGridDataOfGetuan, null);

                ugdLeftB.DataSource = new BindingSource(_noteData, null);

                this._IsBusy = false;

            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Rebinds the tables already in memory without recomputing them. Unsaved edits in
        /// _dtGridDataOfGetuan and _noteData therefore survive a layout rebuild.
        /// </summary>
        private void ReSetDataSource()
        {
            ugdLeft.DataSource = new BindingSource(_dtGridDataOfGetuan, null);

            ugdLeftB.DataSource = new BindingSource(_noteData, null);
        }

        /// <summary>
        /// Clearing the active cell takes ugdLeft out of the cell being edited, so a pending edit
        /// is ended before the DataTable is read for saving. Any exception here is ignored.
        /// </summary>
        public void PreSave()
        {
            try
            {
                this.ugdLeft.ActiveCell = null;
            }
            catch
            {
            }
        }

        #region データ保存処理

        /// <summary>
        /// Parameterless save used by Validate and OnUpdateData. It passes true so that result
        /// messages are shown.
        /// </summary>
        protected override bool SaveData()
        {
            return SaveData(true);
        }

        /// <summary>
        /// Save loop that retries on SQL CE error 25035. Util.ShareLockAndThreadSleep is tried
        /// first with the shared errorCount and sleepTime counters, then Util.RetryMessage; if
        /// either returns true the whole save runs again from validation. Other SQL CE errors end
        /// the loop with false and no message. Any other exception is shown, then false is
        /// returned.
        /// </summary>
        protected override bool SaveData(bool messageDisp)
        {

            var errorCount = 0;
            var sleepTime = 0;

            bool result;
            while (true)
            {
                result = false;
                try
                {
                    if (_ValidateSaveData())
                    {
                        try
                        {
                            // Ends the cell edit before the month's events are copied from the
                            // DataTable into the XML element.
                            this.PreSave();

                            // 行事予定データをXMLに指定
                            SyuanGetuanLogic.SetYoiteDataOfMonthXML(this._xelmDataOfYotei
                                , this._dtGridDataOfGetuan
                                , this._CurrentSettingValues);

                            try
                            {
                                // The XML file is written before the database. If the file cannot
                                // be saved, the database steps are skipped; if the database commit
                                // fails afterwards, the file has already been written.
                                result = this.SaveXmlData(this._xelmDataOfYotei, this._xmlPathOfYotei);
                            }
                            catch (Exception xmlExc)
                            {
                                throw xmlExc;
                            }

                            if (result)
                            {

                                // EF Prepare
                                this.PreSaveData();

                                // 週案時間割データを登録
                                SyuanGetuanLogic.SetSyuanGetuanData(this.DataContext,
                                    this._dtGridDataOfGetuan,
                                    this._CurrentSettingValues);

                                SyuanGetuanLogic.SetSyuanOfNote(this.DataContext,
                                         this._noteData, this._CurrentSettingValues);

                                // EF Commit / Rollback
                                result = base.SaveData(messageDisp);
                                // After a successful commit the context and every data list are
                                // reloaded. The grid columns are not rebuilt, because the layout
                                // does not change on save.
                                if (result)
                                {
                                    this.ResetDataContext();
                                    InitializeLoadData();
                                    PreLoadData();
                                    LoadGridData();
                                }
                            }
                        }
                        catch
                        {
                            throw;
                        }

                    }

                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    result = false;
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref errorCount, ref sleepTime))
                            continue;

                        if (Util.RetryMessage())
                            continue;
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                    this.ShowExceptionMessage(ex);
                }

                break;
            }

            return result;
        }

        /// <summary>
        /// 保存前の入力チェックを行います
        /// </summary>
        /// <returns></returns>
        private bool _ValidateSaveData()
        {
            // Pre-save check over ugdLeft's rows. The result is stored in _quatetoCache.IsValidate
            // in the finally block, even when an exception is wrapped and rethrown as
            // ApplicationException.
            bool result = true;

            try
            {
                UltraGrid grid = this.ugdLeft;

                foreach (var row in grid.Rows)
                {
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("登録前ﾁｪｯｸで例外が発生しました。", ex);
            }
            finally
            {
                this._quatetoCache.IsValidate = result;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// 値が変更されているか確認し、
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            // Called before leaving edited data. Nothing edited gives false. Yes saves, clears
            // IsEdit and gives true only if the save succeeded. No discards the context, marks the
            // cache valid, clears IsEdit and gives false. So in OnRightNaviChanged, answering No
            // while data is edited cancels the print or export.
            var result = false;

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
                        this._quatetoCache.IsValidate = true;

                        this.IsEdit = false;

                        result = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// 更新アイコンが押された時の動作
        /// </summary>
        private void OnUpdateData(object sender, EventArgs e)
        {
            // With edits, it asks, saves, reloads the plan data and calls the base LoadData.
            // Without edits, it only reports that the data is already registered. Declining the
            // question leaves the edits and IsEdit unchanged.
            if (IsEdit)
            {
                if (this.ShowYesNoMessage("表示されている週案の設定を保存しますか？"))
                {
                    this.SaveData();

                    PreLoadData();

                    this.LoadData();
                }
            }
            else
            {
                this.ShowNotifyInformationMessage("既に登録済みです。");
            }
        }

        /// <summary>
        /// 左ナビ上段のコンボボックスが変更された時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void OnLeftNaviChanged(object sender, EventArgs e)
        {
            // InitLoadFlag is held true for the whole handler, and the DataContext is reset for
            // every command. Only command 8, the grade change, reloads the data and rebuilds the
            // grid; other commands just refresh the settings and the title.
            InitLoadFlag = true;
            SetCurrentSettingValues();
            NaviEventArgs args = (NaviEventArgs)e;

            ResetDataContext();

            switch (args.eventCommand)
            {
                case 8: // 学年
                    InitializeLoadData();
                    PreLoadData();
                    this.SetupGrid();
                    this.LoadGridData();

                    break;
                default:
                    break;
            }

            InitLoadFlag = false;

            this.UpdateTitle(this.TitleName, this.MakeTitleInfo(_TitleInfoItems));

        }

        /// <summary>
        /// 右ナビメニューが押された時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void OnRightNaviChanged(object sender, EventArgs e)
        {
            // Dispatches right-navi commands by code: 2 print, 104 apply timetable, 48, 50 and 28
            // display toggles, 3 Excel export. Each comparison is a separate if, so exactly one
            // branch runs for a given code.
            if ((((NaviEventArgs)e).eventCommand == 2)) // 印刷
            {
                if (!this.IsEdit)
                {
                    // Printing goes ahead directly when nothing is edited. Otherwise it needs
                    // Validate to return true, which happens only after a successful save.
                    PrintOutPutSelect();
                }
                else if (this.Validate())
                {
                    PrintOutPutSelect();
                }
            }

            if ((((NaviEventArgs)e).eventCommand == 104)) // 時間割
            {
                this.SetJikanwari();
            }

            // 表示切替設定押下時の処理
            if ((((NaviEventArgs)e).eventCommand == 48)) // 週案以外の表示
            {
                // Display toggles change which columns exist, so the grid is rebuilt and the
                // tables in memory are rebound without reloading from storage.
                this.SetupGrid();
                ReSetDataSource();
            }

            // 表示切替設定押下時の処理
            if ((((NaviEventArgs)e).eventCommand == 50)) // 時数表示
            {
                this.SetupGrid();
                ReSetDataSource();
            }

            // 表示切替設定押下時の処理
            if ((((NaviEventArgs)e).eventCommand == 28)) // 行事表示 +　位置
            {
                this.SetupGrid();
                ReSetDataSource();
            }

            if ((((NaviEventArgs)e).eventCommand == 3)) // Excel出力
            {
                if (!this.IsEdit)
                {
                    ExcelOutPutSelect();
                }
                else if (this.Validate())
                {
                    // A successful save in Validate has just reloaded the tables. LoadData is
                    // called once more before the export reads them.
                    LoadData();

                    ExcelOutPutSelect();
                }

            }
		}
		#endregion

		#region - シフトコマンド -

		/// <summary>
		/// グリッド初期化
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void ugdLeft_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// Colors each day row. On first initialization, a row with INVALID_DATE_FLG "1" and
			// KYUJITU_FLG "0" is grayed, and a row with KYUJITU_FLG "1" turns salmon. In both
			// cases the event cell and every period cell are disabled. On reinitialization only
			// normal rows are recolored, so the gray or salmon of the other rows stays.
			this._IsBusy = true;

			// One period is listed per entry, and each gives a column key "JIGEN_KYOKA_CD_" plus
			// its JIGEN_ID; the same keys are used in both styling blocks below. The list is
			// fetched again for every row.
			List<JigenData> jigenList = this.SyuanGetuanLogic.GetJigenData(JIGEN_DATA_TYPE.Gyouji);
			if (!e.ReInitialize)
			{
				foreach (var cell in e.Row.Cells)
				{
					// These row-level checks sit inside the cell loop and match only when the loop
					// reaches one of the two flag columns. Each row's styling is therefore decided
					// once per matching column.
					if (cell.Column.Key.Contains("INVALID_DATE_FLG") ||
						 cell.Column.Key.Contains("KYUJITU_FLG"))
					{
						if (e.Row.Cells["INVALID_DATE_FLG"].Text == "1" && e.Row.Cells["KYUJITU_FLG"].Text == "0")
						{
							e.Row.Cells["GETUAN_DATE"].Appearance.BackColor = Color.WhiteSmoke;
							e.Row.Cells["GETUAN_YOBI"].Appearance.BackColor = Color.WhiteSmoke;
							e.Row.Cells["GYOJI_YOTEI"].Appearance.BackColor = Color.WhiteSmoke;
							e.Row.Cells["GYOJI_YOTEI"].Activation = Activation.Disabled;

							foreach (var jigen in jigenList)
							{
								var jigen_id = jigen.JIGEN_ID.ToString();
								e.Row.Cells["JIGEN_KYOKA_CD_" + jigen_id].Appearance.BackColor = Color.WhiteSmoke;
								e.Row.Cells["JIGEN_KYOKA_CD_" + jigen_id].Activation = Activation.Disabled;
							}
						}
					}

					if (cell.Column.Key.Contains("KYUJITU_FLG") && e.Row.Cells["KYUJITU_FLG"].Text == "1")
					{
						e.Row.Cells["GETUAN_DATE"].Appearance.BackColor = Color.FromArgb(248, 203, 173);
						e.Row.Cells["GETUAN_YOBI"].Appearance.BackColor = Color.FromArgb(248, 203, 173);
						e.Row.Cells["GYOJI_YOTEI"].Appearance.BackColor = Color.FromArgb(248, 203, 173);
						e.Row.Cells["GYOJI_YOTEI"].Activation = Activation.Disabled;

						foreach (var jigen in jigenList)
						{
							var jigen_id = jigen.JIGEN_ID.ToString();
							e.Row.Cells["JIGEN_KYOKA_CD_" + jigen_id].Appearance.BackColor = Color.FromArgb(248, 203, 173);
							e.Row.Cells["JIGEN_KYOKA_CD_" + jigen_id].Activation = Activation.Disabled;
						}
					}

					// A period cell holds a subject code. The code is looked up in KyokaSumList,
					// and the KYOKA_CD of the first entry whose KYOKA_SUM_CD_LIST contains it
					// picks the color. For example, code 12 inside an entry with KYOKA_CD 3 uses
					// JIKANWARI_KYOKA_COLOR[3], and a code in no entry uses index 0.
					if (cell.Column.Key.Contains("JIGEN_KYOKA_CD_") && (cell.Text != "" && cell.Text != null))
					{
						int colorId = Int16.Parse(cell.Value.ToString());
						var selectKyokaCD = _CurrentSettingValues.KyokaSumList
							.Where(q => q.KYOKA_SUM_CD_LIST.Contains(colorId))
							.FirstOrDefault()?.KYOKA_CD;

						cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[selectKyokaCD ?? 0];
					}
				}
			}
			else
			{
				// Rows flagged as holiday or invalid are skipped here, so their disabled styling
				// is left as set on first initialization.
				if (e.Row.Cells["KYUJITU_FLG"].Text != "1" && e.Row.Cells["INVALID_DATE_FLG"].Text != "1")
				{
					foreach (var cell in e.Row.Cells)
					{
						if (cell.Column.Key.Contains("JIGEN_KYOKA_CD_"))
						{
							if (cell.Text != "" && cell.Text != null)
							{
								int colorId = Int16.Parse(cell.Value.ToString());
								var selectKyokaCD = _CurrentSettingValues.KyokaSumList
									.Where(q => q.KYOKA_SUM_CD_LIST.Contains(colorId))
									.FirstOrDefault()?.KYOKA_CD;

								cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[selectKyokaCD ?? 0];
							}
							else
							{
								// An emptied period cell loses its subject color and falls back to
								// the grid's default appearance.
								cell.Appearance.ResetBackColor();
							}
						}
					}
				}
			}

			this._IsBusy = false;
		}

		/// <summary>
		/// Key filter for a grid. Enter moves to the next cell. A digit enters edit mode when
		/// IsKeyPressCanEnterEditMode allows it. Control characters pass through. Every other
		/// character is marked handled, so only digits reach the grid. Errors are ignored.
		/// </summary>
		private void ugdBottom_KeyPress(object sender, KeyPressEventArgs e)
        {
            UltraGrid ultraGrid = (UltraGrid)sender;
            try
            {
                // アクティブセルが存在しない場合は処理を抜ける
                if (ultraGrid.ActiveCell == null)
                {
                    return;
                }

                if (e.KeyChar == '\r')
                {
                    MoveCursor(ultraGrid);
                    return;
                }

                if (char.IsDigit(e.KeyChar))
                {
                    if (IsKeyPressCanEnterEditMode(ultraGrid, e))
                    {
                        DoEnterEditMode(ultraGrid, e);
                    }
                    return;
                }

                if (char.IsControl(e.KeyChar))
                {
                    return;
                }

                e.Handled = true;
            }
            catch { }

        }

        /// <summary>
        /// Applies the shared cursor-key handling first. Tab leaves the grid only from the last
        /// band column of the last row, and Shift+Tab only from column 0 of row 0. For example,
        /// with 5 columns and 31 rows, Tab moves focus on only when the column index is 4 and the
        /// row index is 30.
        /// </summary>
        private void ugdBottom_KeyDown(object sender, KeyEventArgs e)
        {
            UltraGrid ultraGrid = (UltraGrid)sender;
            try
            {
                SetActionCursorKeyOfGrid(ultraGrid, e);
                switch (e.KeyData)
                {
                    case Keys.Tab:
                        UltraGridCell cellTab = ultraGrid.ActiveCell;
                        if (cellTab == null) break;

						var cnt = ultraGrid.DisplayLayout.Bands[0].Columns.Count - 1;
						var rcnt = ultraGrid.Rows.Count - 1;


						var findCell_T = cellTab.Column.Index;
                        if (findCell_T.Equals(cnt))
                        {
                            var rowKey_T = cellTab.Row.Index;
                            if (rowKey_T.Equals(rcnt))
                            {
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                e.Handled = true;
                            }
                        }
                        break;

                    case Keys.Shift | Keys.Tab:
                        UltraGridCell cellShiftTab = ultraGrid.ActiveCell;
                        if (cellShiftTab == null) break;

                        var findCell_S = cellShiftTab.Column.Index;
                        if (findCell_S.Equals(0))
                        {
                            var rowKey_S = cellShiftTab.Row.Index;
                            if (rowKey_S.Equals(0))
                            {
                                this.SelectNextControl(this.ActiveControl, false, true, true, true);
                                e.Handled = true;
                            }
                        }
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// Every resize reruns the fixed layout, which sizes both grids from pnlSubBody.
        /// </summary>
        protected override void OnResize(object sender, EventArgs e)
        {
            this.SetupGridOfDefault();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// The answer only sets IsDispJisuu. Both branches then export, and GetExcelData receives
        /// the flag through _CurrentSettingValues.
        /// </summary>
        private void ExcelOutPutSelect()
        {
            DialogResult myResult;
            myResult = MessageBox.Show("時数集計表を表示しますか？", "", MessageBoxButtons.YesNo);

            if (myResult == DialogResult.Yes)
            {
                _CurrentSettingValues.IsDispJisuu = BOOL_YES_NO.YES;

                ExcelOutPutToDefault();
            }
            else
            {
                _CurrentSettingValues.IsDispJisuu = BOOL_YES_NO.NO;

                ExcelOutPutToDefault();
            }
        }
        /// <summary>
        /// Exports through the template-based logic. The default file name includes the month name,
        /// and null from the save dialog means the user cancelled. If LoadExcelBook fails, nothing
        /// is reported and the progress form is only closed in finally; the extra Close and Dispose
        /// calls there are wrapped so they cannot throw.
        /// </summary>
        private void ExcelOutPutToDefault()
        {

            FrmProgress progress = null;
            try
            {
                //初期ファイル名 
                string _topFilename = string.Format("月案【{0}】", _CurrentSettingValues.TukiName);

                string fileName = Util.GetSaveFileName(
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    _topFilename, ".xls",
                    "Excelファイル(*.xls;*.xlsx)|*.xls;*.xlsx|すべてのファイル(*.*)|*.*"
                );

                if (fileName != null)
                {
                    progress = new FrmProgress();
                    progress.Show();

                    progress.Refresh();

                    // Excel
                    ExportExcelLogic.TEMPLATE_FILE_NAME = "月報テンプレート.xls"; // 雛形ファイルの名前
                    // The sheet to fill is chosen from the current settings, and it is renamed to
                    // the same title as the default file name.
                    ExportExcelLogic.ACTIVE_SHEET_NAME = ExportExcelLogic.GetActiveSheetNameByStatus(this._CurrentSettingValues);
                    ExportExcelLogic.SHEET_RENAME = _topFilename;
                    if (ExportExcelLogic.LoadExcelBook())
                    {
                        var schemaData
                            = ExportExcelLogic.GetSchemaData();

                        DataTable dt_ExcelData
                            = SyuanGetuanLogic.GetExcelData(
                                schemaData,
                                _dtGridDataOfGetuan,
                                _gridDataOfJisuu,
                                _noteData,
                                _CurrentSettingValues);

                        ExportExcelLogic.SetDataSource(dt_ExcelData);

                        var resultMessage = "月報Excelファイルを出力しました。";

                        // On failure, the logic's own message replaces the success text; either
                        // one is shown after the progress form closes.
                        if (!ExportExcelLogic.ExportExcel(fileName, this._CurrentSettingValues))
                        {
                            resultMessage = ExportExcelLogic.GetResultMessage();
                        }

                        progress.Close();

                        this.ShowInformationMessage(resultMessage);
                    }
                }
            }
            finally
            {
                if (progress != null)
                {
                    try { progress.Close(); } catch (Exception) { }
                    try { progress.Dispose(); } catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Alternative export that copies ugdLeft's visible layout into a new workbook through
        /// ugeExcelExport. The grid is placed from row 1, column 0 so that row 0 can hold the
        /// title. The file is written in BIFF8 (.xls) format. An IOException, for example when the
        /// file is open elsewhere, is reported instead of thrown.
        /// </summary>
        private void ExcelOutPut()
        {
            var t = "";

            t = string.Format("月案【{0}】", this._CurrentSettingValues.TukiName);

            //初期ファイル名 
            string _topFilename = t;

            string fileName = Util.GetSaveFileName(
                Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                _topFilename, ".xls",
                "Excelファイル(*.xls;*.xlsx)|*.xls;*.xlsx|すべてのファイル(*.*)|*.*"
            );

            if (fileName != null)
            {
                Workbook workbook = new Workbook();
                // The start row of 1 leaves the first sheet row free; the title string is written
                // into its first cell below.
                ugeExcelExport.Export(ugdLeft, workbook, 1, 0);

                IWorksheetCellFormat format = workbook.CreateNewWorksheetCellFormat();
                format.FormatString = "G";

                //最上部の行にファイルのタイトルを入力する
                workbook.Worksheets[0].Rows[0].Cells[0].Value = t;

                foreach (WorksheetRow row in workbook.Worksheets[0].Rows)
                {
                }

                try
                {
                    string resultMessage = "月案Excelファイルを出力しました。";

                    BIFF8Writer.WriteWorkbookToFile(workbook, fileName);
                    this.ShowInformationMessage(resultMessage);
                }
                catch (System.IO.IOException)
                {
                    this.ShowErrorMessage("Excelファイルとして保存できませんでした。\n同名のファイルが既に開かれている可能性があります。");
                    return;
                }
            }
        }

        /// <summary>
        /// Same question as for Excel. The answer sets IsDispJisuu, which PreviewPrint reads to
        /// decide whether the hour summary is added.
        /// </summary>
        private void PrintOutPutSelect()
        {
            DialogResult myResult;
            myResult = MessageBox.Show("時数集計表を表示しますか？", "", MessageBoxButtons.YesNo);

            if (myResult == DialogResult.Yes)
            {
                _CurrentSettingValues.IsDispJisuu = BOOL_YES_NO.YES;
                Printout();
            }
            else
            {
                _CurrentSettingValues.IsDispJisuu = BOOL_YES_NO.NO;
                Printout();
            }
        }

        /// <summary>
        /// Opens the print form modally with a document built from default page settings, not
        /// reduced. The form calls ReportPrintRequest when it needs a new document. The PDF name
        /// comes from the title label, and the shared PrintDialog keeps its settings between
        /// prints.
        /// </summary>
        private void Printout()
        {
            using (var printPageForm = new FrmPrintPage())
            {
                printPageForm.QuatetoCache = this._quatetoCache;

                PrintCustomInfo.PdfSaveName = ulblTitle.Text;

                printPageForm.PrintCustomInfo = this.PrintCustomInfo;

                printPageForm.PreviewCloseMode = false;
                printPageForm.ListMode = true;
                printPageForm.ARDocument = PreviewPrint(GetDefaultPageSettings(), false, false);
                printPageForm.ReportPrintRequest +=
                    new ReportPrint(ReportPrintRequest);

                printPageForm.MyPrintDialog = this._PrintDialog;

                //レポート表示モードとして起動する
                DialogResult result = printPageForm.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the printable document. When IsDispJisuu is YES, the hour summary report runs
        /// first, and after the main report runs, a clone of its first page is overlaid on the main
        /// report's first page. Orientation is copied from each report into PageSettings before it
        /// is applied. Any exception is swallowed, and null is returned.
        /// </summary>
        private SectionDocument PreviewPrint(System.Drawing.Printing.PageSettings PageSettings, bool IsReduce, bool Kyujitu)
        {

            FrmProgress progress = null;
            SectionDocument result = null;

            try
            {
                progress = new FrmProgress();
                progress.Show();

                progress.Refresh();

                RptSyuanGetuanJisuu rpt_jisuu = new RptSyuanGetuanJisuu();

                if (this._CurrentSettingValues.IsDispJisuu == BOOL_YES_NO.YES)
                {
                    // 時数集計
                    DataTable dt_jisuu
                       = this.SyuanGetuanLogic.GetDefaultPrintData(this._dtGridDataOfGetuan, this._gridDataOfJisuu, this._noteData, this._CurrentSettingValues);

                    rpt_jisuu.CreateReport(this._CurrentSettingValues);
                    rpt_jisuu.DataSource = dt_jisuu;

                    PageSettings.Landscape = rpt_jisuu.PageSettings.Orientation == GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;

                    SetPageSettings(rpt_jisuu, PageSettings);

                    if (IsReduce)
                    {
                        SetIsReduce(rpt_jisuu);
                    }

                    rpt_jisuu.Run(false);
                }

                // 月案本体
                RptSyuanGetuanOutput rpt
                    = new RptSyuanGetuanOutput();

                // The memo is the NAIYO of the first note when any note exists, and an empty
                // string otherwise.
                var memo = "";
                if (this._noteData.Count > 0) memo = this._noteData[0].NAIYO;
                rpt.GetuanMemo = memo;

                rpt.CreateReportObject(this._CurrentSettingValues);
                rpt.DataSource = this._dtGridDataOfGetuan;

                PageSettings.Landscape = rpt.PageSettings.Orientation == GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;

                SetPageSettings(rpt, PageSettings);

                if (IsReduce)
                {
                    SetIsReduce(rpt);
                }

                rpt.Run();

                if (this._CurrentSettingValues.IsDispJisuu == BOOL_YES_NO.YES)
                {
                    // The summary page is cloned before the overlay, so the main document does not
                    // share a page object with rpt_jisuu.
                    rpt.Document.Pages[0]
                        .Overlay((GrapeCity.ActiveReports.Document.Section.Page)rpt_jisuu.Document.Pages[0].Clone());
                }

                result = rpt.Document;
            }
            catch (ApplicationException)
            {
            }
            catch
            {
            }
            finally
            {
                if (progress != null)
                {
                    try { progress.Close(); } catch (Exception) { }
                    try { progress.Dispose(); } catch (Exception) { }
                }
            }

            return result;
        }

        /// <summary>
        /// プレビューが発生したときのイベント
        /// </summary>
        private SectionDocument ReportPrintRequest(System.Drawing.Printing.PageSettings pageSettings, bool isPreview, bool isReduce, int JidoAll, int from, int to)
        {
            SectionDocument result;

            result = PreviewPrint(pageSettings, isReduce, isPreview);
            if (isPreview)
            {
                CreatePreviewViewerDocument(result);
            }

            return result;
        }

        /// <summary>
		/// 時間割を選択して、月案へ反映させます。
		/// </summary>
		private void SetJikanwari()
        {
            //選択液ティブセルの行インデックス取得
            if (this.ugdLeft.ActiveRow == null)
            {
                return;
            }
            int ugdIndex = this.ugdLeft.ActiveRow.Index;

            //月の情報の時間割リストをセットする
            FrmJikanwariSet fr = new FrmJikanwariSet(true);
            fr.jikanwariList = jikanwariList;

            DialogResult myResult;
            myResult = fr.ShowDialog();

            if (myResult == DialogResult.OK && !fr.IsEmptyJikanwariList())
            {
                //選択したセルより前の行を取得
                var startPastRow = SyuanGetuanLogic.GetStartPastRowOfJikanwari(ugdIndex, this._dtGridDataOfGetuan);

                //選択した時間割をセット
                var selectIndex = fr.SelectIndex;

                _CurrentSettingValues.SelectedIndexOfJikanwariList = selectIndex;
                _CurrentSettingValues.CheckJikanwariIsRepeat = fr.CheckJikanwariIsRepeat();

                var jikanwariDatalist = this.SyuanJikanwariLogic.GetJikanwariData(DataContext, _CurrentSettingValues);

                //前の行に押下行のデータをセットする
                this.SyuanGetuanLogic.PastDataOfJikanwari(startPastRow, jikanwariDatalist, ref _dtGridDataOfGetuan, _CurrentSettingValues);

                // The cells are colored once here. After the rebind, Refresh with
                // FireInitializeRow runs ugdLeft_InitializeRow on every row, which recolors the
                // period cells from KyokaSumList.
                foreach (var row in ugdLeft.Rows)
                {
                    foreach (var cell in row.Cells)
                    {
                        if (cell.Column.Key.Contains("JIGEN_KYOKA_CD_") && (cell.Text != ""))
                        {
                            int colorId = Int16.Parse(cell.Value.ToString());
                            cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[colorId];
                        }
                    }
                }

                this._IsBusy = true;
                ugdLeft.DataSource = new BindingSource(_dtGridDataOfGetuan, null);
                ugdLeft.Rows.Refresh(RefreshRow.FireInitializeRow);
                this._IsBusy = false;

                // The timetable changes exist only in the DataTable until saved, so the screen is
                // marked as edited.
                this.IsEdit = true;
            }
        }

        private void ugdLeft_AfterCellListCloseUp(object sender, CellEventArgs e)
        {

        }

        /// <summary>
        /// A non-numeric entry in a period cell is cleared. A numeric one is colored through the
        /// same KyokaSumList lookup as in InitializeRow; for example "5" in an entry with KYOKA_CD
        /// 2 gives color index 2. IsEdit is set only while the base IsLoadData is true.
        /// </summary>
        private void ugdLeft_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.Contains("JIGEN_KYOKA_CD_"))
            {
                if (e.Cell.Text != null)
                {
                    if (!e.Cell.Value.ToString().IsNumeric())
                    {
                        e.Cell.Value = null;
                    }
                    else
                    {
                        int colorId = Int16.Parse(e.Cell.Value.ToString());
                        var selectKyokaCD = _CurrentSettingValues.KyokaSumList
                        .Where(q => q.KYOKA_SUM_CD_LIST.Contains(colorId))
                        .FirstOrDefault()?.KYOKA_CD;

                        e.Cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[selectKyokaCD ?? 0];
                    }
                }
                else
                {
                    e.Cell.Appearance.ResetBackColor();
                }
            }

            if (IsLoadData)
                this.IsEdit = true;
        }

        /// <summary>
        /// Any change in the notes grid marks the screen edited, with no further check.
        /// </summary>
        private void ugdLeftB_AfterCellUpdate(object sender, CellEventArgs e)
        {
            this.IsEdit = true;
        }

        /// <summary>
        /// アクティブセルの変更直前に発行
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void ugdLeft_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            // Marks a period cell with the input highlight color as it becomes active; the handler
            // below resets it when the cell is left.
            if (e.Cell.Column.Key.StartsWith("JIGEN_KYOKA_CD_"))
            {
                e.Cell.Appearance.BackColor = Constants.INPUT_SENTAKU_BACKCOLOR;
            }
        }

        /// <summary>
        /// アクティブセルの変更直前に発行
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void ugdLeft_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reads ugdLeft.ActiveCell, the cell being left, and resets the background only for
            // period columns.
            var colkey = this.ugdLeft.ActiveCell.Column.Key;
            if (colkey.StartsWith("JIGEN_KYOKA_CD_"))
            {
                this.ugdLeft.ActiveCell.Appearance.ResetBackColor();
            }
        }

        /// <summary>
        /// 右ナビのラジオボタン押下時に週案を再描画します。
        /// </summary>
        public override void AfterSubControllFilter()
        {
            // Redraws the plan through the settings page after a right-navi radio button changes,
            // passing true for all three flags.
            this.RedirectSettingPage(_rightNavi, true, true, true);
        }

        #region - 共通メソッド -

        /// <summary>
        /// 入力規則の列のキー名(上部のインデックス)を取得します。
        /// </summary>
        /// <param name="colKeyName">列のキー名</param>
        /// <returns>インデックス</returns>
        private static int __GetUpperIndex(string colKeyName)
        {
            // Takes the third underscore-separated part of the key as an integer. For "K_3_7" that
            // is 7. A key with fewer than three parts throws IndexOutOfRangeException, and a
            // non-numeric part throws FormatException.
            string strUpperIndex = colKeyName.Split(___INDEX_DELIMITER)[2];
            return Convert.ToInt32(strUpperIndex);
        }

        /// <summary>
        /// 入力規則の列のキー名(下部のインデックス)を取得します。
        /// </summary>
        /// <param name="colKeyName">列のキー名</param>
        /// <returns>インデックス</returns>
        private static int __GetLowerIndex(string colKeyName)
        {
            // Takes the second part of the key. For "K_3_7" that is 3.
            string strLowerIndex = colKeyName.Split(___INDEX_DELIMITER)[1];
            return Convert.ToInt32(strLowerIndex);
        }

        #endregion

        #region - 設定ページ表示時に既定の画面サイズにリサイズする処理 -
        /// <summary>
        /// Stacks the two grids inside pnlSubBody. For an 800×600 panel, ugdLeft sits at (4, 0)
        /// with size 792×463, that is 600 − (136 + 1), and ugdLeftB sits at (4, 463) with size
        /// 792×136. Because ugdLeft's top is 0, its height can serve as the notes grid's top.
        /// </summary>
        private void SetupGridOfDefault()
        {

            var rows = this.ugdLeft.DisplayLayout.Bands[0];

            this.ugdLeft.Left = ___GRID_LEFT_POSITION;
            this.ugdLeft.Top = ___GRID_TOP_POSITION;
            this.ugdLeft.Width = this.pnlSubBody.Width - ___GRID_LEFT_POSITION * 2;
            this.ugdLeft.Height = this.pnlSubBody.Height - (___NOTE_HEIGHT_NOMAL + 1);
            this.ugdLeft.DisplayLayout.Scrollbars = Scrollbars.Both;

            var rowsB = this.ugdLeftB.DisplayLayout.Bands[0];

            this.ugdLeftB.Left = this.ugdLeft.Left;
            this.ugdLeftB.Top = this.ugdLeft.Height;
            this.ugdLeftB.Width = this.ugdLeft.Width;
            this.ugdLeftB.Height = ___NOTE_HEIGHT_NOMAL;
        }
        #endregion


        #endregion

        /// <summary>
        /// グリッドのカーソル移動処理
        /// </summary>
        /// <param name="grid"></param>
        private void MoveCursor(UltraGrid grid)
        {
            // Finds the bounds for Enter navigation and enters edit mode on the chosen cell. Only
            // columns whose label position is not None and whose key does not start with "HEAD_"
            // count as candidates.
            int topMostRowIndex = 0;
            int bottomMostRowIndex = grid.Rows.Count - 1;

            int topMostVisibleColumnIndex = 0;

            UltraGridColumn[] cols = GetColumnsCollectionArray(
                grid.DisplayLayout.Bands[0].Columns
            );

            UltraGridColumn[] visibleCols = cols
                .Where(q => q.RowLayoutColumnInfo.LabelPosition != LabelPosition.None && !q.Key.StartsWith("HEAD_")).ToArray();

            // Trailing hidden columns are trimmed from the end; the loop stops at index 1, so
            // index 0 is kept even if it is hidden. For example, with six candidates whose last
            // two are hidden, the last index becomes 3. With no candidates it stays at −1.
            int bottomMostVisibleColumnIndex = visibleCols.Count()-1;
            for(int i = bottomMostVisibleColumnIndex; i > 0;i--)
            {
                if (!visibleCols[i].Hidden) break;
                bottomMostVisibleColumnIndex--;
            }

            // The direction comes from the user's cursor-move setting. GetNextMoveCell uses it to
            // pick the next cell within the row and column bounds computed above.
            int moveDir = _CurrentSettingValues.CursorMove;

            grid.ActiveCell = GetNextMoveCell(
                  grid
                , topMostRowIndex
                , bottomMostRowIndex
                , topMostVisibleColumnIndex
                , bottomMostVisibleColumnIndex
                , moveDir
            );

            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }
    }
}
