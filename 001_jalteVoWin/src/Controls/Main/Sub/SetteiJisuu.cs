/*
 * Shows and edits the standard hour counts (標準時数) per subject in one editable grid, and saves and
 * prints them. InitializeLoadData loads the monthly master data and the subject list, with sum
 * data added, into _kyokaData. SetupGrid builds the grid columns from that list, and LoadGridData
 * binds a DataTable built by SetteiJisuuLogic. After a cell edit, AfterCellUpdate has the logic
 * recalculate the table, rebinds it and sets IsEdit. SaveData writes the table into the
 * DataContext and saves it, retrying on a SQL Server CE lock error, then reloads. The _IsBusy flag
 * keeps edit handling quiet while the grid is rebuilt or rebound.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq.Expressions;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Logic;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Forms;
using jalteVo.Win.Reports;
using jalteVo.Win.Misc;

namespace jalteVo.Win.Controls.Main.Sub
{
    /// <summary>
    /// 標準時数の設定
    /// </summary>
    public partial class SetteiJisuu : SubHasGridBase
    {
        #region 定数宣言

        /// <summary>
        /// Title text. InitializeControl writes it to ulblTitle and passes it to UpdateTitle, and
        /// Printout uses it as the PDF save name.
        /// </summary>
        private const string ___BASE_NAME = "標準時数の設定";

        /// <summary>
        /// 右グリッドのビュー数
        /// 最小単位で固定
        /// </summary>
        private const int ___RIGHTHEADER_VIEW_COUNT_MAX = 5;

        /// <summary>
        /// 教科数および時限数の既定値
        /// </summary>
        private const int ___MIDDLEHEADER_COUNT_DEFAULT = 5;

        /// <summary>
        /// 中ヘッダーのCOLSPAN
        /// </summary>
        private const int ___MIDDLEGRID_COLSPAN = 12;

        /// <summary>
        /// 中グリッドの分割数の既定値
        /// </summary>
        private const int ___MIDDLEGRID_DIVIDECOUNT_DEFAULT = 1;


        /// <summary>
        /// Column keys are split on this character by __GetLowerIndex and __GetUpperIndex. For
        /// example, the key "K_3_7" gives a lower index of 3 and an upper index of 7.
        /// </summary>
        private const char ___INDEX_DELIMITER = '_';

        private const string ___MASKINPUT_ALPHA = ">?";
        private const string ___MASKINPUT_NUMBER = "999";


        /// <summary>
        /// 標準教科時数の段組み対応
        /// </summary>
        private const int ___KYOKA_JISUU_HEIGHT_NOMAL = 120;
        private const int ___KYOKA_JISUU_HEIGHT_LARGE = 180;

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択されている教科（時数）
        /// </summary>
        public byte SelectKyoka { get; set; }

        /// <summary>
        /// 選択されている クラス（時数）
        /// </summary>
        public int SelectClass { get; set; }

        #endregion

        #region フィールド

        /// <summary>
        /// Set by the constructor. InitializeRightNavi uses it to show the save button, and the
        /// constructor assigns subPageCode through it.
        /// </summary>
        public RightNaviSettei _rightNavi;

        /// <summary>
        /// ビジネスロジック
        /// </summary>
        private SetteiJisuuLogic SetteiJisuuLogic = new SetteiJisuuLogic();
        private SyuanLogic SyuanLogic = new SyuanLogic();
        /// <summary>
        /// Supplies the raw subject list that InitializeLoadData filters and extends with sum data.
        /// </summary>
        private SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();

        private List<GridDataOfJikanwari> _gridDataOfJikanwari = null;
        /// <summary>
        /// The table bound to ugdLeft. Grid edits write into it, SetReCalcOfJisuu receives it by
        /// ref and may replace it, and SaveData copies it into the DataContext.
        /// </summary>
        private DataTable _gridDataOfJisuu = null;
        private List<TopJikanwariJikansuuData> _jikansuuDataList = new List<TopJikanwariJikansuuData>();
        /// <summary>
        /// Subjects with sum data added. SetupGrid builds columns from this list, LoadGridData
        /// builds the table from it, and the report is created from it. Only InitializeLoadData
        /// refreshes it.
        /// </summary>
        private List<KyokaData> _kyokaData = null;
        private List<SyuanData> _syuanDataOfAll = null;
        /// <summary>
        /// Assigned as the report's data source in PreviewPrint.
        /// </summary>
        private DataTable _gridDataOfSyukei = null;
        /// <summary>
        /// True while the grid is being built or rebound, so the AfterCellUpdate handlers neither
        /// recalculate nor set IsEdit during that time.
        /// </summary>
        private bool _IsBusy = false;
        private int _jikanwariNo = 0;

        #endregion

        #region コンストラクタ        

        /// <summary>
        /// The navi references must be stored before InitializeLeftNavi and InitializeRightNavi
        /// run, because both methods dereference them.
        /// </summary>
        public SetteiJisuu(LeftNavi uctlLeftNavi, RightNaviSettei uctlRightNavi) : base()
        {
            InitializeComponent();

            _leftNavi = uctlLeftNavi;
            _rightNavi = uctlRightNavi;

            //左ナビの初期化
            InitializeLeftNavi();
            //右ナビの初期化
            InitializeRightNavi();

            _rightNavi.subPageCode = 104;

            this._PrintDialog = new PrintDialog();

            // The footer panel is hidden, and OnResize sizes ugdLeft to pnlSubBody alone.
            pnlSubFooter.Visible = false;

            #region イベント登録

            // The base class events for resize, the save button and navi changes are routed to
            // this screen's handlers.
            base.Resize += new EventHandler(OnResize);
            base.UpdateData += new EventHandler(OnUpdateData);
            base.LeftNaviChanged += new EventHandler(OnLeftNaviChanged);
            base.RightNaviChanged += new EventHandler(OnRightNaviChanged);

            // The InitializeRow and CellChange handlers are empty. Of the grid events wired here,
            // only AfterCellUpdate, Enter and KeyPress have an effect.
            ugdLeft.InitializeRow += new InitializeRowEventHandler(ugd_InitializeRow);
            ugdLeft.CellChange += new CellEventHandler(ugd_CellChange);
            ugdLeft.AfterCellActivate += new EventHandler(ugdLeft_AfterCellActivate);
            ugdLeft.AfterCellUpdate += new CellEventHandler(ugd_AfterCellUpdate);

            this.ugdLeft.Enter += new System.EventHandler(this.ugdLeft_Enter);
            this.ugdLeft.KeyPress += new KeyPressEventHandler(this.ugd_KeyPress);
            this.ugdLeft.KeyDown += new KeyEventHandler(this.ugd_KeyDown);

            #endregion
        }

        #endregion

        #region ナビの初期化
        /// <summary>
        /// 左ナビの初期化
        /// </summary>
        public override void InitializeLeftNavi()
        {
            // Collapsed removes the grade, term and subject selectors from the left navi layout
            // entirely, so they take up no space rather than staying as blanks.
            _leftNavi.grdGakunen.Visibility = System.Windows.Visibility.Collapsed;
            _leftNavi.grdGakki.Visibility = System.Windows.Visibility.Collapsed;
            _leftNavi.grdKyoka.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// 右ナビの初期化
        /// </summary>
        public override void InitializeRightNavi()
        {
            // The visibility change is placed between setting suspendMode to true and back to
            // false, so the flag is left false afterwards.
            _rightNavi.suspendMode = true;
            _rightNavi.fncSave.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.suspendMode = false;
        }
        #endregion

        #region イニシャライズ        
        /// <summary>
        /// コントロールの復帰時の初期化処理
        /// </summary>
        public override void InitialaizeReturnControl()
        {
            //DbContextを作り直し、Entity群を生成しなおす。
            ResetDataContext();

            //コントローラの再初期化時、現在の設定値を反映する
            //（各ナビで設定されている値を取得する）
            base.SetCurrentSettingValues();

            //データロード
            this.InitializeLoadData();

            //グリッドの再描画
            this.SetupGrid();

            //データロード
            this.LoadData();
        }

        /// <summary>
        /// Runs after a successful save. Unlike InitialaizeReturnControl, it neither reloads
        /// subjects nor rebuilds columns. It only rebinds the grid from a new context with
        /// refreshed settings.
        /// </summary>
        public void ReInitialaizeControlOfSave()
        {
            //DbContextを作り直し、Entity群を生成しなおす。
            ResetDataContext();

            //コントローラの再初期化時、現在の設定値を反映する
            //（各ナビで設定されている値を取得する）
            base.SetCurrentSettingValues();

            //データロード
            this.LoadGridData();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void InitializeControl()
        {
            // Any failure while setting the title is shown as a message and not rethrown.
            try
            {
                base.SetCurrentSettingValues();

                this.ulblTitle.Text = ___BASE_NAME;

                // An empty item array is passed, so MakeTitleInfo gets no extra title items.
                _TitleInfoItems = new int[] { };

                base.UpdateTitle(ulblTitle.Text, MakeTitleInfo(_TitleInfoItems));

            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }
        #endregion

        #region グローバル定義

        /// <summary>
        /// Written by ugdLeft_MouseDown.
        /// </summary>
        private System.Windows.Forms.MouseButtons MouseButton { get; set; }

        protected override UltraGrid[] FormGrids
        {
            // Exposes both grids to the base class, even though ugdRight stays hidden.
            get { return new UltraGrid[] { ugdLeft, ugdRight }; }
        }
        #endregion

        #region プライベートメソッド

        private List<TopJikanwariData> _JikanwariList { get; set; }

        /// <summary>
        /// カラム名から上位数値を取得
        /// </summary>
        /// <param name="colKeyName"></param>
        /// <returns></returns>
        private static int __GetUpperIndex(String colKeyName)
        {
            // Uses the third segment of the key. A key with fewer than three segments throws
            // IndexOutOfRangeException, and a segment that isn't numeric throws FormatException.
            string[] strs = colKeyName.Split(___INDEX_DELIMITER);
            return Convert.ToInt32(strs[2]);
        }

        /// <summary>
        /// カラム名から下位数値を取得
        /// </summary>
        /// <param name="colKeyName"></param>
        /// <returns></returns>
        private static int __GetLowerIndex(String colKeyName)
        {
            // Same split as __GetUpperIndex, but it reads the second segment.
            string[] strs = colKeyName.Split(___INDEX_DELIMITER);
            return Convert.ToInt32(strs[1]);
        }

        #endregion

        #region オーバーライド・レベル

        /// <summary>
        /// Validate処理
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            // Returns true only when there are unsaved edits, the user agrees to save and the save
            // succeeds. Declining discards changes through ResetDataContext and returns false, and
            // with no edits it also returns false.
            bool IsContinuation = false;
            try
            {
                if (this.IsEdit)
                {
                    if (this.ShowYesNoMessage("データが登録されていません。登録しますか？"))
                    {
                        IsContinuation = SaveData();
                        // After a failed save, IsEdit stays true, so the edits still count as
                        // unsaved.
                        IsEdit = !IsContinuation;
                    }
                    else
                    {
                        ResetDataContext();
                        _quatetoCache.IsValidate = true;
                        IsEdit = false;
                        IsContinuation = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return IsContinuation;
        }

        /// <summary>
        /// 初期データ取得処理
        /// </summary>
        protected override void InitializeLoadData()
        {
            try
            {
                //年度月の月別時数を取得する。
                _CurrentSettingValues.JissuMasterList = SetteiJisuuLogic.GetJisuuMasterDataOfTuki(_CurrentSettingValues, false);


                //学年の教科を取得する。
                _kyokaData = SetteiJisuuLogic.GetKyokaDataByNotEmpty(SetteiSyuanKyokaLogic.GetSetteiKyokaList(this.DataContext, _CurrentSettingValues, false));

                //教科の合計データを取得する。
                _kyokaData = SetteiJisuuLogic.GetKyokaSumData(_kyokaData);
            }
            catch (Exception ex)
            {
                // On failure the message is shown, and _kyokaData keeps whatever value it had
                // before.
                ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// グリッドのセットアップ処理
        /// </summary>
        override protected void SetupGrid()
        {
            // Settings are refreshed first, so the scale and the large-font flag below come from
            // the current navi values.
            this.SetCurrentSettingValues();

            SetteiJisuuLogic.SetScaleOfGrid(_CurrentSettingValues);

            bool IsLargeFontMode = _CurrentSettingValues.AppRecodeData.IsLargeFontMode;

            // From here until it is reset below, cell updates caused by rebinding are not treated
            // as user edits.
            _IsBusy = true;

            base.SetupGrid();

            //レイアウトを固定する。再描画を抑止する。
            ugdLeft.SuspendLayout();

            // Both data sources are cleared before the band is rebuilt, so no old table stays
            // bound to the new columns.
            ugdLeft.DataSource = null;
            ugdRight.DataSource = null;

            // Only ugdLeft is used. The right grid is hidden each time the grid is set up.
            ugdRight.Visible = false;

            #region ugdLeftの定義

            ugdLeft.Dock = DockStyle.Top;
            ugdLeft.Width = 500;
            // The Size assignment overrides the Width set on the line before, and the Height is
            // replaced again from pnlSubBody later.
            ugdLeft.Size = new Size(500, 330);


            //行数が空の時にダミー行を表示しない。
            ugdLeft.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;


            UltraGridBand band0_ugdLeft = ugdLeft.DisplayLayout.Bands[0];
            band0_ugdLeft.RowLayoutStyle = RowLayoutStyle.ColumnLayout;

            #region 表示形式（アピアランスコレクションへの追加）

            //カラム項目幅
            ugdLeft.DisplayLayout.Override.DefaultRowHeight = 50;
            ugdLeft.DisplayLayout.Override.DefaultColWidth = 80;
             
            #endregion

            #region DataBind

            // SetScaleOfGrid is called a second time with the same settings, right before the
            // columns are added.
            SetteiJisuuLogic.SetScaleOfGrid(_CurrentSettingValues);

            //データを設定（時間割数＝段組数）
            UltraGridBand band0ugdCalendarWeekly = ugdLeft.DisplayLayout.Bands[0];
            band0ugdCalendarWeekly.RowLayoutStyle = RowLayoutStyle.ColumnLayout;

            // Columns are generated from _kyokaData and the current settings, so
            // InitializeLoadData must have filled _kyokaData first.
            SetteiJisuuLogic.AddDataColumnOfJisuu(band0ugdCalendarWeekly, null, false, false, _kyokaData, _CurrentSettingValues);

            #endregion

            #region Override Settign

            ugdLeft.DisplayLayout.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;
            ugdLeft.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.Color.Black;
            ugdLeft.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.Transparent;
            ugdLeft.DisplayLayout.Override.SelectedRowAppearance.ForeColor = System.Drawing.Color.Black;
            ugdLeft.DisplayLayout.Override.SelectedRowAppearance.BackColor = System.Drawing.Color.Transparent;
            ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

            // Matches the body panel's height. OnResize keeps this in step later.
            ugdLeft.Height = this.pnlSubBody.Height;

            #endregion

            // The busy flag is cleared before layout resumes. No exception handler wraps this
            // method, so an exception above would leave it set to true.
            _IsBusy = false;

            ugdLeft.ResumeLayout();

            #endregion
        }

        /// <summary>
        /// グリッドデータ取得処理（全データ）
        /// </summary>
        /// <returns>処理状況</returns>
        override protected bool LoadGridData()
        {
            try
            {
                _IsBusy = true;

                // Builds the DataTable for the columns set up by SetupGrid from the current
                // DataContext and settings.
                _gridDataOfJisuu = SetteiJisuuLogic.GetGridDataOfJisuu(this.DataContext, _kyokaData, _CurrentSettingValues);

                ugdLeft.DataSource = new BindingSource(_gridDataOfJisuu, null);

                // Disables the last row so it can't be edited. On an empty table, Rows[-1] throws,
                // and the empty catch swallows that.
                ugdLeft.Rows[ugdLeft.Rows.Count - 1].Activation = Activation.Disabled;

            }
            catch
            {
            }

            // Reached even after a swallowed exception, so the busy flag is always cleared. The
            // method returns true in every case.
            _IsBusy = false;
            return true;
        }

        /// <summary>
        /// データ保存処理
        /// </summary>
        /// <returns>処理状況</returns>
        override protected bool SaveData()
        {
            // Counters passed by ref to ShareLockAndThreadSleep, which uses them to track retries
            // across loop passes.
            int retryCount = 0;
            int waitTime = 0;
            bool saved = false;
            try
            {
                while (true)
                {
                    try
                    {
                        base.PreSaveData();

                        //編集中の状態
                        this.SetteiJisuuLogic.SetSetteiJisuuData(this.DataContext, _gridDataOfJisuu, _CurrentSettingValues);

                        //データベースの保存処理
                        PreSave();

                        //データベースの更新処理
                        saved = base.SaveData();
                        if (saved)
                        {
                            // The grid is reloaded only after a successful save, so the table
                            // reflects what was stored.
                            ReInitialaizeControlOfSave();
                        }

                        break;
                    }
                    catch (System.Data.SqlServerCe.SqlCeException sqle)
                    {

                        // Only this native SqlCe error code is retried. The loop tries again while
                        // ShareLockAndThreadSleep returns true, and after that only if the user
                        // confirms through RetryMessage.
                        if (sqle.NativeError == 25035)
                        {
                            if (jalteVo.Logic.Utils.Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime) == true)
                            {
                                continue;
                            }
                            else
                            {
                                if (jalteVo.Logic.Utils.Util.RetryMessage() == true)
                                {
                                    continue;
                                }
                                else
                                {
                                    //リトライしない
                                    break;
                                }
                            }
                        }
                        else
                        {
                            //他のエラーの場合無限ループを避けるため
                            break;
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // An exception that isn't a SqlCe exception lands here. It is shown, the context
                // is reset so the pending changes are dropped, and false is returned.
                ShowExceptionMessage(ex);
                // 保存できなかった変更とトランザクションを破棄する
                ResetDataContext();
            }

            return saved;
        }

        /// <summary>
        /// データベース保存前の最終処理
        /// </summary>
        public void PreSave()
        {
            // Any exception from clearing the active cell is ignored, so the save continues.
            try
            {
                //CellUpdateの場合、ActivateCellとCellUpdateが競合してエラーになるので
                //あえてActivateCell＝null処理を行う（特に最終列、最終行で）
                ugdLeft.ActiveCell = null;
            }
            catch
            {
            }
        }

        #endregion

        #region ハンドラメソッド

        private void ugdLeft_Enter(object sender, EventArgs e)
        {
            try
            {
                // When the grid gets focus with no active cell, the first cell of the first row is
                // activated. An empty grid is skipped.
                UltraGrid grid = ugdLeft;

                //最初のページの１行１列目にフォーカスを設定
                if ((0 < grid.Rows.Count) && (grid.ActiveCell == null))
                {
                    grid.ActiveCell = grid.Rows[0].Cells[0];
                }
            }
            catch(Exception)
            {
            	
            }
        }

        /// <summary>
        /// 保存ボタンのイベントメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        new private void OnUpdateData(object sender, EventArgs e)
        {
            // Saves only when there are edits and the user confirms. Without edits it just reports
            // that the data is already saved.
            if (this.IsEdit)
            {
                //保存メッセージ
                if (this.ShowYesNoMessage("表示されている標準時数の設定の設定を保存しますか？"))
                {
                    //保存処理
                    this.SaveData();
                }
            }
            else
            {
                //未編集の場合
                ShowNotifyInformationMessage("既に登録済みです。");
            }
        }

        /// <summary>
        /// コントロールのリサイズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        override protected void OnResize(object sender, EventArgs e)
        {
            // Keeps the grid filling the body panel after a resize.
            ugdLeft.Height = pnlSubBody.Height;

        }

        /// <summary>
        /// 左ナビに変更があった場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLeftNaviChanged(object sender, EventArgs e)
        {
            // Rebuilds columns and reloads the data for the new navi selection. It doesn't call
            // InitializeLoadData, so _kyokaData keeps the subjects already loaded.
            this.RefreshRightNavi();

            this.SetupGrid();

            this.LoadData();

        }

        /// <summary>
        /// 右ナビに変更があった場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRightNaviChanged(object sender, EventArgs e)
        {
            // Assumes e is a NaviEventArgs, otherwise the cast throws. Only command 2 is handled,
            // and other commands do nothing.
            switch (((jalteVo.Win.Controls.Main.SubBase.NaviEventArgs)e).eventCommand)
            {
                case 2: //ヘッダのイベントコマンドが印刷時
                    if (this.IsEdit == false)
                    {
                        Printout();
                    }
                    else
                    {
                        // With unsaved edits, printing goes ahead only if Validate saves
                        // successfully. Declining the save discards the edits and skips printing.
                        if (Validate() == true)
                        {
                            Printout();
                        }
                    }
                    break;
            }

        }

        private void ugd_CellChange(object sender, CellEventArgs e)
        {
        }

        private void ugd_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The recalculation uses the grid's active cell, not the cell passed in e.
            UltraGridCell activeCell = ((UltraGrid)sender).ActiveCell;
            if (this._IsBusy == false)
            {
                GridRefreshAndReCalcOfJisuu(activeCell);
                this.IsEdit = true;
            }
        }

        #endregion

        #region 独自メソッド

        /// <summary>
        /// セル変更（時数）に関する合計の再計算と再描画
        /// </summary>
        /// <param name="cell"></param>
        private void GridRefreshAndReCalcOfJisuu(UltraGridCell cell)
        {
            // SetReCalcOfJisuu gets the table by ref and may return a different instance. Wrapping
            // it in a new BindingSource makes the grid redraw the recalculated values.
            if (this._IsBusy == false)
            {
                this.SetteiJisuuLogic.SetReCalcOfJisuu(cell, ref this._gridDataOfJisuu, this._CurrentSettingValues);

                //再描画
                this.ugdLeft.DataSource = new BindingSource(_gridDataOfJisuu, null);

            }
        }

        #endregion

        #region ハンドラ

        private void ugd_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        private void ultraLabel1_Click(object sender, EventArgs e)
        {
        }

        private void ugdLeft_ClickCell(object sender, ClickCellEventArgs e)
        {
        }

        private void ugdRight_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        private void ugdRight_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        private void ugdRight_AfterCellUpdate(object sender, CellEventArgs e)
        {
        }
        private void ugd_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        /// <summary>
        /// Records which mouse button was pressed, in the MouseButton property.
        /// </summary>
        private void ugdLeft_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButton = e.Button;
        }

        /// <summary>
        /// Like ugd_AfterCellUpdate, it marks the screen edited unless the grid is busy, but it
        /// does not recalculate.
        /// </summary>
        private void ugdLeft_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (_IsBusy == false)
            {
                this.IsEdit = true;
            }
        }

        /// <summary>
        /// The date value handlers set IsEdit under the same busy check.
        /// </summary>
        private void uccFromDate_ValueChanged(object sender, EventArgs e)
        {
            if (_IsBusy == false)
            {
                this.IsEdit = true;
            }
        }

        private void uccToDate_ValueChanged(object sender, EventArgs e)
        {
            if (_IsBusy == false)
            {
                this.IsEdit = true;
            }
        }

        #endregion


        #region レポート作成


        /// <summary>
        /// プレビュー
        /// </summary>
        /// <param name="PageSettings">ページ設定</param>
        /// <param name="IsReduce">縮小の可否</param>
        /// <returns></returns>
        private GrapeCity.ActiveReports.Document.SectionDocument PreviewPrint(System.Drawing.Printing.PageSettings PageSettings, bool IsReduce, bool kyujitu)
        {
            // Shows a progress form, reloads the data and builds, runs and returns the report. Any
            // exception is swallowed and the method returns null. The progress form is closed and
            // disposed in finally, each step in its own try so one failure doesn't stop the other.
            FrmProgress frmProgress = null;
            GrapeCity.ActiveReports.Document.SectionDocument serectionDoc = null;
            try
            {
                frmProgress = new FrmProgress();
                frmProgress.Show();
                frmProgress.Refresh();


                LoadData();

                RptSyuanSyukei report = new RptSyuanSyukei();

                report.CreateReportObject(_kyokaData, _CurrentSettingValues);
                ////レポートにデータソースを設定
                report.DataSource = _gridDataOfSyukei;

                //ページを設定
                SetPageSettings(report, PageSettings);

                //上下なくす
                report.PageSettings.Margins.Top = 0.5f;
                report.PageSettings.Margins.Bottom = 0.25f;

                // The orientation is forced to landscape after SetPageSettings, so it always
                // overrides the orientation of the PageSettings passed in.
                report.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;

                //ページに合わせて縮小
                if (IsReduce)
                {
                    //A3用紙から因数
                    SetIsReduce(report);
                }

                //レポートの実行
                report.Run();

                serectionDoc = (GrapeCity.ActiveReports.Document.SectionDocument)report.Document; ;

            }
            catch (System.ApplicationException)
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
                    catch (Exception)
                    {
                    }
                    try
                    {
                        frmProgress.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return serectionDoc;
        }


        private GrapeCity.ActiveReports.Document.SectionDocument ReportPrintRequest(System.Drawing.Printing.PageSettings pageSettings, bool isPreview, bool isReduce, int JidoAll, int from, int to)
        {
            // The print page calls this callback. It builds a fresh document and opens the preview
            // viewer only when isPreview is true. It returns the document, which may be null,
            // either way.
            GrapeCity.ActiveReports.Document.SectionDocument doc = PreviewPrint(pageSettings, isReduce, isPreview);

            if (isPreview)
            {
                CreatePreviewViewerDocument(doc);
            }


            return doc;
        }

        /// <summary>
        /// Opens the modal print page, with a first preview built using the default page settings
        /// and no reduction. Later print or preview requests come back through ReportPrintRequest.
        /// </summary>
        private void Printout()
        {
            FrmPrintPage p = new FrmPrintPage();
            p.QuatetoCache = this._quatetoCache;

            //内部情報用
            PrintCustomInfo.PdfSaveName = ulblTitle.Text;
            //印刷ページ指定画面への引渡し項目情報
            p.PrintCustomInfo = PrintCustomInfo;

            //印刷ページ指定画面の初期プレビュー状態
            p.PreviewCloseMode = false; //初回は最初のプレビューを表示しっぱなし。

            //印刷範囲指定を表示する設定
            p.ListMode = true;

            //フォーム表示時に作られる初期Documentに対してアプリケーション側で操作を可能にする。（基本的に必要な処理はない）
            p.ARDocument = PreviewPrint(GetDefaultPageSettings(), false, false);

            // The print page asks this screen for later documents through this callback.
            p.ReportPrintRequest += new ReportPrint(this.ReportPrintRequest);

            p.MyPrintDialog = this._PrintDialog;

            DialogResult resultOk = p.ShowDialog();

        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Enter moves to the next cell. A digit enters edit mode if IsKeyPressCanEnterEditMode
        /// allows it. Control characters pass through, and every other character is swallowed by
        /// setting Handled.
        /// </summary>
        private void ugdRight_KeyPress(object sender, KeyPressEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;

            try
            {
                // アクティブなセルはあるかどうか？
                if (grid.ActiveCell == null)
                {
                    return;
                }

                // キーインした文字がエンター押下した場合
                if (e.KeyChar == '\r')
                {
                    // 次のセルに移動する。
                    MoveCursor(grid);
                }
                else if (Char.IsDigit(e.KeyChar))
                {
                    if (IsKeyPressCanEnterEditMode(grid, e) == true)
                    {
                        // セルの編集状態にする
                        DoEnterEditMode(grid, e);
                    }
                }
                else
                {
                    if (Char.IsControl(e.KeyChar))
                    {
                        return;
                    }
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// SetActionCursorKeyOfGrid runs first for every key. Then Tab from the last cell and
        /// Shift+Tab from the first cell move focus out of the grid instead of wrapping.
        /// </summary>
        private void ugdRight_KeyDown(object sender, KeyEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            try
            {
                SetActionCursorKeyOfGrid(grid, e);

                // KeyData includes modifiers, so plain Tab and Shift+Tab match separate cases, and
                // other combinations with Tab match neither.
                switch (e.KeyData)
                {
                    case Keys.Tab:
                        {
                            //右端、最終行の判定処理
                            UltraGridCell aCell = grid.ActiveCell;
                            if (aCell != null)
                            {
                                // The last column index counts every column in the band, hidden
                                // ones included.
                                int lastColNo = grid.DisplayLayout.Bands[0].Columns.Count - 1;
                                int lastRowNo = grid.Rows.Count - 1;
                                if (aCell.Column.Index.Equals(lastColNo))
                                {
                                    if (aCell.Row.Index.Equals(lastRowNo))
                                    {
                                        //右端、最終行の場合
                                        //内部情報を更新する
                                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                        e.Handled = true;
                                    }
                                }
                            }
                        }
                        break;
                    case Keys.Tab | Keys.Shift:
                        {
                            //左端、最上行の判定処理
                            UltraGridCell aCell = grid.ActiveCell;
                            if (aCell != null)
                            {
                                int firstColNo = 0;
                                int cColIdx = aCell.Column.Index;
                                if (cColIdx.Equals(firstColNo))
                                {
                                    int firstRowNo = 0;
                                    if (aCell.Row.Index.Equals(firstRowNo))
                                    {
                                        //左端、最上行の場合
                                        //内部情報を更新する
                                        this.SelectNextControl(this.ActiveControl, false, true, true, true);
                                        e.Handled = true;
                                    }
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
        /// 事前のエラーチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter is acted on here, by moving to the next cell. All other keys keep their
            // default handling.
            UltraGrid grid = (UltraGrid)sender;

            // アクティブなセルはあるかどうか？
            if (grid.ActiveCell == null)
            {
                return;
            }

            // Exceptions from MoveCursor are shown as a message and not rethrown from the key
            // handler.
            if (e.KeyChar == '\r')
            {
                try
                {
                    // 次のセルに移動する。
                    MoveCursor(grid);
                }
                catch (Exception ex)
                {
                    ShowExceptionMessage(ex);
                }
            }
        }

        /// <summary>
        /// 事前のエラーチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugd_KeyDown(object sender, KeyEventArgs e)
        {
        }


        /// <summary>
        /// カーソル移動処理
        /// </summary>
        /// <param name="grid"></param>
        private void MoveCursor(UltraGrid grid)
        {
            // Movement stays within rows 0 to Count-1 and the navigable columns. Navigable columns
            // are those with a label, whose key doesn't start with "HEAD_".
            int nRowNo = 0;
            int nRowCount = grid.Rows.Count - 1;
            int nColNoMin = 0;

            UltraGridColumn[] collections =
                GetColumnsCollectionArray(grid.DisplayLayout.Bands[0].Columns);

            UltraGridColumn[] vCollections = 
                collections.Where((c) => { return c.RowLayoutColumnInfo.LabelPosition != LabelPosition.None && !c.Key.StartsWith("HEAD_"); }).ToArray();

            int nColNoMax = vCollections.Count() - 1;
            // Trailing hidden columns are trimmed from the right, but index 0 is never dropped.
            // For example, six navigable columns with the last two hidden bring nColNoMax from 5
            // down to 3.
            for (int i = nColNoMax; 0 < i; i--)
            {
                if (vCollections[i].Hidden == false)
                {
                    break;
                }
                nColNoMax--;
            }

            // GetNextMoveCell picks the next cell within these bounds, using the direction held in
            // the CursorMove setting. The target cell is then put straight into edit mode.
            int cursorMove = _CurrentSettingValues.CursorMove;

            UltraGridCell activeCell = grid.ActiveCell;

            grid.ActiveCell = GetNextMoveCell(grid, nRowNo, nRowCount, nColNoMin, nColNoMax, cursorMove);
            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        #endregion

    }
}
