/*
 * Shows the summary table page and prints it. InitializeLoadData loads the monthly hours master,
 * the subject list and its totals (KyokaSumList), the term settings and all weekly plan data.
 * SetupGrid builds ugdLeft's columns from KyokaSumList, so those lists must be loaded first;
 * InitialaizeReturnControl keeps that order. LoadGridData builds a DataTable from the same lists
 * and binds it to ugdLeft, and ugd_InitializeRow colours rows by their BG_COLOR cell. Print
 * command 2 from the right navi runs Printout, which feeds that DataTable to RptSyuanSyukei.
 * _IsBusy stops grid updates made by code from marking the page as edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data.Entities;
using jalteVo.Logic;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;
using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Forms;
using jalteVo.Win.Misc;
using jalteVo.Win.Reports;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;

namespace jalteVo.Win.Controls.Main.Sub {
    /// <summary>
    /// 集計表ページ
    /// </summary>
    public partial class SyuanSyukei : SubHasGridBase {
        #region 定数

        /// <summary>
        /// Title text that InitializeControl writes to ulblTitle; Printout later reuses
        /// ulblTitle.Text as the PDF save name.
        /// </summary>
        private const string ___BASE_NAME = "集計表";
        private const int ___RIGHTHEADER_VIEW_COUNT_MAX = 5;
        private const int ___MIDDLEHEADER_COUNT_DEFAULT = 5;
        /// <summary>
        /// Derived from the default header count: 5 + 7 = 12.
        /// </summary>
        private const int ___MIDDLEGRID_COLSPAN = ___MIDDLEHEADER_COUNT_DEFAULT + 7;
        private const int ___MIDDLEGRID_DIVIDECOUNT_DEFAULT = 1;
        /// <summary>
        /// Separator for column keys read by __GetLowerIndex and __GetUpperIndex; for a key "X_3_7"
        /// the lower index is 3 and the upper index is 7.
        /// </summary>
        private const char ___INDEX_DELIMITER = '_';
        private const string ___MASKINPUT_ALPHA = ">?";
        private const string ___MASKINPUT_NUMBER = "999";
        private const int ___KYOKA_JISUU_HEIGHT_NOMAL = 120;
        private const int ___KYOKA_JISUU_HEIGHT_LARGE = 180;

        #endregion

        #region 各ロジック

        /// <summary>
        /// 週案Logic
        /// </summary>
        private SyuanLogic SyuanLogic = new SyuanLogic();

        /// <summary>
        /// 設定済み教科Logic
        /// </summary>
        private SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();

        /// <summary>
        /// 設定済み時間割Logic
        /// </summary>
        private SyuanJikanwariLogic SyuanJikanwariLogic = new SyuanJikanwariLogic();

        /// <summary>
        /// 授業集計表Logic
        /// </summary>
        private SyuanSyukeiLogic SyuanSyukeiLogic = new SyuanSyukeiLogic();

        #endregion

        #region プロパティ
        /// <summary>
        /// 授業日フォームの初期起動時の選択教科取得用
        /// </summary>
        public byte SelectKyoka { get; set; }
        /// <summary>
        /// 授業日フォームの初期起動時の選択クラス取得用
        /// </summary>
        public int SelectClass { get; set; }

        /// <summary>
        /// Right navigation panel passed to the constructor; InitializeRightNavi sets its buttons
        /// and OnRightNaviChanged reacts to its commands.
        /// </summary>
        public RightNaviSyuan _rightNavi;
        private List<GridDataOfJikanwari> _gridDataOfJikanwari;
        private List<JisuuDataEachOfKyoka> _gridDataOfJisuu;
        private List<KyokaData> _kyokaData;
        private List<SyuanData> _syuanDataOfAll;
        /// <summary>
        /// Table built by LoadGridData; ugdLeft binds to it and PreviewPrint hands it to the
        /// report, so screen and print show the same rows.
        /// </summary>
        private DataTable _gridDataOfSyukei;
        private List<TopJikanwariJikansuuData> _jikansuuDataList = new List<TopJikanwariJikansuuData>();
        private List<GakkiStartEndData> _gakkiSettingList;
        /// <summary>
        /// Held true while SetupGrid and LoadGridData run, so AfterCellUpdate and the date
        /// ValueChanged handlers don't set IsEdit for changes made by code.
        /// </summary>
        private bool _IsBusy = false;
        private int _jikanwariNo;
        /// <summary>
        /// 左グリッド上で押されたマウスボタン
        /// </summary>
        private MouseButtons MouseButton { get; set; }

        /// <summary>画面上のグリッド</summary>
        protected override UltraGrid[] FormGrids {
            // Builds a new two-element array on every read.
            get {
                return new[] {
                ugdLeft, ugdRight,
            };
            }
        }

        private List<TopJikanwariData> _JikanwariList { get; set; }
        #endregion

        /// <summary>
        /// Both navi panels are stored before the Initialize calls, which read _leftNavi and
        /// _rightNavi.
        /// </summary>
        public SyuanSyukei(LeftNavi uctlLeftNavi, RightNaviSyuan uctlRightNavi) {
            InitializeComponent();

            //ナビゲーション領域の設定
            _leftNavi = uctlLeftNavi;
            _rightNavi = uctlRightNavi;
            InitializeLeftNavi();
            InitializeRightNavi();
            _rightNavi.subPageCode = 104;
            //印刷ダイアログの作成
            _PrintDialog = new PrintDialog();
            //EｘｃｅｌとPDF出力の場所を設定するパネルを非表示にする
            this.pnlSubFooter.Visible = false;

            // Left navi changes rebuild the grid and reload; right navi commands are handled in
            // OnRightNaviChanged.
            this.LeftNaviChanged += new EventHandler(this.OnLeftNaviChanged);
            this.RightNaviChanged += new EventHandler(this.OnRightNaviChanged);

            ugdLeft.InitializeRow += new InitializeRowEventHandler(this.ugd_InitializeRow);
            ugdLeft.AfterCellActivate += new EventHandler(this.ugdLeft_AfterCellActivate);
        }

        /// <summary>
        /// 左ナビを現在の画面に即した状態に初期化する
        /// </summary>
        public override void InitializeLeftNavi() {
            // Collapses the grade, term and subject selectors; other parts of the left navi are
            // left as they are.
            _leftNavi.grdGakunen.Visibility = System.Windows.Visibility.Collapsed;
            _leftNavi.grdGakki.Visibility = System.Windows.Visibility.Collapsed;
            _leftNavi.grdKyoka.Visibility = System.Windows.Visibility.Collapsed;

        }

        /// <summary>
        /// 右ナビを現在の画面に即した状態に初期化する
        /// </summary>
        public override void InitializeRightNavi() {
            // suspendMode is held true while the buttons change and set back to false at the end;
            // of the buttons touched here only print stays visible.
            _rightNavi.suspendMode = true;
            //右ナビ使用ボタンの初期化
            _rightNavi.fncSave.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncPrint.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.fncKyolaList.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncClear.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.fncSettei.Visibility = System.Windows.Visibility.Collapsed; ;
            _rightNavi.fncDispJisseki.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.suspendMode = false;
        }

        /// <summary>
        /// 戻ってきた時の初期化処理(設定とかは残ったまま、データの取得とグリッドの初期化だけする)
        /// </summary>
        public override void InitialaizeReturnControl() {
            // Order matters: settings are refreshed before loading, and KyokaSumList must be
            // loaded before SetupGrid builds columns from it.
            ResetDataContext();
            base.SetCurrentSettingValues();
            InitializeLoadData();
            SetupGrid();
            LoadData();
        }

        public override void InitializeControl() {
            try {
                base.SetCurrentSettingValues();
                ulblTitle.Text = ___BASE_NAME;
                // An empty item list, so the title gets no extra info parts.
                _TitleInfoItems = new int[] { };
                UpdateTitle(ulblTitle.Text, MakeTitleInfo(_TitleInfoItems));
            }
            catch (Exception ex) {
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 列キーの3番目の区切りからインデックスを取得する
        /// </summary>
        private static int __GetUpperIndex(string colKeyName) {
            // The key needs at least two delimiters, or the [2] index throws; a non-numeric part
            // makes Convert.ToInt32 throw.
            string index = colKeyName.Split(___INDEX_DELIMITER)[2];
            return Convert.ToInt32(index);
        }

        /// <summary>
        /// 列キーの2番目の区切りからインデックスを取得する
        /// </summary>
        private static int __GetLowerIndex(string colKeyName) {
            // The key needs at least one delimiter; the part after the first one must be numeric.
            string index = colKeyName.Split(___INDEX_DELIMITER)[1];
            return Convert.ToInt32(index);
        }

        /// <summary>
        /// 未登録の変更があれば登録するかを確認する
        /// </summary>
        public override bool Validate() {
            // Returns true only when there were unsaved edits, the user chose to save and SaveData
            // succeeded; with no edits it returns false, which is why OnRightNaviChanged checks
            // IsEdit before calling it.
            bool result = false;
            if (this.IsEdit) {
                if (ShowYesNoMessage("データが登録されていません。登録しますか？")) {
                    result = SaveData();
                    // IsEdit stays true when the save fails, so the next Validate asks again.
                    this.IsEdit = !result;
                } else {
                    // Declining discards pending changes by resetting the data context and clears
                    // the edit flag.
                    ResetDataContext();
                    _quatetoCache.IsValidate = true;
                    this.IsEdit = false;
                    result = false;
                }
            }
            return result;
        }


        /// <summary>
        /// 集計表画面の初期ロード処理
        /// </summary>
        protected override void InitializeLoadData() {
            try {
                // KyokaSumList is derived from _kyokaData just after it, and both go into
                // _CurrentSettingValues for SetupGrid, LoadGridData and the report.
                _CurrentSettingValues.JissuMasterList = SyuanLogic.GetJisuuMasterDataOfTuki(_CurrentSettingValues, true);
                _kyokaData = SetteiSyuanKyokaLogic.GetKyokaDataByNotEmpty(SetteiSyuanKyokaLogic.GetSetteiKyokaList(DataContext, _CurrentSettingValues, false));
                _CurrentSettingValues.KyokaSumList = SetteiSyuanKyokaLogic.GetKyokaSumData(_kyokaData);
                _CurrentSettingValues.KyokaList = _kyokaData;
                //学期データを取得
                _gakkiSettingList = SyuanLogic.GetGakkiSettingList(DataContext);

                //学期設定を加味した全週案データを取得
                _syuanDataOfAll = this.SyuanLogic.GetSyuanDateOfAllWithGakkiSetteing(DataContext, _gakkiSettingList, _CurrentSettingValues);

                
            } catch (Exception ex) {
                // On failure the message is shown and fields keep whatever was loaded before.
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>グリッドをセットアップする</summary>
        protected override void SetupGrid() {
            //現在設定の取得
            SetCurrentSettingValues();
            // Scale is applied through both SyuanLogic and SyuanSyukeiLogic before any columns are
            // added.
            SyuanLogic.SetScaleOfGrid(_CurrentSettingValues);

            //大きな表示モードかどうか
            bool isLargeMode = _CurrentSettingValues.AppRecodeData.IsLargeFontMode;

            _IsBusy = true;

             base.SetupGrid();
            // Both grids are unbound; only ugdLeft is used on this page, so ugdRight stays hidden.
            this.ugdLeft.DataSource = null;
            this.ugdRight.DataSource = null;
            this.ugdRight.Visible = false;

            this.ugdLeft.Dock = DockStyle.Top;
            this.ugdLeft.Width = 500;
            // Fixed width 500; the height is replaced at the end with the body panel height.
            this.ugdLeft.Size = new System.Drawing.Size(500, 330);

            this.ugdLeft.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
            var band = this.ugdLeft.DisplayLayout.Bands[0];

            // Column layout lets the summary logic place columns freely in the band.
            band.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            this.ugdLeft.DisplayLayout.Override.DefaultRowHeight = 50;
            this.ugdLeft.DisplayLayout.Override.DefaultColWidth = 80;

            //集計表
            this.SyuanSyukeiLogic.SetScaleOfGrid(_CurrentSettingValues);
            var bandOfSyukei = this.ugdLeft.DisplayLayout.Bands[0];
            bandOfSyukei.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            // Columns come from KyokaSumList, so a change in the subject list changes the grid's
            // columns.
            SyuanSyukeiLogic.AddDataColumnOfShukei(bandOfSyukei, null, false, false, this._CurrentSettingValues.KyokaSumList, this._CurrentSettingValues);


            //共通
            this.ugdLeft.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.Color.Black;
            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.Transparent;
            this.ugdLeft.DisplayLayout.Override.SelectedRowAppearance.ForeColor = System.Drawing.Color.Black;
            this.ugdLeft.DisplayLayout.Override.SelectedRowAppearance.BackColor = System.Drawing.Color.Transparent;
            this.ugdLeft.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            // Height matches the body panel; OnResize repeats this.
            this.ugdLeft.Height = pnlSubBody.Height;

            _IsBusy = false;
        }

        /// <summary>グリッドのセットアップ後に対象月のデータをロードする</summary>
        protected override bool LoadGridData() {
            try {
                _IsBusy = true;

                // Combines the subject totals with _syuanDataOfAll, both filled by
                // InitializeLoadData.
                _gridDataOfSyukei = SyuanSyukeiLogic.GetGridDataOfShukei(
                  DataContext, _CurrentSettingValues.KyokaSumList, _syuanDataOfAll, _CurrentSettingValues);

                // Wrapped in a BindingSource with no data member, so the grid binds to the whole
                // table.
                this.ugdLeft.DataSource = new BindingSource(this._gridDataOfSyukei, null);
            } catch {
            }

            // Reset after the try so the flag clears even when loading throws; the method reports
            // true in either case.
            _IsBusy = false;
            return true;
        }

        #region イベント
        protected override void OnResize(object sender, EventArgs e) {
            // Only ugdLeft follows the panel height; its width stays fixed.
            this.ugdLeft.Height = pnlSubBody.Height;
        }
        /// <summary>
        /// Refreshes the right navi, then rebuilds columns before reloading, since new settings may
        /// change them.
        /// </summary>
        private void OnLeftNaviChanged(object sender, EventArgs e) {
            RefreshRightNavi();
            SetupGrid();
            LoadData();

        }
        private void OnRightNaviChanged(object sender, EventArgs e) {

            NaviEventArgs args = e as NaviEventArgs;
            // Only command 2 is handled; other commands fall through with no effect.
            switch (args.eventCommand) {
                
                case 2: //各種出力ボタン押下
                    // With no unsaved edits, printing starts at once.
                    if (!this.IsEdit) {
                        this.Printout();
                        return;
                    }

                    // Validateで登録の可否を聞いてくるので、その中でPrintoutを呼び出す
                    if (this.Validate()) {
                        this.Printout();
                    }
                    break;
            }
        }

        /// <summary>グリッドのヘッダを初期化</summary>
        private void ugd_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

        }

        private void ultraLabel1_Click(object sender, EventArgs e) {

        }

        private void ugdLeft_ClickCell(object sender, ClickCellEventArgs e) {

        }



        private void ugdRight_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

        }

        private void ugdRight_InitializeRow(object sender, InitializeRowEventArgs e) {

        }

        private void ugdRight_AfterCellUpdate(object sender, CellEventArgs e) {

        }

        /// <summary>
        /// グリッドの行の初期化
        /// </summary>
        private void ugd_InitializeRow(object sender, InitializeRowEventArgs e) {
            // Colours are set only on the first init of a row, not on re-init.
            if (e.ReInitialize) return;
            // Each bound row needs a BG_COLOR cell; a null value leaves every cell in its default
            // colour.
            var currentValueType = e.Row.Cells["BG_COLOR"].Value.ToNullOrString(false);
            foreach (var cell in e.Row.Cells) {
                if (currentValueType != null) {
                    // For BG_COLOR "GAKKI", KIKAN and SYUKEI_JISUU_ cells both turn light green;
                    // for "TUKI", KIKAN turns light cyan while SYUKEI_JISUU_ turns white; any
                    // other value changes nothing.
                    if (cell.Column.Key.StartsWith("KIKAN")) {
                        if (currentValueType == "TUKI") {
                            cell.Appearance.BackColor = System.Drawing.Color.LightCyan;
                        }
                        else if (currentValueType == "GAKKI") {
                            cell.Appearance.BackColor = System.Drawing.Color.LightGreen;
                        }
                        else if (currentValueType == "JISUU") {
                            cell.Appearance.BackColor = System.Drawing.Color.Wheat;
                        }
                    }
                    else if (cell.Column.Key.StartsWith("SYUKEI_JISUU_")) {
                        if (currentValueType == "TUKI") {
                            cell.Appearance.BackColor = System.Drawing.Color.White;
                        }
                        else if (currentValueType == "GAKKI") {
                            cell.Appearance.BackColor = System.Drawing.Color.LightGreen;
                        }
                        else if (currentValueType == "JISUU") {
                            cell.Appearance.BackColor = System.Drawing.Color.Wheat;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// 左グリッド領域上でマウスダウンしたときのボタンチェック
        /// </summary>
        private void ugdLeft_MouseDown(object sender, MouseEventArgs e) {
            MouseButton = e.Button;
        }

        private void ugdLeft_AfterCellUpdate(object sender, CellEventArgs e) {
            // Only user edits, made while no load is running, mark the page as changed.
            if (!this._IsBusy) {
                this.IsEdit = true;
            }
        }

        private void uccFromDate_ValueChanged(object sender, EventArgs e) {
            if (!this._IsBusy) {
                this.IsEdit = true;
            }
        }

        private void uccToDate_ValueChanged(object sender, EventArgs e) {
            if (!this._IsBusy) {
                this.IsEdit = true;
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        private SectionDocument PreviewPrint(System.Drawing.Printing.PageSettings PageSettings, bool IsReduce, bool kyujitu) {
            FrmProgress formProgress = null;
            SectionDocument document = null;
            try {
                try {
                    formProgress = new FrmProgress();
                    formProgress.Show();
                    formProgress.Refresh();

                    // LoadData runs before the report is built, and the report then takes
                    // _gridDataOfSyukei as its data.
                    LoadData();

                    var targetReport = new RptSyuanSyukei();
                    // Report columns come from the same KyokaSumList as the grid.
                    targetReport.CreateReportObject(this._CurrentSettingValues.KyokaSumList,this._CurrentSettingValues);
                    targetReport.DataSource = _gridDataOfSyukei;
                    SetPageSettings(targetReport, PageSettings);
                    // Set after SetPageSettings so these margins and landscape orientation
                    // override the passed settings.
                    targetReport.PageSettings.Margins.Top = 0.5f;
                    targetReport.PageSettings.Margins.Bottom = 0.25f;
                    targetReport.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;

                    //印刷時は拡大縮小印刷を有効にする
                    if (IsReduce) {
                        // Scaled printing only when requested; Printout's first build passes
                        // false.
                        this.SetIsReduce(targetReport);
                    }
                    targetReport.Run();
                    // If building or running throws, the exception is caught here and the method
                    // returns null.
                    document = targetReport.Document;
                } catch (ApplicationException) {
                } catch {
                }
            } finally {
                // Close and Dispose each have their own try, so a failure in one doesn't skip the
                // other.
                if (formProgress != null) {
                    try {
                        formProgress.Close();
                    } catch (Exception) {
                    }
                    try {
                        formProgress.Dispose();
                    } catch (Exception) {
                    }
                }
            }

            return document;
        }

        /// <summary>
        /// 印刷プレビュー表示
        /// </summary>
        /// <param name="isPreview">プレビューフラグ</param>
        /// <param name="isReduce">印刷時は拡大縮小印刷を有効にする。プレビューはやらない。</param>
        /// <param name="JidoAll">自動部分全範囲印刷フラグ</param>
        /// <param name="from">開始タイトル日時</param>
        /// <param name="to">終了タイトル日時</param>
        private SectionDocument ReportPrintRequest(System.Drawing.Printing.PageSettings pageSettings, bool isPreview, bool isReduce, int JidoAll, int from, int to) {
            SectionDocument document = PreviewPrint(pageSettings, isReduce, isPreview);

            if (isPreview) {
                // A viewer is built only for a preview; a plain print just returns the document.
                this.CreatePreviewViewerDocument(document);
            }

            return document;
        }

        private void Printout() {
            //印刷プレビュー用フォームの表示
            FrmPrintPage frmPrint = new FrmPrintPage();
            frmPrint.QuatetoCache = this._quatetoCache;
            PrintCustomInfo.PdfSaveName = this.ulblTitle.Text;
            frmPrint.PrintCustomInfo = PrintCustomInfo;
            frmPrint.PreviewCloseMode = false;
            frmPrint.ListMode = true;
            // The first document is built without scaling; the handler hooked next rebuilds it
            // when print is pressed in the preview.
            frmPrint.ARDocument = PreviewPrint(GetDefaultPageSettings(), false, false);

            //印刷プレビューから印刷ボタンが押されたときに実行されるメソッド
            frmPrint.ReportPrintRequest += this.ReportPrintRequest;
            frmPrint.MyPrintDialog = this._PrintDialog;
            // Shown modally, so the page waits until the print form closes.
            DialogResult result = frmPrint.ShowDialog();
        }

        #region キー操作に関する部分
        private void ugdRight_KeyPress(object sender, KeyPressEventArgs e) {
            var grid = (UltraGrid)sender;

            try {
                if (grid.ActiveCell == null) return;

                // Enter moves the cursor, digits open edit mode when allowed, other printable keys
                // are swallowed, and control keys pass through.
                if (e.KeyChar == '\r') {
                    MoveCursor(grid);
                } else if (char.IsDigit(e.KeyChar)) {
                    if (IsKeyPressCanEnterEditMode(grid, e)) {
                        DoEnterEditMode(grid, e);
                    }
                } else {
                    if (!char.IsControl(e.KeyChar)) e.Handled = true;
                }
            } catch {
            }
        }

        private void ugdRight_KeyDown(object sender, KeyEventArgs e) {
            var grid = (UltraGrid)sender;

            try {
                // Arrow key handling runs first, then Tab cases below may override focus.
                SetActionCursorKeyOfGrid(grid, e);
                switch (e.KeyData) {
                    case Keys.Tab:
                        var activeCell = grid.ActiveCell;
                        if ((activeCell != null)) { //アクティブセルを取得                        					
                            int lastColumnIndex = grid.DisplayLayout.Bands[0].Columns.Count - 1;
                            int lastRowIndex = grid.Rows.Count - 1;

                            // Tab leaves the grid only from the last column of the last row; e.g.
                            // with 3 columns and 4 rows, that is column 2 of row 3.
                            if (activeCell.Column.Index.Equals(lastColumnIndex)) {
                                if (activeCell.Row.Index.Equals(lastRowIndex)) {
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true); /*ここで次の項目にフォーカスを送る*/
                                    e.Handled = true;
                                }
                            }
                        }
                        break;
                    case Keys.Tab | Keys.Shift:
                        var activeCell1 = grid.ActiveCell;
                        if ((activeCell1 != null)) { //アクティブセルを取得
                            int firstColumnIndex = 0;
                            // Shift+Tab leaves the grid only from column 0 of row 0.
                            if (activeCell1.Column.Index.Equals(firstColumnIndex)) {
                                if (activeCell1.Row.Index.Equals(0)) {
                                    this.SelectNextControl(this.ActiveControl, false, true, true, true); /*ここで前の項目にフォーカスを送る*/
                                    e.Handled = true;
                                }
                            }
                        }
                        break;
                }
            } catch {
            }
        }

        /// <summary>
        /// グリッド上でエンターを押下された場合
        /// </summary>
        /// <param name="grid"></param>
        private void MoveCursor(UltraGrid grid) {
            int targetRowIndex = 0;
            int lastRowIndex = grid.Rows.Count - 1;
            int targetColumnIndex = 0;
            var colCollection = GetColumnsCollectionArray(grid.DisplayLayout.Bands[0].Columns);
            // Only columns with a visible label and a key not starting with "HEAD_" are candidates
            // for movement.
            var _ugdcol = colCollection.Where(q => q.RowLayoutColumnInfo.LabelPosition != Infragistics.Win.UltraWinGrid.LabelPosition.None && !q.Key.StartsWith("HEAD_")).ToArray();
            int lastColumnIndex = _ugdcol.Count() - 1;

            // 末尾の非表示列を除外する
            for (int i = lastColumnIndex; i > 0; i--) {
                if (!_ugdcol[i].Hidden) break;
                lastColumnIndex--;
            }

            // The move rules come from the CursorMove setting, within rows 0 to last and columns 0
            // to lastColumnIndex.
            grid.ActiveCell = GetNextMoveCell(grid, targetRowIndex, lastRowIndex, targetColumnIndex, lastColumnIndex, _CurrentSettingValues.CursorMove);

            // Edit mode starts on the new cell so typing goes straight in.
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        #endregion

        #endregion
    }
}
