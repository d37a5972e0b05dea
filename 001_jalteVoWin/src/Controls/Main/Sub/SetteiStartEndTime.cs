/*
 * Edits a list of start and end times kept in an XML settings file, shown in one editable grid
 * with hour and minute drop-down lists. InitializeControl resolves the file path, records the
 * current setting values and registers the value lists. InitializeLoadData reads the file into an
 * XElement and turns it into StartEndTimeData items. SetupGrid builds the columns and attaches the
 * lists, and LoadGridData binds the items to the grid. Cell edits set IsEdit, and SaveData writes
 * the items back into the same XElement and saves it to the same path. OnUpdateData and Validate
 * ask the user whether to save pending edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.Linq;

using jalteVo;


using jalteVo.Data;
using jalteVo.Data.Entities;

using jalteVo.Logic.Logics;

using jalteVo.Win;
using jalteVo.Win.Controls.Main.Navi;


namespace jalteVo.Win.Controls.Main.Sub
{
    /// <summary>
    /// 開始・終了時間の設定
    /// </summary>
    public class SetteiStartEndTime : SubHasGridBase
    {
        #region const

        //フラグメント表現区切り子
        private const char ___INDEX_DELIMITER = '_';

        /// <summary>
        /// グリッド左間隔
        /// </summary>
        private const int ___GRID_LEFT_POSITION = 2;
        /// <summary>
        /// グリッド上間隔
        /// </summary>
        private const int ___GRID_TOP_POSITION = 0;

        /// <summary>
        /// グリッド右間隔
        /// </summary>
        private const int ___RIGHT_SPACE_OFFSET = 3;
        /// <summary>
        /// グリッド下間隔
        /// </summary>
        private const int ___BOTTOM_SPACE_OFFSET = 1;

        #endregion

        #region properties

        /// <summary>
        /// 右ナビゲーション
        /// </summary>
        protected RightNaviSettei _rightNavi;


        /// <summary>
        /// 編集用XMLパス
        /// </summary>
        private string _xmlPath;
        /// <summary>
        /// 編集XMLファイル読取データ
        /// </summary>
        private XElement _xelmSettei;

        /// <summary>
        /// デザイナ用コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 開始・終了時間データ
        /// </summary>
        private List<StartEndTimeData> _statEndTimeData = new List<StartEndTimeData>();

        /// <summary>
        /// 開始・終了時間設定ロジック
        /// </summary>
        private SetteiStartEndTimeLogic SetteiStartEndTimeLogic = new SetteiStartEndTimeLogic();

        #endregion

        #region Constructor

        /// <summary>
        /// メニュー用コンストラクタ
        /// </summary>
        /// <param name="uctlLeftNavi"></param>
        /// <param name="uctlRightNavi"></param>
        public SetteiStartEndTime(LeftNavi uctlLeftNavi, RightNaviSettei uctlRightNavi)
        {
            // Sets up both grids' appearances and attaches the edit-mode, row-initialize and
            // cell-update handlers before the constructor adds its own events.
            InitializeComponent();

            // Subのプロパティ
            this.IsUnderDevelopmentFunc = false;
            this.TitleName = "開始・終了時間の設定";
            this._leftNavi = uctlLeftNavi;
            this._rightNavi = uctlRightNavi;
            this._rightNavi.subPageCode = 0;

            // Resize keeps the grid's size in step with the body panel, and UpdateData asks
            // whether to save pending edits.
            this.Resize += new EventHandler(this.OnResize);
            this.RightNaviChanged += new EventHandler(this.OnRightNaviChanged);
            this.UpdateData += new System.EventHandler(this.OnUpdateData);

            //
            // 各スプレッドの初期化に関わるイベント
            //
            this.ugdLeft.Enter += new System.EventHandler(this.ugd_Enter);
            // Enter on the grid moves the caret to the next cell through _MoveCursor, while
            // KeyDown lets Tab leave the grid at its last cell.
            this.ugdLeft.KeyPress += new KeyPressEventHandler(ugd_KeyPress);
            this.ugdLeft.KeyDown += new KeyEventHandler(ugd_KeyDown);
            // CellChange fires while a cell is being edited, so IsEdit turns true on the first
            // keystroke, before the value is committed.
            ugdLeft.CellChange += new CellEventHandler(ugdLeft_CellChange);
        }

        /// <summary>
        /// Calls only the base constructor: _leftNavi and _rightNavi stay unset, and none of the
        /// grid or navigation handlers are attached.
        /// </summary>
        public SetteiStartEndTime()
            : base()
        {

        }

        #endregion


        #region public method(Abstract Override)

        public override void InitializeControl()
        {
            try
            {
                // InitializeLoadData and SaveData both use this path, so changes are saved back to
                // the file they were loaded from.
                this._xmlPath = SetteiStartEndTimeLogic.GetXMLPathOfSetting("setting_startend_time.xml");

                //Excelボタンは未使用
                this.pnlSubControl.Visible = false;
                // Undocking lets the explicit Left, Top, Width and Height set in SetupGrid and
                // OnResize take effect, because a docked control ignores manual bounds.
                this.ugdRight.Dock = ugdLeft.Dock = DockStyle.None;

                //初期化メッセージ要否
                this.InterruptMode = false;
                //タイトル右表示項目無し。
                this._TitleInfoItems = new int[] { };

                //学年の値保持
                base.SetCurrentSettingValues();

                // SetupGrid looks these lists up by the keys "HOUR_LIST" and "MINUTE_LIST", so
                // they need to be on ugdLeft's layout by then.
                SetteiStartEndTimeLogic.SetValueLists(ugdLeft);

                //タイトルの学年情報表示
                this.UpdateTitle(this.TitleName, MakeTitleInfo(this._TitleInfoItems));
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so any field set before the failure keeps
                // its value and the rest stay unset.
                ShowExceptionMessage(ex);
            }
        }


        #region Initialize

        /// <summary>
        /// 左項目初期化
        /// </summary>
        public override void InitializeLeftNavi()
        {
            // The menu constructor sets this flag to false, so that path always continues past
            // this check.
            if (this.IsUnderDevelopmentFunc)
            {
                return;
            }
            _leftNavi.suspendMode = true;
            base.InitializeLeftNavi();
            _leftNavi.grdGakunen.Visibility = System.Windows.Visibility.Collapsed;//学年・学級・科目非表示
            _leftNavi.grdGakki.Visibility = System.Windows.Visibility.Collapsed;
            _leftNavi.grdKyoka.Visibility = System.Windows.Visibility.Collapsed;
            _leftNavi.suspendMode = false;
        }

        /// <summary>
        /// 右項目初期化
        /// </summary>
        public override void InitializeRightNavi()
        {
            _rightNavi.suspendMode = true;
            // ボタン表示
            this._rightNavi.fncSave.Visibility = System.Windows.Visibility.Visible;

            //出力ファンクション「なし」、グリッドコントロールファンクション「あり」
            _rightNavi.fncGridControl.Visibility = System.Windows.Visibility.Visible;

            //アクション非表示
            _rightNavi.btnGridAddNew.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.btnReloadData.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.btnPastData.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.btnGridAddNew.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.btnGridDelete.Visibility = System.Windows.Visibility.Collapsed;
            _rightNavi.btnInitializeValue.Visibility = System.Windows.Visibility.Collapsed;

            _rightNavi.btnGridDelete.Content = "科目削除";
            _rightNavi.btnGridMoveUp.Content = "▲科目移動";
            _rightNavi.btnGridMoveDown.Content = "▼科目移動";

            //出力ファンクション「なし」、グリッドコントロールファンクション「なし」
            _rightNavi.fncOutputExcel.Visibility = System.Windows.Visibility.Collapsed;
            // This runs after the earlier Visible setting, so the grid-control group ends up
            // collapsed.
            _rightNavi.fncGridControl.Visibility = System.Windows.Visibility.Collapsed;
        }

        #endregion

        /// <summary>
        /// マスタデータ一覧ロード
        /// </summary>
        protected override void InitializeLoadData()
        {
            try
            {
                //編集用XMLを読込み
                this._xelmSettei = this.SetteiStartEndTimeLogic.GetSettingXML(this._xmlPath);
                // Converts the XML into items using the setting values recorded in
                // InitializeControl. LoadGridData binds this same list instance, and SaveData
                // serialises it.
                this._statEndTimeData = this.SetteiStartEndTimeLogic.GetStartEndTimeDataXML(this._xelmSettei, this._CurrentSettingValues);
            }
            catch (Exception ex)
            {
                // If reading fails, _statEndTimeData keeps its earlier value, at first the empty
                // list, so the grid shows no rows.
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// データロード
        /// </summary>
        protected override void PreLoadData()
        {


        }

        protected void InitializeGridData()
        {
        }


        #endregion


        #region Abstract SubBase

        protected override UltraGrid[] FormGrids
        {
            get
            {
                // Only ugdLeft is handed to the base class. ugdRight is never included, and
                // SetupGrid hides it.
                return new UltraGrid[] { ugdLeft };
            }
        }

        #endregion


        /// <summary>
        /// グリッドの初期化を行います
        /// </summary>
        protected override void SetupGrid()
        {
            //「ugdLeft」
            base.SetupGrid();

            // DataSourceの設定のリセット
            this.ugdLeft.DataSource = null;
            this.ugdRight.Visible = false;

            // グリッド表示設定
            this.SetteiStartEndTimeLogic.SetScaleOfGrid(this._CurrentSettingValues);

            // The code uses only band 0. ColumnLayout places columns by their RowLayoutColumnInfo,
            // whose LabelPosition _MoveCursor reads.
            UltraGridBand ugb = ugdLeft.DisplayLayout.Bands[0];
            ugb.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            // Turns off the active row and cell appearances set in InitializeComponent, so the
            // current row is not highlighted.
            ugdLeft.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;

            //コントロールイメージ
            this.SetteiStartEndTimeLogic.AddDataColumnLeft(this.DataContext, ugb, null, false, false);

            //表示位置と表示幅拡張

            this.ugdLeft.Left = ___GRID_LEFT_POSITION;
            // For example, a 600×400 body panel gives a grid at (2, 0) that is 597 wide and 399
            // high.
            this.ugdLeft.Top = ___GRID_TOP_POSITION;
            this.ugdLeft.Height = this.pnlSubBody.Height - ___BOTTOM_SPACE_OFFSET;
            this.ugdLeft.Width = this.pnlSubBody.Width - ___RIGHT_SPACE_OFFSET;

            this.ugdLeft.ImeMode = ImeMode.On;

            // These keys need to match the columns that AddDataColumnLeft creates. Both hour
            // columns share one list and both minute columns share the other.
            ugb.Columns["START_TIME_HOUR"].ValueList = ugdLeft.DisplayLayout.ValueLists["HOUR_LIST"];
            ugb.Columns["START_TIME_MINUTE"].ValueList = ugdLeft.DisplayLayout.ValueLists["MINUTE_LIST"];
            ugb.Columns["END_TIME_HOUR"].ValueList = ugdLeft.DisplayLayout.ValueLists["HOUR_LIST"];
            ugb.Columns["END_TIME_MINUTE"].ValueList = ugdLeft.DisplayLayout.ValueLists["MINUTE_LIST"];

        }

        /// <summary>
        /// グリッド用データを読み込みます
        /// </summary>
        /// <returns>読み込み成否</returns>
        protected override bool LoadGridData()
        {
            try
            {

                // The grid edits the StartEndTimeData objects in this list directly, and SaveData
                // writes those same objects out.
                this.ugdLeft.DataSource = new BindingSource(this._statEndTimeData, null);

            }
            catch (Exception exp)
            {
                // Binding errors are wrapped and rethrown to the caller rather than returned as
                // false, so this method only returns true.
                throw new ApplicationException("教科書会社選択リストの初期化に失敗しました。", exp);
            }

            return true;
        }

        protected override bool SaveData()
        {
            // bResult stays false if any step below throws, so callers see false on every failure.
            bool bResult = false;
            try
            {


                // Clearing the active cell takes the grid out of edit mode, so a value still being
                // typed is committed into its bound item before the list is written to XML.
                PreSave();

                // XMLデータ項目の変更
                this.SetteiStartEndTimeLogic.SetStartEndTimeDataXML(this._xelmSettei, this._statEndTimeData, this._CurrentSettingValues);

                // Any save error reaches the outer catch, which shows it, and the method then
                // returns false.
                try
                {
                    // 教科情報XMLの保存
                    bResult = this.SaveXmlData(this._xelmSettei, this._xmlPath);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }

            return bResult;
        }

        /// <summary>
        /// グリッドの入力項目やチェック状態などの保存前処理
        /// </summary>
        public void PreSave()
        {
            // 表示行を元に戻す
            try
            {
                // Errors from leaving the cell are ignored so that saving still goes ahead.
                ugdLeft.ActiveCell = null;
            }
            catch { }
        }

        /// <summary>
        /// 「選択」列値のチェック
        /// </summary>
        private bool _CheckSelectItemValue()
        {
            return true;

        }


        #region protected method

        protected override void OnResize(object sender, EventArgs e)
        {

            // Uses the same offsets as SetupGrid, keeping the grid 3 pixels narrower and 1 pixel
            // shorter than the body panel.
            this.ugdLeft.Height = this.pnlSubBody.Height - ___BOTTOM_SPACE_OFFSET;
            this.ugdLeft.Width = this.pnlSubBody.Width - ___RIGHT_SPACE_OFFSET;
        }

        private void OnUpdateData(object sender, EventArgs e)
        {
            // IsEdit is set by ugdLeft_CellChange and cleared by Validate, not by this handler.
            if (this.IsEdit)
            {
                if(this.ShowYesNoMessage("表示されている教科項目を登録しますか？"))
                {
                    // The save result is not used here, and IsEdit is not changed.
                    this.SaveData();
                }
                else
                {
                    //なにもはやらない
                }
            }
            else
            {
                this.ShowNotifyInformationMessage("既に登録済みです。");
            }
        }

        /// <summary>
        /// Returns true only when there were edits, the user agreed and the save succeeded. It
        /// returns false when there were no edits, when the user declined or when the save failed.
        /// </summary>
        public override bool Validate()
        {
            bool rtn = false;
            try
            {
                if (this.IsEdit)
                {
                    if (this.ShowYesNoMessage("データが登録されていません。登録しますか？"))
                    {
                        rtn = this.SaveData();
                        // If the save fails, IsEdit stays true, so the next validation asks again.
                        this.IsEdit = !rtn;
                    }
                    else
                    {
                        // When the user declines, the edit state is reset and IsEdit cleared, so
                        // the same prompt is not shown again.
                        this.ResetDataContext();

                        this._quatetoCache.IsValidate = true;
                        this.IsEdit = false;

                        rtn = false;
                    }

                    return rtn;
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged, keeping its original stack trace.
                throw;
            }
            // Reached only when IsEdit is false.
            return rtn;
        }


        /// <summary>
        /// 学年・学期・科目の値が変更された時
        /// </summary>
        protected void OnLeftNaviChanged(object sender, EventArgs e)
        {
            if (this.IsUnderDevelopmentFunc)
            {
                return;
            }
            //イベント情報取得
            SubBase.NaviEventArgs eNavi = (SubBase.NaviEventArgs)e;

            // _TitleInfoItems is empty, so the title carries no extra items.
            this.UpdateTitle(this.TitleName, this.MakeTitleInfo(this._TitleInfoItems));

            //学年の値保持
            base.SetCurrentSettingValues();
        }


        protected void OnRightNaviChanged(object sender, EventArgs e)
        {
            if (this.IsUnderDevelopmentFunc)
            {
                return;
            }
            {
                //この画面では、何もしない。
            }
        }

        #endregion

        /// <summary>
        /// グリッドがフォーカスを得る時
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ugd_Enter(object sender, EventArgs e)
        {
            try
            {

                // The cast expects sender to be an UltraGrid. The empty catch below swallows this
                // and any other exception.
                UltraGrid uGrid = (UltraGrid)sender;

                // Rows[0] would throw on an empty grid, so the first cell is activated only when
                // there is at least one row.
                if (0 < uGrid.Rows.Count)
                {
                    // まだActiveCellがない時
                    if (uGrid.ActiveCell == null)
                    {
                        // 最初のセルをアクティブにする。
                        uGrid.ActiveCell = uGrid.Rows[0].Cells[0];
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// グリッドでキーが押された時
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ugd_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                UltraGrid uGrid = (UltraGrid)sender;

                // KeyData includes the modifiers, so Tab and Shift+Tab are separate cases and keys
                // such as Ctrl+Tab match neither.
                switch (e.KeyData)
                {
                    // TAB
                    case Keys.Tab:

                        UltraGridCell cell1 = uGrid.ActiveCell;
                        if (cell1 != null)
                        {
                            // Example: with 6 columns and 10 rows, maxIdx is 5 and maxRow is 9.
                            // Tab on row 9, column 5 leaves the grid, and any other cell lets the
                            // grid handle Tab.
                            int maxIdx = uGrid.DisplayLayout.Bands[0].Columns.Count - 1;
                            int maxRow = uGrid.Rows.Count - 1;

                            if (cell1.Column.Index.Equals(maxIdx))
                            {
                                if (cell1.Row.Index.Equals(maxRow))
                                {
                                    // 次のコントロールにフォーカス移動する
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    // Marking the key handled stops the grid from also moving
                                    // within itself after focus has left.
                                    e.Handled = true;
                                }
                            }
                        }

                        break;

                    // Shift-Tab
                    case Keys.Tab | Keys.Shift:
                        UltraGridCell cell2 = uGrid.ActiveCell;
                        if (cell2 != null)
                        {
                            int colIdx = cell2.Column.Index;
                            if (colIdx.Equals(0))
                            {
                                // Shift+Tab leaves the grid only from row 0, column 0.
                                if (cell2.Row.Index.Equals(0))
                                {
                                    // 前のコントロールにフォーカス移動する
                                    this.SelectNextControl(this.ActiveControl, false, true, true, true);
                                    e.Handled = true;
                                }
                            }
                        }
                        break;
                }

                // Every key, including the Tab cases above, is then passed to the base helper with
                // its modifiers and key code.
                CellActionEnterEditMode((UltraGrid)sender, e.Modifiers, e.KeyCode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// グリッドで文字キーが押された時
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ugd_KeyPress(object sender, KeyPressEventArgs e)
        {

            //事前準備
            UltraGrid uGrid = (UltraGrid)sender;
            // Only Enter moves the cursor, and other characters pass through unchanged.
            if (e.KeyChar == '\r')
            {
                try
                {
                    // Without an active cell there is no starting position, so nothing moves.
                    if (uGrid.ActiveCell == null) { return; }
                    uGrid.ActiveCell.Text.Replace(___INDEX_DELIMITER.ToString(), string.Empty);

                    // カレントカーソルの移動を行う
                    this._MoveCursor(uGrid);
                }
                catch (Exception ex)
                {
                    // Unlike the KeyDown handler, errors here are shown to the user.
                    ShowExceptionMessage(ex);
                }
            }
        }

        /// <summary>
        /// 編集モード開始前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugdLeft_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 初期化時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugdLeft_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        private void ugdLeft_CellChange(object sender, CellEventArgs e)
        {
            // Any cell change marks the screen as edited, and that triggers the save prompts in
            // OnUpdateData and Validate.
            this.IsEdit = true;
        }


        /// <summary>
        /// セル更新前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugdLeft_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
        }

        /// <summary>
        /// Finds the row and column bounds the cursor may move within, asks GetNextMoveCell for the
        /// target cell using the user's CursorMove setting, and then reopens edit mode on that
        /// cell.
        /// </summary>
        private void _MoveCursor(UltraGrid grid)
        {
            int firstRow = 0;
            int lastRow = grid.Rows.Count - 1;
            int firstColumn = 0;
            UltraGridColumn[] _ColumnCollection = base.GetColumnsCollectionArray(grid.DisplayLayout.Bands[0].Columns);
            // Leaves out label-only columns and columns whose key starts with "HEAD_", so
            // lastColumn counts only data columns.
            UltraGridColumn[] _ExistColumns = _ColumnCollection.Where(q => { return !q.RowLayoutColumnInfo.LabelPosition.Equals(LabelPosition.LabelOnly) && !q.Key.StartsWith("HEAD_"); }).ToArray();
            // If no column passes the filter, lastColumn is -1 and the loop below does not run.
            int lastColumn = _ExistColumns.Count() - 1;
            // Steps back past hidden columns and stops at index 0 even if that column is hidden.
            // Example: for [A, B, C hidden, D hidden], lastColumn goes 3→2→1 and stops at B. The
            // result is an index into _ExistColumns.
            for (; 0 < lastColumn; lastColumn--) { if (!_ExistColumns[lastColumn].Hidden) { break; } }

            int nCursorMove = _CurrentSettingValues.CursorMove;
            UltraGridCell ugcActive = grid.ActiveCell;
            grid.ActiveCell = GetNextMoveCell(grid, firstRow, lastRow, firstColumn, lastColumn, nCursorMove);

            // 上下移動位置が変わったらUPDATEモード
            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing explicitly and only if it was ever
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.pnlSubBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).BeginInit();
            this.pnlSubHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugdLeft
            // 
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeft.DisplayLayout.Appearance = appearance25;
            this.ugdLeft.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeft.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeft.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeft.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.ugdLeft.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeft.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeft.DisplayLayout.Override.CellAppearance = appearance29;
            this.ugdLeft.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdLeft.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.ugdLeft.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.ugdLeft.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeft.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.ugdLeft.DisplayLayout.Override.RowAppearance = appearance32;
            this.ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeft.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.ugdLeft.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdLeft.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdLeft.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdLeft.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ugdLeft_BeforeEnterEditMode);
            this.ugdLeft.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugdLeft_InitializeRow);
            this.ugdLeft.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugdLeft_BeforeCellUpdate);
            // 
            // ugdRight
            // 
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdRight.DisplayLayout.Appearance = appearance34;
            this.ugdRight.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdRight.DisplayLayout.MaxRowScrollRegions = 1;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdRight.DisplayLayout.Override.ActiveCellAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Highlight;
            appearance36.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdRight.DisplayLayout.Override.ActiveRowAppearance = appearance36;
            this.ugdRight.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdRight.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.CardAreaAppearance = appearance37;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            appearance38.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdRight.DisplayLayout.Override.CellAppearance = appearance38;
            this.ugdRight.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdRight.DisplayLayout.Override.CellPadding = 0;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.GroupByRowAppearance = appearance39;
            appearance40.TextHAlignAsString = "Left";
            this.ugdRight.DisplayLayout.Override.HeaderAppearance = appearance40;
            this.ugdRight.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdRight.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.BorderColor = System.Drawing.Color.Silver;
            this.ugdRight.DisplayLayout.Override.RowAppearance = appearance41;
            this.ugdRight.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdRight.DisplayLayout.Override.TemplateAddRowAppearance = appearance42;
            this.ugdRight.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdRight.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdRight.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;

            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.SetChildIndex(this.ulblTitle, 0);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "SetteiSyuanKyoka";
            this.pnlSubBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).EndInit();
            this.pnlSubHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
