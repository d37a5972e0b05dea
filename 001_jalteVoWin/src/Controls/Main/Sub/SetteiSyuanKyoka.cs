/*
 * Provides the settings screen for the list of subjects (科目), edited as rows of one grid, ugdLeft.
 * LoadGridData reads subject records through SetteiSyuanKyokaLogic, turns them into
 * GridDataOfKyoka rows and binds them to ugdLeft through a BindingSource. Right-navigator commands
 * reach OnRightNaviChanged, which adds, deletes, moves or resets rows; these handlers and cell
 * edits set IsEdit. SaveData checks name lengths, writes the bound list back through the logic
 * class and calls the base save. On a SQL CE lock timeout it retries. Validate and OnUpdateData
 * read IsEdit to decide whether to prompt for a save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalteVo.Data.Entities;
using jalteVo.Win.Controls;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using jalteVo.Win.Controls.Main.Navi;
using Util = jalteVo.Logic.Utils.Util;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Data.SqlServerCe;

namespace jalteVo.Win.Controls.Main.Sub
{
    /// <summary>
    /// 主要処理「設定ー＞周案情報ー＞教科の設定」の処理を定義する。
    /// </summary>
    public class SetteiSyuanKyoka : SubHasGridBase
    {

        #region " 定義 "

        /// <summary>
        /// 個別定義
        /// </summary>
        private const int ___GRID_LEFT_POSITION = 2;
        private const int ___GRID_TOP_POSITION = 0;

        /// <summary>
        /// Both offsets are subtracted from pnlSubBody's size in SetupGrid and OnResize, so the
        /// grid stays inside the panel; for an 800x600 panel the grid is 797 wide and 599 high.
        /// </summary>
        private const int ___RIGHT_SPACE_OFFSET = 3;
        private const int ___BOTTOM_SPACE_OFFSET = 1;
        /// <summary>
        /// Passed to CheckByteLength for each subject name in _ValidateSaveData; the message shown
        /// on failure words this limit as 16 full-width characters.
        /// </summary>
        private const int ___VALID_KYOKA_NAME_MAX_LENGTH = 32;

        /// <summary>
        /// Shown by the move handlers when the active row is already first (up) or last (down).
        /// </summary>
        private const string ___NOT_MOVEUP_ROW_MSG = "上方向に科目情報が存在しないため、行移動できません。";
        private const string ___NOT_MOVEDOWN_ROW_MSG = "下方向に科目情報が存在しないため、行移動できません。";
        /// <summary>
        /// Format template whose {0} is replaced by the selected subject's name in
        /// ugdLeft_DeleteRow before the confirmation prompt.
        /// </summary>
        private const string ___MSG_DELETE_KANTE_HYOKA = "本当にこの科目「{0}」を削除してもよろしいですか？";

        #endregion // " 定義 "


        #region " ローカル変数 "

        /// <summary>
        /// Right navigator handed in by the constructor; InitializeRightNavi sets which of its
        /// buttons show and their captions.
        /// </summary>
        protected RightNaviSettei _rightNavi;
        /// <summary>
        /// Subject records read in LoadGridData; _InitKyokaData rebuilds the grid rows from this
        /// list.
        /// </summary>
        List<KyokaData> _kyokaSyuanList = new List<KyokaData>();
        SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();
        #endregion

        #region " グリッド対象リスト "

        /// <summary>
        /// グリッドデータ
        /// </summary>
        List<GridDataOfKyoka> _gridDataOfKyoka;

        #endregion // " グリッド対象リスト "

        #region " 初期処理 "

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetteiSyuanKyoka(LeftNavi uctlLeftNavi, RightNaviSettei uctlRightNavi)
        {
            // コントロール初期化
            InitializeComponent();

            // With this false, InitializeLeftNavi runs its body and OnLeftNaviChanged does not
            // return early.
            IsUnderDevelopmentFunc = false;

            // 画面タイトルの設定
            TitleName = "科目の設定";

            // ナビゲータの設定
            this._leftNavi = uctlLeftNavi;
            // Both navigators must be stored before the next statement, because it dereferences
            // _rightNavi.
            this._rightNavi = uctlRightNavi;

            // 右ナビ（サブページ初期化）
            _rightNavi.subPageCode = 0;

            // 画面リサイズイベント設定
            this.Resize += new EventHandler(this.OnResize);

            // 右ナビ更新イベント設定
            this.RightNaviChanged += new EventHandler(this.OnRightNaviChanged);

            // データ更新イベント設定
            this.UpdateData += new EventHandler(this.OnUpdateData);

            // Any cell change marks the screen dirty; IsEdit decides whether OnUpdateData and
            // Validate offer to save.
            ugdLeft.CellChange += new CellEventHandler(ugdLeft_CellChange);
            // Lets ugdLeft_BeforeRowsDeleted switch off the grid's own delete prompt, because
            // ugdLeft_DeleteRow asks its own question first.
            ugdLeft.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(ugdLeft_BeforeRowsDeleted);
        }

        /// <summary>
        /// Fires for every cell edit, so even a value typed and then restored leaves IsEdit true
        /// until a save or discard clears it.
        /// </summary>
        private void ugdLeft_CellChange(object sender, CellEventArgs e)
        {
            IsEdit = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SetteiSyuanKyoka()
        {

        }

        #endregion // " 初期処理 "


        #region " オーバライドイベント（共通カスタマイズ処理 ） "

        /// <summary>
        /// 表示項目Controlセッティング情報の初期化処理
        /// </summary>
        public override void InitializeControl()
        {

            // Failures here are shown to the user rather than rethrown, so the screen still opens
            // with whatever was set before the error.
            try
            {
                // パネルを非表示
                this.pnlSubControl.Visible = false;

                // ドッキング情報の設定
                Infragistics.Win.UltraWinGrid.UltraGrid[] grids = { ugdLeft, ugdRight };

                // Docking is removed from both grids so that the explicit Left, Top, Width and
                // Height set in SetupGrid and OnResize take effect.
                foreach (Infragistics.Win.UltraWinGrid.UltraGrid grid in grids)
                {
                    grid.Dock = DockStyle.None;
                }

                // 中断フラグの初期化
                this.InterruptMode = false;

                // 表示用コードの初期化
                this._TitleInfoItems = new int[] { };

                // 教科コードを設定
                this.SetCurrentSettingValues();

                // タイトルバーとタイトル情報の設定
                this.UpdateTitle(TitleName, MakeTitleInfo(this._TitleInfoItems));

            }
            catch (Exception ex)
            {
                // エラー処理
                ShowExceptionMessage(ex);
            }

            return;
        }

        /// <summary>
        /// 左ナビの初期化処理
        /// </summary>
        public override void InitializeLeftNavi()
        {
            // suspendMode is raised around the changes; the grade, term and subject selectors are
            // collapsed on the left navigator while this screen is active.
            if (!IsUnderDevelopmentFunc)
            {
                // 左ナビゲータの一時中断
                _leftNavi.suspendMode = true;

                // 基本処理の実行
                base.InitializeLeftNavi();

                // 学年
                _leftNavi.grdGakunen.Visibility = System.Windows.Visibility.Collapsed;

                // 学期
                _leftNavi.grdGakki.Visibility = System.Windows.Visibility.Collapsed;

                // 教科
                _leftNavi.grdKyoka.Visibility = System.Windows.Visibility.Collapsed;

                // 左ナビゲータの中断制御を解除
                _leftNavi.suspendMode = false;
            }
        }

        /// <summary>
        /// 右ナビの初期化処理
        /// </summary>
        public override void InitializeRightNavi()
        {

            // Shows Save and the grid-control group and hides reload, past data, initial value and
            // Excel output. The add, delete and move buttons are shown with subject captions, and
            // OnRightNaviChanged handles their MENU_LIST commands.
            _rightNavi.suspendMode = true;

            _rightNavi.fncSave.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.fncGridControl.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.btnReloadData.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.btnPastData.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.btnInitializeValue.Visibility = System.Windows.Visibility.Collapsed;

            _rightNavi.btnGridAddNew.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.btnGridDelete.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.btnGridMoveDown.Visibility = System.Windows.Visibility.Visible;
            _rightNavi.btnGridMoveUp.Visibility = System.Windows.Visibility.Visible;

            _rightNavi.btnGridAddNew.Content = "科目項目追加";
            _rightNavi.btnGridDelete.Content = "科目削除";
            _rightNavi.btnGridMoveUp.Content = "▲科目移動";
            _rightNavi.btnGridMoveDown.Content = "▼科目移動";

            _rightNavi.fncOutputExcel.Visibility = System.Windows.Visibility.Collapsed;

        }
        #endregion // " オーバライドイベント （共通カスタマイズ処理 ） "

        #region " オーバライドイベント（データ操作処理） "

        /// <summary>
        /// Intentionally empty: no data is prepared before loading.
        /// </summary>
        protected override void InitializeLoadData()
        {
            // データ初期化なし
        }

        /// <summary>
        /// データ読込前の処理
        /// </summary>
        protected override void PreLoadData()
        {

        }

        /// <summary>
        /// グリッド初期化処理
        /// </summary>
        protected void InitializeGridData()
        {

        }

        #region " グリッド設定処理(オーバーライド)"

        /// <summary>
        /// Only ugdLeft is reported to the base class as a form grid; ugdRight is hidden in
        /// SetupGrid.
        /// </summary>
        protected override Infragistics.Win.UltraWinGrid.UltraGrid[] FormGrids
        {
            get
            {
                return new Infragistics.Win.UltraWinGrid.UltraGrid[] { ugdLeft };
            }
        }

        /// <summary>
        /// グリッド設定処理
        /// </summary>
        protected override void SetupGrid()
        {
            // Base setup runs first. DataSource is then cleared so the subject columns added to
            // band 0 are defined before LoadGridData binds data again.
            base.SetupGrid();

            // グリッドデータをクリア
            ugdLeft.DataSource = null;

            // グリッド（右）を非表示
            this.ugdRight.Visible = false;

            // グリッドの大きさを設定
            SetteiSyuanKyokaLogic.SetScaleOfGrid(this._CurrentSettingValues);

            // バンド設定取得
            UltraGridBand band = ugdLeft.DisplayLayout.Bands[0];

            //分類レイアウト化
            band.RowLayoutStyle = RowLayoutStyle.ColumnLayout;

            // 科目フィールド定義
            SetteiSyuanKyokaLogic.AddDataColumnOfKyoka(band, null, false, false);
            //表のサイズを設定
            this.ugdLeft.Left = ___GRID_LEFT_POSITION;
            // Places the grid at the top-left of the panel and sizes it with the same offsets that
            // OnResize uses.
            this.ugdLeft.Top = ___GRID_TOP_POSITION;
            this.ugdLeft.Height = this.pnlSubBody.Height - ___BOTTOM_SPACE_OFFSET;
            this.ugdLeft.Width = this.pnlSubBody.Width - ___RIGHT_SPACE_OFFSET;

            // Empty placeholder rows are not drawn, and the input method is switched on for
            // entering Japanese subject names.
            this.ugdLeft.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
            ugdLeft.ImeMode = ImeMode.On;

            // Value lists are attached last, after AddDataColumnOfKyoka has created the columns
            // they attach to.
            SetteiSyuanKyokaLogic.SetColumnValueList(ugdLeft);
        }

        #endregion // グリッド設定処理(オーバーライド)

        #region " グリッドデータ読込処理(オーバーライド) "

        /// <summary>
        /// グリッドデータ読込
        /// </summary>
        /// <returns></returns>
        protected override bool LoadGridData()
        {
            // Loading takes two steps: records come from DataContext for the current setting
            // values, then they are converted to grid rows. Any failure is wrapped and thrown to
            // the caller.
            try
            {
                //「教科の設定」画面教科情報取得ロジックを実行
                this._kyokaSyuanList = SetteiSyuanKyokaLogic.GetSetteiKyokaList(DataContext, this._CurrentSettingValues, true);

                // グリッドデータ取得
                _gridDataOfKyoka = SetteiSyuanKyokaLogic.GetGridDataOfKyoka(_kyokaSyuanList, this._CurrentSettingValues);
                // The BindingSource wraps _gridDataOfKyoka itself. Rows added through
                // _BindingSource in ugdLeft_AddNewRow therefore land in the same list that
                // SaveData later hands to SetSetteiKyokaList.
                _BindingSource = new BindingSource(_gridDataOfKyoka, null);
                // グリッドにデータバインド
                this.ugdLeft.DataSource = _BindingSource;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("教科書会社選択リストの初期化に失敗しました。", ex);
            }
            return true;
        }

        #endregion // グリッドデータ読込処理(オーバーライド)

        #region " 保存処理(オーバーライド) "

        /// <summary>
        /// 保存処理
        /// </summary>
        protected override bool SaveData()
        {

            // Both counters are passed by ref to Util.ShareLockAndThreadSleep, which updates them
            // between retries; the comments give five attempts and a 0.5 s sleep.
            int executeLeftAttempt = 0;            // 試行回数-Left:5
            int executeSleepTime = 0;              // 試行回数-スリープ時間:0.5sec※続行時

            // Remains false unless base.SaveData reports success; this is the method's only
            // result.
            bool isSuccessed = false;
            try
            {
                // One pass is the normal case. The loop repeats only through the continue
                // statements after a lock timeout, and every other path reaches a break.
                while (true)
                {

                    // ロジックインスタンス化~Validate
                    if (!this._ValidateSaveData()) break;

                    // 保存実行
                    try
                    {
                        // The order is: base pre-save, write the grid list into DataContext
                        // through the logic class, leave edit mode through PreSave, then commit
                        // with base.SaveData.
                        base.PreSaveData();

                        SetteiSyuanKyokaLogic.SetSetteiKyokaList(DataContext, this._gridDataOfKyoka, this._CurrentSettingValues);

                        this.PreSave();

                        isSuccessed = base.SaveData();

                        // After a successful commit, the DataContext is reloaded and the left
                        // navigator rebuilds its subject information so other screens see the
                        // saved subjects.
                        if (isSuccessed == true)
                        {
                            // データベースの再取得
                            this.ResetDataContext();

                            // 職員モードの科目情報を再び設定する
                            this._leftNavi.InitializeOfTanninOrSenkaMode();
                        }
                        // Leaves the loop after one attempt, whether base.SaveData returned true
                        // or false.
                        break;
                    }
                    catch (SqlCeException ex)
                    {
                        // コードNo--25035
                        // ロック待ちでトランザクションがタイムアウトしました。入力値のチェックでエラーになっているでないか、
                        // DELETE で処理数が多くて時間がかかっていないかを確認してください。
                        if (ex.NativeError == 25035)
                        {
                            // A retry is first allowed by ShareLockAndThreadSleep. Once it
                            // declines, the user is asked through RetryMessage. If both decline,
                            // control falls to the break below with isSuccessed still false.
                            if (jalteVo.Logic.Utils.Util.ShareLockAndThreadSleep(ref executeLeftAttempt, ref executeSleepTime))
                            {
                                continue;
                            }
                            else if (jalteVo.Logic.Utils.Util.RetryMessage())
                            {
                                continue;
                            }
                        }
                    }
                    // Reached by a SqlCeException with any other native error, and by a 25035 that
                    // is not retried.
                    break;
                }
            }
            catch { };

            // The empty outer catch above absorbs every other exception, so callers only see false
            // and get no message.
            return isSuccessed;
        }

        /// <summary>
        /// Clearing the active cell takes the grid out of edit mode so the value being typed is
        /// committed; any exception from this is ignored.
        /// </summary>
        public void PreSave()
        {
            try
            {
                ugdLeft.ActiveCell = null;
            }
            catch
            {
            }
        }
        #endregion // 保存処理(オーバーライド) 

        #endregion // オーバライドイベント (データ操作処理)


        #region " オーバライドイベント（ユーザー操作処理） "

        #region " フォームイベント（サイズ変更イベント） "

        /// <summary>
        /// Keeps the grid matched to the panel on every resize, with the same offsets as SetupGrid.
        /// </summary>
        protected override void OnResize(object sender, EventArgs e)
        {

            this.ugdLeft.Height = this.pnlSubBody.Height - ___BOTTOM_SPACE_OFFSET;
            this.ugdLeft.Width = this.pnlSubBody.Width - ___RIGHT_SPACE_OFFSET;
        }

        #endregion // " フォームイベント "

        #region " ツールバーイベント（登録イベント） "

        /// <summary>
        /// Handler for UpdateData: a save is offered only when IsEdit is true; otherwise the user
        /// is told the data is already registered.
        /// </summary>
        private void OnUpdateData(Object sender, EventArgs e)
        {

            if (IsEdit)
            {
                if (this.ShowYesNoMessage("表示されている科目を登録しますか？"))
                {
                    // The return value is not used here.
                    this.SaveData();
                }

            }
            else
            {
                this.ShowNotifyInformationMessage("既に登録済みです。");
            }
        }

        /// <summary>
        /// フォームのバリデート関数
        /// </summary>
        /// <returns></returns>
        public override Boolean Validate()
        {
            // Returns true only when the user chose to save and SaveData succeeded. It returns
            // false when nothing was edited and when the user declined.
            bool flag = false;

            try
            {
                if (this.IsEdit)
                {
                    if (this.ShowYesNoMessage("データが登録されていません。登録しますか？"))
                    {
                        flag = SaveData();
                        // Dirty state stays set when the save failed, so leaving again will prompt
                        // again.
                        this.IsEdit = !flag;
                    }
                    else
                    {
                        // Declining discards the edits: the DataContext is reloaded, the cache is
                        // marked valid and IsEdit is cleared.
                        this.ResetDataContext();
                        _quatetoCache.IsValidate = true;
                        this.IsEdit = false;
                        flag = false;
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }

            return flag;
        }

        #endregion // " ツールバーイベント（登録イベント） "

        #region " フォームイベント（左ナビ更新イベント） "

        /// <summary>
        /// 左ナビ情報の変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnLeftNaviChanged(Object sender, EventArgs e)
        {
            // While IsUnderDevelopmentFunc is set, navigator changes are ignored.
            if (IsUnderDevelopmentFunc)
            {
                return;
            }
            NaviEventArgs eventArgs = (NaviEventArgs)e;

            // タイトルバーとタイトル情報の設定
            this.UpdateTitle(this.TitleName, this.MakeTitleInfo(this._TitleInfoItems));

            // 教科コードを設定
            this.SetCurrentSettingValues();
        }

        #endregion // フォームイベント（左ナビ更新イベント）

        #region " フォームイベント（右ナビ更新イベント）用"

        /// <summary>
        /// 右ナビ情報の変更イベント用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnRightNaviChanged(Object sender, EventArgs e)
        {
            // Every command, including add and reset, requires at least one row; on an empty grid
            // the user only sees a notice.
            if (ugdLeft.Rows.Count > 0)
            {
                NaviEventArgs eventArgs = e as NaviEventArgs;

                switch (eventArgs.eventCommand)
                {
                    //別な処理に振り向ける
                    case (int)RightNaviSettei.MENU_LIST._4_NEW: //追加           
                        this.ugdLeft_AddNewRow(sender, e);
                        break;
                    case (int)RightNaviSettei.MENU_LIST._5_DEL: //削除                      
                        this.ugdLeft_DeleteRow(sender, e);
                        break;
                    case (int)RightNaviSettei.MENU_LIST._6_MOVETOP: //上へ移動
                        this.ugdLeft_MoveUpRow(sender, e);
                        break;
                    case (int)RightNaviSettei.MENU_LIST._7_MOVEBOTTOM: //下へ移動
                        this.ugdLeft_MoveDownRow(sender, e);
                        break;
                    case (int)RightNaviSettei.MENU_LIST._8_SYODEISRTYKA: //　初期化処理
                        this._InitKyokaData();
                        break;
                }

            }
            else
            {
                this.ShowNotifyInformationMessage("この操作は有効ではありません。");
            }

        }
        #region " フォームイベント（右ナビ初期化イベント） "
        /// <summary>
        /// 教科データ初期化処理
        /// </summary>
        private void _InitKyokaData()
        {
            try
            {
                // After confirmation, rows are rebuilt from _kyokaSyuanList, the grid is set up
                // again and reloaded, and IsEdit is set so the reset is saved only by a later
                // save.
                bool flag = this.ShowYesNoMessage(
                    "初期値に戻します。登録の際、登録済みの関心意欲態度情報は、\n評価項目情報等とともに削除されますがよろしいですか？");
                if (flag)
                {
                    // LoadGridData below reads the records again and reassigns _gridDataOfKyoka,
                    // so the grid ends up bound to freshly loaded data.
                    _gridDataOfKyoka = SetteiSyuanKyokaLogic.GetGridDataOfKyoka(_kyokaSyuanList, this._CurrentSettingValues);
                    this.SetupGrid();
                    //グリッドにデータを再描画する
                    this.LoadGridData();
                    IsEdit = true;
                }
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }
        #endregion


        #endregion // フォームイベント（右ナビ更新イベント）用

        #region " グリッドイベント（各グリッドイベント制御実行）"

        #region " 追加行イベント"

        /// <summary>
        /// 行追加イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugdLeft_AddNewRow(object sender, EventArgs e)
        {
            try
            {
                UltraGrid grid = ugdLeft;

                // At most 40 subjects. The loop takes the smallest KYOKA_CD from 1 to 40 not yet
                // used; with codes 1, 2 and 4 the new code is 3. The zero check guards the case
                // where no free code is found.
                if (40 > grid.Rows.Count)
                {
                    int newKyokaCd = 0;
                    for (int i = 1; i <= 40; i++)
                    {
                        GridDataOfKyoka gridDataOfKyoka = _gridDataOfKyoka.FirstOrDefault(q => q.KYOKA_CD == i);
                        if (gridDataOfKyoka == null)
                        {
                            newKyokaCd = i;
                            break;
                        }
                    }
                    if (newKyokaCd == 0)
                    {
                        this.ShowErrorMessage("科目のＩＤを生成できませんでした");
                        return;
                    }
                    GridDataOfKyoka gridData = new GridDataOfKyoka();
                    gridData.KYOKA_CD = _CurrentSettingValues.KyokaCd;
                    // The code kept is the free number found above.
                    gridData.KYOKA_CD = newKyokaCd;
                    gridData.KYOKA_NAME = "新しい科目";
                    // A new subject starts in use and ordered last; with 5 rows its ORDERNO is 6.
                    gridData.IS_USE = 1;
                    gridData.ORDERNO = grid.Rows.Count + 1;
                    // Adding through the BindingSource shows the row in ugdLeft and also places it
                    // in _gridDataOfKyoka.
                    _BindingSource.Add(gridData);
                    this.IsEdit = true;
                }
                else
                {
                    this.ShowNotifyInformationMessage(
                        "最大登録数を超えるため、行追加ができません。");
                    return;
                }


            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }
        #endregion // " 追加行イベント"

        #region " 削除行イベント"
        /// <summary>
        /// 行削除イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugdLeft_DeleteRow(object sender, EventArgs e)
        {
            try
            {
                UltraGrid grid = ugdLeft;

                string msg = ___MSG_DELETE_KANTE_HYOKA;

                // 最小データ件数は1件
                if (grid.Rows.Count > 0)
                {
                    // row選択判定
                    if (!object.Equals(grid.ActiveRow, null))
                    {
                        int rowIndex = grid.ActiveRow.Index;
                        // The deleted row's position and ORDERNO are captured before deletion,
                        // because the renumbering below needs them.
                        int startNumber = Convert.ToInt32(grid.ActiveRow.Cells["ORDERNO"].Value);

                        string kyokaname = grid.ActiveRow.Cells["KYOKA_NAME"].Value.ToString();
                        msg = String.Format(msg, kyokaname);
                        // The DataContext is reloaded before the usage queries below read it.
                        ResetDataContext();

                        // Rows with KYOKA_TYPE_CD 1 can never be deleted; the same rows are shaded
                        // in InitializeRow and locked in BeforeEnterEditMode.
                        if ((int)grid.ActiveRow.Cells["KYOKA_TYPE_CD"].Value == 1)
                        {
                            ShowErrorMessage("選択された科目は削除できません。");
                            return;
                        }

                        //選択されたデータが削除できるかを確認する
                        int kyokaCd = Convert.ToInt32(grid.ActiveRow.Cells["KYOKA_CD"].Value);
                        // Deletion is refused when any SYUAN_DAT row names the code in any of its
                        // three subject slots, or any JIKANWARI_DAT row uses it.
                        if (this.DataContext.SYUAN_DAT.Where(q => q.KYOKA_CD_1 == kyokaCd
                            || q.KYOKA_CD_2 == kyokaCd || q.KYOKA_CD_3 == kyokaCd).Count() > 0
                            || this.DataContext.JIKANWARI_DAT.FirstOrDefault(q => q.KYOKA_CD == kyokaCd) != null)
                        {
                            ShowErrorMessage("データが既に登録されているため、科目を削除できません。");
                            return;
                        }
                        else if (this.ShowYesNoMessage(msg))
                        {
                            // 削除
                            grid.ActiveRow.Delete();
                            // Besides removing the grid row, the logic class removes the data held
                            // for this subject code from DataContext.
                            SetteiSyuanKyokaLogic.RemoveDataEachOfKyoka(DataContext, kyokaCd, this._CurrentSettingValues);
                            // When the last row was deleted, the new last row is activated;
                            // deleting index 4 of 5 rows leaves 4 rows and activates index 3.
                            if (grid.Rows.Count == rowIndex && grid.Rows.Count > 0)
                            {
                                grid.Rows[rowIndex - 1].Activate();
                            }
                            // 削除行以降の番号を繰り上げ
                            _StuffRowData(grid, rowIndex, startNumber, "0", "ORDERNO");
                            // All rows are then renumbered from 1 as integers; ORDERNO values 1,
                            // 2, 4 become 1, 2, 3. This overwrites the formatted strings written
                            // by _StuffRowData.
                            for (int i = 0; i < grid.Rows.Count; i++)
                            {
                                grid.Rows[i].Cells["ORDERNO"].Value = i + 1;
                            }
                            IsEdit = true;
                        }
                    }
                    else
                    {
                        this.ShowNotifyErrorMessage("評価項目の情報が選択されていません。");
                    }
                }
                else
                {
                    this.ShowNotifyInformationMessage(
                        "最大登録数を超えるため、行追加ができません。");
                    return;
                }
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }

        #endregion // " 削除行イベント"

        #region " 上へ移動行イベント"
        /// <summary>
        /// 行上へ移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugdLeft_MoveUpRow(object sender, EventArgs e)
        {
            try
            {
                UltraGrid grid = ugdLeft;

                if (!object.Equals(grid.ActiveRow, null))
                {
                    // 移動可能判定(先頭でなければ有効)
                    if (0 < grid.ActiveRow.Index)
                    {
                        // Moves the active row one place up; ORDERNO values stay with their
                        // positions (see _SwapGridRowData).
                        this._SwapGridRowData(grid.ActiveRow.Index, grid.ActiveRow.Index - 1);
                        IsEdit = true;
                    }
                    else
                    {
                        this.ShowNotifyErrorMessage(___NOT_MOVEUP_ROW_MSG);
                    }
                }
                else
                {
                    this.ShowNotifyErrorMessage("評価項目が選択されていません。");
                }
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }

        #endregion // " 上へ移動行イベント"

        #region " 下へ移動行イベント"

        /// <summary>
        /// 行下へ移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugdLeft_MoveDownRow(object sender, EventArgs e)
        {
            try
            {
                UltraGrid grid = ugdLeft;

                if (!object.Equals(grid.ActiveRow, null))
                {
                    // 移動可能判定(末尾でなければ有効)
                    if ((grid.Rows.Count - 1) > grid.ActiveRow.Index)
                    {
                        this._SwapGridRowData(grid.ActiveRow.Index, grid.ActiveRow.Index + 1);
                        IsEdit = true;
                    }
                    else
                    {
                        this.ShowNotifyErrorMessage(___NOT_MOVEDOWN_ROW_MSG);
                    }
                }
                else
                {
                    this.ShowNotifyErrorMessage("評価項目が選択されていません。");
                }
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }

        #endregion // " 下へ移動行イベント"

        #region " データ更新処理 "

        /// <summary>
        /// 行削除後の繰り上げ処理
        /// </summary>
        /// <param name="grid">グリッドオブジェクト</param>
        /// <param name="startRowIndex">開始行インデックス</param>
        /// <param name="startNumber">開始番号</param>
        /// <param name="format">書式設定</param>
        /// <param name="cellName">カラム名称</param>
        private void _StuffRowData(UltraGrid grid, int startRowIndex, int startNumber, String format, String cellName)
        {

            try
            {
                // Counts up from startNumber for each row from startRowIndex on. An empty format
                // writes the integer; any other format writes no.ToString(format), so "0" turns 7
                // into "7". If ORDERNO 3 at index 2 was deleted, rows from index 2 get 3, 4 and so
                // on.
                int no = startNumber;
                String val = String.Empty;

                for (int i = startRowIndex; i < grid.Rows.Count; i++)
                {
                    if (object.Equals(format, String.Empty))
                    {
                        grid.Rows[i].Cells[cellName].Value = no;
                    }
                    else
                    {
                        val = no.ToString(format);
                        grid.Rows[i].Cells[cellName].Value = val;
                    }
                    no++;
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped and rethrown; ugdLeft_DeleteRow's catch shows them.
                throw new ApplicationException("行削除後の繰り上げ処理に失敗しました。", ex);
            }
        }

        /// <summary>
        /// グリッドデータの行入替
        /// </summary>
        /// <param name="swapFromRowIndex">入替行今現在</param>
        /// <param name="swapToRowIndex">入替行交換後</param>
        private void _SwapGridRowData(int swapFromRowIndex, int swapToRowIndex)
        {
            // Moves the active row to the target index and then writes the two captured ORDERNO
            // values back by position. Moving index 1 (ORDERNO 2) up to index 0 (ORDERNO 1) leaves
            // the moved row with 1 and the displaced row with 2. Both callers pass ActiveRow.Index
            // as the source.
            try
            {
                UltraGrid grid = ugdLeft;

                int swapFromOrderNo = Convert.ToInt32(grid.Rows[swapFromRowIndex].Cells["ORDERNO"].Value);
                int swapToOrderNo = Convert.ToInt32(grid.Rows[swapToRowIndex].Cells["ORDERNO"].Value);

                grid.Rows.Move(grid.ActiveRow, swapToRowIndex);
                grid.Rows[swapFromRowIndex].Cells["ORDERNO"].Value = swapFromOrderNo;
                grid.Rows[swapToRowIndex].Cells["ORDERNO"].Value = swapToOrderNo;
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }
        #endregion // " データ更新処理 "
        #endregion // " グリッドイベント制御（各グリッドイベント制御実行）" 

        #endregion // " オーバライドイベント（ユーザー操作処理） "

        /// <summary>
        /// Cells other than IS_USE cannot be edited on rows whose type code is 1 or 9. IS_USE
        /// cannot be edited while it is 1 and CheckUsedSelectKyokaCd reports the subject in use.
        /// The casts expect the cells to hold int and byte values.
        /// </summary>
        private void ugdLeft_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (ugdLeft.ActiveCell.Column.Key != "IS_USE")
            {
                if ((int)ugdLeft.ActiveRow.Cells["KYOKA_TYPE_CD"].Value == 9
                    || (int)ugdLeft.ActiveRow.Cells["KYOKA_TYPE_CD"].Value == 1)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                int kyokaCd = (int)ugdLeft.ActiveRow.Cells["KYOKA_CD"].Value;
                byte is_use = (byte)ugdLeft.ActiveRow.Cells["IS_USE"].Value;
                if (is_use == 1 && SetteiSyuanKyokaLogic.CheckUsedSelectKyokaCd(DataContext, kyokaCd))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Type-1 rows get grey name and summary cells, matching the edit lock in
        /// ugdLeft_BeforeEnterEditMode.
        /// </summary>
        private void ugdLeft_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if ((int)e.Row.Cells["KYOKA_TYPE_CD"].Value == 1)
            {
                e.Row.Cells["KYOKA_NAME"].Appearance.BackColor = Color.WhiteSmoke;
                e.Row.Cells["KYOKA_SUM_CD"].Appearance.BackColor = Color.WhiteSmoke;
            }
        }

        private void ugdLeft_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {

        }

        /// <summary>
        /// Only turns off the built-in confirmation; ugdLeft_DeleteRow has already asked before
        /// Delete is called.
        /// </summary>
        private void ugdLeft_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {

            try
            {
                e.DisplayPromptMsg = false;
            }
            catch (ApplicationException aex)
            {
                ShowNotifyErrorMessage(aex.Message);
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }
        /// <summary>
        /// 登録データの整合性checkを行い
        /// 結果を返す。
        /// </summary>
        /// <returns></returns>
        private bool _ValidateSaveData()
        {
            // Stops at the first row whose trimmed name fails CheckByteLength, puts that cell into
            // edit mode with its text selected, and reports the error. The finally block stores
            // the result in _quatetoCache.IsValidate even if an exception escapes.
            bool success = true;

            try
            {
                UltraGrid grid = ugdLeft;

                foreach (UltraGridRow row in grid.Rows)
                {
                    // 科目名は最大16文字
                    if (!CheckByteLength(row.Cells["KYOKA_NAME"].Text.Trim(), ___VALID_KYOKA_NAME_MAX_LENGTH))
                    {
                        ugdLeft.ActiveRow = row;
                        ugdLeft.ActiveCell = row.Cells["KYOKA_NAME"];
                        ugdLeft.PerformAction(UltraGridAction.EnterEditMode);
                        ugdLeft.ActiveCell.SelectAll();
                        success = false;
                        ShowNotifyErrorMessage("科目名は全角16文字以内で入力してください。");
                        break;
                    }
                }
            }
            finally
            {
                _quatetoCache.IsValidate = success;
            }
            return success;
        }

        /// <summary>
        /// Releases the designer component container, when present, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region " コンポーネント初期化 "

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer setup of appearance for all four grids. It also wires ugdLeft's InitializeRow,
        /// BeforeEnterEditMode and BeforeCellUpdate handlers; CellChange and BeforeRowsDeleted are
        /// wired in the constructor.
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
            ((System.ComponentModel.ISupportInitialize)(this.ugdRightB)).BeginInit();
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
            this.ugdLeft.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugdLeft_InitializeRow);
            this.ugdLeft.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ugdLeft_BeforeEnterEditMode);
            this.ugdLeft.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugdLeft_BeforeCellUpdate);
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
            // ugdRightB
            // 
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdRightB.DisplayLayout.Appearance = appearance19;
            this.ugdRightB.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRightB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRightB.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRightB.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdRightB.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdRightB.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdRightB.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.ugdRightB.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdRightB.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.ugdRightB.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdRightB.DisplayLayout.Override.CellAppearance = appearance23;
            this.ugdRightB.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdRightB.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdRightB.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.ugdRightB.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.ugdRightB.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdRightB.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.ugdRightB.DisplayLayout.Override.RowAppearance = appearance26;
            this.ugdRightB.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdRightB.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.ugdRightB.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdRightB.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdRightB.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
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
            // SetteiSyuanKyoka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Name = "SetteiSyuanKyoka";
            this.pnlSubBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRightB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).EndInit();
            this.pnlSubHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion // " コンポーネント初期化 "
    }

}
