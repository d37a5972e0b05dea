/*
 * Drives a timetable editing screen. ugdLeft shows one of ten timetables, chosen in
 * cmbJikanwariNo, as a grid whose YOUBI_ cells hold subject codes. Rows come from
 * SyuanJikanwariLogic.GetGridDataOfJikanwari into _gridDataOfJikanwari and are bound through a
 * BindingSource. Left clicks place or remove SelectKyoka, and SaveData writes the rows back
 * through SetJikanwariData. Cell and date edits set bc to true unless _IsBusy is set, and bc
 * decides whether Validate, OnUpdateData and printing ask to save first. SetupGrid clears the
 * binding, so callers load or rebind afterwards, and printing builds an ActiveReports document
 * from the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data.Enums;
using jalteVo.Data.Entities;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using System.Drawing.Printing;
using System.Data.SqlServerCe;
using jalteVo.Logic.Extensions;
using GrapeCity.ActiveReports.Document;
using jalteVo.Data.Constants;

namespace jalteVo.Win.Controls.Main.Sub
{
    public partial class SyuanJikanwari : SubHasGridBase
    {
        # region 定数
        /// <summary>
        /// 制御ブロック基本名
        /// </summary>
        private const string ___BASE_NAME = "時間割";

        /// <summary>
        /// 右ヘッダービューの最大表示カウント
        /// </summary>
        private const int ___RIGHTHEADER_VIEW_COUNT_MAX = 5;

        /// <summary>
        /// 中央ヘッダーの行数初期値
        /// </summary>
        private const int ___MIDDLEHEADER_COUNT_DEFAULT = 5;

        /// <summary>
        /// 中央グリッドの列スパン数
        /// </summary>
        private const int ___MIDDLEGRID_COLSPAN = 12;

        /// <summary>
        /// 中央グリッドの分割数初期値
        /// </summary>
        private const int ___MIDDLEGRID_DIVIDECOUNT_DEFAULT = 1;

        /// <summary>
        /// 列キー名インデックス用区切り文字
        /// </summary>
        private const char ___INDEX_DELIMITER = '_';

        /// <summary>
        /// 英数Mask型入力用
        /// </summary>
        private const string ___MASKINPUT_ALPHA = ">?";

        /// <summary>
        /// 数値Mask型入力用
        /// </summary>
        private const string ___MASKINPUT_NUMBER = "999";

        /// <summary>
        /// 教科実数表示領域の縦幅
        /// </summary>
        private const int ___KYOKA_JISUU_HEIGHT_NOMAL = 120;

        /// <summary>
        /// 教科実数表示領域の縦幅(大)
        /// </summary>
        private const int ___KYOKA_JISUU_HEIGHT_LARGE = 180;
        # endregion

        /// <summary>
        /// Right navi passed to the constructor; its buttons, weekend radio buttons and subject
        /// list box are set from this control.
        /// </summary>
        public jalteVo.Win.Controls.Main.Navi.RightNaviSyuan _rightNavi;
        /// <summary>
        /// Rows shown in ugdLeft: replaced on each LoadGridData, rebound after a weekend toggle,
        /// copied into the data context by SetJikanwariData and used as the report's DataSource.
        /// </summary>
        private List<GridDataOfJikanwari> _gridDataOfJikanwari;
        private List<JisuuDataEachOfKyoka> _gridDataOfJisuu;
        /// <summary>
        /// All configured subjects, read in InitializeControl; KyokaList and KyokaSumList in the
        /// settings are derived from it.
        /// </summary>
        private List<KyokaData> _kyokaData;
        /// <summary>
        /// While true, the AfterCellUpdate and date ValueChanged handlers leave bc alone, so values
        /// written while grids are rebuilt or loaded do not count as user edits.
        /// </summary>
        private bool _IsBusy;
        /// <summary>
        /// Zero-based index last chosen in cmbJikanwariNo.
        /// </summary>
        private int _jikanwariNo;

        /// <summary>
        /// Logic objects created once per control and reused for every load, save and layout call.
        /// </summary>
        private SyuanLogic SyuanLogic = new SyuanLogic();
        private SyuanJikanwariLogic SyuanJikanwariLogic = new SyuanJikanwariLogic();
        private SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();

        private List<TopJikanwariJikansuuData> _jikansuuDataList = new List<TopJikanwariJikansuuData>();

        /// <summary>
        /// Subject code written by a left click on ugdLeft; set from the right navi or the subject
        /// window. At 0 a click writes nothing.
        /// </summary>
        public byte SelectKyoka { get; set; }

        public int SelectClass { get; set; }

        # region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SyuanJikanwari(jalteVo.Win.Controls.Main.Navi.LeftNavi uctlLeftNavi, jalteVo.Win.Controls.Main.Navi.RightNaviSyuan uctlRightNavi)
        {
            // Designer setup runs before the navis are configured and before the extra handlers
            // below are attached.
            InitializeComponent();

            this._leftNavi = uctlLeftNavi;
            this._rightNavi = uctlRightNavi;

            // Both navi setups read and write base-class state such as _quatetoCache and
            // _CurrentSettingValues, so those must be available by this point.
            this.InitializeLeftNavi();
            this.InitializeRightNavi();

            _rightNavi.subPageCode = 104;

            // The same PrintDialog instance is handed to every FrmPrintPage that Printout opens.
            _PrintDialog = new PrintDialog();
            this.pnlSubFooter.Visible = false;            

            // Base-class events for the save command and navi changes go to the handlers below;
            // ugdRight key handling is attached here rather than in the designer.
            this.UpdateData += new EventHandler(OnUpdateData);
            this.LeftNaviChanged += new EventHandler(OnLeftNaviChanged);
            this.RightNaviChanged += new EventHandler(OnRightNaviChanged);
            this.ugdLeft.AfterCellActivate += new EventHandler(ugdLeft_AfterCellActivate);

            this.ugdRight.KeyPress += new KeyPressEventHandler(ugdRight_KeyPress);
            this.ugdRight.KeyDown += new KeyEventHandler(ugdRight_KeyDown);
        }
        # endregion

        /// <summary>
        /// 市設定の左ナビ制御
        /// </summary>
        public override void InitializeLeftNavi()
        {
            // grdGakunen, grdGakki and grdKyoka are not used by this screen, so they are collapsed
            // each time the left navi is initialized.
            this._leftNavi.grdGakunen.Visibility = System.Windows.Visibility.Collapsed;
            this._leftNavi.grdGakki.Visibility = System.Windows.Visibility.Collapsed;
            this._leftNavi.grdKyoka.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// 市設定の右ナビ制御
        /// </summary>
        public override void InitializeRightNavi()
        {
            //ナビイベント抑止
            this._rightNavi.suspendMode = true;

            // Save, print, clear, settings and subject-window buttons are shown; fncKyolaList and
            // fncDispJisseki are hidden.
            this._rightNavi.fncSave.Visibility = System.Windows.Visibility.Visible;
            this._rightNavi.fncPrint.Visibility = System.Windows.Visibility.Visible;
            this._rightNavi.fncKyolaList.Visibility = System.Windows.Visibility.Collapsed;
            this._rightNavi.fncClear.Visibility = System.Windows.Visibility.Visible;
            this._rightNavi.fncSettei.Visibility = System.Windows.Visibility.Visible;
            this._rightNavi.fncDispSelectKyoka.Visibility = System.Windows.Visibility.Visible;
            this._rightNavi.fncDispJisseki.Visibility = System.Windows.Visibility.Collapsed;

            // The weekend flag from the app record is copied into the current settings and into
            // the matching radio button, so the two agree at start.
            if (this._quatetoCache.AppRecodeData.IsDispWeekend)
            {
                this._CurrentSettingValues.IsDispWeekend = BOOL_YES_NO.YES;
                this._rightNavi.rbtnDispWeekend_1.IsChecked = true;
            }
            else
            {
                this._CurrentSettingValues.IsDispWeekend = BOOL_YES_NO.NO;
                this._rightNavi.rbtnDispWeekend_2.IsChecked = true;
            }

            //ナビイベント抑止解除
            this._rightNavi.suspendMode = false;
        }

        /// <summary>
        /// 戻る処理制御( 前パネルから戻った際の処理をユーザコントロールに記述)
        /// </summary>
        public override void InitialaizeReturnControl()
        {
            // Order matters: the data context is reset first, settings are refreshed before master
            // data and layout read them, and the grid is rebuilt before data is loaded into it.
            ResetDataContext();
            this.SetCurrentSettingValues();
            this.InitializeLoadData();
            this.SetupGrid();
            this.LoadData();
        }

        /// <summary>
        /// 初期制御
        /// </summary>
        public override void InitializeControl()
        {
            try
            {
                this.SetCurrentSettingValues();
                this.ulblTitle.Text = "時間割の設定";
                // Setting index 0 raises SelectedIndexChanged, which stores the index and calls
                // LoadData.
                this.cmbJikanwariNo.SelectedIndex = 0;

                // No extra title items for this screen, so MakeTitleInfo receives an empty array.
                this._TitleInfoItems = new int[] {
                };

                UpdateTitle(ulblTitle.Text, this.MakeTitleInfo(this._TitleInfoItems));

                // KyokaList holds what GetKyokaDataByNotEmpty returns and feeds the grid drop-down
                // and the right navi list; KyokaSumList is searched by code when cells are
                // colored.
                this._kyokaData = this.SetteiSyuanKyokaLogic.GetSetteiKyokaList(this.DataContext, _CurrentSettingValues, false);
                this._CurrentSettingValues.KyokaList = this.SyuanJikanwariLogic.GetKyokaDataByNotEmpty(_kyokaData);
                this._CurrentSettingValues.KyokaSumList = this.SyuanJikanwariLogic.GetKyokaSumData(_kyokaData);


                _rightNavi.ChangeKyokaListBoxItems(this._CurrentSettingValues.KyokaList);
            }
            catch (Exception ex)
            {
                // Failures during setup are shown to the user and not rethrown.
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 列キー名から上位列インデックスを取得
        /// </summary>
        /// <param name="colKeyName">列キー名</param>
        /// <returns>上位列インデックス</returns>
        private static int __GetUpperIndex(string colKeyName)
        {
            // Takes the third '_'-separated part: key "X_3_5" gives 5. A key with fewer than three
            // parts throws IndexOutOfRangeException, and a non-numeric part throws
            // FormatException.
            string indexStr = colKeyName.Split(___INDEX_DELIMITER)[2];
            return Convert.ToInt32(indexStr);
        }

        /// <summary>
        /// 列キー名から下位列インデックスを取得
        /// </summary>
        /// <param name="colKeyName">列キー名</param>
        /// <returns>下位列インデックス</returns>
        private static int __GetLowerIndex(string colKeyName)
        {
            // Takes the second '_'-separated part: key "X_3_5" gives 3.
            string indexStr = colKeyName.Split(___INDEX_DELIMITER)[1];
            return Convert.ToInt32(indexStr);
        }

        /// <summary>
        /// Button last pressed on ugdLeft; written by ugdLeft_MouseDown and read by
        /// ugdLeft_ClickCell.
        /// </summary>
        private MouseButtons MouseButton
        {
            get;
            set;
        }

        protected override UltraGrid[] FormGrids
        {
            // Grids the base class works on; a new array is built on each read.
            get { return new UltraGrid[] { this.ugdLeft, this.ugdRight }; }
        }

        /// <summary>
        /// 時間割表示用リスト項目
        /// </summary>
        private List<TopJikanwariData> _JikanwariList
        {
            get;
            set;
        }

        /// <summary>
        /// バリデートチェック
        /// </summary>
        /// <returns></returns> 
        public override bool Validate()
        {
            // Returns true only when pending edits existed and were saved. With nothing pending it
            // returns false, and the print path only calls it when bc is true.
            bool returnValue = false;

            try
            {
                if (bc == true)
                {
                    if (ShowYesNoMessage("データが登録されていません。登録しますか？") == true)
                    {
                        returnValue = SaveData();
                        // A failed save leaves bc true, so the next check asks again.
                        bc = !returnValue;
                    }
                    else
                    {
                        // Declining resets the data context, marks the cache as validated, clears
                        // bc and returns false.
                        ResetDataContext();
                        _quatetoCache.IsValidate = true;
                        bc = false;
                        returnValue = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnValue;
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        protected override void InitializeLoadData()
        {
            // Loads the master list into the settings; an exception is shown, not rethrown, so a
            // following SetupGrid still runs.
            try
            {
                // マスタ取得
                _CurrentSettingValues.JissuMasterList = SyuanLogic.GetJisuuMasterData(this._CurrentSettingValues);
                
            }
            catch (System.Exception exc)
            {
                ShowExceptionMessage(exc);
            }
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        protected override void SetupGrid()
        {
            //大フォントレイアウト対応
            SetCurrentSettingValues();
            // Scale values are set on the settings before the base layout and the column setup
            // read them.
            SyuanLogic.SetScaleOfGrid(this._CurrentSettingValues);
            // _IsBusy stays true until the end, so column and value-list changes made here do not
            // set bc.
            _IsBusy = true;
            base.SetupGrid();

            // Both grids lose their binding here, so callers must load or rebind
            // _gridDataOfJikanwari afterwards. ugdRight stays hidden on this screen.
            this.ugdLeft.DataSource = null;
            this.ugdRight.DataSource = null;
            this.ugdRight.Visible = false;
            
            this.ugdLeft.Dock = DockStyle.Top;
            this.ugdLeft.Width = 500;
            this.ugdLeft.Size = new System.Drawing.Size(500, 330);
            this.ugdLeft.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;

            // Column layout lets the logic place columns by row-layout position; rows default to
            // 50 pixels and columns to 80 before the column setup.
            UltraGridBand gdLeftBand0 = this.ugdLeft.DisplayLayout.Bands[0];
            gdLeftBand0.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            this.ugdLeft.DisplayLayout.Override.DefaultRowHeight = 50;
            this.ugdLeft.DisplayLayout.Override.DefaultColWidth = 80;

            SyuanJikanwariLogic.SetScaleOfGrid(this._CurrentSettingValues);
            UltraGridBand gdLBand0 = this.ugdLeft.DisplayLayout.Bands[0];
            gdLBand0.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            // SetColumnValueList later attaches the subject list to any column whose key contains
            // YOUBI_ or KYOKA_CD.
            this.SyuanJikanwariLogic.AddDataColumnOfJikanwari(gdLBand0, null, false, false, _CurrentSettingValues);

            // Active and selected appearances are disabled, or made transparent with black text,
            // so the per-cell subject colors set on click and on row initialization stay visible
            // on the active or selected row.
            this.ugdLeft.DisplayLayout.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.bf.DisplayLayout.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;

            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.Color.Black;
            this.ugdRight.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.Color.Black;
            this.bf.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.Color.Black;
            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.Transparent;
            this.ugdRight.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.Transparent;
            this.bf.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.Transparent;

            this.ugdLeft.DisplayLayout.Override.SelectedRowAppearance.ForeColor = System.Drawing.Color.Black;
            this.ugdRight.DisplayLayout.Override.SelectedRowAppearance.ForeColor = System.Drawing.Color.Black;
            this.bf.DisplayLayout.Override.SelectedRowAppearance.ForeColor = System.Drawing.Color.Black;
            this.ugdLeft.DisplayLayout.Override.SelectedRowAppearance.BackColor = System.Drawing.Color.Transparent;
            this.ugdRight.DisplayLayout.Override.SelectedRowAppearance.BackColor = System.Drawing.Color.Transparent;
            this.bf.DisplayLayout.Override.SelectedRowAppearance.BackColor = System.Drawing.Color.Transparent;

            this.ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

            SetColumnValueList();
           
            
            // Matches the body panel height; OnResize repeats this on every resize.
            this.ugdLeft.Height = this.pnlSubBody.Height;

            //制御解除
            _IsBusy = false;
        }

        /// <summary>
        /// ドロップダウンの設定
        /// </summary>
        private void SetColumnValueList()
        {
            // Maps each subject code to its name, so cells store codes but display names; the
            // value 0 displays as ---.
            Infragistics.Win.ValueList kyoka_list = new Infragistics.Win.ValueList();

            kyoka_list.ValueListItems.Add(0, "---");

            // KyokaList must already be set; a null list throws from ToList.
            foreach (KyokaData data in _CurrentSettingValues.KyokaList.ToList())
            {
                kyoka_list.ValueListItems.Add(data.KYOKA_CD, data.KYOKA_NAME);
            }

            foreach (UltraGridColumn column in this.ugdLeft.DisplayLayout.Bands[0].Columns)
            {
                // Keys are matched with Contains, so any column whose key includes YOUBI_ or
                // KYOKA_CD anywhere gets the list and centered text.
                if (column.Key.Contains("YOUBI_") || column.Key.Contains("KYOKA_CD"))
                {
                    column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    column.ValueList = kyoka_list;
                }
            }
        }

        /// <summary>
        /// グリッドデータ取得・セットされる
        /// </summary>
        protected override bool LoadGridData()
        {
            try
            {
                _IsBusy = true;

                // The combo index goes through the settings so the logic loads the chosen
                // timetable: 0 for the first entry through 9 for the tenth.
                _CurrentSettingValues.SelectedIndexOfJikanwariList = cmbJikanwariNo.SelectedIndex;
                _gridDataOfJikanwari = this.SyuanJikanwariLogic.GetGridDataOfJikanwari(this.DataContext, _CurrentSettingValues);

                // Bound through a BindingSource over the list; ugdLeft_InitializeRow then colors
                // each row as the grid creates it.
                this.ugdLeft.DataSource = new System.Windows.Forms.BindingSource(_gridDataOfJikanwari, null);


            }
            catch
            {

            }
            // Any exception from loading is swallowed. _IsBusy is cleared either way and the
            // method always reports success; after a failure the previous list and binding stay in
            // place.
            _IsBusy = false;
            return true;
        }

        /// <summary>
        /// データの保存
        /// </summary>
        protected override bool SaveData()
        {
            // Retry counters are passed by ref to Util.ShareLockAndThreadSleep, which updates them
            // across passes of the loop.
            int shareErrRetryCount = 0;
            int sleepTime = 0;
            bool result = false;

            while (true)
            {
                // Each pass repeats the whole sequence: pre-save, copying grid rows into the data
                // context, clearing bc and the active cell, saving through the base class and
                // resetting the context.
                result = false;
                try
                {
                    //保存前処理
                    base.PreSaveData();

                    //データセット
                    this.SyuanJikanwariLogic.SetJikanwariData(this.DataContext, this._gridDataOfJikanwari, _CurrentSettingValues);

                    //保存後処理
                    this.bc = false;

                    PreSave();

                    result = base.SaveData();

                    this.ResetDataContext();
                }
                catch (SqlCeException exc)
                {
                    // This native error is retried, automatically while ShareLockAndThreadSleep
                    // returns true and then for as long as the user accepts RetryMessage.
                    // Declining falls through to break, and the method returns false.
                    if (exc.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref shareErrRetryCount, ref sleepTime))
                        {
                            continue;
                        }
                        else
                        {
                            if (Util.RetryMessage())
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // Any other SQL CE error, and any other exception, is shown once and ends
                        // the loop with result false.
                        ShowExceptionMessage(exc);
                    }
                }
                catch (Exception exc)
                {
                    ShowExceptionMessage(exc);
                }
                // Reached after a success or after a failure that is not retried; continue skips
                // this line for retries.
                break;
            }

            return result;
        }

        /// <summary>
        /// Called from SaveData after the rows are copied and before base.SaveData; any error from
        /// clearing the active cell is ignored.
        /// </summary>
        public void PreSave()
        {

            try
            {
                //セルをアクティブにしない
                this.ugdLeft.ActiveCell = null;
            }
            catch { }
        }

        /// <summary>
        /// 教科一覧取得
        /// </summary>
        /// <returns>教科一覧</returns>
        private List<KyokaData> _GetKyokaListBoxItems()
        {
            // Any exception yields an empty list instead of propagating.
            try
            {
                return this.SyuanJikanwariLogic.GetKyokaData(this.DataContext, _CurrentSettingValues);
            }
            catch
            {
            }

            return new List<KyokaData>();
        }

        private void OnUpdateData(object sender, EventArgs e)
        {
            // With pending edits the user is asked before saving; otherwise a notice says the data
            // is already registered.
            if (bc == true)
            {
                if (ShowYesNoMessage("表示されている時間割の設定を保存しますか？") == true)
                {
                    SaveData();
                }
            }
            else
            {
                ShowNotifyInformationMessage("既に登録済みです。");
            }
        }

        /// <summary>
        /// Only the left grid is resized; its height follows pnlSubBody.
        /// </summary>
        protected override void OnResize(object sender, EventArgs e)
        {
            this.ugdLeft.Height = this.pnlSubBody.Height;
        }

        /// <summary>
        /// 左ナビ変更時処理
        /// </summary>
        private void OnLeftNaviChanged(object sender, EventArgs e)
        {
            // SetupGrid clears the binding, so LoadData must follow it.
            this.ulblTitle.Text = "時間割の設定";
            this.RefreshRightNavi();
            this.SetupGrid();
            this.LoadData();
        }

        /// <summary>
        /// 右ナビ変更時処理
        /// </summary>
        private void OnRightNaviChanged(object sender, EventArgs e)
        {
            //教科選択のパネルを開く
            if (((NaviEventArgs)e).eventCommand == (byte)RIGHTNAVI_SYUAN_EVENT_TYPE.SelectKyoka_Show)
            {
                // Opens the subject window only when none exists, so repeated commands do not
                // stack windows.
                if (!IsOpenSelectKyokaWindow())
                    this.ShowSelectKyokaWindow(_CurrentSettingValues);
            }

            //選択している教科のセット
            if (((NaviEventArgs)e).eventCommand == (byte)RIGHTNAVI_SYUAN_EVENT_TYPE.Change_KYOKA)
            {
                // eventValue is cast to byte to match SelectKyoka.
                this.SelectKyoka = (byte)((NaviEventArgs)e).eventValue;
            }

            // Clear empties every YOUBI_ cell in every row and restores the base colors:
            // LightYellow, or LemonChiffon for YOUBI_6 and YOUBI_7.
            if (((NaviEventArgs)e).eventCommand == (byte)RIGHTNAVI_SYUAN_EVENT_TYPE.Clear)
            {
                foreach (UltraGridRow row in this.ugdLeft.Rows)
                {
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        if (cell.Column.Key.Contains("YOUBI_"))
                        {
                            cell.Value = null;
                            cell.Appearance.BackColor = System.Drawing.Color.LightYellow;
                            if (cell.Column.Key.Equals("YOUBI_6") || cell.Column.Key.Equals("YOUBI_7"))
                            {
                                cell.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
                            }
                        }
                    }
                }
            }
            // The weekend toggle rebuilds the columns and rebinds the list already in memory
            // instead of querying again.
            if (((NaviEventArgs)e).eventCommand == (byte)RIGHTNAVI_COMMON_EVENT_TYPE.DispWeekend_CHG)
            {
                this._IsBusy = true;
                this.SetupGrid();
                this.ugdLeft.DataSource = new System.Windows.Forms.BindingSource(_gridDataOfJikanwari, null);
                this._IsBusy = false;
            }
            //印刷
            if (((NaviEventArgs)e).eventCommand == (byte)RIGHTNAVI_COMMON_EVENT_TYPE.Print)
            {
                // With no pending edits, printing starts at once; otherwise Validate must save
                // successfully first.
                if (bc == false)
                {
                    //印刷
                    Printout();
                }
                else
                {
                    if (Validate() == true)
                    {
                        //印刷
                        Printout();
                    }
                }
            }
        }

        void ugd_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
        }
        private void ultraLabel1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A left click toggles the chosen subject: a cell already holding SelectKyoka is cleared,
        /// and any other cell receives it. JIGEN_VIEW cells and other mouse buttons are ignored.
        /// </summary>
        private void ugdLeft_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Column.Key.Equals("JIGEN_VIEW")) return;
            //左クリック時に選択された教科が入力されてた場合は、削除する
            if (this.MouseButton == MouseButtons.Left)
            {
                // The value is unboxed as int, so a non-null cell value here must be a boxed int.
                if ((e.Cell.Value != null) && (int)e.Cell.Value == this.SelectKyoka)
                {
                    e.Cell.Value = null;
                    // Cleared cells get the base color back: LightYellow, or LemonChiffon for
                    // YOUBI_6 and YOUBI_7.
                    e.Cell.Appearance.BackColor = System.Drawing.Color.LightYellow;
                    if (e.Cell.Column.Key.Equals("YOUBI_6") || e.Cell.Column.Key.Equals("YOUBI_7"))
                    {
                        e.Cell.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
                    }
                    return;
                }
                else
                {
                    // With SelectKyoka at 0 nothing is written.
                    if (this.SelectKyoka != 0)
                    {
                        e.Cell.Value = (int)this.SelectKyoka;

                        // 内訳表示 学校グループ用教科
                        var sum_list = _CurrentSettingValues.KyokaSumList;
                        // The color comes from the KyokaSumList entry whose KYOKA_SUM_CD_LIST
                        // contains the code, indexed by that entry's KYOKA_CD. For example, code
                        // 12 listed under an entry with KYOKA_CD 3 uses JIKANWARI_KYOKA_COLOR[3].
                        // With no match, the cell keeps its color.
                        KyokaData find_data = sum_list.Where(q => q.KYOKA_SUM_CD_LIST.Contains((int)e.Cell.Value)).FirstOrDefault();
                        if (find_data != null)
                        {
                            int kyokaCd = find_data.KYOKA_CD;

                            e.Cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[kyokaCd];
                        }


                    }
                }
            }
        }

        /// <summary>
        /// グリッドレイアウト初期化イベント
        /// </summary>
        private void ugdRight_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// グリッド行初期化イベント
        /// </summary>
        private void ugdRight_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        private void cmbJikanwariNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the index and reloads the chosen timetable; this also runs when
            // InitializeControl sets the index in code.
            _jikanwariNo = cmbJikanwariNo.SelectedIndex;

            this.LoadData();
        }
        private void cmbJikanwariNo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a user's choice, not for index changes made
            // in code, so the save prompt in Validate only appears then.
            this.Validate();
        }

        private void ugdRight_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Edits made while _IsBusy is set, or on a column with an empty key, do not set bc.
            if (_IsBusy)
                return;

            if (String.IsNullOrEmpty(e.Cell.Column.Key))
                return;

            if (!_IsBusy)
                bc = true;
        }

        /// <summary>
        /// Sums a KYOKA_ column over every row except the last and writes the total into the last
        /// row: values 2, 3 and empty give 5. Whether the total or null is written follows the last
        /// non-empty cell read: if it failed to parse, or no cell had a value, the last row gets
        /// null.
        /// </summary>
        private void CalcJisuu(string colName)
        {
            bool convert = false;
            int val = 0;
            int rowCount = ugdRight.Rows.Count;

            if (colName.Contains("KYOKA_"))
            {
                for (int i = 0; i < rowCount - 1; i++)
                {
                    if ((ugdRight.Rows[i].Cells[colName].Value != null) &&
   (ugdRight.Rows[i].Cells[colName].Value != DBNull.Value))
                    {
                        try
                        {
                            convert = true;
                            val += int.Parse(ugdRight.Rows[i].Cells[colName].Value.ToString());
                        }
                        catch
                        {
                            convert = false;
                        }
                    }
                }

                if (convert)
                {
                    ugdRight.Rows[rowCount - 1].Cells[colName].Value = val;
                }
                else
                {
                    ugdRight.Rows[rowCount - 1].Cells[colName].Value = null;
                }
            }
        }

        /// <summary>
        /// Runs as each row is initialized, including after every rebind, so colors for saved codes
        /// come back without a click. Cells with no matching KyokaSumList entry keep their
        /// appearance.
        /// </summary>
        private void ugdLeft_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            //行を走査し、教科が決められているものに関しては、背景色を変える。
            foreach(UltraGridCell cell in e.Row.Cells)
            {
                if (cell.Column.Key.Contains("YOUBI_") && cell.Value != null)
                {
                    // 内訳表示 学校グループ用教科
                    var sum_list = _CurrentSettingValues.KyokaSumList;
                    KyokaData find_data = sum_list.Where(q => q.KYOKA_SUM_CD_LIST.Contains((int)cell.Value)).FirstOrDefault();
                    if (find_data != null)
                    {
                        int kyokaCd = find_data.KYOKA_CD;

                        cell.Appearance.BackColor = Constants.JIKANWARI_KYOKA_COLOR[kyokaCd];
                    }
                }
            }
        }

        private void ugdLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the pressed button for ugdLeft_ClickCell, which reads it when the click
            // completes.
            this.MouseButton = e.Button;
        }

        private void ugdRight_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // An empty cell skips the check; any other value must pass IsNumeric, or a message is
            // shown and the update is cancelled.
            if (e.Cell.Value == null)
                return;
            string num = e.Cell.Value.ToString();
            if (!num.IsNumeric())
            {
                MessageBox.Show("数値を入力してください。");
                e.Cancel = true;
                return;
            }
        }

        private void ugdLeft_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (!_IsBusy)
                bc = true;
        }

        /// <summary>
        /// Date changes count as edits too; the designer hides both date pickers.
        /// </summary>
        private void uccFromDate_ValueChanged(object sender, EventArgs e)
        {
            if (!_IsBusy)
                bc = true;
        }

        private void uccToDate_ValueChanged(object sender, EventArgs e)
        {
            if (!_IsBusy)
                bc = true;
        }

        /// <summary>
        /// 帳票の出力設定
        /// </summary>
        private SectionDocument PreviewPrint(PageSettings PageSettings, bool IsReduce, bool kyujitu)
        {
            jalteVo.Win.Forms.FrmProgress frmProgress = null;

            SectionDocument arDocument = null;

            try
            {
                // The progress form is shown and repainted before the reload and report run, so it
                // is visible during the wait.
                frmProgress = new jalteVo.Win.Forms.FrmProgress();
                frmProgress.Show();
                frmProgress.Refresh();

                LoadData();


                var rpt = new jalteVo.Win.Reports.RptSyuanJikanwari();
                //viewerのタイトルを設定
                _CurrentSettingValues.SelectedTextOfWeekList = this.cmbJikanwariNo.Text;

                // The combo text stored in the settings just above is passed to CreateReportObject
                // as the viewer title; rows come from _gridDataOfJikanwari.
                rpt.CreateReportObject(this._CurrentSettingValues);
                rpt.DataSource = _gridDataOfJikanwari;

                // Margins set after SetPageSettings replace its top and bottom values.
                SetPageSettings(rpt, PageSettings);

                //ページの上余白と下余白を設定する。
                rpt.PageSettings.Margins.Top = 0.5f;
                rpt.PageSettings.Margins.Bottom = 0.25f;

                if (IsReduce)
                    SetIsReduce(rpt);

                rpt.Run();

                arDocument = rpt.Document;
            }
            catch (ApplicationException)
            {
            }
            catch
            {
            }
            finally
            {
                if (frmProgress != null)
                {
                    try
                    {
                        frmProgress.Close();
                    }
                    catch (Exception) { }
                    try
                    {
                        frmProgress.Dispose();
                    }
                    catch (Exception) { }
                }
            }

            // Returns null when any step fails, because every exception is swallowed. The progress
            // form is closed and disposed in finally either way, each step guarded on its own.
            return arDocument;
        }

        /// <summary>
        /// 帳票プレビューもしくは印刷
        /// </summary>
        private SectionDocument ReportPrintRequest(PageSettings pageSettings, bool isPreview, bool isReduce,
    int JidoAll, int from, int to)
        {
            // Called by FrmPrintPage through its ReportPrintRequest event to rebuild the document
            // with new page settings; a preview also loads the document into the viewer.
            SectionDocument arDocument = this.PreviewPrint(pageSettings, isReduce, isPreview);

            //プレビューの場合
            if (isPreview)
            {
                this.CreatePreviewViewerDocument(arDocument);
            }

            return arDocument;
        }

        /// <summary>
        /// 印刷
        /// </summary>
        private void Printout()
        {
            // The first document is built with default page settings and no reduction before the
            // dialog opens. The dialog can request rebuilt documents through ReportPrintRequest,
            // and ShowDialog returns only after it closes.
            var form = new jalteVo.Win.Forms.FrmPrintPage();
            form.QuatetoCache = this._quatetoCache;
            // The screen title becomes the PDF save name.
            this.PrintCustomInfo.PdfSaveName = this.ulblTitle.Text;
            form.PrintCustomInfo = this.PrintCustomInfo;
            form.PreviewCloseMode = false;
            form.ListMode = true;
            form.ARDocument = this.PreviewPrint(this.GetDefaultPageSettings(), false, false);

            form.ReportPrintRequest += new jalteVo.Win.Misc.ReportPrint(ReportPrintRequest);
            form.MyPrintDialog = this._PrintDialog;
            DialogResult result = form.ShowDialog();
        }

        private void ugdRight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach ugdRight: Enter moves the cursor, a digit may
            // start editing, other printable characters are dropped by setting Handled, and
            // control characters pass through.
            UltraGrid uGrid = (UltraGrid)sender;

            try
            {
                if (uGrid.ActiveCell == null)
                    return;

                // Character 13 is the carriage return sent by Enter.
                if (e.KeyChar == (char)13)
                {
                    //カーソルを移動
                    this.MoveCursor(uGrid);
                }
                else if (Char.IsDigit(e.KeyChar))
                {
                    //編集可能モードへ変更
                    if (IsKeyPressCanEnterEditMode(uGrid, e))
                        DoEnterEditMode(uGrid, e);
                }
                else
                {
                    if (Char.IsControl(e.KeyChar))
                        return;

                    e.Handled = true;

                }
            }
            catch
            { }
        }

        /// <summary>
        /// UGridキーダウン処理
        /// </summary>
        private void ugdRight_KeyDown(object sender, KeyEventArgs e)
        {
            // SetActionCursorKeyOfGrid handles cursor keys first. The switch then lets Tab leave
            // the grid from the last cell of the last row, and Shift+Tab from the first cell of
            // the first row, moving focus to the next or previous control.
            UltraGrid ug = (UltraGrid)sender;

            try
            {
                // カーソル移動制御
                this.SetActionCursorKeyOfGrid(ug, e);

                switch (e.KeyData)
                {
                    // KeyData includes modifiers, so this case matches plain Tab only.
                    case Keys.Tab:

                        UltraGridCell tabActiveCell = ug.ActiveCell;
                        if (tabActiveCell != null)
                        {
                            // maxCol counts every column in band 0, hidden ones included.
                            int maxCol = ug.DisplayLayout.Bands[0].Columns.Count - 1;
                            int maxRow = ug.Rows.Count - 1;
                            int colIndex = tabActiveCell.Column.Index;
                            if (colIndex.Equals(maxCol))
                            {
                                int rowIndex = tabActiveCell.Row.Index;
                                if (rowIndex.Equals(maxRow))
                                {
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    e.Handled = true;
                                }
                            }
                        }
                        break;

                    // Matches Shift+Tab with no other modifier.
                    case Keys.Tab | Keys.Shift:

                        UltraGridCell shiftTabActiveCell = ug.ActiveCell;
                        if (shiftTabActiveCell != null)
                        {
                            int colIndex = shiftTabActiveCell.Column.Index;
                            if (colIndex.Equals(0))
                            {
                                if (shiftTabActiveCell.Row.Index.Equals(0))
                                {
                                    this.SelectNextControl(this.ActiveControl, false, true, true, true);
                                    e.Handled = true;
                                }
                            }
                        }
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// カーソル位置移動
        /// </summary>
        /// <param name="grid">グリッド</param>
        private void MoveCursor(UltraGrid grid)
        {
            // Activates the next cell within all rows and the editable columns, in the direction
            // given by CursorMove, then enters edit mode.
            int startRow = 0, endRow = grid.Rows.Count - 1;
            int startCol = 0;

            UltraGridColumn[] allColumns = this.GetColumnsCollectionArray(grid.DisplayLayout.Bands[0].Columns);
            // Label-only columns and HEAD_ columns are left out of the cursor range.
            UltraGridColumn[] columns = allColumns.Where(q => (q.RowLayoutColumnInfo.LabelPosition != LabelPosition.LabelOnly) &&
                (!q.Key.StartsWith("HEAD_"))).ToArray();

            int maxCol1 = columns.Count() - 1;

            // Hidden columns are trimmed from the right end, and index 0 is never trimmed: with
            // five columns whose last two are hidden, maxCol goes from 4 to 2.
            for (int i = maxCol1; i > 0; i--)
            {
                if (columns[i].Hidden)
                    maxCol1--;
                else
                    break;
            }

            int maxCol = maxCol1;

            int cursorMove = this._CurrentSettingValues.CursorMove;

            grid.ActiveCell = GetNextMoveCell(grid, startRow, endRow, startCol, maxCol, cursorMove);
            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        #region 閉じるときにパネル破棄抑止
        /// <summary>
        /// 教科選択パネルの表示
        /// </summary>
        protected void ShowSelectKyokaWindow(CurrentSettingValues setting, bool isOpen = true, bool isInit = false)
        {
            try
            {
                // A window is created only when none exists and isOpen is true; otherwise the
                // existing window is refreshed with the given settings.
                if (this._selectJikanwariKyokaWindow == null && isOpen)
                {
                    this._selectJikanwariKyokaWindow = new jalteVo.Win.Forms.FrmJikanwariKyoka(setting);
                    this._selectJikanwariKyokaWindow.StartPosition = FormStartPosition.Manual;
                    // By operator precedence, Left is the control's screen X plus Width minus half
                    // the window width: Width 800 and a 300-wide window give X + 650. Top lines up
                    // the window's bottom edge with the control's bottom edge.
                    this._selectJikanwariKyokaWindow.Left = this.PointToScreen(new System.Drawing.Point(0, 0)).X + (this.Width - _selectJikanwariKyokaWindow.Width / 2);
                    this._selectJikanwariKyokaWindow.Top = this.PointToScreen(new System.Drawing.Point(0, 0)).Y + (this.Height - _selectJikanwariKyokaWindow.Height);
                    // Both handlers are detached again in CloseSelectKyokaWindow and in
                    // OnCloseSelectKyokaWindow.
                    this._selectJikanwariKyokaWindow.CloseWindow += new jalteVo.Win.Misc.CloseQueryWindowEventHandler(OnCloseSelectKyokaWindow);
                    this._selectJikanwariKyokaWindow.SelectKyokaJikanwariSetRequest += new jalteVo.Win.Misc.NaviCommonEventHander<RIGHTNAVI_SYUAN_EVENT_TYPE>(OnSelectKyokaJikanwariSetRequest);
                    this._selectJikanwariKyokaWindow.Show();
                }
                else
                {
                    //再フォームロードで再度かける
                    this._selectJikanwariKyokaWindow.ReSelectedControll(setting);
                }
            }
            catch (Exception exc)
            {
                // Any failure, including one from ReSelectedControll, is rethrown as an
                // ApplicationException with the original as the inner exception.
                throw new ApplicationException("教科選択パネルの表示に失敗しました。", exc);
            }
        }

        /// <summary>
        /// 教科選択パネルが表示されているかどうかを判別。
        /// </summary>
        public bool IsOpenSelectKyokaWindow()
        {
            // True whenever the field holds a window; both close paths clear the field.
            return _selectJikanwariKyokaWindow != null;
        }

        /// <summary>
        /// 教科選択パネル-アフターロード時のコントロールフィルター制御
        /// </summary>
        public override void AfterSubControllFilter()
        {
            // 教科パネルが未表示だった場合
            if (!IsOpenSelectKyokaWindow())
            {
                // 教科選択領域再表示
                ShowSelectKyokaWindow(this._CurrentSettingValues);
            }
        }

        /// <summary>
        /// 教科選択パネル-教科選択 時間割値変更要求(教科を選択コンボで教科が選ばれたとき)ハンドラ。.
        /// </summary>
        /// <param name="eventType"></param>
        protected override void OnSelectKyokaJikanwariSetRequest(RIGHTNAVI_SYUAN_EVENT_TYPE eventType, int value)
        {
            // Cast to byte to match SelectKyoka; the next left click on ugdLeft writes this code.
            this.SelectKyoka = (byte)value;
        }


        /// <summary>
        /// 教科選択パネルのクローズ
        /// </summary>
        public void CloseSelectKyokaWindow()
        {
            try
            {
                if (this._selectJikanwariKyokaWindow != null)
                {
                    // Handlers are removed before Close, so the window no longer reaches
                    // OnCloseSelectKyokaWindow or SelectKyoka. The window is then disposed and the
                    // field cleared, so IsOpenSelectKyokaWindow returns false.
                    this._selectJikanwariKyokaWindow.CloseWindow -= new jalteVo.Win.Misc.CloseQueryWindowEventHandler(OnCloseSelectKyokaWindow);
                    this._selectJikanwariKyokaWindow.SelectKyokaJikanwariSetRequest -= new jalteVo.Win.Misc.NaviCommonEventHander<RIGHTNAVI_SYUAN_EVENT_TYPE>(OnSelectKyokaJikanwariSetRequest);
                    this._selectJikanwariKyokaWindow.Close();
                    this._selectJikanwariKyokaWindow.Dispose();

                    this._selectJikanwariKyokaWindow = null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 教科選択パネル-教科選択 クローズ ハンドラ。.
        /// </summary>
        protected void OnCloseSelectKyokaWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (this._selectJikanwariKyokaWindow != null)
                {
                    // Runs when the window closes by itself: handlers are detached and the field
                    // is cleared so the next open creates a new window. This path does not dispose
                    // the window.
                    this._selectJikanwariKyokaWindow.CloseWindow -= new jalteVo.Win.Misc.CloseQueryWindowEventHandler(OnCloseSelectKyokaWindow);
                    this._selectJikanwariKyokaWindow.SelectKyokaJikanwariSetRequest -= new jalteVo.Win.Misc.NaviCommonEventHander<RIGHTNAVI_SYUAN_EVENT_TYPE>(OnSelectKyokaJikanwariSetRequest);
                }

                this._selectJikanwariKyokaWindow = null;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

    }
}
