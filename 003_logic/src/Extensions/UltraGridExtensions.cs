/*
 * Static extension methods and event handlers that configure Infragistics UltraGrid controls and
 * act on their rows, columns, sorting, filtering and CSV export. InitializeGrid and
 * InitializeLightGrid apply a full or reduced set of layout and override settings between
 * BeginUpdate and EndUpdate. Both attach GridExcelKeyBind_KeyDown, grid_Enter and grid_Leave, then
 * finish with InitializeColumn. Most helpers reach band 0 through GetGridFirstBand and the shared
 * Override object through GetGridOverride. The filter methods walk every data row, toggle Hidden,
 * and report percentage progress to a BackgroundWorker supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static jalteVo.Logic.Utils.Win32API;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Appearance = Infragistics.Win.Appearance;

namespace jalteVo.Logic.Extensions
{
    /// <summary>
    /// グリッドに対する拡張メソッドが定義されているクラス
    /// </summary>
    public static class UltraGridExtensions
    {
        /// <summary>
        /// グリッドの初期化処理を行います。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="gradationColor">グラデーション色</param>
        public static void InitializeGrid(this UltraGrid grid, Appearance gradationColor)
        {
            // Delegates to the three-argument overload with multi-cell editing off, so cell
            // selection is single and no right-click copy handler is attached.
            InitializeGrid(grid, gradationColor, false);
        }

        /// <summary>
        /// グリッドの初期化処理を行います。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="gradationColor">グラデーション色</param>
        /// <param name="multiEdit">複数編集可能フラグ</param>
        public static void InitializeGrid(this UltraGrid grid, Appearance gradationColor, bool multiEdit)
        {
            // 選択時の行表示色
            Appearance selectedRowAppearance = new Appearance();
            // Selected rows use the system highlight colours, so the selection follows the user's
            // Windows colour scheme rather than a fixed palette.
            selectedRowAppearance.BackColor = SystemColors.Highlight;
            selectedRowAppearance.ForeColor = SystemColors.HighlightText;

            // 交互行表示色
            Appearance alternateRowAppearance = new Appearance();
            // Alternate rows get the system Info background, which gives the striped look without
            // hard-coding a colour.
            alternateRowAppearance.BackColor = SystemColors.Info;

            // 行セレクター表示色
            Appearance rowSelectorAppearance = grid.DisplayLayout.Override.HeaderAppearance != null ? (Appearance)grid.DisplayLayout.Override.HeaderAppearance.Clone() : new Appearance();
            // The header appearance is cloned rather than shared, so right-aligning the row-number
            // text here does not also right-align the column headers; when no header appearance
            // exists, a blank Appearance is used.
            rowSelectorAppearance.TextHAlign = HAlign.Right;

            // グリッドの再描画を抑止
            grid.BeginUpdate();

            // The Override object belongs to DisplayLayout, so every setting written through go
            // applies to all bands unless a band overrides it.
            var go = GetGridOverride(grid);

            // カーソルの設定
            grid.Cursor = System.Windows.Forms.Cursors.Default;

            // 更新モードの設定
            grid.UpdateMode = UpdateMode.OnUpdate;

            // グラデーションの設定
            grid.DisplayLayout.Appearance = gradationColor;

            // 選択行表示の設定。
            go.SelectedRowAppearance = selectedRowAppearance;

            // 交互行表示のの設定。
            go.RowAlternateAppearance = alternateRowAppearance;

            // 行セレクター表示色の設定。
            go.RowSelectorAppearance = rowSelectorAppearance;

            // 列選択を使用可能とする。
            grid.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.True;

            // 行のロード方法。
            grid.DisplayLayout.LoadStyle = LoadStyle.PreloadRows;

            // グリッドの列を左右にスクロールできる分割画面を作成する際の最大数を２にする
            grid.DisplayLayout.MaxColScrollRegions = 2;

            // グリッド行を上下にスクロールできる分割画面を最大２つ作成できるように指定する
            grid.DisplayLayout.MaxRowScrollRegions = 2;

            // スクロール範囲の指定。
            grid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;

            // 表示時の列のスクロールのはっきり度を指定
            grid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

            // 固定ヘッダを有効とする
            grid.DisplayLayout.UseFixedHeaders = true;

            // 複数バンドで表示する
            grid.DisplayLayout.ViewStyle = ViewStyle.MultiBand;

            // 列ヘッダのスタイル指定。
            grid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;

            // 列のサイズ変更可能
            go.AllowColSizing = AllowColSizing.Free;

            // フィルター編集可能
            go.AllowRowFiltering = DefaultableBoolean.True;

            // delete不可
            go.AllowDelete = DefaultableBoolean.False;

            // グリッドの内容変更を可能か
            go.AllowUpdate = DefaultableBoolean.True;

            // cellのクリック挙動
            go.CellClickAction = CellClickAction.EditAndSelectText;

            // cellの描画タイプ指定。
            go.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // フィルター編集演算子
            go.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            // フィルター編集初期演算子
            go.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            // グループ化の初期値
            go.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;

            // グループ化の表示
            go.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.SummaryCellsAlwaysBelowDescription;

            // ヘッダクリックの挙動
            go.HeaderClickAction = HeaderClickAction.SortMulti;

            // ヘッダの配置指定
            go.HeaderPlacement = HeaderPlacement.FixedOnTop;

            // mouseでの選択範囲挙動を指定。
            go.MultiCellSelectionMode = Infragistics.Win.UltraWinGrid.MultiCellSelectionMode.Standard;

            // Rowのフィルタリング実施方法。
            go.RowFilterAction = RowFilterAction.HideFilteredOutRows;

            // バンド内の全行をフィルタリング対象とする。
            go.RowFilterMode = RowFilterMode.AllRowsInBand;

            // Rowセレクターヘッダのスタイル。
            go.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;

            // Rowセレクターの番号表示タイプ。
            go.RowSelectorNumberStyle = RowSelectorNumberStyle.ListIndex;

            // Rowセレクターを表示する。
            go.RowSelectors = Infragistics.Win.DefaultableBoolean.True;

            // rowセレクタータイプ
            go.RowSelectorStyle = HeaderStyle.XPThemed;

            // rowセレクター幅
            go.RowSelectorWidth = 50;

            // Rowのサイズタイプ。
            go.RowSizing = RowSizing.AutoFree;

            // Rowのサイズ自動調整タイプ
            go.RowSizing = RowSizing.AutoFree;

            // Rowの選択可能(Row選択の行選択タイプ)
            go.SelectTypeRow = SelectType.Extended;

            // GroupByRowの選択不可。(GroupByと通常Rowの行選択タイプ)
            go.SelectTypeGroupByRow = SelectType.None;

            // 集計欄の表示タイプ
            go.SummaryDisplayArea = SummaryDisplayAreas.InGroupByRows;

            // ダブルクリック挙動
            grid.DoubleClickRow += (sender, e) =>
            {
                // Double-clicking a data cell does nothing here; only a double-click on the row
                // selector toggles expansion of that row and all its descendants.
                if (e.RowArea == RowArea.RowSelector)
                {
                    // Expanded decides the direction, so one double-click collapses an open row
                    // and the next re-expands its whole subtree.
                    if (e.Row.Expanded)
                        e.Row.CollapseAll();
                    else
                        e.Row.ExpandAll();
                }
            };

            // excel風キーバインドをon
            grid.KeyDown += new KeyEventHandler(GridExcelKeyBind_KeyDown);

            // enter時cursor削除
            grid.Enter += grid_Enter;

            // leave時処理
            grid.Leave += grid_Leave;

            // multiEdit decides two things together: whether several cells can be selected at
            // once, and whether right-click fills the selection.
            if (multiEdit)
            {
                // Extended cell selection is what lets the right-click handler below see more than
                // one selected cell.
                go.SelectTypeCell = SelectType.Extended;

                // 右クリック時に選択している範囲にクリックしたセルの値をコピーする
                grid.MouseDown += (sender, e) =>
                {
                    // Only the right button triggers the fill; left-click selection is left to the
                    // grid.
                    if (e.Button == MouseButtons.Right)
                    {
                        var g = sender as UltraGrid;
                        // With one or zero selected cells there is nothing to fill, so the handler
                        // does nothing.
                        if (g.Selected.Cells.Count > 1)
                        {
                            // The active cell is the source value. It is read once before the loop
                            // so every target receives the same value.
                            var ac = g.ActiveCell;
                            for (int i = 0; i < g.Selected.Cells.Count; i++)
                            {
                                // Only selected cells in the same column as the active cell are
                                // written. For example, with A1 active holding 5 and A2, A3, B2
                                // selected, A2 and A3 become 5 and B2 is untouched.
                                if (g.Selected.Cells[i] != ac && g.Selected.Cells[i].Column == ac.Column)
                                    g.Selected.Cells[i].Value = ac.Value;
                            }
                        }
                    }
                };
            }
            else
            {
                // Without multiEdit, only one cell can be selected at a time.
                go.SelectTypeCell = SelectType.Single;
            }

            // 各列の初期化
            InitializeColumn(grid);

            // グリッドの描画とイベント通知を有効にする
            grid.EndUpdate();
        }

        /// <summary>
        /// クイックグリッドの初期化処理を行います。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="gradationColor">グラデーション色</param>
        public static void InitializeLightGrid(this UltraGrid grid, Appearance gradationColor)
        {
            // 交互行表示色
            Appearance alternateRowAppearance = new Appearance();
            // Uses the same Info-coloured striping as InitializeGrid, so light and full grids look
            // alike row by row.
            alternateRowAppearance.BackColor = SystemColors.Info;

            // Compared with InitializeGrid, this setup leaves out row selectors, filtering, the
            // column chooser and split scroll regions, and keeps each row to a single auto-sized
            // line.
            var go = GetGridOverride(grid);
            // グリッドの再描画を抑止
            grid.BeginUpdate();

            // カーソルの設定
            grid.Cursor = System.Windows.Forms.Cursors.Default;

            // グラデーションの設定
            grid.DisplayLayout.Appearance = gradationColor;

            // 交互行表示のの設定。
            go.RowAlternateAppearance = alternateRowAppearance;

            // 列選択を使用不可とする。
            grid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;

            // 行のロード方法。
            grid.DisplayLayout.LoadStyle = LoadStyle.PreloadRows;

            // グリッドの列を左右にスクロールできる分割画面を作成する際の最大数を１にする
            grid.DisplayLayout.MaxColScrollRegions = 1;

            // グリッド行を上下にスクロールできる分割画面を最大１つとする
            grid.DisplayLayout.MaxRowScrollRegions = 1;

            // スクロール範囲の指定。
            grid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;

            // 表示時の列のスクロールのはっきり度を指定
            grid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

            // バンドを縦方向に表示する
            grid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;

            // 列のサイズ変更可能
            go.AllowColSizing = AllowColSizing.Free;

            // フィルター編集可能
            go.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

            // グリッドの内容変更を可能か
            go.AllowUpdate = DefaultableBoolean.True;

            // cellの描画タイプ指定。
            go.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // cellのクリック挙動
            go.CellClickAction = CellClickAction.EditAndSelectText;

            // ヘッダクリックの挙動
            go.HeaderClickAction = HeaderClickAction.SortMulti;

            // ヘッダの配置指定
            go.HeaderPlacement = HeaderPlacement.FixedOnTop;

            // mouseでの選択範囲挙動を指定。
            go.MultiCellSelectionMode = Infragistics.Win.UltraWinGrid.MultiCellSelectionMode.Snaking;

            // Rowセレクターを表示しない。
            go.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

            // Rowのサイズ自動調整タイプ
            go.RowSizing = RowSizing.AutoFixed;

            // 自動サイズ時の最大行数。
            go.RowSizingAutoMaxLines = 1;

            // cellの選択可能挙動。
            go.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;

            // 列の選択不可。
            go.SelectTypeCol = SelectType.None;

            // Rowの選択可能(Row選択の行選択タイプ)
            go.SelectTypeRow = SelectType.Extended;

            // GroupByRowの選択不可。(GroupByと通常Rowの行選択タイプ)
            go.SelectTypeGroupByRow = SelectType.None;

            // excel風キーバインドをon
            grid.KeyDown += new KeyEventHandler(GridExcelKeyBind_KeyDown);

            // enter時cursor削除
            grid.Enter += grid_Enter;

            // leave時の処理
            grid.Leave += grid_Leave;

            // 各列の初期化
            InitializeColumn(grid);

            // グリッドの描画とイベント通知を有効にする
            grid.EndUpdate();
        }

        /// <summary>
        /// グリッド内の列初期化処理です。
        /// </summary>
        /// <param name="grid"></param>
        public static void InitializeColumn(this UltraGrid grid)
        {
            // Bands are walked in DisplayLayout order. Hidden bands are skipped, so their columns
            // keep whatever Nullable setting they already had.
            foreach (UltraGridBand band in grid.DisplayLayout.Bands)
            {
                // The setting is made per column because Nullable is a column property. Columns
                // added to a band after this call are not covered.
                if (!band.Hidden)
                    foreach (UltraGridColumn col in band.Columns)
                    {
                        // nullの表示の扱い(DBNullで表現する)
                        col.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
                    }
            }
        }

        /// <summary>
        /// グリッドのGroupName列にListを貼付ける
        /// 他の列は[列のKey]+_Listの名称で設定が必要
        /// </summary>
        public static void SetGroupNameValueList(this UltraGrid grid, UltraGridColumn column)
        {
            // A null grid or column makes the call a no-op instead of throwing.
            if (grid == null || column == null)
                return;

            // An existing list under the same key is removed first, because ValueLists keys must
            // be unique and Add would otherwise fail on a repeat call.
            if (grid.DisplayLayout.ValueLists.Exists(column.Key))
                grid.DisplayLayout.ValueLists.Remove(column.Key);

            // The list is registered under the column's Key and starts empty. Items are added
            // later by looking it up in ValueLists by that key.
            ValueList vl = grid.DisplayLayout.ValueLists.Add(column.Key);
            // The list is attached to the column with the same key in band 0, whichever band the
            // passed column object came from.
            grid.DisplayLayout.Bands[0].Columns[column.Key].ValueList = vl;
        }

        /// <summary>
        /// 管理一覧用のグリッド設定を行います。
        /// </summary>
        public static void SetupAdminListBase(UltraGrid grid)
        {

            // GroupBy無し
            grid.DisplayLayout.GroupByBox.Hidden = true;

            // バンドを縦方向に表示する
            grid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;

            // Rowの行選択タイプ
            grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;

            // カーソルをデフォルトへ
            grid.Cursor = System.Windows.Forms.Cursors.Default;

            // 列選択を使用不可とする。
            grid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;

            // カード毎のスクロールバー表示しない。
            var band = grid.GetGridFirstBand();
            // Card settings are changed on band 0 only; other bands keep their own card defaults.
            band.CardSettings.CardScrollbars = CardScrollbars.None;

            // カードのキャプションを表示しない。
            band.CardSettings.ShowCaption = false;

            // The remaining settings go to the layout-wide Override, so they replace values set
            // earlier by InitializeGrid or InitializeLightGrid on the same grid.
            var go = grid.GetGridOverride();

            // 列のサイズ変更不可
            go.AllowColSizing = AllowColSizing.None;

            // cell移動時,BandNoRowSplit者時のみCell全体の可変を可能とする。
            go.AllowRowLayoutCellSizing = RowLayoutSizing.None;

            // cell移動時,BandNoRowSplit者時のみラベルの可変を可能とする。
            go.AllowRowLayoutLabelSizing = RowLayoutSizing.None;

            // フィルター編集不可
            go.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

            // cellのクリック挙動
            go.CellClickAction = CellClickAction.EditAndSelectText;

            // グリッドの内容変更を可能か
            go.AllowUpdate = DefaultableBoolean.True;

            // ヘッダクリックの挙動
            go.HeaderClickAction = HeaderClickAction.Select;

            // Rowのフィルタリング実施方法
            go.RowFilterMode = RowFilterMode.AllRowsInBand;

            // 列の選択不可
            go.SelectTypeCol = SelectType.None;

            // Rowの行選択禁止
            go.SelectTypeRow = SelectType.None;

            // ホットトラック行の色設定をクリア
            go.HotTrackRowAppearance.ResetBackColor();
            // Resetting both colours makes hot-tracked rows fall back to the inherited appearance,
            // so hovering does not recolour rows in this list.
            go.HotTrackRowAppearance.ResetForeColor();

            // ヘッダカラー
            go.HeaderAppearance.ForeColor = Color.Blue;

            // ヘッダ文字を太字にする
            go.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            
        }

        /// <summary>
        /// グリッドの先頭の UltraGridBand を返却します。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static UltraGridBand GetGridFirstBand(this UltraGrid grid)
        {
            // Bands[0] is the root band. It is present once the grid has a layout, and most
            // helpers below depend on it.
            return grid.DisplayLayout.Bands[0];
        }

        /// <summary>
        /// グリッドの先頭から２番目の UltraGridBand を返却します。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static UltraGridBand GetGridSecondBand(this UltraGrid grid)
        {
            // Bands[1] exists only when the data source has a child relation, so callers must use
            // this only on hierarchical grids.
            return grid.DisplayLayout.Bands[1];
        }

        /// <summary>
        /// グリッドのBandに紐づく UltraGridColumnの集合を返却します。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns>指定グリッドの先頭の UltraGridColumnの集合を返却します。</returns>
        public static ColumnsCollection GetGridColumns(this UltraGrid grid)
        {
            // Returns only band 0's columns; child-band columns are not included.
            return grid.DisplayLayout.Bands[0].Columns;
        }

        /// <summary>
        /// グリッドのオーバーライド設定取得処理です。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static UltraGridOverride GetGridOverride(this UltraGrid grid)
        {
            // Every setter in this file that works through GetGridOverride writes to this one
            // shared object.
            return grid.DisplayLayout.Override;
        }

        /// <summary>
        /// グリッドがグループビューの状態を返却します。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static bool IsGroupByView(this UltraGrid grid)
        {
            // グループ情報を所持している、列情報を取得
            foreach (UltraGridBand band in grid.DisplayLayout.Bands)
            {
                // Hidden bands are skipped, so a GroupBy column in a hidden band does not count as
                // grouping.
                if (band.Hidden == false)
                {
                    // SortedColumns is searched because group-by columns are held in the sort list
                    // together with ordinary sort columns.
                    foreach (UltraGridColumn col in band.SortedColumns)
                    {
                        // Returns on the first group-by column found. The result is true as soon
                        // as any visible band is grouped.
                        if (col.IsGroupByColumn)
                            return true;
                    }
                }
            }
            // 存在しない場合はGroup化なし
            return false;
        }

        /// <summary>
        /// 列の幅がヘッダーとセルのコンテンツで大きい方にいい感じに合うようにサイズ変更をします。
        /// </summary>
        /// <param name="grid"></param>
        public static void AutoResizeGridColumns(this UltraGrid grid)
        {
            // The default of 200 rows keeps autosizing fast on large grids. Rows beyond the first
            // 200 do not affect the column widths.
            AutoResizeGridColumns(grid, 200);
        }

        /// <summary>
        /// 列の幅がヘッダーとセルのコンテンツで大きい方にいい感じに合うようにサイズ変更をします。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="nRows">サイズ設定に使用する行数。負数を指定すると全行使用します。</param>
        public static void AutoResizeGridColumns(this UltraGrid grid, int nRows)
        {
            // A null grid is ignored so callers can pass an uninitialized control safely.
            if (grid == null)
                return;

            // Any exception from autosizing is swallowed. A failure midway leaves the columns
            // already resized at their new widths and the rest unchanged.
            try
            {
                foreach (var band in grid.DisplayLayout.Bands)
                {
                    // Only visible bands and visible columns are resized; hidden ones keep their
                    // current width.
                    if (!band.Hidden)
                        foreach (UltraGridColumn column in band.Columns)
                        {
                            // PerformAutoResize takes the row count, so nRows = -1 measures every
                            // row and nRows = 200 measures only the first 200.
                            if (!column.Hidden)
                                column.PerformAutoResize(nRows);
                        }
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// グリッドで一番上にある行を選択状態に持っていきます。
        /// </summary>
        /// <param name="grid"></param>
        public static void ActivateGridFirstRow(this UltraGrid grid)
        {
            // A null grid is ignored. Exceptions during activation are swallowed below, so the
            // method never throws to its caller.
            if (grid == null)
                return;

            try
            {
                // The enumerator yields data rows in display order across all bands, so the first
                // match is the topmost usable row.
                foreach (UltraGridRow row in grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    // Filter rows, hidden rows and deleted rows are skipped, so a row removed by
                    // filtering is never activated.
                    if (!row.IsFilterRow && !row.Hidden && !row.IsDeleted)
                    {
                        // The row is made active, selected and scrolled into view, so keyboard
                        // focus and the highlight land on the same visible row.
                        grid.ActiveRow = row;
                        row.Selected = true;
                        grid.ScrollActiveRowIntoView();
                        // Stops after the first usable row; if none exists, the grid is left
                        // unchanged.
                        break;
                    }
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// 第一行を展開します。
        /// </summary>
        /// <param name="grid"></param>
        public static void ExpandGridFirstRow(this UltraGrid grid)
        {
            // 最初の行に戻す
            var r = grid.Rows.FirstVisibleCardRow;
            // FirstVisibleCardRow is null when no card row is visible, in which case nothing is
            // expanded.
            if (r != null)
                r.ExpandAll();
        }

        /// <summary>
        /// 参照されているアクティブな行をグリッドビューに移動します。
        /// </summary>
        /// <param name="grid"></param>
        public static void ScrollActiveRowIntoView(this UltraGrid grid)
        {
            // Does nothing when there is no active row, so it is safe to call after operations
            // that may clear activation.
            if (grid.ActiveRow != null)
                ScrollActiveRowIntoView(grid, grid.ActiveRow);
        }

        /// <summary>
        /// 渡された指定行をグリッドビューに移動します。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="row"></param>
        public static void ScrollActiveRowIntoView(this UltraGrid grid, UltraGridRow row)
        {
            // A null row is ignored instead of being passed to the scroll region.
            if (row == null)
                return;

            // Only the active row scroll region is scrolled; in split view, the other regions keep
            // their position.
            grid.ActiveRowScrollRegion.ScrollRowIntoView(row);
        }

        /// <summary>
        /// グリッドに新規行を作成します。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="copyFlg">選択行上方に作る場合、現在行と同内容のデータをコピーして作る場合、true。</param>
        /// <returns></returns>
        public static int CreateGridRowOnFirstBand(this UltraGrid grid, bool copyFlg)
        {
            // copyFlg true becomes an empty ignore list, which means copy every cell. false
            // becomes null, which means add a blank row.
            return CreateGridRowOnFirstBand(grid, copyFlg ? new string[] { } : null);
        }

        /// <summary>
        /// グリッドに新規行を作成します。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="ignoreColumns">コピーから外す場合はその列名の配列</param>
        /// <returns></returns>
        public static int CreateGridRowOnFirstBand(this UltraGrid grid, string[] ignoreColumns)
        {
            // On success, the returned index is that of the new active row. For example, with the
            // active row at index 3, the new row is moved to index 4 and 4 is returned. Any
            // exception is swallowed and the index of whatever row is then active is returned, or
            // -1 when none is.
            try
            {
                //選択行があり、選択行が未反映ではない場合は、その行の位置に作る
                if (grid.ActiveRow != null && grid.ActiveRow.IsDataRow && !grid.ActiveRow.IsFilteredOut)
                {
                    //選択行のBand
                    var band = grid.DisplayLayout.ActiveRow.Band.Index;

                    //選択行のIndex
                    var index = grid.DisplayLayout.ActiveRow.Index;

                    //新規行を作る
                    var newRow = grid.DisplayLayout.Bands[band].AddNew();

                    //コピー指定がある場合
                    if (ignoreColumns != null)
                    {
                        //指定されていなければ行データをコピー
                        if (ignoreColumns.Length == 0)
                        {
                            //選択行のデータを流用
                            for (int index2 = 0; index2 < grid.DisplayLayout.ActiveRow.Cells.Count; index2++)
                            {
                                // The source is ParentCollection[index], the active row itself,
                                // and values are copied by cell position. This relies on both rows
                                // being in the same band, which AddNew on the active row's band
                                // ensures.
                                newRow.Cells[index2].Value = grid.DisplayLayout.ActiveRow.ParentCollection[index].Cells[index2].Value;
                            }
                        }
                        else
                        //その他は除外配列に載っている場合はコピーしない
                        {
                            //選択行のデータを流用
                            for (int i = 0; i < grid.DisplayLayout.ActiveRow.Cells.Count; i++)
                            {
                                // Cells whose column key appears in ignoreColumns keep their
                                // default value. For example, ignoreColumns = {"Id"} copies every
                                // cell except Id.
                                if (ignoreColumns.Any(q => q == newRow.Cells[i].Column.Key) == false)
                                    newRow.Cells[i].Value = grid.DisplayLayout.ActiveRow.ParentCollection[index].Cells[i].Value;
                            }
                        }
                    }

                    //現在行の次へ挿入。
                    grid.DisplayLayout.ActiveRow.ParentCollection.Move(newRow, index + 1);

                    //行を基に戻す。
                    grid.ActiveRow = grid.DisplayLayout.ActiveRow.ParentCollection[index];

                    //行方向スクロールバー：表示位置合わせ
                    grid.ActiveRowScrollRegion.ScrollRowIntoView(grid.ActiveRow);

                    //他行選択状態のクリア
                    grid.Selected.Rows.Clear();

                    //新規行をアクティブにする
                    grid.ActiveRow = newRow;
                }

                // 選択行は無いし表に何も情報が入っていない場合はエラーになるので対応。
                else
                {
                    // The fallback is always band 0. It covers an empty grid, a missing active
                    // row, and an active row that is a group-by or filtered-out row.
                    grid.DisplayLayout.Bands[0].AddNew();
                    // ActiveRow is cleared first so that reassigning it below takes effect even if
                    // the new row was already active after AddNew.
                    grid.ActiveRow = null;
                    // grid.Rows holds only the top-level rows, so its last entry is the row just
                    // added to band 0 when no grouping is in effect.
                    grid.ActiveRow = grid.Rows[grid.Rows.Count - 1];

                }
            }
            catch
            { }

            // 新規作成した行のインデックスを返却
            return grid.ActiveRow != null ? grid.ActiveRow.Index : -1;
        }

        /// <summary>
        /// 指定行のセルを選択、行編集モードに持っていきます。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnName"></param>
        public static void ActivateCellAndEditMode(this UltraGrid grid, int rowIndex, string columnName)
        {
            // Only the upper bound is checked; rowIndex indexes the top-level Rows collection, and
            // the column is looked up by key.
            if (grid.Rows.Count > rowIndex)
            {
                UltraGridCell cell = grid.Rows[rowIndex].Cells[columnName];

                // The cell is forced editable before activation, so edit mode can start even on a
                // cell that was read-only before.
                cell.Activation = Activation.AllowEdit;

                grid.ActiveCell = cell;

                // The grid is given focus before EnterEditMode is performed, so the editor opens
                // in the focused control.
                grid.Focus();
                grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
        }
        /// <summary>
        /// グリッドの選択行を一番上に持ってきます。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static int MoveGridRowFirst(this UltraGrid grid)
        {
            // All four move methods act on the active row within its own parent collection, so a
            // row never leaves its band or parent row.
            UltraGridRow row = grid.DisplayLayout.ActiveRow;
            // Returns -1 with no active row, and likewise when the row is already at the edge;
            // callers can treat -1 as "not moved".
            if (row == null)
                return -1;

            // 一つ上の行が存在しない場合は動かせない
            if (!row.HasPrevSibling())
                return -1;

            // Position 0 is the top of the sibling collection, so the row jumps above all of its
            // siblings at once.
            row.ParentCollection.Move(row, 0);
            // Scrolls the active row back into view after the move, since the move can place it
            // outside the visible area.
            ScrollActiveRowIntoView(grid);

            // Index is read after Move, so the result is the row's new position, here 0.
            return row.Index;
        }
        /// <summary>
        /// グリッドの選択行を一番下に持ってきます。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static int MoveGridRowLast(this UltraGrid grid)
        {
            // Same rules as MoveGridRowFirst, but with the bottom of the sibling collection as the
            // target.
            UltraGridRow row = grid.DisplayLayout.ActiveRow;
            if (row == null)
                return -1;

            // 一つ下の行が存在しない場合は動かせない
            if (!row.HasNextSibling())
                return -1;

            // Count - 1 is the last slot. For example, with five siblings the row moves to index
            // 4.
            row.ParentCollection.Move(row, row.ParentCollection.Count - 1);
            ScrollActiveRowIntoView(grid);

            // Returns the new index, which is Count - 1 after a successful move.
            return row.Index;
        }
        /// <summary>
        /// グリッドの選択行を一つあげます。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static int MoveGridRowPrev(this UltraGrid grid)
        {
            // A single-step move up within the sibling collection.
            UltraGridRow row = grid.DisplayLayout.ActiveRow;
            if (row == null)
                return -1;

            // 一つ上の行が存在しない場合は動かせない
            if (!row.HasPrevSibling())
                return -1;

            // row.Index is read before the move. For example, a row at index 3 moves to index 2.
            row.ParentCollection.Move(row, row.Index - 1);
            ScrollActiveRowIntoView(grid);

            // Returns the new index, which is one less than before.
            return row.Index;
        }

        /// <summary>
        /// グリッドの選択行を一つ下げます。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static int MoveGridRowNext(this UltraGrid grid)
        {
            // A single-step move down within the sibling collection.
            UltraGridRow row = grid.DisplayLayout.ActiveRow;
            if (row == null)
                return -1;

            // 一つ下の行が存在しない場合は動かせない
            if (!row.HasNextSibling())
                return -1;

            // For example, a row at index 3 moves to index 4; HasNextSibling above guarantees that
            // slot exists.
            row.ParentCollection.Move(row, row.Index + 1);
            ScrollActiveRowIntoView(grid);

            // Returns the new index, which is one more than before.
            return row.Index;
        }

        /// <summary>
        /// グリッドの列のフィルター方法を設定します。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="arg"></param>
        /// <param name="worker"></param>
        public static void SetGridRowFilter(this UltraGrid grid, CustomGridFilterArg arg, BackgroundWorker worker)
        {
            // The worker is required: with a null worker the method returns before touching any
            // row, so nothing is filtered.
            if (worker == null)
                return;

            // 操作対象カラム情報取得
            var colList = new Dictionary<int, List<int>>();
            // BandのProgressBarを算出するためのサイズ
            var allCount = grid.Rows.GetAllNonGroupByRows().Length;
            // nowCount counts only the data rows that are actually evaluated; it drives the
            // percentage passed to ReportProgress.
            var nowCount = 0;

            // finally guarantees EndUpdate even when cancellation or an exception stops the loop,
            // so painting is always resumed.
            try
            {
                grid.BeginUpdate();

                // 数値を含む
                if (arg.IncludeNum)
                {
                    // When IncludeNum is set, every column index of every band is searched,
                    // whatever its data type.
                    foreach (var band in grid.DisplayLayout.Bands)
                    {
                        var cols = new List<int>();
                        for (int i = 0; i < band.Columns.Count; i++)
                        {
                            cols.Add(i);
                        }
                        // colList is keyed by band index, so each row later looks up the columns
                        // for its own band.
                        colList.Add(band.Index, cols);
                    }
                }
                // 数値以外の列
                else
                {
                    foreach (var band in grid.DisplayLayout.Bands)
                    {
                        var cols = new List<int>();
                        for (int i = 0; i < band.Columns.Count; i++)
                        {
                            // Without IncludeNum, only string and DateTime columns are kept.
                            // Numeric, boolean and other typed columns are excluded from matching.
                            if (band.Columns[i].DataType.Equals(typeof(string))
                                || band.Columns[i].DataType.Equals(typeof(DateTime)))
                            {
                                cols.Add(i);
                            }
                        }
                        // A band with no string or DateTime columns still gets an empty list, so
                        // the lookup by band index below never misses.
                        colList.Add(band.Index, cols);
                    }
                }

                // 検索対象列
                if (arg.IncludeAllCol)
                {
                    // 全ての行に対しfilter処理を行う
                    foreach (UltraGridRow row in grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                    {
                        // Cancellation stops at the next row. Rows not yet reached keep their
                        // previous Hidden state.
                        if (worker.CancellationPending)
                            break;

                        if (row.IsDataRow && row.Cells != null)
                        {
                            // 指定列に対して繋げた文字で判断する
                            var d = "";
                            // All searched cells of the row are joined with single spaces. For
                            // example, cells "Tokyo" and "2020/01/01" give " Tokyo 2020/01/01".
                            foreach (var i in colList[row.Band.Index])
                            {
                                d += " " + row.Cells[i].Text;
                            }
                            // The leading space added before the first cell is removed, giving
                            // "Tokyo 2020/01/01". With no columns, d stays empty.
                            if (d.Length > 0)
                                d = d.Remove(0, 1);

                            // In this mode the filter receives a null column and the joined text,
                            // so it matches against the row as a whole.
                            if (arg.FilterMethod(null, d))
                            {
                                row.Hidden = false;
                                // A matching child row also unhides its hidden parent, so the
                                // match is reachable in a hierarchical view.
                                if (row.ParentRow != null && row.ParentRow.Hidden)
                                {
                                    row.ParentRow.Hidden = false;
                                }
                            }
                            else
                                row.Hidden = true;

                            nowCount++;
                            // Integer percentage. For example, 50 of 200 rows gives 50 * 100 / 200
                            // = 25; allCount also counts rows in collapsed bands.
                            worker.ReportProgress((nowCount * 100 / allCount));
                        }
                    }
                }

                // 個別の列
                else
                {
                    // 全ての行に対しfilter処理を行う
                    foreach (UltraGridRow row in grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                    {
                        if (worker.CancellationPending)
                            break;

                        if (row.IsDataRow && row.Cells != null)
                        {
                            // 対象の列一つ一つで判断。
                            bool isHidden = false;

                            // In per-column mode, each searched cell is tested on its own, with
                            // its column passed to the filter.
                            foreach (var i in colList[row.Band.Index])
                            {
                                // The row is hidden as soon as one cell fails, so every searched
                                // column must pass. For example, three columns where the second
                                // fails hides the row without testing the third.
                                isHidden = !arg.FilterMethod((row.Cells[i].Column), row.Cells[i].Text);

                                if (isHidden)
                                    break;
                            }

                            // A row with an empty column list keeps isHidden false and is
                            // therefore shown.
                            if (!isHidden)
                            {
                                row.Hidden = false;
                                if (row.ParentRow != null && row.ParentRow.Hidden)
                                {
                                    // As in the joined mode, a shown child reveals its hidden
                                    // parent.
                                    row.ParentRow.Hidden = false;
                                }
                            }
                            else
                                row.Hidden = true;

                            nowCount++;
                            // Same percentage formula as the joined mode, counted only over
                            // evaluated data rows.
                            worker.ReportProgress((nowCount * 100 / allCount));
                        }
                    }
                }
            }
            finally
            {
                // Runs even after an exception, matching the BeginUpdate above.
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// グリッドの列のフィルター方法をデリゲートメソッドで設定できるようにします。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="filterMethod"></param>
        /// <param name="worker"></param>
        public static void SetCustomGridRowFilter(this UltraGrid grid, GridFilterRowMethod filterMethod, BackgroundWorker worker)
        {
            // BandのProgressBarを算出するためのサイズ
            var allCount = grid.Rows.GetAllNonGroupByRows().Length;
            // Unlike SetGridRowFilter, progress here counts every enumerated row, before the
            // data-row check.
            var nowCount = 0;

            // Drawing is suspended while Hidden is toggled on many rows, then resumed once at the
            // end.
            grid.BeginUpdate();

            // 全ての行に対しfilter処理を行う
            foreach (UltraGridRow row in grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                // The worker is optional here. Without one the loop runs to completion with no
                // cancellation or progress reporting.
                if (worker != null)
                {
                    // Cancellation leaves every row after this point with its previous Hidden
                    // state.
                    if (worker.CancellationPending)
                        break;

                    // Progress Bar 用対象数更新
                    nowCount++;
                    // For example, row 3 of 12 reports 3 * 100 / 12 = 25.
                    worker.ReportProgress((nowCount * 100 / allCount));
                }

                // データ行のみ
                if (row.IsDataRow && row.Cells != null)
                {
                    // The delegate returns true to keep a row, so its result is inverted into
                    // Hidden. Parent rows are not unhidden in this method.
                    var hidden = !filterMethod(row);

                    // Each evaluated row is set explicitly, so a row hidden by an earlier filter
                    // reappears if it now passes.
                    row.Hidden = hidden;
                }
            }

            // Drawing resumes only when the loop ends normally.
            grid.EndUpdate();
        }

        /// <summary>
        /// グリッドのフィルターをクリアします。
        /// </summary>
        /// <param name="grid"></param>
        public static void ClearGridRowFilter(this UltraGrid grid)
        {
            // 全ての行に対しfilter処理を行う
            foreach (UltraGridRow row in grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                // Only data rows are unhidden. Band-level ColumnFilters are not cleared here;
                // ClearColumnFilter does that.
                if (row.IsDataRow)
                {
                    // Undoes both SetGridRowFilter and SetCustomGridRowFilter, since both work
                    // only through row.Hidden.
                    row.Hidden = false;
                }
            }
        }

        /// <summary>
        /// グリッドのソート列を追加処理をします。
        /// </summary>
        /// <param name="grid">対象BoundedGridView</param>
        /// <param name="columnName">ソートを行う列名称</param>
        /// <param name="desc">降順ソートにする場合はtrue、昇順の場合はfalse</param>
        public static bool AddSortColumn(this UltraGrid grid, string columnName, bool desc)
        {
            // sortesを追加
            return grid.GetGridFirstBand().AddSortColumn(columnName, desc);
        }

        /// <summary>
        /// グリッドのソート列を追加処理をします。
        /// </summary>
        /// <param name="grid">対象BoundedGridView</param>
        /// <param name="columnName">ソートを行う列名称</param>
        /// <param name="desc">降順ソートにする場合はtrue、昇順の場合はfalse</param>
        public static bool AddSortColumnSecondBand(this UltraGrid grid, string columnName, bool desc)
        {
            // Throws if the grid has no second band, because GetGridSecondBand indexes Bands[1]
            // directly.
            return grid.GetGridSecondBand().AddSortColumn(columnName, desc);
        }

        /// <summary>
        /// グリッドのソート処理を、全部終える処理をします。
        /// </summary>
        /// <param name="grid"></param>
        public static void ClearSortColumn(this UltraGrid grid)
        {
            // Clears the sort list of band 0 only; the second band has its own method below.
            grid.GetGridFirstBand().ClearSortColumn();
        }
        /// <summary>
        /// グリッドのソート処理を、全部終える処理をします。
        /// </summary>
        /// <param name="grid"></param>
        public static void ClearSortColumnSecondBand(this UltraGrid grid)
        {
            // Clears sorting on band 1 only, with the same precondition that the band exists.
            grid.GetGridSecondBand().ClearSortColumn();
        }

        /// <summary>
        /// グリッドのフィルター列を追加処理をします。
        /// </summary>
        /// <param name="grid">対象BoundedGridView</param>
        /// <param name="columnName">フィルターを行う列名称</param>
        /// <param name="filterOperator">比較演算子</param>
        /// <param name="compareValue">比較するデータ</param>
        public static bool AddColumnFilter(this UltraGrid grid, string columnName, FilterComparisionOperator filterOperator, object compareValue)
        {
            // フィルターを追加
            return grid.GetGridFirstBand().SetColumnFilter(columnName, filterOperator, compareValue);
        }

        /// <summary>
        /// グリッドのフィルター処理を、全部終える処理をします。
        /// </summary>
        /// <param name="grid"></param>
        public static void ClearColumnFilter(this UltraGrid grid)
        {
            // Clears the conditions of every column filter on band 0, leaving the filter objects
            // themselves in place; child bands keep theirs.
            foreach (ColumnFilter columnfilter in grid.GetGridFirstBand().ColumnFilters)
            {
                // Row.Hidden values set by the custom filters are not affected; ClearGridRowFilter
                // resets those.
                columnfilter.ClearFilterConditions();
            }
        }

        /// <summary>
        /// グリッドのデータをCSV形式にして出力をします。
        /// </summary>
        /// <param name="grid">対象BoundedGridView</param>
        /// <param name="fileName">出力CSVファイル名</param>
        /// <returns></returns>
        public static bool ExportGridDataToCSV(this UltraGrid grid, string fileName)
        {
            // The file is overwritten (append is false) and written with code page 932 encoding.
            // using closes the writer if an exception escapes.
            using (var sw = new StreamWriter(fileName, false, Encoding.GetEncoding(932)))
            {
                // ヘッダを出力する
                var buf = new StringBuilder();
                // Header and data use the same column array: band 0 columns that are not hidden,
                // in on-screen order by VisiblePosition.
                UltraGridColumn[] cols = grid.GetGridColumns().All.Cast<UltraGridColumn>().Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToArray();
                for (var index = 0; index < cols.Length; index++)
                {
                    // Each caption is wrapped in double quotes and followed by a comma. For
                    // example, "Name" and "Age" first build "Name","Age", with a trailing comma.
                    buf.AppendFormat("\"{0}\",", cols[index].Header.Caption);
                }
                // The trailing comma is removed only when at least one column was written; with
                // zero columns, the header line is empty.
                if (cols.Length > 0)
                    buf = buf.Remove(buf.Length - 1, 1);
                sw.WriteLine(buf.ToString());

                // 表示されているデータ行のみ出力する。
                foreach (UltraGridRow row in grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    // Only band 0 data rows that are neither hidden nor filtered out are written,
                    // so the file matches what the user sees in the top band.
                    if (row.IsDataRow && row.Cells != null && !row.Hidden && !row.IsFilteredOut && row.Band == grid.GetGridFirstBand())
                    {
                        buf = new StringBuilder();
                        // Values are read column by column in the same order as the header, so
                        // each field lines up under its caption.
                        foreach (UltraGridColumn col in cols)
                        {
                            //値を取得する。
                            UltraGridCell cell = row.Cells[col];
                            // Cell.Text is the formatted display text, not the raw Value. Null or
                            // empty text is written as "".
                            buf.AppendFormat("\"{0}\",", string.IsNullOrEmpty(cell.Text) ? "" : cell.Text);
                        }
                        if (cols.Length > 0)
                            buf = buf.Remove(buf.Length - 1, 1);
                        // Each row follows the same quote, comma and trim pattern as the header.
                        sw.WriteLine(buf.ToString());
                    }
                }
                sw.Flush();
                sw.Close();
            }
            // The method returns true whenever it completes; I/O errors propagate as exceptions
            // instead of producing false.
            return true;
        }

        /// <summary>
        /// グリッドの表示行数を算出します。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static long GetGridVisibleCount(this UltraGrid grid)
        {
            // 対象がない又は、nullの時は 0 を返却
            if (grid.Rows == null)
                return 0;

            // Row取得数 - FilterRows(1行分) を返却
            var ret = grid.Rows.VisibleRowCount - ((grid.GetGridOverride().FilterUIType == FilterUIType.FilterRow) ? 1 : 0);

            // The result is clamped at zero. For example, an empty grid showing a filter row gives
            // 0 - 1 = -1, which is returned as 0.
            if (ret >= 0)
                return ret;
            else
                return 0;
        }
        #region イベント処理
        /// <summary>
        /// グリッドのキーイベント：Excel風キーバインドを渡します。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">キーイベント上で渡されたすべてのイベントデータ</param>
        public static void GridExcelKeyBind_KeyDown(object sender, KeyEventArgs e)
        {
            // shiftが押下されている、または、ctlが押下されている場合はイベント処理を行わない
            if (e.Shift || e.Control)
                return;

            // Called as an event handler, so sender is the grid. Non-grid senders and grids
            // without an active cell are ignored.
            UltraGrid grid = sender as UltraGrid;

            if (grid == null || grid.ActiveCell == null)
                return;

            // Each navigation case follows the same order: leave edit mode, move, mark the key
            // handled, then re-enter edit mode on the new cell, so typing can continue straight
            // away.
            switch (e.KeyCode)
            {
                // PageUp moves the active cell up one page and keeps editing on.
                case Keys.PageUp:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.PageUpCell, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;

                // Up follows the column upward only into editable cells, like Excel.
                case Keys.Up:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);

                    // 上の行の項目が存在し、編集可能な場合は上に移動
                    UltraGridRow upperRow = grid.ActiveCell.Row.GetSibling(SiblingRow.Previous);
                    // If there is no previous sibling, or the cell above in the same column is
                    // editable, the cell moves up; AboveCell leaves the cell in place at the top
                    // row.
                    if (upperRow == null || upperRow.Cells[grid.ActiveCell.Column.Index].Activation == Activation.AllowEdit)
                    {
                        grid.PerformAction(UltraGridAction.AboveCell, false, false);
                        e.Handled = true;
                        grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    }
                    // 編集不可の場合は前のセルに移動
                    else if (!grid.ActiveCell.IsInEditMode)
                    {
                        // A read-only cell above sends focus to the previous cell in tab order
                        // instead. IsInEditMode is usually false here because edit mode was just
                        // exited.
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        e.Handled = true;
                        grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    }
                    break;

                // PageDown mirrors PageUp.
                case Keys.PageDown:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.PageDownCell, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;

                // Down and Enter share one branch, so Enter moves down a row like in Excel instead
                // of leaving the grid.
                case Keys.Down:
                case Keys.Return:		//（enter）
                    // With Alt held and the cell's dropdown open, the key opens the dropdown
                    // editor instead of moving.
                    if (e.Alt && grid.ActiveCell.DroppedDown)
                    {
                        grid.PerformAction(UltraGridAction.EnterEditModeAndDropdown);
                    }
                    else
                    {
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);

                        // 下の行の項目が存在し、編集可能な場合は下に移動
                        UltraGridRow downRow = grid.ActiveCell.Row.GetSibling(SiblingRow.Next);
                        // Mirrors the Up case. The move goes down when there is no next sibling or
                        // the cell below in the same column is editable.
                        if (downRow == null || downRow.Cells[grid.ActiveCell.Column.Index].Activation == Activation.AllowEdit)
                        {
                            grid.PerformAction(UltraGridAction.BelowCell, false, false);
                            e.Handled = true;
                            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                        // 編集不可の場合は次のセルに移動
                        else if (!grid.ActiveCell.IsInEditMode)
                        {
                            // A read-only cell below sends focus to the next cell in tab order.
                            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            grid.PerformAction(UltraGridAction.NextCellByTab, false, false);
                            e.Handled = true;
                            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                    }
                    break;

                // Left and Right move between cells only when not editing, so during editing they
                // move the caret inside the text as usual.
                case Keys.Right:
                    if (!grid.ActiveCell.IsInEditMode)
                    {
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        e.Handled = true;
                        grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    }
                    break;

                case Keys.Left:
                    if (!grid.ActiveCell.IsInEditMode)
                    {
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        e.Handled = true;
                        grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    }
                    break;
            }
        }

        /// <summary>
        /// グリッドのキーイベント。KeyDown操作用。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">キーイベント上で渡されたすべてのイベントデータ</param>
        private static void AdminListBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored while IME.IsImeInput reports input in progress for the control, so
            // IME composition keys do not move the cell.
            if (IME.IsImeInput((Control)sender))
                return;

            // A direct cast is used, so this handler assumes the sender is always an UltraGrid.
            UltraGrid grid = (UltraGrid)sender;

            switch (e.KeyCode)
            {
                // Enter moves down, and Shift+Enter moves up. The goto reuses the Up and Down
                // cases instead of duplicating them.
                case Keys.Return:
                    if (!e.Shift)
                        goto case Keys.Down;
                    goto case Keys.Up;

                // Unlike the Excel-style handler, Up here moves whether or not the target cell is
                // editable.
                case Keys.Up:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.AboveCell, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;

                // Down likewise moves without checking whether the target cell is editable.
                case Keys.Down:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.BelowCell, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
            }
        }

        /// <summary>
        /// GridがEnterに遷移された時にカーソル已外はEnter出来ない様に制御する。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">キーイベント上で渡されたすべてのイベントデータ</param>
        static void grid_Enter(object sender, EventArgs e)
        {
            // Only grids are handled; other senders are ignored.
            UltraGrid grid = sender as UltraGrid;
            if (grid == null)
                return;
            // The setting is written on the top-level control, so it affects the whole form while
            // the grid has focus.
            var rootParent = grid.GetRootControl();
            // EnableMoveWithEnter is set to false so that Enter keys go to the grid's own row
            // navigation instead of the form's Enter handling.
            rootParent.SetPropertyValue("EnableMoveWithEnter", false);
        }

        /// <summary>
        /// GridがEnterから外へ遷移された時にEnterを押下出来る様に戻す。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">キーイベント上で渡されたすべてのイベントデータ</param>
        static void grid_Leave(object sender, EventArgs e)
        {
            UltraGrid grid = sender as UltraGrid;
            if (grid == null)
                return;
            // An open editor is committed by exiting edit mode before focus leaves, so pending
            // cell text is not left in the editor.
            if (grid.ActiveCell != null && grid.ActiveCell.IsInEditMode)
                grid.PerformAction(UltraGridAction.ExitEditMode);

            var rootParent = grid.GetRootControl();
            // The value stored under OriginalEnableMoveWithEnter is copied back, so leaving the
            // grid restores the form's own setting rather than forcing true.
            rootParent.SetPropertyValue("EnableMoveWithEnter", rootParent.GetPropertyValue("OriginalEnableMoveWithEnter"));
        }

        #endregion イベント処理

    }
}
