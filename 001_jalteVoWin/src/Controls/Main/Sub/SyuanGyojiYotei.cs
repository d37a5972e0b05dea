/*
 * Edits one month of event schedule entries kept in a user XML file, shows them in two card-style
 * grids side by side, and prints a yearly or monthly report. The constructor wires the navigation
 * panels and grid events and resolves the XML path. InitializeLoadData reads the XML into
 * _xelmDataOfYotei, SetupGrid builds the grid columns, and LoadGridData turns the calendar for
 * selectMonth and the stored XML entries into _gridDataOfGyoujiYotei, splitting it at the
 * sixteenth row. Saving writes those rows back into the XElement, saves the file, updates
 * DataContext through SetSyuanDataOfKyujitu and the base save, then rebuilds the screen. _IsBusy
 * keeps rebinding from raising IsEdit, and selGridName limits row highlighting while LoadGridData
 * activates today's row.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;

using jalteVo.Config;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Misc;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Data.Constants;
using jalteVo.Win.Forms;
using jalteVo.Win.Reports;

using Infragistics.Win.UltraWinGrid;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using Entity = jalteVo.Data.Entities;
using EntityT = jalteVo.Data.TeacherEntities;


namespace jalteVo.Win.Controls.Main.Sub {
    /// <summary>
    /// 集団設定編集コントロール
    /// </summary>
    public class SyuanGyojiYotei : SubHasGridTopBase {
        /// <summary>
        /// PRINTの出力帳票タイプ
        /// </summary>
        public enum PRINT_TYPE : int {
            /// <summary>
            /// Printout uses A3 paper for PRINT_OF_YEAR and A4 for any other value, and
            /// PreviewPrint picks the report class from this value.
            /// </summary>
            PRINT_OF_YEAR = 1,
            PRINT_OF_MONTH = 2
        }

        #region 定数定義

        /// <summary>
        /// Written back into the title label whenever the left navigation changes.
        /// </summary>
        private const string ___BASE_NAME = "行事予定";

        /// <summary>
        /// キーの文字列(インデックス)を抜き出すための文字
        /// </summary>
        private const char ___INDEX_DELIMITER = '_';

        /// <summary>
        /// Used only by the designer code to size both grids at 345 wide before SetupGrid sets
        /// their real widths.
        /// </summary>
        private const int ___GRID_WIDTH = 345;
        /// <summary>
        /// Left margin of ugdLeft; OnResize also subtracts it when it fills the remaining width
        /// with ugdRight.
        /// </summary>
        private const int ___GRID_LEFT_POSITION = 4;
        private const int ___GRID_TOP_POSITION = 0;
        /// <summary>
        /// Horizontal gap between the two grids, used both when placing ugdRight and when resizing
        /// it.
        /// </summary>
        private const int ___LEFT_RIGHT_SPACE_OFFSET = 28;
        private const int ___RIGHT_SPACE_OFFSET = 0;
        /// <summary>
        /// Subtracted from the body panel height so the grids stay one pixel short of the panel's
        /// bottom edge.
        /// </summary>
        private const int ___BOTTOM_SPACE_OFFSET = 1;
        #endregion 定数定義

        public RightNaviYotei _rightNavi;
        /// <summary>
        /// Month handed to GetCalenderMonth and GetCalenderYear; right-navi command 102 sets it
        /// from eventValue and command 103 resets it to 0, and only 0 makes LoadGridData select
        /// today's row.
        /// </summary>
        int selectMonth;
        bool isActiveteEvent;
        /// <summary>
        /// Non-empty only while LoadGridData activates today's row; ugd_BeforeRowActivate then
        /// ignores activations in the other grid, and the finally block clears it again.
        /// </summary>
        string selGridName = "";
        /// <summary>
        /// 集団設定(行事予定)ロジック
        /// </summary>
        SyuanGyojiYoteiLogic SyuanGyojiYoteiLogic = new SyuanGyojiYoteiLogic();
        /// <summary>
        /// 行事予定情報
        /// </summary>
        List<EntityT.YOTEI_DAT> _yoteiDataOfMonth;
        /// <summary>
        /// Days of the displayed month; element 0 supplies the month code, the fiscal year and the
        /// window title.
        /// </summary>
        List<CalenderData> _carenderDataOfMonth;
        /// <summary>
        /// Days of the whole year, used only to build the yearly report; PreviewPrint leaves nendo
        /// empty while this is still null.
        /// </summary>
        List<CalenderData> _calendarDataOfYear;
        List<CalenderData> _gyojiYoteiData;

        /// <summary>
        /// Single row list behind both grids; they bind filtered views of it, so edits in either
        /// grid land here and SaveData and the monthly report read it directly.
        /// </summary>
        List<GridDataOfGyoujiYotei> _gridDataOfGyoujiYotei;

        /// <summary>
        /// 行事予定のXMLパス
        /// </summary>
        private string _xmlPathOfYotei;
        /// <summary>
        /// 行事予定のXMLファイル
        /// </summary>
        private System.Xml.Linq.XElement _xelmDataOfYotei;
        /// <summary>
        /// 出力帳票タイプ
        /// </summary>
        PRINT_TYPE _selectPrintType;
        /// <summary>
        /// 年度
        /// </summary>
        private int _selNendo;
        /// <summary>
        /// リフェッシュ処理時にTrue
        /// </summary>
        private bool _IsBusy = false;

        /// <summary>
        /// 集団設定情報(週案画面)
        /// </summary>
        /// <param name="uctlLeftNavi"></param>
        /// <param name="uctlRightNavi"></param>
        public SyuanGyojiYotei(LeftNavi uctlLeftNavi, RightNaviYotei uctlRightNavi) {
            // Must run first, because every later step touches grids, panels or labels that it
            // creates.
            InitializeComponent();

            //ナビとイベントの登録
            _leftNavi = uctlLeftNavi;
            _rightNavi = uctlRightNavi;

            // The navis are set up before the change handlers are attached, so these setup calls
            // do not reach OnLeftNaviChanged or OnRightNaviChanged.
            InitializeLeftNavi();
            InitializeRightNavi();

            // Page code handed to the right navi; its meaning lies with RightNaviYotei.
            _rightNavi.subPageCode = 104;

            //印刷の初期化
            _PrintDialog = new PrintDialog();


            // The base class raises UpdateData, LeftNaviChanged and RightNaviChanged; each one is
            // routed to a handler in this control.
            this.Resize += new EventHandler(OnResize);
            this.UpdateData += new EventHandler(OnUpdateData);
            LeftNaviChanged += new EventHandler(OnLeftNaviChanged);
            RightNaviChanged += new EventHandler(OnRightNaviChanged);
            //グリッドにはイベントが繋がらないので個別に登録
            ugdLeft.CellChange += new CellEventHandler(ugd_CellChange);
            // Both grids share one set of handlers, and each handler tells the grids apart by its
            // sender.
            ugdLeft.BeforeRowActivate += new RowEventHandler(ugd_BeforeRowActivate);
            ugdLeft.BeforeRowDeactivate += new CancelEventHandler(ugd_BeforeRowDeactivate);
            ugdLeft.InitializeRow += new InitializeRowEventHandler(ugd_InitializeRow);

            ugdRight.CellChange += new CellEventHandler(ugd_CellChange);
            ugdRight.BeforeRowActivate += new RowEventHandler(ugd_BeforeRowActivate);
            ugdRight.BeforeRowDeactivate += new CancelEventHandler(ugd_BeforeRowDeactivate);
            ugdRight.InitializeRow += new InitializeRowEventHandler(ugd_InitializeRow);

            // ４０行予備のグリッド削除
            ugdBottom.Visible = false;

            //リフェッシュ時に必要な情報
            ulblTitle.Text = "行事予定表";

            // No title info items are used, so the title is built from the label text and an empty
            // item list.
            this._TitleInfoItems = new int[0];
            this.UpdateTitle(ulblTitle.Text, this.MakeTitleInfo(this._TitleInfoItems));
            
            // Only the path is resolved here; the XML itself is loaded later in
            // InitializeLoadData.
            _xmlPathOfYotei = SyuanGyojiYoteiLogic.GetXMLPathOfUserData(AppConfig.AppSettings.UserDataFileNameOfGyojiyotei);
            
        }

        #region Mainフレームから呼び出されるInterface
        /// <summary>  
        /// 左ナビ生成  
        /// </summary>  
        public override void InitializeLeftNavi() {
            // Grade, term and subject selectors don't apply to this screen, so they are collapsed.
            _leftNavi.grdGakunen.Visibility = Visibility.Collapsed;
            _leftNavi.grdGakki.Visibility = Visibility.Collapsed;
            _leftNavi.grdKyoka.Visibility = Visibility.Collapsed;              
        }

        /// <summary>  
        /// 右ナビ生成  
        /// </summary>  
        public override void InitializeRightNavi()
        {
            // suspendMode is on while the buttons and fiscal-year labels are filled in and is
            // turned off at the end; YearOfRelease must parse as an int or int.Parse throws.
            _rightNavi.suspendMode = true;
            _rightNavi.fncSave.Visibility = Visibility.Visible;
            _rightNavi.fncViewMonth.Visibility = Visibility.Visible;
            
            // 年度表示
            string year = AppConfig.AppSettings.YearOfRelease;
            // 今年度
            _rightNavi.txtViewMonthOfCurrent.Text = year + "年度";
            // 来年度
            _rightNavi.txtViewMonthOfNext.Text = (int.Parse(year) + 1).ToString() + "年度";
       
            _rightNavi.suspendMode = false;
        }
                
        #endregion Mainフレームから呼び出されるInterface

        /// <summary>
        /// 行文字列中からデータベース上で持っているインデックスを抜き出す
        /// </summary>
        /// <param name="colKeyName"></param>
        /// <returns></returns>
        private static int __GetUpperIndex(string colKeyName) {
            // Takes the third '_' part as a number; for "X_3_7" this gives 7. A key with fewer
            // than three parts throws IndexOutOfRangeException, and a part that is not a number
            // throws FormatException.
            string index = colKeyName.Split(___INDEX_DELIMITER)[2];
            return Convert.ToInt32(index);
        }

        /// <summary>
        /// 列文字列中からデータベース上で持っているインデックスを抜き出す
        /// </summary>
        /// <param name="colKeyName"></param>
        /// <returns></returns>
        private static int __GetLowerIndex(string colKeyName) {
            // Takes the second '_' part; for "X_3_7" this gives 3, with the same exceptions as
            // __GetUpperIndex.
            string index = colKeyName.Split(___INDEX_DELIMITER)[1];
            return Convert.ToInt32(index);
        }        

        #region SubBase抽象関数定義(フレームワーク実装)

        /// <summary>
        /// Both visible grids are reported to the base class; the hidden ugdBottom and ugdLeftB are
        /// left out.
        /// </summary>
        protected override UltraGrid[] FormGrids {
            get { return new UltraGrid[] { ugdLeft, ugdRight }; }
        }
        #endregion SubBase抽象関数定義(フレームワーク実装)

        /// <summary>
        /// 保存後にコントロールを初期化する
        /// </summary>
        public void ReInitialaizeControlOfSave() {
            // The order matters: a fresh DataContext and settings have to exist before the columns
            // are rebuilt and the saved data is bound again.
            ResetDataContext();
            SetCurrentSettingValues();
            SetupGrid();
            LoadGridData();
        }

        #region オーバーライドメソッド

        /// <summary>
        /// 前提データの初期化を行う
        /// </summary>
        public override void InitializeControl() {
            //共通部品
            SetCurrentSettingValues();
        }

        /// <summary>  
        /// Validateイベントが発火した時の処理  
        /// </summary>  
        /// <returns>Validationの成否</returns>  
        public override bool Validate() {
            // If there are unsaved edits the user is asked: Yes saves, No discards by marking the
            // cache valid and clearing IsEdit. Either way the method returns true, and exceptions
            // are rethrown.
            try {
                if (IsEdit) {
                    if (ShowYesNoMessage("データが登録されていません。登録しますか？")) {
                        //SaveDataの結果は関与しない。
                        SaveData();
                    }
                    else { 
                        _quatetoCache.IsValidate = true;
                        IsEdit = false;
                    }
                }
                return true;
            }
            catch (Exception) {
                throw;
            }
        }
        #endregion オーバーライドメソッド

        #region オーバーライド用メソッドコール系

        /// <summary>
        /// 読み込み・再読み込み
        /// </summary>
        protected override void InitializeLoadData() {            
            try {                
                // On failure only a message is shown, and _xelmDataOfYotei keeps its earlier
                // value, which is null on the first load.
                _xelmDataOfYotei = SyuanGyojiYoteiLogic.GetSettingXML(_xmlPathOfYotei);

            } catch (Exception ex) {
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 前準備
        /// </summary>
        protected override void PreLoadData() {
        }
                      
        /// <summary>
        /// 画面に表示するデータ(DataTable)の生成
        /// </summary>
        protected void InitializeGridData() {
        }

        #region グリッド関連

        /// <summary>
        /// グリッドを行・列目の名称からの非同期セットアップを行う。(アプリケーション実行時は1回限り。)
        /// </summary>
        protected override void SetupGrid() {
            // Set for the whole rebuild so that ugd_AfterCellUpdate does not treat layout changes
            // as user edits.
            _IsBusy = true;
            
            base.SetupGrid();

            //すでにバインドしていたら解除する
            ugdLeft.DataSource = null;
            // Unbinding first lets the band columns be rebuilt from scratch on every call.
            ugdRight.DataSource = null;

            SyuanGyojiYoteiLogic.SetScaleOfGrid(_CurrentSettingValues);

            ugdLeft.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
            ugdRight.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;

            #region グリッドレイアウトの初期化 左側のグリッド
            //Band件数ループ(※使わない場合でもバンドが1つはある)
            UltraGridBand band0 = ugdLeft.DisplayLayout.Bands[0];
            //カード型に変更  
            band0.RowLayoutStyle = RowLayoutStyle.GroupLayout;

            // Both bands receive the same columns, so the left and right halves of the month look
            // alike.
            SyuanGyojiYoteiLogic.AddDataColumn(DataContext, band0, null, false, false, _quatetoCache);
            // Two pixels beyond the card width keeps the card from being clipped; ugdRight copies
            // this width.
            _ugdLefWidth = band0.CardWidthResolved + 2;
           
            // 描画位置．   左端余地有り．
            ugdLeft.Top = ___GRID_TOP_POSITION;
            ugdLeft.Left = ___GRID_LEFT_POSITION;

            //高さは高さ
            ugdLeft.Height = pnlSubBody.Height - ___BOTTOM_SPACE_OFFSET;
            //右列を描画するために幅はGridの半分にする
            ugdLeft.Width = _ugdLefWidth;
            #endregion

            #region グリッドレイアウトの初期化 右側のグリッド
            //Band件数ループ(※使わない場合でもバンドが1つはある)
            UltraGridBand bandLeft = ugdRight.DisplayLayout.Bands[0];
            //カード型に変更  
            bandLeft.RowLayoutStyle = RowLayoutStyle.GroupLayout;
            SyuanGyojiYoteiLogic.AddDataColumn(DataContext, bandLeft, null, false, false, _quatetoCache);

            ugdRight.Top = ugdLeft.Top; // 左端余地撤廃
            // ugdRight starts after ugdLeft plus the 28-pixel gap; a left width of 347 puts it at
            // x = 375.
            ugdRight.Left = ugdLeft.Width + ___LEFT_RIGHT_SPACE_OFFSET;
            ugdRight.Height = ugdLeft.Height;
            ugdRight.Width = ugdLeft.Width;
            #endregion

            _IsBusy = false;

            // Input method editing is switched on for both grids so text can be typed in the cells
            // directly.
            ugdLeft.ImeMode = ImeMode.On;
            ugdRight.ImeMode = ImeMode.On;

        }



        /// <summary>
        /// グリッドに読み込んだControl上のデータを流し込む
        /// </summary>
        /// <returns></returns>
        protected override bool LoadGridData() {
            try{
            _IsBusy = true;

            // The month calendar and the year calendar come from the same selectMonth, so the
            // monthly and yearly reports stay on one period.
            _carenderDataOfMonth = SyuanGyojiYoteiLogic.GetCalenderMonth(selectMonth);
            _calendarDataOfYear = SyuanGyojiYoteiLogic.GetCalenderYear(selectMonth);
            // The month code in the settings is taken from the first calendar day, and the XML
            // lookup and the row building that follow use it.
            _CurrentSettingValues.TukiCd = _carenderDataOfMonth[0].YOTEI_DATE.Month;
            // Stored XML entries for the month are matched to its calendar days, and
            // GetGridDataOfGyojiYotei then makes one grid row per day.
            _yoteiDataOfMonth = SyuanGyojiYoteiLogic.GetYoteiDataOfMonthXML(_xelmDataOfYotei, _carenderDataOfMonth, _CurrentSettingValues);
            _gridDataOfGyoujiYotei = SyuanGyojiYoteiLogic.GetGridDataOfGyojiYotei(_yoteiDataOfMonth, _carenderDataOfMonth, _CurrentSettingValues);

            // The date of the sixteenth row is the split point: in a 31-day month days 1 to 16 go
            // to ugdLeft and days 17 to 31 go to ugdRight.
            DateTime leftDate = _gridDataOfGyoujiYotei[15].YOTEI_DATE;

            if (_gridDataOfGyoujiYotei.Count > 0) {
                ugdLeft.DataSource = new BindingSource(_gridDataOfGyoujiYotei.Where(q => q.YOTEI_DATE <= leftDate), null);
                ugdRight.DataSource = new BindingSource(_gridDataOfGyoujiYotei.Where(q => q.YOTEI_DATE > leftDate), null);
            }
            //ウィンドウのタイトル          
            if (_carenderDataOfMonth.Count > 0) {
                DateTime dt = _carenderDataOfMonth[0].YOTEI_DATE;
                _selNendo = SyuanGyojiYoteiLogic.GetNendoByMonthByDateTime(dt);
                string nendo = _selNendo.ToString();
                string month = dt.Month.ToString();
                this.UpdateTitle(ulblTitle.Text, string.Format("{0}年度 {1}月", nendo, month));
            }


            // For the current month, today's row is activated: on day 10 this is ugdLeft row 9
            // (Day - 1), and on day 20 it is ugdRight row 3 (Day - 17), because the right grid
            // starts on day 17.
            if (selectMonth == 0) {
                DateTime dtnow = DateTime.Now;
                if (dtnow.Day <= 16)
                {
                    // Set before ActiveRow is assigned, so the highlight handler only reacts to
                    // the grid chosen here.
                    selGridName = "ugdLeft";
                    UltraGridRow row = ugdLeft.Rows[DateTime.Now.Day - 1];
                    ugdLeft.ActiveRow = row;
                }
                else
                {
                    selGridName = "ugdRight";
                    UltraGridRow row = ugdRight.Rows[DateTime.Now.Day - 17];
                    ugdRight.ActiveRow = row;
                }
            }
            else {
                // For any other month no row is preselected in either grid.
                ugdLeft.ActiveRow = null;
                ugdRight.ActiveRow = null;
            }
            }catch{

            }finally {
                // Cleared even if loading failed, so later row activations are highlighted in both
                // grids again.
                selGridName = "";
            }
            // These lines are reached on every path, so the method leaves _IsBusy and IsEdit false
            // and returns true even after an exception.
            _IsBusy = false;
            IsEdit = false;
            return true;
        }
        #endregion グリッド関連

        #endregion オーバーライド用メソッドコール系

        /// <summary>
        /// 保存処理
        /// </summary>
        protected override bool SaveData() {
            // The parameterless overload always asks the base save to show its message.
            return SaveData(true);
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        protected override bool SaveData(bool messageDisp) {

            // Counters passed by ref to Util.ShareLockAndThreadSleep, which uses them across
            // retries of the loop.
            int sharelockCount = 0;
            int sleepTime = 0;
            bool ret = false;

            // The loop runs again only on SqlCeException NativeError 25035 when the helper or the
            // user's retry answer allows it; every other outcome reaches a break.
            while (true) {

                // Reset on each pass; if an exception is caught, ret keeps whatever value it had
                // when the exception was thrown.
                ret = false;

                try {

                    // Grid rows are written into the in-memory XElement before the file save, so
                    // the file gets the current edits.
                    PreSaveData();
                    SyuanGyojiYoteiLogic.SetYoteiDataXML(_xelmDataOfYotei, _gridDataOfGyoujiYotei, _CurrentSettingValues);
                    PreSave();
                    // The edit flag is cleared before the file is written, so it stays false even
                    // if the file write fails.
                    IsEdit = false;
                    try {
                        ret = SaveXmlData(_xelmDataOfYotei, _xmlPathOfYotei);
                    } catch (Exception ex) {
                        throw ex;
                    }

                    // The DataContext update and the base save run only after the XML file has
                    // been saved; afterwards the whole screen is rebuilt from the saved data.
                    if (ret) {
                        SyuanGyojiYoteiLogic.SetSyuanDataOfKyujitu(DataContext, _gridDataOfGyoujiYotei, _CurrentSettingValues);
                        ret = base.SaveData(messageDisp);
                        ReInitialaizeControlOfSave();
                    }

                    break;

                } catch (System.Data.SqlServerCe.SqlCeException ex) {

                    if (ex.NativeError == 25035) {
                        if (Util.ShareLockAndThreadSleep(ref sharelockCount, ref sleepTime)) {
                            continue;
                        } else if (Util.RetryMessage()) {
                            continue;
                        }
                    }

                } catch (Exception ex) {
                    // Any other failure is only shown to the user and then ends the loop through
                    // the break below.
                    ShowExceptionMessage(ex);
                }

                break;
            }
            return ret;
        }

        /// <summary>
        /// 保存前の処理
        /// </summary>
        public void PreSave() {
            try {
                // Clears ugdLeft's active cell before saving; any exception here is ignored.
                ugdLeft.ActiveCell = null;
            } catch {
            }
        }

        protected override void OnResize(object sender, EventArgs e) {
            
            // Heights follow the body panel, and ugdRight takes the remaining width: with a 712
            // panel and a 347 left grid it gets 712 - (347 + 4 + 28) = 333.
            ugdLeft.Height = pnlSubBody.Height - ___BOTTOM_SPACE_OFFSET;
            ugdRight.Height = ugdLeft.Height;
            ugdRight.Width = pnlSubBody.Width - (ugdLeft.Width + ___GRID_LEFT_POSITION + ___LEFT_RIGHT_SPACE_OFFSET);
            ugdRight.Height = ugdLeft.Height;
         }
        
        /// <summary>
        /// The save button only saves after confirmation when there are edits; otherwise it reports
        /// that the data is already registered.
        /// </summary>
        private void OnUpdateData(object sender, EventArgs e) {
            //データチェンジのフラグがたっていいたら保存ボタンが効くように
            if (IsEdit) {
                if (ShowYesNoMessage("表示されている行事予定の設定を保存しますか？"))
                {
                    SaveData();
                }
            }
            else {
                ShowNotifyInformationMessage("既に登録済みです。");
            }
        }      

        /// <summary>
        /// 左ナビが変更された時発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLeftNaviChanged(object sender, EventArgs e)
        {
            // Resets the title, then rebuilds the columns before LoadData, because the column
            // layout depends on the current settings.
            ulblTitle.Text = SyuanGyojiYotei.___BASE_NAME;
            //使われない子を操作不能にする
            RefreshRightNavi();

            this.SetupGrid();
            this.LoadData();
        }

        /// <summary>
        /// 右ナビが変更された時発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRightNaviChanged(object sender, EventArgs e) {

            // Runs first so that pending edits are saved or discarded before any print or month
            // change.
            Validate();

            // Command 100 prints the yearly report, 101 the monthly report, 102 loads the month in
            // eventValue, and 103 goes back to the current month (selectMonth 0).
            if (((NaviEventArgs)e).eventCommand == 100) {
                _selectPrintType = PRINT_TYPE.PRINT_OF_YEAR;
                if(!IsEdit) { Printout(); } else if (this.Validate()) { Printout(); }
            }
            if (((NaviEventArgs)e).eventCommand == 101) {
                _selectPrintType = PRINT_TYPE.PRINT_OF_MONTH;
                if (!IsEdit) { Printout(); } else if (this.Validate()) { Printout(); }
            }
            if (((NaviEventArgs)e).eventCommand == 102) {
                selectMonth = ((NaviEventArgs)e).eventValue;
                this.LoadData();
            }
            if (((NaviEventArgs)e).eventCommand == 103) {
                selectMonth = 0;
                this.LoadData();
            }
        }

        /// <summary>
        /// グリッドに関連したイベントの発生がトリガー
        /// </summary>
        #region グリッドイベント系
        private void ugd_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Colors the day and weekday cells red when KYUJITU_FLG is true, and only on first
        /// initialization; later toggles are colored by ugd_CellChange.
        /// </summary>
        private void ugd_InitializeRow(object sender, InitializeRowEventArgs e) {
            //まだ殺されてなくてかつ休日デフォルト値がTrueだったら初期化

            if (!e.ReInitialize) {
                // 行日付フォントを初期化前のままにしておいて、
                // 早回しバグで時々休日の日付が黒文字になる現象を排除
                object obj = e.Row.Cells["KYUJITU_FLG"].Value;
                if(obj != null) {
                    if ((bool)obj == true) {
                        e.Row.Cells["DAY"].Appearance.ForeColor = Color.Red;
                        e.Row.Cells["WEEK_NAME"].Appearance.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Attached to both grids in InitializeComponent; while _IsBusy is set during setup or
        /// loading, cell updates are not counted as edits.
        /// </summary>
        private void ugd_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // 行初期化中は、検知しないように修正
            if (!_IsBusy) { IsEdit = true; }
        }

        /// <summary>
        /// Toggling KYUJITU_FLG recolors the row's day and weekday cells right away; bool.Parse
        /// throws if the cell text is not "True" or "False".
        /// </summary>
        private void ugd_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "KYUJITU_FLG") {
                if (bool.Parse(e.Cell.Text)) {
                    e.Cell.Row.Cells["DAY"].Appearance.ForeColor = Color.Red;
                    e.Cell.Row.Cells["WEEK_NAME"].Appearance.ForeColor = Color.Red;
                }
                else {
                    e.Cell.Row.Cells["DAY"].Appearance.ForeColor = Color.Black;
                    e.Cell.Row.Cells["WEEK_NAME"].Appearance.ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// 以前アクティブだった行の背景色を戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugd_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // Removes the selection back color from the four data cells of the row being left.
            UltraGrid grid = ((UltraGrid)sender);
            grid.ActiveRow.Cells["KYUJITU_FLG"].Appearance.ResetBackColor();
            grid.ActiveRow.Cells["WEEK_NAME"].Appearance.ResetBackColor();
            grid.ActiveRow.Cells["DAY"].Appearance.ResetBackColor();
            grid.ActiveRow.Cells["NAIYO"].Appearance.ResetBackColor();
        }
        /// <summary>
        /// アクティブした時の背景色変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugd_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // While LoadGridData preselects today's row, activations in the other grid are
            // ignored.
            if (selGridName != "" && ((UltraGrid)sender).Name != selGridName) {
                return;
            }

            e.Row.Cells["KYUJITU_FLG"].Appearance.BackColor = Constants.INPUT_SENTAKU_BACKCOLOR;
            e.Row.Cells["WEEK_NAME"].Appearance.BackColor = Constants.INPUT_SENTAKU_BACKCOLOR;
            e.Row.Cells["DAY"].Appearance.BackColor = Constants.INPUT_SENTAKU_BACKCOLOR;
            e.Row.Cells["NAIYO"].Appearance.BackColor = Constants.INPUT_SENTAKU_BACKCOLOR;
            // Clearing the other grid's active row keeps at most one highlighted row across both
            // halves of the month.
            if (((UltraGrid)sender).Name == "ugdLeft")
            {
                ugdRight.ActiveRow = null;
            }
            else
            {
                ugdLeft.ActiveRow = null;
            }             
        }
        #endregion グリッドイベント系
                        
        /// <summary>
        /// CtrlPのメソッド
        /// </summary>
        private void Printout() {

            // The preview form is disposed when the dialog closes, and its paper size follows
            // _selectPrintType.
            using (var frm = new FrmPrintPage()) {

                frm.QuatetoCache = this._quatetoCache;
                PrintCustomInfo.PdfSaveName = ulblTitle.Text;
                if (this._selectPrintType == PRINT_TYPE.PRINT_OF_YEAR) {
                    PrintCustomInfo.PaperKind = PaperKind.A3;
                } else {
                    PrintCustomInfo.PaperKind = PaperKind.A4;
                }
                frm.PrintCustomInfo = PrintCustomInfo;

                frm.PreviewCloseMode = false;

                frm.ListMode = true;
                // The first document uses the default page settings with no reduction; the form
                // calls ReportPrintRequest back when it needs a new document to print or preview.
                frm.ARDocument = this.PreviewPrint(this.GetDefaultPageSettings(), false,false);
                frm.ReportPrintRequest += new ReportPrint(this.ReportPrintRequest);
                frm.MyPrintDialog = _PrintDialog;

                var result = frm.ShowDialog();
            }   
        }

        /// <summary>
        /// プレビュー
        /// </summary>
        /// <param name="PageSettings"></param>
        /// <param name="IsReduce"></param>
        /// <returns></returns>
        private SectionDocument PreviewPrint(System.Drawing.Printing.PageSettings PageSettings, bool IsReduce,bool Kyujitu) {
            
            // A progress window stays open while the report is built and is closed and disposed in
            // finally, each step inside its own try so cleanup cannot throw.
            FrmProgress progMsg = null;
            SectionDocument arDoc = null;

            try {
                progMsg = new FrmProgress();
                progMsg.Show();
                progMsg.Refresh();

                string nendo = "";
                // The fiscal year text comes from _selNendo, which LoadGridData sets, and stays
                // empty while no year calendar has been loaded.
                if (_calendarDataOfYear != null) {
                    DateTime dt = _carenderDataOfMonth[0].YOTEI_DATE; 
                    nendo = _selNendo.ToString();
                }

                switch (this._selectPrintType) {
                    //年間帳票の場合
                    case PRINT_TYPE.PRINT_OF_YEAR:
                        {
                            // The yearly report reads the whole year's entries from the XML into a
                            // DataTable and prints on A3 in landscape.
                            List<EntityT.YOTEI_DAT> yoteiDatSettings = SyuanGyojiYoteiLogic.GetYoteiDataOfYearXML(_xelmDataOfYotei, _calendarDataOfYear, _CurrentSettingValues);
                            System.Data.DataTable tb = SyuanGyojiYoteiLogic.GetGridDataOfGyojiYoteiOfYear(yoteiDatSettings, _calendarDataOfYear, _CurrentSettingValues);

                            var rpt = new RptGyojiYoteiOfYear();
                            rpt.CreateReportObject(nendo, _CurrentSettingValues);

                            rpt.DataSource = tb;
                            rpt.PageSettings.PaperKind = PaperKind.A3;
                            rpt.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;

                            if (IsReduce) {
                                SetIsReduce(rpt);
                            }

                            rpt.Run();
                            arDoc = rpt.Document;

                            break;
                        }
                    case PRINT_TYPE.PRINT_OF_MONTH: {

                        // The monthly report binds the grid rows directly, so it shows unsaved
                        // edits as well.
                        var rpt = new RptGyojiYoteiOfMonth();
                        rpt.CreateReportObject(nendo, _CurrentSettingValues);

                        rpt.DataSource = _gridDataOfGyoujiYotei;
                        rpt.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Default;

                        if (IsReduce) {
                            SetIsReduce(rpt);
                        }

                        rpt.Run();
                        arDoc = rpt.Document;

                        break;
                    }
                }

            } catch (ApplicationException ex) {
                // ドキュメント未選択
            } catch (Exception ex) {
            } finally {
                if (progMsg != null) {
                    try { progMsg.Close(); } catch (Exception) { }
                    try { progMsg.Dispose(); } catch (Exception) { }
                }
            }
            // Null when the build throws or when _selectPrintType matches neither case.
            return arDoc;
        }

        /// <summary>
        /// Callback for the print form: it rebuilds the document, passing isReduce as IsReduce and
        /// isPreview as the third argument, and builds a preview viewer when isPreview is true.
        /// </summary>
        private SectionDocument ReportPrintRequest(System.Drawing.Printing.PageSettings pageSettings, bool isPreview, bool isReduce, int JidoAll, int from, int to) {
            var doc = PreviewPrint(pageSettings,isReduce,isPreview);
            if (isPreview) {
                this.CreatePreviewViewerDocument(doc);  //フォーム生成
            }
            return doc;
        }

        #region Component Designer generated code
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer component container, then lets the base class release the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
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
            this.ugdBottom.BeginInit();
            this.pnlSubBody.SuspendLayout();
            this.ugdLeft.BeginInit();
            this.ugdRight.BeginInit();
            this.ugdLeftB.BeginInit();
            this.pnlSubHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugdBottom
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdBottom.DisplayLayout.Appearance = appearance1;
            this.ugdBottom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdBottom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdBottom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdBottom.DisplayLayout.GroupByBox.Hidden = true;
            this.ugdBottom.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdBottom.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdBottom.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdBottom.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ugdBottom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdBottom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ugdBottom.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdBottom.DisplayLayout.Override.CellAppearance = appearance5;
            this.ugdBottom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdBottom.DisplayLayout.Override.CellPadding = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdBottom.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance7.TextHAlignAsString = "Left";
            this.ugdBottom.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ugdBottom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdBottom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ugdBottom.DisplayLayout.Override.RowAppearance = appearance8;
            this.ugdBottom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdBottom.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ugdBottom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdBottom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            // 
            // pnlSubBody
            // 
            this.pnlSubBody.Location = new System.Drawing.Point(0, 60);
            this.pnlSubBody.Size = new System.Drawing.Size(712, 482);
            this.pnlSubBody.Controls.SetChildIndex(this.ugdLeftB, 0);
            this.pnlSubBody.Controls.SetChildIndex(this.ugdLeft, 0);
            this.pnlSubBody.Controls.SetChildIndex(this.ugdRight, 0);
            this.pnlSubBody.Controls.SetChildIndex(this.ugdBottom, 0);
            // 
            // ugdLeft
            // 
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeft.DisplayLayout.Appearance = appearance10;
            this.ugdLeft.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeft.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.GroupByBox.Hidden = true;
            this.ugdLeft.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeft.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeft.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.ugdLeft.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeft.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeft.DisplayLayout.Override.CellAppearance = appearance14;
            this.ugdLeft.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdLeft.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance16.TextHAlignAsString = "Left";
            this.ugdLeft.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.ugdLeft.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeft.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.ugdLeft.DisplayLayout.Override.RowAppearance = appearance17;
            this.ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeft.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.ugdLeft.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdLeft.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdLeft.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdLeft.Size = new System.Drawing.Size(___GRID_WIDTH, 516);
            this.ugdLeft.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugd_AfterCellUpdate);
            // 
            // ugdRight
            // 
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdRight.DisplayLayout.Appearance = appearance19;
            this.ugdRight.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.GroupByBox.Hidden = true;
            this.ugdRight.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdRight.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdRight.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdRight.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.ugdRight.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdRight.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdRight.DisplayLayout.Override.CellAppearance = appearance23;
            this.ugdRight.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdRight.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance25.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance25.TextHAlignAsString = "Left";
            this.ugdRight.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.ugdRight.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdRight.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.ugdRight.DisplayLayout.Override.RowAppearance = appearance26;
            this.ugdRight.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdRight.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.ugdRight.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdRight.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdRight.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdRight.Location = new System.Drawing.Point(356, 0);
            this.ugdRight.Size = new System.Drawing.Size(___GRID_WIDTH, 516);
            this.ugdRight.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugd_AfterCellUpdate);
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
            // ulblTitle
            // 
            this.ulblTitle.Text = "行事予定表";

            // 
            // SyuanGyojiYotei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SyuanGyojiYotei";
            this.ugdBottom.EndInit();
            this.pnlSubBody.ResumeLayout(false);
            this.ugdLeft.EndInit();
            this.ugdRight.EndInit();
            this.ugdLeftB.EndInit();
            this.pnlSubHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
