/*
 * Runs the unit (単元) settings screen, a single grid of TangenData rows that each carry a month
 * code (TUKI_CD), a unit name and an ORDERNO for the grade and subject held in
 * _CurrentSettingValues. Data comes from a user XML file. InitializeLoadData reads it into an
 * XElement, PreLoadData extracts rows for the current selection into _tangenData, SetupGrid builds
 * the columns, and LoadGridData binds a working list through _BindingSource to ugdLeft.
 * Right-navigation commands are routed to the add, delete, move, reset and clipboard-paste
 * handlers, which edit the bound list or grid cells and set IsEdit. SaveData validates name
 * lengths, writes the working list back into the same XElement and file, then reloads; Validate
 * and OnUpdateData offer to save whenever IsEdit is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using jalteVo.Logic;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Config;
using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Controls.Main.Sub;
using Visibility = System.Windows.Visibility;

namespace jalteVo.Win.Controls.Main.Sub
{
    /// <summary>
    /// 単元設定画面
    /// </summary>
    public class SetteiTangen : SubHasGridBase
    {

        #region "constant value"

        private const char      ___INDEX_DELIMITER          = '_';
        /// <summary>
        /// Grid placement inside pnlSubBody. SetupGrid puts ugdLeft at (2, 0), and both SetupGrid
        /// and OnResize size it to the panel minus 3 pixels of width and 1 pixel of height.
        /// </summary>
        private const int       ___GRID_LEFT_POSITION       = 2;
        private const int       ___GRID_TOP_POSITION        = 0;
        private const int       ___RIGHT_SPACE_OFFSET       = 3;
        private const int       ___BOTTOM_SPACE_OFFSET      = 1;

        private const int       ___VALID_HYOKA_NAME_MAX_LENGTH  = 16;
        /// <summary>
        /// Byte limit for a unit name. CheckByteLength applies it in both the paste path and save
        /// validation, and the save message describes it as 64 full-width characters.
        /// </summary>
        private const int       ___VALID_TANGEN_NAME_MAX_LENGTH = 128;
 
        /// <summary>
        /// AddNewRow refuses to add once the grid holds this many rows, and its search for a free
        /// ORDERNO only tries the numbers 1 to 100.
        /// </summary>
        private const int       ___MAX_ROW_TANGEN           = 100;          // 単元項目を追加できる最大行数

        private const string    ___NOT_MOVEUP_ROW_MSG       = "上方向に教科項目情報が存在しないため、行移動できません。";
        private const string    ___NOT_MOVEDOWN_ROW_MSG     = "下方向に教科項目情報が存在しないため、行移動できません。";             // 行移動で下方向に教科項目情報がない
        private const string    ___MSG_DELETE_KANTE_HYOKA   = "本当にこの教科項目を削除してもよろしいですか？";
        #endregion


        #region "field value"

        #endregion
        /// <summary>
        /// Right-hand navigation panel. The constructor sets its page code, and InitializeRightNavi
        /// chooses which of its buttons are visible and relabels some of them.
        /// </summary>
        protected RightNaviSettei   _rightNavi;

        /// <summary>
        ///  Required Field.
        ///  Required by the Component Designer 
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Used only by _InitKyokaData, which rebuilds _gridDataOfKyoka from _kyokaSyuanList and
        /// the current settings.
        /// </summary>
        SetteiSyuanKyokaLogic       SetteiSyuanKyokaLogic   = new SetteiSyuanKyokaLogic();

        /// <summary>
        /// A single instance serves every XML read, column build, row extraction and XML write on
        /// this control for its whole lifetime.
        /// </summary>
        SetteiTangenLogic           SetteiTangenLogic       = new SetteiTangenLogic();

        /// <summary>
        /// Subject list read by _InitKyokaData and OrderNoChange. It starts as an empty list.
        /// </summary>
        List<KyokaData>             _kyokaSyuanList         = new List<KyokaData>();


        /// <summary>
        /// Assigned only in _InitKyokaData. The grid itself is bound to _gridDataOfTangen, not to
        /// this list.
        /// </summary>
        List<GridDataOfKyoka>       _gridDataOfKyoka       = null;

        /// <summary>
        /// グリッドデータ
        /// </summary>
        private List<TangenData>    _gridDataOfTangen      = null;

        /// <summary>
        /// 外部XMLから読み込んだ選定データ用のList
        /// </summary>
        private List<TangenData>    _tangenData           = null;

        /// <summary>
        /// 選定データ用の外部XMLのパス
        /// </summary>
        private string              _xmlPathOfTangen;

        /// <summary>
        /// 選定データ用の外部XML
        /// </summary>
        private XElement            _xelmDataOfTangen;

        #region 教科単元設定 SetteiTangen object Initialize

        /// <summary>
        /// 単元項目設定クラスのコンストラクタです。
        /// </summary>
        public SetteiTangen(LeftNavi uctlLeftNavi, RightNaviSettei uctlRightNavi)
        {
            // InitializeComponent applies the designer appearances to the grids before the
            // handlers below are attached to them.
            InitializeComponent();

            // 左右のナビゲーションを保持する
            this.IsUnderDevelopmentFunc = false;
            // TitleName is reused by OnLeftNaviChanged and InitializeControl whenever they rebuild
            // the header title.
            this.TitleName = "単元設定";

            this._leftNavi    = uctlLeftNavi;
            this._rightNavi   = uctlRightNavi;
            // Tells the shared right navigation which page it now serves, using a value from that
            // panel's own pageKind list.
            _rightNavi.subPageCode = (int)RightNaviSettei.pageKind.___SETTEI_TANGEN;

            // Routes base-class events here: resize refits the grid, navigation changes reload or
            // edit rows, and UpdateData leads to the save prompt.
            this.Resize             += new EventHandler(this.OnResize);
            this.LeftNaviChanged    += new EventHandler(this.OnLeftNaviChanged);
            this.RightNaviChanged   += new EventHandler(this.OnRightNaviChanged);
            this.UpdateData         += new EventHandler(this.OnUpdateData);

            // 左グリッド
            ugdLeft.CellChange          += new CellEventHandler(ugdLeft_CellChange);
            // This handler turns off the grid's built-in delete prompt, because ugdLeft_DeleteRow
            // asks for confirmation before it deletes.
            ugdLeft.BeforeRowsDeleted   += this.ugdLeft_BeforeRowsDeleted;

            
            // データ設定ファイルのパスを取得
            this._xmlPathOfTangen = this.SetteiTangenLogic.GetXMLPathOfUserData(AppConfig.AppSettings.UserDataFileNameOfTangen);
        }

        /// <summary>
        /// グリッドのセル内容修正完了時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugdLeft_CellChange(object sender, CellEventArgs e)
        {
            // Any cell edit marks the screen dirty. OnUpdateData and Validate then offer to save.
            this.IsEdit = true;

        }

        /// <summary>
        /// デザイナ用のコンストラクタです。
        /// </summary>
        public SetteiTangen()
        {
        }

        /// <summary>
        /// 外部Excelから貼り付け
        /// </summary>
        private void PastTangenDataExcelToGrid(object sender, EventArgs e)
        {
            string pasteText = string.Empty;

            try
            {
                // Non-text clipboard content raises an ApplicationException. The first catch shows
                // it as a notification rather than as an exception dialog.
                if (Clipboard.ContainsText())
                {
                    pasteText = Clipboard.GetText();
                }
                else
                {
                    throw new ApplicationException("コピーされたデータがありません。");
                }

                // Pasting starts at the active row. Answering No leaves the grid untouched.
                if (ShowYesNoMessage("現在選択している行から単元の情報を貼り付けてよろしいですか？"))
                {


                    // BeginUpdate holds off grid painting while many cells change, and EndUpdate
                    // in the finally block resumes it.
                    ugdLeft.BeginUpdate();
                    _PastTangenDataExcelToGrid(ugdLeft, pasteText);
                }
            }
            catch (ApplicationException ex)
            {
                ShowNotifyErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
            finally
            {
                ugdLeft.EndUpdate();
            }
        }

        /// <summary>
        /// Excel貼り付け内容をグリッドに追加する
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="pasteText"></param>
        /// <returns></returns>
        private bool _PastTangenDataExcelToGrid(UltraGrid grid, string pasteText)
        {
            string[] rows = { string.Empty };                           // コピー用配列の１次元
            string[] cells = { string.Empty };                          // コピー用配列の２次元
            // Month codes accepted from a two-column line. The check is an exact string match, so
            // values such as "04" or " 4" are rejected.
            string[] okItems = { "1", "2", "3", "4", "5", "6",          // 月の値の有効範囲
                                   "7", "8", "9", "10", "11", "12" };

            // 対象グリッドのBand
            UltraGridBand band = grid.DisplayLayout.Bands[0];

            try
            {
                // With no active cell, pasting starts at row 0. Clipboard line i maps to grid row
                // activeRowIndex + i.
                int activeRowIndex = grid.ActiveCell == null ? 0 : grid.ActiveCell.Row.Index;

                string delimiter = "\r\n";
                // Excel ends copied text with a trailing CRLF. Removing it stops the split below
                // from yielding an extra empty last line that would be pasted as a blank row.
                if (pasteText.EndsWith(delimiter))
                {
                    pasteText = pasteText.Substring(0,pasteText.Length - delimiter.Length);
                }

                //Excelデータを行に分解
                rows = pasteText.Replace("\r\n", "\n").Split('\n');

                // 月のインデックス取得
                int tukiCDCellIndex = band.Columns["TUKI_CD"].Index;

                // 単元名のインデックス取得
                int tangenNameCellIndex = band.Columns["TANGEN_NAME"].Index;

                for (int i = 0; i < rows.Length; i++)
                {
                    string row = rows[i];

                    // A line with three or more tab-separated cells matches neither branch below
                    // and is skipped without any warning.
                    cells = row.Split(new char[] { '\t' });

                    // 月と単元名、または単元名のみか
                    if (cells.Length == 1 || cells.Length == 2)
                    {

                        // 月の初期値を3とする
                        string tukiCD = "3";
                        // 単元名の初期値は空白
                        string tangenName = "";

                        // 選択している行から貼り付けるのでインデックスは、選択状態の行数は足す。
                        if (grid.Rows.Count > activeRowIndex + i)
                        {
                            // For an existing row, tukiCD starts as that row's current month, so a
                            // name-only line keeps the row's month. Past the last row, it stays at
                            // the default "3".
                            tukiCD = grid.Rows[activeRowIndex + i].Cells[tukiCDCellIndex].Value.ToString();
                        }

                        if (cells.Length == 2)
                        {

                            // 月と単元名の両方がある場合
                            tukiCD = cells[0];
                            // Both fields are checked before anything is written, so a bad line
                            // changes nothing. One warning appears for each bad line, and the loop
                            // goes on to the next line.
                            tangenName = cells[1];

                            if (!CheckByteLength(tangenName.Trim(), ___VALID_TANGEN_NAME_MAX_LENGTH) ||
                                !okItems.Contains(tukiCD))
                            {
                                // 単元名が入力規則以上か
                                // 月の値があっているか
                                this.ShowNotifyWarningMessage("貼り付けデータの値が間違っていたため、\n一部貼り付け処理ができませんでした。");

                                // 処理続行
                                continue;
                            }
                        }
                        else
                        {
                            // Excelの処理より単元名を取得
                            tangenName = cells[0];

                            // 単元名がバイトチェック範囲内かどうか
                            if (!CheckByteLength(tangenName.Trim(), ___VALID_TANGEN_NAME_MAX_LENGTH))
                            {
                                // 単元名が入力規則以上か
                                this.ShowNotifyWarningMessage("貼り付けデータの値が間違っていたため、\n一部貼り付け処理ができませんでした。");

                                // 処理続行
                                continue;
                            }
                        }

                        // 現在の最終行より貼り付け内容が多い場合は、グリッドの最終行に追加する処理
                        if (grid.Rows.Count <= activeRowIndex + i)
                        {
                            // When the paste runs past the last row, a new TangenData is appended
                            // through _BindingSource for the current grade and subject, so it also
                            // lands in the bound list.
                            TangenData entity = new TangenData();
                            entity.GAKUNEN_CD = _CurrentSettingValues.GakunenCd;
                            entity.KYOKA_NAME = _CurrentSettingValues.KyokaName;

                            // Here tukiCD is either the default "3" from a name-only line or a
                            // month that passed the okItems check.
                            entity.TUKI_CD = int.Parse(tukiCD);

                            // 列に値を入れる
                            entity.TANGEN_NAME = tangenName;

                            // 行ナンバーは001から追加
                            entity.ORDERNO = i + 1;

                            // グリッドのバインドデータに値を追加するとグリッドにも追加される
                            this._BindingSource.Add(entity);

                            // 編集中フラグを設定
                            this.IsEdit = true;
                        }
                        // 既存の行には値を上書きする
                        else
                        {
                            // Existing rows get both cells through SetValue with the undo flag on.
                            // For a name-only line, the month written back is the row's own month,
                            // so it does not change.
                            grid.Rows[activeRowIndex + i].Cells[tukiCDCellIndex].SetValue(tukiCD, true);
                            grid.Rows[activeRowIndex + i].Cells[tangenNameCellIndex].SetValue(tangenName, true);
                            // 編集中フラグを設定
                            this.IsEdit = true;
                        }
                    }
                }

            }
            catch
            {

            }

            // Returns true on every path; anything thrown inside the try is caught and dropped
            // before this point.
            return true;
        }

        #endregion

        /// <summary>
        /// 初期データに戻したい場合の処理
        /// </summary>
        private void _InitKyokaData()
        {
            try
            {
                // Only a Yes rebuilds _gridDataOfKyoka from _kyokaSyuanList and the current
                // settings; No leaves everything unchanged.
                bool flag = ShowYesNoMessage("初期値に戻します。登録の際、登録済みの関心意欲態度情報は、\n評価項目情報等とともに削除されますがよろしいですか？");
                if (flag)
                {
                    this._gridDataOfKyoka = SetteiSyuanKyokaLogic.GetGridDataOfKyoka(this._kyokaSyuanList, this._CurrentSettingValues);

                    // SetupGrid then LoadGridData rebuild the columns and rebind ugdLeft from
                    // _tangenData. IsEdit is then set, so the reset counts as an unsaved change.
                    SetupGrid();
                    LoadGridData();
                    this.IsEdit = true;
                }

            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }


        }

        #region 行操作 左リスト
        private void ugdLeft_AddNewRow(object sender, EventArgs e)
        {
            try
            {

                // 対象グリッドの取得
                UltraGrid grid = this.ugdLeft;

                // A row is added only while the grid has fewer than ___MAX_ROW_TANGEN rows.
                if (___MAX_ROW_TANGEN > grid.Rows.Count)
                {
                    int newOrderNo = 0;
                    int activeRowIndex = 0;
                    // Defaults used when no row is active: the new row is inserted at index 0 with
                    // month 4.
                    int newTukiCd = 4;	//初期値を4（4月）とする
                    // 対象行が選択状態の場合
                    if (!Object.Equals(grid.ActiveRow, null))
                    {
                        // 次行のインデックスを格納
                        activeRowIndex = grid.ActiveRow.Index + 1;

                        // 現在の行の行ナンバー
                        int activeRowOrderNo = Convert.ToInt32(grid.ActiveRow.Cells["ORDERNO"].Value);

                        // 行が一件もない場合は行を初期化しないし、次行出ない
                        if (0 < grid.Rows.Count)
                        {
                            newOrderNo = activeRowIndex;
                            // With an active row, the new row goes just below it at index + 1 and
                            // copies its month. A unit added under a May row therefore also starts
                            // in May.
                            newTukiCd = int.Parse(grid.ActiveRow.Cells["TUKI_CD"].Value.ToString());
                        }
                        else
                        {
                            newOrderNo = activeRowIndex - 1;
                        }

                    }





                    // 行ナンバーは1から登録

                    TangenData entity;

                    // Looks for the smallest ORDERNO from 1 to 100 that is missing from
                    // _gridDataOfTangen, and this replaces any value picked above. Example:
                    // ORDERNOs 1, 2 and 4 give 3.
                    for (int i = 1; i <= ___MAX_ROW_TANGEN; i++)
                    {
                        entity = this._gridDataOfTangen.FirstOrDefault(p => p.ORDERNO == i);
                        if (entity == null)
                        {
                            newOrderNo = i;
                            break;
                        }

                    }

                    // Zero means the search found no free number and no active row supplied one.
                    // No row is created in that case.
                    if (newOrderNo == 0)
                    {
                        ShowErrorMessage("教科項目のＩＤを生成できませんでした");
                        return;
                    }

                    TangenData newEntity = new TangenData();
                    newEntity.GAKUNEN_CD = _CurrentSettingValues.GakunenCd;
                    newEntity.KYOKA_NAME = _CurrentSettingValues.KyokaName;

                    newEntity.TUKI_CD = newTukiCd;
                    newEntity.TANGEN_NAME = string.Format("新しい単元");
                    newEntity.ORDERNO = newOrderNo;

                    // Inserting through _BindingSource puts the entity into _gridDataOfTangen and
                    // into the grid at the same index.
                    this._BindingSource.Insert(activeRowIndex, newEntity);

                    this.IsEdit = true;

                    // 次行移行に行ナンバーを更新
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        // Renumbers every row 1..n by display position, so after an insert each
                        // ORDERNO equals its position + 1, whatever number was assigned above.
                        grid.Rows[i].Cells["ORDERNO"].Value = (i + 1);
                    }
                }
                else
                {
                    ShowNotifyInformationMessage("最大登録数を超えるため、行追加ができません。");
                }
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }
        private void ugdLeft_DeleteRow(object sender, EventArgs e)
        {
            try
            {
                // 対象グリッドの取得
                UltraGrid grid = this.ugdLeft;

                // 警告メッセージ実態参照を保持する
                string warningMessage = ___MSG_DELETE_KANTE_HYOKA;

                //　行が１つでもない場合は行削除できない
                if (0 < grid.Rows.Count)
                {
                    // 対象行が選択状態の場合
                    if (!Object.Equals(grid.ActiveRow, null))
                    {
                        // 選択行のインデックス
                        int curRowIndex = grid.ActiveRow.Index;

                        // The deleted row's ORDERNO is read before the delete and later seeds the
                        // renumbering in _StuffRowData.
                        int curRowOrderNo = Convert.ToInt32(grid.ActiveRow.Cells["ORDERNO"].Value);
                        // This dialog is the confirmation step, because ugdLeft_BeforeRowsDeleted
                        // turns off the grid's own prompt.
                        if (ShowYesNoMessage(warningMessage))
                        {

                            // 行削除
                            grid.ActiveRow.Delete();

                            //　削除した行が最終行で、なおかつ他の行が残っている場合は、一つ上の行をアクティブ行に指定する。
                            if (grid.Rows.Count == curRowIndex && 0 < grid.Rows.Count)
                            {
                                // Example: deleting index 4 of 5 rows leaves 4 rows, so Rows.Count
                                // equals 4 and row 3 becomes active.
                                grid.Rows[(curRowIndex - 1)].Activate();
                            }

                            //他行を上に繰り上げ
                            this._StuffRowData(grid, curRowIndex, curRowOrderNo, "0", "ORDERNO");
                            // _StuffRowData first renumbers from the deleted index using the old
                            // number. This loop then renumbers all rows from 1, so ORDERNO ends up
                            // equal to position + 1.
                            for (int i = 0; i < grid.Rows.Count; i++)
                            {
                                grid.Rows[i].Cells["ORDERNO"].Value = (i + 1);
                            }
                            this.IsEdit = true;
                        }
                    }
                    else
                    {
                        ShowNotifyErrorMessage("評価項目の情報が選択されていません。");
                    }
                }
                else
                {
                    ShowNotifyInformationMessage("最大登録数を超えるため、行追加ができません。");
                }
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }
        private void ugdLeft_MoveUpRow(object sender, EventArgs e)
        {
            try
            {

                // 対象グリッドの取得
                UltraGrid grid = this.ugdLeft;

                //　対象行が存在するかチェック
                if (!Object.Equals(grid.ActiveRow, null))
                {
                    // 選択行が先頭行でない。（先頭行は上に移動できない）
                    if (0 < grid.ActiveRow.Index)
                    {
                        // Swaps the active row with the one above it. Index 0 is refused with the
                        // move-up message.
                        this._SwapGridRowData(grid.ActiveRow.Index, grid.ActiveRow.Index - 1);
                        this.IsEdit = true;
                    }
                    else
                    {
                        ShowNotifyErrorMessage(___NOT_MOVEUP_ROW_MSG);
                    }
                }
                else
                {
                    ShowNotifyErrorMessage("評価項目が選択されていません。");
                }
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }
        private void ugdRight_MoveDownRow(object sender, EventArgs e)
        {
            try
            {

                // 対象グリッドの取得
                UltraGrid grid = this.ugdRight;

                //　対象行が存在するかチェック
                if (!Object.Equals(grid.ActiveRow, null))
                {
                    // 選択行がすでに最終行だったら下に移動しない                        
                    if ((grid.Rows.Count - 1) > grid.ActiveRow.Index)
                    {
                        this._SwapGridRowData(grid.ActiveRow.Index, grid.ActiveRow.Index + 1);
                        this.IsEdit = true;
                    }
                    else
                    {
                        ShowNotifyErrorMessage(___NOT_MOVEDOWN_ROW_MSG);
                    }
                }
                else
                {
                    ShowNotifyErrorMessage("評価項目が選択されていません。");
                }
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }

        private void ugdLeft_MoveDownRow(object sender, EventArgs e)
        {
            try
            {

                // 対象グリッドの取得
                UltraGrid grid = this.ugdLeft;

                //　対象行が存在するかチェック
                if (!Object.Equals(grid.ActiveRow, null))
                {

                    // 選択行がすでに最終行だったら下に移動しない                        
                    if ((grid.Rows.Count - 1) > grid.ActiveRow.Index)
                    {
                        // Swaps the active row with the one below it. The last row (index Count -
                        // 1) is refused with the move-down message.
                        this._SwapGridRowData(grid.ActiveRow.Index, grid.ActiveRow.Index + 1);
                        this.IsEdit = true;
                    }
                    else
                    {
                        ShowNotifyErrorMessage(___NOT_MOVEDOWN_ROW_MSG);
                    }
                }
                else
                {
                    ShowNotifyErrorMessage("評価項目が選択されていません。");
                }
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }
        /// <summary>
        /// 行繰り上げ
        /// </summary>
        /// <param name="grid">対象グリッド</param>
        /// <param name="startRowIndex">行をズラすスタート行</param>
        /// <param name="startNumber">数値のシード</param>
        /// <param name="format">数字フォーマット</param>
        /// <param name="cellName">対象セル名</param>
        private void _StuffRowData(UltraGrid grid, int startRowIndex, int startNumber, string format, string cellName)
        {
            try
            {
                // Writes startNumber, startNumber + 1 and so on into cellName, from startRowIndex
                // to the end. Example: index 2, seed 3 and format "0" write the text "3" and "4"
                // into rows 2 and 3; an empty format writes the ints instead.
                int cells = startNumber;

                string cellText = string.Empty;

                //行を-1
                for (int i = startRowIndex; i < grid.Rows.Count; i++)
                {

                    // フォーマットを使用しない場合
                    if (object.Equals(format, string.Empty))
                    {
                        grid.Rows[i].Cells[cellName].Value = cells;
                    }
                    else
                    {
                        cellText = cells.ToString(format);
                        grid.Rows[i].Cells[cellName].Value = cellText;
                    }
                    cells++;
                }
            }
            catch (Exception ex)
            {
                // Any failure is wrapped with a deletion-specific message and rethrown to the
                // caller's handler.
                throw new ApplicationException("行削除後の繰り上げ処理に失敗しました。", ex);
            }
        }
        /// <summary>
        /// 対象のグリッド行を入れ替える
        /// </summary>
        /// <param name="swapFromRowIndex">移動対象行</param>
        /// <param name="swapToRowIndex">移動先行</param>
        private void _SwapGridRowData(int swapFromRowIndex, int swapToRowIndex)
        {
            try
            {

                UltraGrid grid = this.ugdLeft;
                // Both ORDERNO values are read before the move, so they can be written back by
                // position afterwards.
                int targetNumber = Convert.ToInt32(grid.Rows[swapFromRowIndex].Cells["ORDERNO"].Value);
                int targetToNumber = Convert.ToInt32(grid.Rows[swapToRowIndex].Cells["ORDERNO"].Value);

                // Move relocates the active row, not the row at swapFromRowIndex. Callers pass the
                // active row's index, so the two are the same.
                grid.Rows.Move(grid.ActiveRow, swapToRowIndex);

                //順番を入れ替え
                grid.Rows[swapFromRowIndex].Cells["ORDERNO"].Value = targetNumber;
                // Each position gets back the number it held before the move, so ORDERNO keeps
                // following position. Example: positions 1 and 2 hold 2 and 3, and after a move
                // down they still hold 2 and 3.
                grid.Rows[swapToRowIndex].Cells["ORDERNO"].Value = targetToNumber;
            }
            catch (Exception ex)
            {
                // Errors are shown here and not rethrown, so the caller goes on to set IsEdit.
                ShowExceptionMessage(ex);
            }
        }


        private void OrderNoChange(bool down)
        {
            // Swaps ORDERNO between the active row's subject and its neighbour in _kyokaSyuanList;
            // down=true moves it later. It then rebinds ugdLeft to that list sorted by ORDERNO.
            int kyokacd = (int)ugdLeft.ActiveRow.Cells["KYOKA_CD"].Value;
            KyokaData ksdUp = this._kyokaSyuanList.FirstOrDefault(q => q.KYOKA_CD == kyokacd);
            KyokaData ksd;
            if (!down)
            {
                ksd = this._kyokaSyuanList.FirstOrDefault(q => q.ORDERNO == ksdUp.ORDERNO - 1);

                ksdUp.ORDERNO--;
                ksd.ORDERNO++;
            }
            else
            {
                ksd = this._kyokaSyuanList.FirstOrDefault(q => q.ORDERNO == ksdUp.ORDERNO + 1);
                ksdUp.ORDERNO++;
                ksd.ORDERNO--;
            }
            this.ugdLeft.DataSource = new BindingSource(this._kyokaSyuanList.OrderBy(q => q.ORDERNO), null);
        }
        #endregion 行操作

        #region "event method"

        private void ugdLeft_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        private void ugdLeft_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
        }

        private void ugdLeft_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
        }
        /// <summary>
        /// 行削除前の行移動処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugdLeft_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            try
            {
                // Suppresses the grid's built-in delete confirmation, because ugdLeft_DeleteRow
                // has already asked.
                e.DisplayPromptMsg = false;
            }
            catch (ApplicationException ex)
            {
                this.ShowNotifyErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }



        private bool _ValidateSaveData()
        {
            bool valid = true;

            try
            {
                UltraGrid grid = this.ugdLeft;

                // Stops at the first row whose trimmed name is over 128 bytes. It puts that cell
                // into edit mode with its text selected and reports the limit.
                foreach (UltraGridRow row in grid.Rows)
                {
                    // 単元名はバイトチェック128byte
                    if (!CheckByteLength(row.Cells["TANGEN_NAME"].Text.Trim(), ___VALID_TANGEN_NAME_MAX_LENGTH))
                    {
                        grid.ActiveRow = row;
                        grid.ActiveCell = row.Cells["TANGEN_NAME"];
                        grid.PerformAction(UltraGridAction.EnterEditMode);
                        grid.ActiveCell.SelectAll();
                        valid = false;
                        ShowNotifyErrorMessage("単元名は全角64文字以内で入力してください。");
                        break;

                    }

                }

            }
            finally
            {
                // The result is stored in _quatetoCache.IsValidate on every exit, including when
                // an exception leaves the loop.
                _quatetoCache.IsValidate = valid;
            }

            return valid;

        }


        #endregion


        #region "Windows Form Designer generated code"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer appearance for the four grids. Of these, ugdLeft alone gets handlers here, for
        /// InitializeRow, BeforeEnterEditMode and BeforeCellUpdate.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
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
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeft.DisplayLayout.Appearance = appearance37;
            this.ugdLeft.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeft.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeft.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeft.DisplayLayout.MaxRowScrollRegions = 1;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeft.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.Highlight;
            appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeft.DisplayLayout.Override.ActiveRowAppearance = appearance41;
            this.ugdLeft.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeft.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.CardAreaAppearance = appearance42;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            appearance43.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeft.DisplayLayout.Override.CellAppearance = appearance43;
            this.ugdLeft.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdLeft.DisplayLayout.Override.CellPadding = 0;
            appearance44.BackColor = System.Drawing.SystemColors.Control;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeft.DisplayLayout.Override.GroupByRowAppearance = appearance44;
            appearance45.TextHAlignAsString = "Left";
            this.ugdLeft.DisplayLayout.Override.HeaderAppearance = appearance45;
            this.ugdLeft.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeft.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            this.ugdLeft.DisplayLayout.Override.RowAppearance = appearance46;
            this.ugdLeft.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance47.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeft.DisplayLayout.Override.TemplateAddRowAppearance = appearance47;
            this.ugdLeft.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdLeft.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdLeft.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdLeft.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugdLeft_InitializeRow);
            this.ugdLeft.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ugdLeft_BeforeEnterEditMode);
            this.ugdLeft.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugdLeft_BeforeCellUpdate);
            // 
            // ugdRight
            // 
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdRight.DisplayLayout.Appearance = appearance24;
            this.ugdRight.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdRight.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdRight.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdRight.DisplayLayout.MaxRowScrollRegions = 1;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdRight.DisplayLayout.Override.ActiveCellAppearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Highlight;
            appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdRight.DisplayLayout.Override.ActiveRowAppearance = appearance23;
            this.ugdRight.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdRight.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdRight.DisplayLayout.Override.CellAppearance = appearance26;
            this.ugdRight.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdRight.DisplayLayout.Override.CellPadding = 0;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdRight.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            appearance28.TextHAlignAsString = "Left";
            this.ugdRight.DisplayLayout.Override.HeaderAppearance = appearance28;
            this.ugdRight.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdRight.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            this.ugdRight.DisplayLayout.Override.RowAppearance = appearance29;
            this.ugdRight.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdRight.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
            this.ugdRight.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdRight.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdRight.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // bf
            // 
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.bf.DisplayLayout.Appearance = appearance31;
            this.bf.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bf.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.bf.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bf.DisplayLayout.MaxColScrollRegions = 1;
            this.bf.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bf.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Highlight;
            appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bf.DisplayLayout.Override.ActiveRowAppearance = appearance33;
            this.bf.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.bf.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.CardAreaAppearance = appearance34;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.bf.DisplayLayout.Override.CellAppearance = appearance35;
            this.bf.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.bf.DisplayLayout.Override.CellPadding = 0;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.bf.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance12.TextHAlignAsString = "Left";
            this.bf.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.bf.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.bf.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.bf.DisplayLayout.Override.RowAppearance = appearance38;
            this.bf.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bf.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.bf.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bf.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.bf.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // ugdLeftB
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdLeftB.DisplayLayout.Appearance = appearance5;
            this.ugdLeftB.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeftB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugdLeftB.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdLeftB.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdLeftB.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdLeftB.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdLeftB.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdLeftB.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdLeftB.DisplayLayout.Override.CellAppearance = appearance16;
            this.ugdLeftB.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdLeftB.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdLeftB.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            this.ugdLeftB.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.ugdLeftB.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdLeftB.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.ugdLeftB.DisplayLayout.Override.RowAppearance = appearance15;
            this.ugdLeftB.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdLeftB.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.ugdLeftB.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdLeftB.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdLeftB.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.SetChildIndex(this.ulblTitle, 0);
            // 
            // SetteiTangen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Name = "SetteiTangen";
            this.pnlSubBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugdLeftB)).EndInit();
            this.pnlSubHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        #region 入力共通処理

        /// <summary>
        /// 画面で使用するグリッド
        /// </summary>
        protected override UltraGrid[] FormGrids
        {
            get
            {
                // Only ugdLeft is reported to the base class as this screen's input grid.
                return new UltraGrid[] { this.ugdLeft };
            }
        }

        /// <summary>
        /// 教科シートを初期化する入力前処理
        /// </summary>
        protected override void SetupGrid()
        {

            // Runs the base setup first. The DataSource is then cleared so the columns can be
            // rebuilt before LoadGridData binds new data.
            base.SetupGrid();

            // 表示更新保留開始
            this.ugdLeft.SuspendLayout();

            // データクリア
            this.ugdLeft.DataSource = null;

            // ugdRight is hidden on this screen, which edits ugdLeft alone.
            ugdRight.Visible = false;

            SetteiTangenLogic logic = this.SetteiTangenLogic;
            // The grid scale is set from the current settings before any columns are added to the
            // band.
            logic.SetScaleOfGrid(_CurrentSettingValues);

            // 管理するBandの設定
            UltraGridBand band = this.ugdLeft.DisplayLayout.Bands[0];

            // 行レイアウトスタイルをして
            band.RowLayoutStyle = RowLayoutStyle.ColumnLayout;

            // 評価項目の列追加
            logic.AddDataColumnOfTangen(band, null, false, false);

            // グリット座標情報
            this.ugdLeft.Left = ___GRID_LEFT_POSITION;
            this.ugdLeft.Top = ___GRID_TOP_POSITION;
            this.ugdLeft.Height = this.pnlSubBody.Height - ___BOTTOM_SPACE_OFFSET;
            this.ugdLeft.Width = this.pnlSubBody.Width - ___RIGHT_SPACE_OFFSET;

            // 空行を表示しない
            this.ugdLeft.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;

            // 半角カタカナだと漢字の入力切替が英数モードになるので、日本語入力に切り替え
            this.ugdLeft.ImeMode = ImeMode.On;


            // 作成したグリッドの固有値設定
            logic.SetColumnValueList(ugdLeft);

            // 表示更新保留の解除
            this.ResumeLayout();
        }

        /// <summary>
        /// データグリッドにデータを読み込む
        /// </summary>
        /// <returns>データの読み込み成功フラグ</returns>
        protected override bool LoadGridData()
        {
            try
            {
                SetteiTangenLogic logic = this.SetteiTangenLogic;

                // Builds the working list from _tangenData and the current settings. Every row
                // command edits this list, and SaveData writes it out.
                this._gridDataOfTangen      = logic.GetGridDataOfTangen(this._tangenData, this._CurrentSettingValues);
                // A new BindingSource over the list is made on each load. Rows later added by
                // paste or add-row go into _gridDataOfTangen, which SaveData serialises.
                this._BindingSource         = new BindingSource(this._gridDataOfTangen, null);

                // グリッドにデータ設定
                this.ugdLeft.DataSource     = this._BindingSource; 
            }
            catch (Exception ex)
            {
                throw new ApplicationException("教科書会社選択リストの初期化に失敗しました。", ex);
            }

            return true;
        }

        /// <summary>
        /// 単元データをXMLファイルに保存する
        /// </summary>
        /// <returns></returns>
        protected override bool SaveData()
        {
            bool retRslt  = false;

            // Passed by ref to Util.ShareLockAndThreadSleep, which keeps count across passes and
            // decides whether another retry is allowed.
            int lockIterationCount = 0;         // ロック解除のリトライ回数
            int lockMillisecondsCount = 0;      // ロック解除中の待ち時間

            try
            {
                // Loops only to retry after a SqlCeException with native error 25035. Every other
                // path returns or breaks on its first pass.
                for (; ; )
                {
                    // 単年度データの入力バリデートチェック
                    if (_ValidateSaveData() == false)
                    {
                        // データ入力に問題があったため抜ける
                        break;
                    }

                    // Order of steps: PreSaveData runs, SetTangenDataXML writes _gridDataOfTangen
                    // into _xelmDataOfTangen, PreSave clears the active cell, and then the
                    // XElement is written to _xmlPathOfTangen.
                    try
                    {
                        // 保存前処理
                        this.PreSaveData();

                        // XMLを作成
                        this.SetteiTangenLogic.SetTangenDataXML(this._xelmDataOfTangen, this._gridDataOfTangen, this._CurrentSettingValues);

                        // 保存の前処理を実行する
                        this.PreSave();

                        // XMLをファイルに保存する
                        retRslt = base.SaveXmlData(this._xelmDataOfTangen, this._xmlPathOfTangen);

                        // After a successful write, ReInitialaizeControlOfSave reloads the grid
                        // from the data source.
                        if (retRslt)
                        {
                            // 保存後にデータを読み直す
                            this.ReInitialaizeControlOfSave();
                        }

                        return retRslt;

                    }
                    catch (SqlCeException ex)
                    {
                        // For native error 25035, the sleep helper is asked first. If it declines,
                        // Util.RetryMessage lets the user choose to try again.
                        if (ex.NativeError == 25035)
                        {
                            // ロック中のエラーの場合、リトライ処理へ
                            if (Util.ShareLockAndThreadSleep(ref lockIterationCount, ref lockMillisecondsCount))
                            {
                                continue;
                            }

                            // 一時間かけてもダメな場合は最後の手段としてユーザーにお任せモード
                            if (Util.RetryMessage())
                            {
                                continue;
                            }
                        }

                        // Any other SqlCeException, or a declined retry, ends the loop, and the
                        // method returns the current retRslt.
                        break;

                    }
                }
            }
            catch (Exception ex)
            {
                // 保存に失敗した場合はエラーを表示する
                ShowExceptionMessage(ex);
            }

            return retRslt;
        }

        /// <summary>
        /// 保存データを作成する
        /// </summary>
        public void PreSave()
        {
            try
            {

                // Setting ActiveCell to null takes the grid off its active cell. Any exception
                // from this is ignored.
                this.ugdLeft.ActiveCell = null;
            }
            catch
            {
            }
        }

        private bool _CheckSelectItemValue()
        {
            // Always returns true.
            return true;
        }

        /// <summary>
        /// ManagementFormで画面のサイズが変更されてRefresh()が発動したとき（主にFormのFullScreen化の処理）に呼び出される。
        /// 親クラスのOnResizeメソッドを利用していたが背景の灰色の表示が表示されなくなる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnResize(object sender, EventArgs e)
        {

            // Resizes ugdLeft to the panel with the same offsets as SetupGrid; its position is
            // left as SetupGrid set it.
            this.ugdLeft.Height = this.pnlSubBody.Height - ___BOTTOM_SPACE_OFFSET;
            this.ugdLeft.Width = this.pnlSubBody.Width - ___RIGHT_SPACE_OFFSET;
        }

        #endregion

        #region 共通ナビ_更新
        /// <summary>
        ///静的保存実行メソッド
        /// </summary>
        private void OnUpdateData(object sender, EventArgs e)
        {

            // With unsaved edits, saves only after confirmation. With no edits, it just reports
            // that the data is already registered.
            if (this.IsEdit)
            {
                if (ShowYesNoMessage("表示されている教科項目を登録しますか？"))
                {
                    SaveData();
                }

            }
            else
            {
                ShowNotifyInformationMessage("既に登録済みです。");
            }
        }
        #endregion

        /// <summary>
        /// 親クラスの編集内容チェックに何もしない編集無し判定を行っているのでオーバーライド
        /// </summary>
        /// <returns>未入力ならfalse入力済みならtrue</returns>
        public override bool Validate()
        {
            // Returns true only when there were edits and SaveData succeeded. With no edits it
            // also returns false.
            bool valid = false;
            try
            {
                if (this.IsEdit)
                {
                    if (this.ShowYesNoMessage("データが登録されていません。登録しますか？"))
                    {
                        bool flag = this.SaveData();

                        // 登録できていたら編集状態は完了にする。
                        this.IsEdit = (flag == false);

                        valid = flag;
                    }
                    else
                    {
                        // Declining discards edits through ResetDataContext, marks validation as
                        // passed and clears IsEdit, but still returns false.
                        this.ResetDataContext();            // データを初期状態に戻す
                        _quatetoCache.IsValidate = true;   // ～もするか。
                        this.IsEdit = false;                // データを初期状態に戻すので編集状態はfalseにする

                        valid = false;                     // 画面の移動を抑止する
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged.
                throw;
            }

            return valid;
        }

        #region 共通ナビイベント

        #region ナビゲーションイベント
        /// <summary>
        /// 左ナビゲーションの選択が変更したときに呼び出すメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnLeftNaviChanged(object sender, EventArgs e)
        {
            // 左ナビゲーションで学年の選択が変更したときにはデータベースから参照して読みなおす必要が在るので初期化後、データ読み込み
            this.InitLoadFlag = true;

            // Copies the new navigation selection into _CurrentSettingValues before anything is
            // reloaded.
            this.SetCurrentSettingValues();

            SubBase.NaviEventArgs    eventArgs = (SubBase.NaviEventArgs)e;

            this.ResetDataContext();

            switch (eventArgs.eventCommand)
            {
                // Grade or subject changes rerun the load sequence. PreLoadData takes rows from
                // the XElement already in memory for the new settings, SetupGrid rebuilds the
                // columns, and LoadGridData rebinds; the XML file is not reread here.
                case (int)LeftNavi.eventKind.___JIISEN_GAKUNEN_CHANGED:
                case (int)LeftNavi.eventKind.___JIISEN_KYOKA_CHANGED:                   
                    this.PreLoadData();
                    this.SetupGrid();
                    this.LoadGridData();

                    break;
            }
            // InitLoadFlag stays true only for the duration of this reload.
            this.InitLoadFlag = false;

            // The title is rebuilt from the items chosen in InitializeControl, and the settings
            // are then read once more.
            this.UpdateTitle(this.TitleName, this.MakeTitleInfo(this._TitleInfoItems));
            this.SetCurrentSettingValues();
        }

        /// <summary>
        /// 右ナビゲーションが選択したときに呼び出すメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnRightNaviChanged(object sender, EventArgs e)
        {

            UltraGrid grid = this.ugdLeft;

            // 右側のナビボタン状態によって処理を分岐

            switch (((SubBase.NaviEventArgs)e).eventCommand)
            {
                #region 単元追加・削除・並び替え
                // 行追加
                case (int)RightNaviSettei.eventKind.___JIISEN_ADDROW:

                    // Each row command calls its handler directly. Those handlers check the active
                    // row and row count themselves.
                    this.ugdLeft_AddNewRow(sender, e);

                    break;
                // 行削除
                case (int)RightNaviSettei.eventKind.___JIISEN_DELETEROW:

                    this.ugdLeft_DeleteRow(sender, e);

                    break;
                // 行上移動
                case (int)RightNaviSettei.eventKind.___JIISEN_UPROW:

                    this.ugdLeft_MoveUpRow(sender, e);

                    break;
                // 行下移動
                case (int)RightNaviSettei.eventKind.___JIISEN_DOWNROW:

                    this.ugdLeft_MoveDownRow(sender, e);

                    break;
                // 初期値にもどす
                case (int)RightNaviSettei.eventKind.___JIISEN_INITIALIZE:

                    // 教科項目マスタを管理単元に戻す
                    this._InitKyokaData();

                    break;

                // Clipboard paste into ugdLeft, starting at the active row.
                case (int)RightNaviSettei.eventKind.___JIISEN_EXECL_PASTE:
                    // Excelから貼り付け
                    this.PastTangenDataExcelToGrid(sender, e);

                    break;
                 // 保存ボタン
                case (int)RightNaviSettei.eventKind.___JIISEN_SAVE1:
                // The save commands fall through to break and do nothing in this method.
                case (int)RightNaviSettei.eventKind.___JIISEN_SAVE2:
                case (int)RightNaviSettei.eventKind.___JIISEN_SAVE3:
                case (int)RightNaviSettei.eventKind.___JIISEN_SAVE4:

                    break;
                #endregion
            }
        }
        #endregion



        #endregion

        public void ReInitialaizeControlOfSave()
        {

            // Reload after a save: the data context is reset, rows are taken again from
            // _xelmDataOfTangen for the current settings, and the grid is rebound. SetupGrid is
            // not rerun, so the columns stay as they were.
            this.ResetDataContext();

            // base.InitializeLoadData runs the base class version, not the override in this class
            // that reads the XML file.
            base.InitializeLoadData();
            this.PreLoadData();
            this.LoadGridData();
        }
        /// <summary>
        /// コントロールの初期化
        /// </summary>
        public override void InitializeControl()
        {
            try
            {
                // サブコントロールは未使用
                base.pnlSubControl.Visible = false;

                // ドック設定
                this.ugdLeft.Dock = this.ugdRight.Dock = DockStyle.None;

                // 初期化を実行したかのフラグを解除
                this.InterruptMode = false;

                // _TitleInfoItems selects which items MakeTitleInfo puts into the header title.
                this._TitleInfoItems = new Int32[] { 2, 4 };
                this.SetCurrentSettingValues();

                // タイトルの更新
                this.UpdateTitle(this.TitleName, this.MakeTitleInfo(this._TitleInfoItems));
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// サブ画面の全体の入力データを初期化する
        /// </summary>
        protected override void InitializeLoadData()
        {

            // Loads the file at _xmlPathOfTangen into _xelmDataOfTangen, which PreLoadData reads
            // and SaveData writes back. On failure the error is shown and the field keeps its
            // previous value.
            try
            {
                //　XMLの設定ファイルを読み込み
                this._xelmDataOfTangen = this.SetteiTangenLogic.GetSettingXML(this._xmlPathOfTangen);
            }
            catch( Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 事前にデータベースからデータを読み込み
        /// </summary>
        protected override void PreLoadData()
        {
            try
            {
                // Takes the rows for the current settings from the XElement loaded by
                // InitializeLoadData.
                _tangenData = this.SetteiTangenLogic.GetTangenDataOfUserXML(this._xelmDataOfTangen, this._CurrentSettingValues);
            }
            catch (Exception ex)
            {
                // Failures are wrapped in an ApplicationException and rethrown to the caller.
                throw new ApplicationException("データベースの初期化に失敗しました。", ex);
            }
        }

        /// <summary>
        /// 教科項目情報を取得して設定する。
        /// </summary>
        protected void InitializeGridData()
        {

        }

        /// <summary>
        /// 右ナビゲーションの有効無効性設定
        /// </summary>
        public override void InitializeRightNavi()
        {
            // 状態を設定されると強制的にデータ読み込みが見えてしまうので、多重呼び出ししないようにした。
            // 多重呼び出ししない

            this._rightNavi.suspendMode = true;

            // Shows the save and grid-control groups, and hides the reload, paste and initialize
            // buttons.
            this._rightNavi.fncSave.Visibility              = Visibility.Visible;
            this._rightNavi.fncGridControl.Visibility       = Visibility.Visible;     //編集種別、教科
            this._rightNavi.btnReloadData.Visibility        = Visibility.Collapsed;
            this._rightNavi.btnPastData.Visibility          = Visibility.Collapsed;
            this._rightNavi.btnInitializeValue.Visibility   = Visibility.Collapsed;

            
            // The add, delete and move buttons are shown and relabelled with unit-specific
            // captions.
            this._rightNavi.btnGridAddNew.Visibility        = Visibility.Visible;
            this._rightNavi.btnGridDelete.Visibility        = Visibility.Visible;
            this._rightNavi.btnGridMoveDown.Visibility      = Visibility.Visible;
            this._rightNavi.btnGridMoveUp.Visibility        = Visibility.Visible;

            this._rightNavi.btnGridAddNew.Content           = "単元項目追加";
            this._rightNavi.btnGridDelete.Content           = "単元削除";
            this._rightNavi.btnGridMoveUp.Content           = "▲単元移動";
            this._rightNavi.btnGridMoveDown.Content         = "▼単元移動";

            this._rightNavi.fncOutputExcel.Visibility = Visibility.Collapsed;

            // The Excel output group is hidden and the Excel-to-unit paste group is shown.
            this._rightNavi.fncPastExcelToTangen.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// 左ナビゲーションの入力を設定可能にする
        /// </summary>
        public override void InitializeLeftNavi()
        {
            if (this.IsUnderDevelopmentFunc == false)
            {
                // 状態を設定されると強制的にデータ読み込みが見えてしまうので、多重呼び出ししないようにした。
                this._leftNavi.suspendMode = true;

                // The base left-navigation setup runs while suspendMode is on; this screen then
                // hides the term (学期) list.
                base.InitializeLeftNavi();

                this._leftNavi.grdGakki.Visibility = Visibility.Collapsed;          // 学期

                // SYUAN_MODE 1 shows and enables only the subject list. Any other value shows and
                // enables only the grade list.
                if (_quatetoCache.SYUAN_MODE == 1)
                {
                    // 学力モードの場合は表示されないけど混乱しないように
                    this._leftNavi.IsEnableGakunenListBox = false;
                    this._leftNavi.IsEnableKyokaListBox = true;
                    this._leftNavi.grdGakunen.Visibility = Visibility.Collapsed;   // 学年一覧
                    this._leftNavi.grdKyoka.Visibility = Visibility.Visible;     // 教科一覧
                }
                else
                {
                    // 学力モードの場合は表示されないけど混乱しないように
                    this._leftNavi.IsEnableGakunenListBox = true;
                    this._leftNavi.IsEnableKyokaListBox = false;
                    this._leftNavi.grdGakunen.Visibility = Visibility.Visible;   // 学年一覧
                    this._leftNavi.grdKyoka.Visibility = Visibility.Collapsed;     // 教科一覧
                }

                // 非表示を設定しているらフラグを除去
                this._leftNavi.suspendMode = false;
            }
        }
    }
}
