using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace jalteVo.Win.Controls.Main
{
    public partial class SubHasGridBase : SubContentBase
    {
        protected bool _ugdLeftSuspend;
        protected bool _ugdRightSuspend;
        /// <summary>
        /// Re-entry guard: AssistInputDecimalPoint sets it while it writes a cell value, so a
        /// cell-change handler that calls back into AssistInputDecimalPoint during that write does
        /// nothing.
        /// </summary>
        protected bool _isGridBusyEvent;
        /// <summary>
        /// Grid that last received a qualifying right-click in ugd_MouseDown or
        /// DoMouseDown_ContextMenuStrip; ContexMenuOfGrid_ItemClicked runs copy, paste and delete
        /// against this grid.
        /// </summary>
        protected UltraGrid ActiveGrid;
        /// <summary>
        /// Shared context menu that the mouse-down handlers attach to the clicked grid and that
        /// CreateContexMenuOfGrid fills; these members read it without a null check, so a subclass
        /// must create it first.
        /// </summary>
        protected ContextMenuStrip GridContextMenuStrip;
        protected List<UltraGridCell> SelectedCellsOfGrid;
        protected int _ugdLefWidth;
        protected int _ugdRightWidth;
        protected int _ugdBottomHeight;

        /// <summary>
        /// Click behavior copied into every grid by SetupGrid and into band 0 by
        /// AddSettingMultiCellSelectOfGrid; a subclass must change it before those run, which for
        /// SetupGrid means before Load.
        /// </summary>
        protected CellClickAction _GridCellClickAction = CellClickAction.Edit;

        /// <summary>
        /// Backing field for LoadingWithRead; true means the Load handler calls LoadData.
        /// </summary>
        bool _loadingWithRead = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SubHasGridBase()
        {
            // InitializeComponent creates the panels and grids; the z-order set below only becomes
            // possible once they exist.
            InitializeComponent();
            this.SuspendLayout();
            // WinForms docks controls in reverse z-order, so putting the Fill-docked pnlSubBody at
            // index 0 makes it lay out last and take whatever space the footer, header and control
            // panels leave.
            this.Controls.SetChildIndex(this.pnlSubHeader, 2);
            this.Controls.SetChildIndex(this.pnlSubControl, 1);
			this.Controls.SetChildIndex(this.pnlSubFooter, 3);
            this.Controls.SetChildIndex(this.pnlSubBody, 0);
            // The footer panel starts hidden; a subclass that needs it must make it visible.
            this.pnlSubFooter.Visible = false;
            this.ResumeLayout();

            // The Load handler runs the whole initialization sequence; Resize is routed to the
            // virtual OnResize, which does nothing here.
            this.Load += new EventHandler(this.SubOutputHasGridBase_Load);
            this.Resize += OnResize;
        }


        /// <summary>
        /// フォームの Load イベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubOutputHasGridBase_Load(object sender, EventArgs e)
        {
            // In the designer the handler returns before creating the progress dialog, so no hook
            // or data load runs there.
            if (this.DesignMode)
            {
                return;
            }

            // The dialog is shown for the entire setup and closed in the finally block, whether
            // loading succeeds, returns early or throws.
            var dlg = new Forms.FrmProgress();
            try
            {
                // InitLoadFlag is true while the hooks, grid setup and first data load run.
                this.InitLoadFlag = true;

                dlg.Show();
                dlg.Refresh();
                this.Cursor = Cursors.AppStarting;

                // This early return, like the one for under-development screens, still runs the
                // finally block, which restores the cursor, closes the dialog and calls
                // CheckSettingData.
                if (Program.IsInDesignMode)
                {
                    return;
                }

                // An under-development screen hides its controls and shows a message in the body
                // instead of setting up or loading grids.
                if (IsUnderDevelopmentFunc)
                {
                    DisplayUnderDevelop();
                    return;
                }

                // InitializeLoadData runs before PreLoadData, and both run before any grid is
                // configured; both are empty virtual hooks in this class.
                this.InitializeLoadData();
                this.PreLoadData();

                //フォームの変更処理
                if (this.FormGrids != null)
                {
                    // The base FormGrids getter throws NotImplementedException, which the catch
                    // below turns into an error message, so a subclass must override it; an
                    // override returning null skips this loop.
                    foreach (var grid in this.FormGrids)
                    {
                        // CheckDirty runs only when the updated cell is the active cell, so value
                        // changes written to other cells do not trigger it through this handler.
                        grid.AfterCellUpdate += (object s, Infragistics.Win.UltraWinGrid.CellEventArgs ev) =>
                        {
                            if (ev.Cell.IsActiveCell)
                            {
                                this.CheckDirty();
                            }
                        };
                    }
                }

                // SetupGrid runs after the dirty handlers are attached and before LoadData, so the
                // style is in place when data is bound.
                this.SetupGrid();

                // When LoadingWithRead is false the grids stay empty after Load, and the subclass
                // must call LoadData itself.
                if (this.LoadingWithRead)
                {
                    this.LoadData();
                }

                this.InitLoadFlag = false;
            }
            catch (Exception ex)
            {
                // Any exception from the hooks, FormGrids, SetupGrid or LoadData is shown to the
                // user rather than escaping the Load event.
                this.ShowExceptionMessage(ex);
            }
            finally
            {
                // Runs on every path, including the early returns and failures, so
                // CheckSettingData is called even when no data was loaded.
                this.Cursor = Cursors.Default;
                dlg.Close();
                this.CheckSettingData();
            }
        }

        #region プロパティ
        /// <summary>
        /// Design-time attributes list the property in the designer's property grid; the default of
        /// true matches the backing field.
        /// </summary>
        [Description("フォーム読み込み時に、LoadDataメソッドを利用してデータを読み込むかどうかを示します。")]
        [Category("動作")]
        [DefaultValue(true)]
        public bool LoadingWithRead
        {
            get
            {
                return this._loadingWithRead;
            }
            set
            {
                this._loadingWithRead = value;
            }
        }

        /// <summary>
        /// 画面タイトルを取得または設定します。
        /// </summary>
        protected virtual string TitleName
        {
            get
            {
                // The title is stored directly on the ulblTitle label in the header panel.
                return ulblTitle.Text;
            }
            set
            {
                ulblTitle.Text = value;
            }
        }

        /// <summary>
        /// There is no default grid list: the getter throws, and SuspendGrid, ResumeGrid,
        /// InitializeGridView and DisplayUnderDevelop iterate the result without a null check, so a
        /// subclass must return a real array.
        /// </summary>
        protected virtual UltraGrid[] FormGrids
        {
            get { throw new NotImplementedException("[Grids]がオーバーライドされていません。"); }
        }

        protected virtual int GridAutoResizeColumnRows
        {
            get
            {
                return 10;
            }
        }

        protected virtual bool GridMultiEdit
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// データロードしてたらTrue
        /// </summary>
        [Browsable(false)]
        public bool IsLoadData { get; private set; }
        #endregion

        /// <summary>
        /// Gridを設定する処理です。
        /// 新しいSubをGridを作るときに適宜変更してください。
        /// </summary>
        protected virtual void SetupGrid()
        {
            // The same color is used for both gradient ends, which gives headers a flat
            // background.
            var headerBackColor = System.Drawing.Color.LightCyan;

            if (this.FormGrids != null)
            {
                foreach (var grid in this.FormGrids)
                {
                    UltraGridLayout UltraGridLayout1 = grid.DisplayLayout;

                    // Zero spacing and zero padding pack cells tightly so the fixed 25-pixel row
                    // height holds the text.
                    UltraGridLayout1.Override.CellSpacing = 0;

                    UltraGridLayout1.Override.CellPadding = 0;
                    grid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
                    UltraGridLayout1.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
                    UltraGridLayout1.Override.HeaderAppearance.BackColor = headerBackColor;
                    UltraGridLayout1.Override.HeaderAppearance.BackColor2 = headerBackColor;

                    // Turns off the active row and active cell appearances configured in the
                    // designer, so activating a row does not repaint it with the highlight colors.
                    UltraGridLayout1.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;

                    // Blank rows are drawn below the last data row to fill the visible area.
                    UltraGridLayout1.EmptyRowSettings.ShowEmptyRows = true;

                    // Rows are 25 pixels high and columns default to 21 pixels wide; subclasses
                    // set real column widths.
                    UltraGridLayout1.Override.DefaultRowHeight = 25;
                    UltraGridLayout1.Override.DefaultColWidth = 21;
                    UltraGridLayout1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;

                    UltraGridLayout1.GroupByBox.Hidden = true;

                    // グリッドカラムの移動 禁止
                    UltraGridLayout1.Override.AllowColMoving = AllowColMoving.NotAllowed;
                    // カラムサイズの自由な変更 禁止
                    UltraGridLayout1.Override.AllowColSizing = AllowColSizing.None;

                    // もしフィルタをつかうなら、FilterRow。
                    UltraGridLayout1.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

                    // 「住所詳細」の文字のカラムの伸縮
                    UltraGridLayout1.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None;
                    // 「住所詳細」の文字のサイズ変更
                    UltraGridLayout1.Override.AllowRowLayoutLabelSizing = RowLayoutSizing.None;
                    UltraGridLayout1.Override.RowSizingAutoMaxLines = 10;
                    // Fixed sizing keeps every row at DefaultRowHeight whatever its content.
                    UltraGridLayout1.Override.RowSizing = RowSizing.Fixed;
                    // Header clicks select instead of sorting, replacing the SortMulti setting
                    // from the designer.
                    UltraGridLayout1.Override.HeaderClickAction = HeaderClickAction.Select;

                    // Layout-level selection is off for cells, columns and rows;
                    // SetupDisplayLayoutCellSelectMode and AddSettingMultiCellSelectOfGrid set
                    // band 0's own override afterwards to enable selection there.
                    UltraGridLayout1.Override.SelectTypeCell = SelectType.None;
                    UltraGridLayout1.Override.SelectTypeCol = SelectType.None;
                    UltraGridLayout1.Override.SelectTypeRow = SelectType.None;
                    // Uses the field, so the value in effect when SetupGrid runs is the one every
                    // grid gets.
                    UltraGridLayout1.Override.CellClickAction = _GridCellClickAction;

                    grid.ImeMode = ImeMode.Disable;//IMEの入力を削除（サロゲードペア問題対応）
                }
            }
        }

        /// <summary>
        /// グリッドのセル選択モードを設定します。
        /// </summary>
        protected virtual void SetupDisplayLayoutCellSelectMode(UltraGrid grid, CellClickAction action, SelectType type)
        {
            // Any failure, for example from accessing Bands[0], is swallowed and leaves whatever
            // settings were already applied.
            try
            {
                // The active cell gets a 4-pixel RoyalBlue border, whatever the selection type.
                grid.DisplayLayout.Override.ActiveCellAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
                grid.DisplayLayout.Override.ActiveCellBorderThickness = 4;
                // 複数選択の場合のみセルバック色を設定する。
                if (type == SelectType.Extended)
                {
                    // These selection colors are set only for Extended; for other types they keep
                    // their earlier values.
                    grid.DisplayLayout.Bands[0].Override.SelectedCellAppearance.BackColor = System.Drawing.Color.Silver;
                    grid.DisplayLayout.SelectionOverlayColor = System.Drawing.Color.DarkBlue;
                    grid.DisplayLayout.SelectionOverlayBorderColor = System.Drawing.Color.Magenta;
                }
                // Only band 0 is changed; child bands keep the layout-level settings from
                // SetupGrid.
                grid.DisplayLayout.Bands[0].Override.MultiCellSelectionMode = MultiCellSelectionMode.Standard;
                grid.DisplayLayout.Bands[0].Override.SelectTypeCell = type;
                grid.DisplayLayout.Bands[0].Override.SelectTypeRow = type;
                grid.DisplayLayout.Bands[0].Override.CellClickAction = action;
                // Copy, Undo and Redo are enabled as multi-cell operations; paste and delete are
                // not included here and are handled by this class's context-menu methods.
                grid.DisplayLayout.Bands[0].Override.AllowMultiCellOperations =
                    AllowMultiCellOperation.Copy | AllowMultiCellOperation.Undo | AllowMultiCellOperation.Redo;
            }
            catch { }
        }

        /// <summary>
        /// グリッドを「Ctrlで複数セル選択」の設定をします。
        /// </summary>
        protected virtual void AddSettingMultiCellSelectOfGrid(UltraGrid grid)
        {
            try
            {
                // Same effect as SetupDisplayLayoutCellSelectMode with Extended, except the click
                // action comes from _GridCellClickAction and Copy is left out of the multi-cell
                // operations.
                grid.DisplayLayout.Override.ActiveCellAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
                grid.DisplayLayout.Override.ActiveCellBorderThickness = 4;
                grid.DisplayLayout.Bands[0].Override.SelectedCellAppearance.BackColor = System.Drawing.Color.Silver;
                grid.DisplayLayout.SelectionOverlayColor = System.Drawing.Color.DarkBlue;
                grid.DisplayLayout.SelectionOverlayBorderColor = System.Drawing.Color.Magenta;

                grid.DisplayLayout.Bands[0].Override.MultiCellSelectionMode = MultiCellSelectionMode.Standard;
                grid.DisplayLayout.Bands[0].Override.SelectTypeCell = SelectType.Extended;
                grid.DisplayLayout.Bands[0].Override.SelectTypeRow = SelectType.Extended;
                grid.DisplayLayout.Bands[0].Override.CellClickAction = _GridCellClickAction;
                grid.DisplayLayout.Bands[0].Override.AllowMultiCellOperations =
                    AllowMultiCellOperation.Undo | AllowMultiCellOperation.Redo;
            }
            catch { }
        }

        /// <summary>
        /// Gridにデータを読む処理です。
        /// </summary>
        /// <returns>成功の可否を返します。</returns>
        protected virtual bool LoadGridData()
        {
            // Subclasses must override this; LoadData calls it, and the exception thrown here
            // would pass through LoadData's rethrow.
            throw new NotImplementedException("グリッドデータ取得／設定処理[LoadGridData]がオーバーライドされていません。");
        }

		/// <summary>
		/// Grid初期化処理です。
		/// </summary>
		protected virtual void InitializeGridView()
		{
			// 絞込み処理を行います。
			foreach (var grid in this.FormGrids)
			{
				// Reapplies column filters to the rows just bound; LoadData calls this after the
				// grids have resumed painting.
				grid.DisplayLayout.RefreshFilters();
			}
		}

		/// <summary>
		/// グリッドのデータ取得（DB又はService）を、利用しやすいハッシュテーブルにマッピング
		/// する間、描写を一時停止し、また、処理を置いきれることだけに集中。
		/// </summary>
		protected void SuspendGrid()
		{
			// Must be paired with ResumeGrid: BeginUpdate stops painting and summaries stop
			// recalculating until ResumeGrid, which also restores the cursor set here.
			this.Cursor = Cursors.AppStarting;
			foreach (var grid in this.FormGrids)
			{
				grid.BeginUpdate();
				grid.SuspendSummaryUpdates();
			}
		}

		/// <summary>
		/// 再開します。
		/// </summary>
		protected void ResumeGrid()
		{
			foreach (var grid in this.FormGrids)
			{
				// Passing true asks each grid to recalculate summaries for the changes made while
				// suspended, before painting resumes.
				grid.ResumeSummaryUpdates(true);
				grid.EndUpdate();
			}
			this.Cursor = Cursors.Default;
		}

        /// <summary>
        /// 渡されたカラム配列を返します。
        /// </summary>
        /// <param name="cols"></param>
        public UltraGridColumn[] GetColumnsCollectionArray(ColumnsCollection cols)
        {
            // Copies the collection into an array so LINQ can be used on it; an empty collection
            // gives an empty array.
            UltraGridColumn[] array = new UltraGridColumn[cols.Count];
            cols.CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// 「cell編集で直接編集モードに」切り替えにできるかを判定する
        /// テキスト入力可能性のある編集可能なセルの場合にtrue
        /// </summary>
        protected bool IsKeyPressCanEnterEditMode(UltraGrid grid, System.Windows.Forms.KeyPressEventArgs e)
        {
            // True only for a printable character typed into an active text-editor cell that is
            // editable at both cell and column level and not yet in edit mode. Example: typing "a"
            // on such a cell returns true and the caller can start editing with DoEnterEditMode;
            // Backspace is a control character and returns false.
            return !char.IsControl(e.KeyChar) &&
                grid != null &&
                grid.ActiveCell != null &&
                grid.ActiveCell.Activation == Activation.AllowEdit &&
                grid.ActiveCell.Column.CellActivation == Activation.AllowEdit &&
                grid.ActiveCell.EditorResolved is Infragistics.Win.EditorWithText &&
                grid.ActiveCell.IsInEditMode == false;
        }

        /// <summary>
        /// Handles Enter outside edit mode by moving to the same column in the next sibling row
        /// with only that cell selected; while a cell is being edited, the event is left unhandled
        /// and the grid processes the key itself.
        /// </summary>
        protected void DoEnterToMoveDown(UltraGrid grid, System.Windows.Forms.KeyPressEventArgs e)
        {
            // 編集モードでなければ、
            if (!grid.ActiveCell.IsInEditMode)
            {
                //少なくとも Exit Edit と Move Cell Down の２アクションを行い、合わせて１Undoとする
                //少なくとも通常と異なった「ActiveCellからSiblingRowが見つからず、Tryで捕まえるためには
                //  Exit Edit -> Move Cell Down をUndoGroupにし、先にActiveCellを更新してやる必要がある」
                try
                {
                    //Edit modeから抜け出し
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);

                    //Activeの切り替え
                    grid.Selected.Cells.Clear();
                    // The next row comes from GetSibling, so the move stays among rows that share
                    // the same parent; if the lookup fails the exception is swallowed after the
                    // selection was already cleared, and the active cell does not move.
                    grid.ActiveCell = grid.ActiveRow.GetSibling(SiblingRow.Next).Cells[grid.ActiveCell.Column];
                    grid.ActiveCell.Selected = true;
                }
                catch { }
                // The key is marked handled even when the move failed, so the grid does not also
                // act on it.
                e.Handled = true;
            }
        }

        protected void DoEnterEditMode(UltraGrid grid, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Starts editing and replaces the editor text with the typed character, caret after
            // it. Example: "7" gives text "7" with SelectionStart 1. The cast needs an
            // EditorWithText editor, which IsKeyPressCanEnterEditMode checks.
            grid.PerformAction(UltraGridAction.EnterEditMode);
            Infragistics.Win.EditorWithText edit = (global::Infragistics.Win.EditorWithText)grid.ActiveCell.EditorResolved;
            edit.TextBox.Text = e.KeyChar.ToString();
            edit.TextBox.SelectionStart = 1;
        }

        protected void DoInputCellValue(UltraGrid grid, string value)
        {
            // Starts editing and puts the given string into the editor's text box, with the same
            // EditorWithText cast as DoEnterEditMode.
            grid.PerformAction(UltraGridAction.EnterEditMode);
            Infragistics.Win.EditorWithText edit = (global::Infragistics.Win.EditorWithText)grid.ActiveCell.EditorResolved;
            edit.TextBox.Text = value;
            edit.TextBox.SelectionStart = 1;
        }

        protected virtual bool GetFirstAndEndColmunIndexOnDisplay(UltraGrid grid, out int fPos, out int ePos)
        {
            // Finds the first and last band-0 columns that are visible and show a label in row
            // layout. Example: columns A (hidden), B, C and D (LabelPosition None) give fPos =
            // B.Index and ePos = C.Index. The defaults are 0 and the index of the last column in
            // the band.
            UltraGridColumn[] cols = new UltraGridColumn[grid.DisplayLayout.Bands[0].Columns.Count];
            grid.DisplayLayout.Bands[0].Columns.CopyTo(cols, 0);

            var columns = cols.Where(q => !q.Hidden && q.RowLayoutColumnInfo.LabelPosition != LabelPosition.None).ToArray();
            fPos = 0;
            ePos = grid.DisplayLayout.Bands[0].Columns[grid.DisplayLayout.Bands[0].Columns.Count - 1].Index;
            if (columns != null)
            {
                fPos = columns[0].Index;
                ePos = grid.DisplayLayout.Bands[0].Columns[columns.Last().Key].Index;
                return true;
            }

            return false;
        }

        /// <summary>
        /// グリッドのカーソル動作を修正
        /// </summary>
        protected void SetActionCursorKeyOfGrid(UltraGrid grid, System.Windows.Forms.KeyEventArgs e)
        {
            // This overload always handles Tab and Shift+Tab in edit mode.
            setActionCursorKey(grid, e, true);
        }
        protected void SetActionCursorKeyOfGrid(UltraGrid grid, System.Windows.Forms.KeyEventArgs e, bool isTabEsc)
        {
            setActionCursorKey(grid, e, isTabEsc);
        }
        /// <summary>
        /// Key-down handling that replaces the grid's default arrow-key behavior; callers must have
        /// an active cell.
        /// </summary>
        private void setActionCursorKey(UltraGrid grid, System.Windows.Forms.KeyEventArgs e, bool isTabEscape)
        {
            // In edit mode only Tab and Shift+Tab are handled, and only when isTabEscape is true;
            // arrows stay with the editor so they move the caret inside the text.
            if (grid.ActiveCell.IsInEditMode)
            {
                if (isTabEscape)
                {
                    switch (e.KeyData)
                    {
                        case System.Windows.Forms.Keys.Tab:
                            //少なくとも Exit Edit と Move Cell Right の２アクションを行い、合わせて１Undoとする
                            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            grid.PerformAction(UltraGridAction.NextCellByTab, false, false);
                            e.Handled = true;
                            break;
                        case System.Windows.Forms.Keys.Tab | System.Windows.Forms.Keys.Shift:
                            //少なくとも Exit Edit と Move Cell Left の２アクションを行い、合わせて１Undoとする
                            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            grid.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                            e.Handled = true;
                            break;
                    }
                }
            }
            else
            {
                // Outside edit mode the arrows drive navigation and the event is marked handled so
                // the grid does not move as well.
                switch (e.KeyData)
                {
                    case System.Windows.Forms.Keys.Up:
                    // Shift+Up is treated like Up: the selection is cleared and only the new cell
                    // is selected, so Shift does not extend the selection.
                    case System.Windows.Forms.Keys.Up | System.Windows.Forms.Keys.Shift:   //SelectionをUpdateしてしまうため
                        //少なくとも Exit Edit と Move Above の２アクションを行い、合わせて１Undoとする
                        //少なくとも通常と異なった「ActiveCellからSiblingRowが見つからず、Tryで捕まえるためには
                        //  Exit Edit -> Move Above をUndoGroupにし、先にActiveCellを更新してやる必要がある」
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.Selected.Cells.Clear();
                        // Moves to the same column in the previous sibling row; this also needs an
                        // active row.
                        grid.ActiveCell = grid.ActiveRow.GetSibling(SiblingRow.Previous).Cells[grid.ActiveCell.Column];
                        grid.ActiveCell.Selected = true;
                        e.Handled = true;
                        break;
                    case System.Windows.Forms.Keys.Down:
                    case System.Windows.Forms.Keys.Down | System.Windows.Forms.Keys.Shift: //SelectionをUpdateしてしまうため
                        //少なくとも Exit Edit と Move Below の２アクションを行い、合わせて１Undoとする
                        //少なくとも通常と異なった「ActiveCellからSiblingRowが見つからず、Tryで捕まえるためには
                        //  Exit Edit -> Move Below をUndoGroupにし、先にActiveCellを更新してやる必要がある」
                        //  UltraGridのSiblingRowの問題につき、UpDownはSiblingに対応させることとした
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.Selected.Cells.Clear();
                        // Moves to the same column in the next sibling row, selecting only that
                        // cell, even when Shift is held.
                        grid.ActiveCell = grid.ActiveRow.GetSibling(SiblingRow.Next).Cells[grid.ActiveCell.Column];
                        grid.ActiveCell.Selected = true;
                        e.Handled = true;
                        break;
                    case System.Windows.Forms.Keys.Right:
                        //少なくとも Exit Edit と Move Cell Right の２アクションを行い、合わせて１Undoとする
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        // Right and Left use the tab-order actions, so horizontal movement follows
                        // the grid's tab stops instead of plain neighboring cells.
                        grid.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        e.Handled = true;
                        break;
                    case System.Windows.Forms.Keys.Left:
                        //少なくとも Exit Edit と Move Cell Left の２アクションを行い、合わせて１Undoとする
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        e.Handled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Empty virtual hook.
        /// </summary>
        protected virtual void MoveCursor()
        {
        }

        /// <summary>
        /// Starting from the active cell, steps through the rectangle of rows
        /// nStratRowIndex..nLastRowIndex and columns nStratColumnIndex..nLastColumnIndex, down then
        /// across for direction 2 or across then down for direction 1, and returns the first cell
        /// _IsPossibleEditCell accepts; with any other direction, or when no such cell is found,
        /// the active cell comes back unchanged.
        /// </summary>
        protected UltraGridCell GetNextMoveCell(UltraGrid ultraGrid, int nStratRowIndex, int nLastRowIndex, int nStratColumnIndex, int nLastColumnIndex, int moveDirection)
        {
            UltraGridCell pasteCell = ultraGrid.ActiveCell;
            bool isMovePosOk = false;    // 移動した先のセルが移動可能かを表す。

            // The step limit equals the number of cells in the range. Example: rows 2..4 and
            // columns 1..3 give 3 * 3 = 9.
            int rowCount = nLastRowIndex - nStratRowIndex + 1;
            int colCount = nLastColumnIndex - nStratColumnIndex + 1;
            int moveLoopMax = rowCount * colCount;      //セル移動の無限ループ対策
            int moveLoopCount = 0;
            if (moveDirection == 2)     //moveDirection 2のとき下へ移動
            {
                // The downward loop allows moveLoopMax + 1 tries (10 in the example), the
                // rightward loop below allows moveLoopMax (9).
                do
                {
                    // 次の位置へ移動する。
                    pasteCell = this._GetDownMoveCell(ultraGrid, pasteCell, nStratRowIndex, nLastRowIndex, nStratColumnIndex, nLastColumnIndex);
                    if (this._IsPossibleEditCell(pasteCell))      //Activeのセルが編集不可でないとき
                    {
                        //　移動可能。
                        isMovePosOk = true;
                        break;
                    }

                    moveLoopCount++;

                } while (moveLoopCount < moveLoopMax + 1);
            }
            else if (moveDirection == 1) //moveDirection 1のとき右へ移動
            {
                do
                {
                    pasteCell = this._GetRigthMoveCell(ultraGrid, pasteCell, nStratRowIndex, nLastRowIndex, nStratColumnIndex, nLastColumnIndex);
                    if (this._IsPossibleEditCell(pasteCell))        //Activeのセルが編集不可でないとき
                    {
                        //　移動可能。
                        isMovePosOk = true;
                        break;
                    }

                    moveLoopCount++;

                } while (moveLoopCount < moveLoopMax);
            }

            // 移動できる場合は、移動し、移動できない場合は、そのまま。
            if (!isMovePosOk)
            {
                // No editable cell was found, so the caller gets the active cell and stays where
                // it is.
                pasteCell = ultraGrid.ActiveCell;
            }

            return pasteCell;
        }

        /// <summary>
        /// ’開発中メッセージを表示します。
        /// </summary>
        protected virtual void DisplayUnderDevelop()
        {
            // Hides the control panel and every grid in FormGrids, then shows the message in the
            // body panel through the overload that takes a panel.
            this.pnlSubControl.Visible = false;
            foreach (var grid in this.FormGrids)
            {
                grid.Visible = false;
            }
            this.DisplayUnderDevelop(this.pnlSubBody);
        }
        
        /// <summary>
        /// データ取得パラメータ初期化処理です。
        /// オーバーライドします。
        /// </summary>
        protected virtual void InitializeLoadData()
        {
        }

        /// <summary>
        /// データロード前初期処理です。
        /// </summary>
        protected virtual void PreLoadData()
        {
        }

        /// <summary>
        /// 設定データ整合性チェック処理です。
        /// オーバーライドします。
        /// </summary>
        protected virtual void CheckSettingData()
        {
        }

        /// <summary>
        /// データロード処理です。
        /// オーバーライドしないこと。(オーバーライドする場合は、base.LoadDataを先頭でコールすること。)
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// OnLoadを使用して読み込み処理を行っていた場合は、
        /// Designer.csに記述してある（</code>this.Load += new System.EventHandler(this.SubMasterMyProfileChange_Load);</code>）
        /// をコメントアウトするとグリッドが動かなくものがあります。必ず記述してください。
        /// </remarks>
        protected virtual bool LoadData()
        {
            // Records whether grid painting and dirty checking have been suspended but not yet
            // resumed, so the catch block resumes them only in that case.
            bool suspended = false;
            try
            {
                // IsLoadData is false while loading and is set true in the finally block,
                // including when loading throws.
                this.IsLoadData = false;
                this.Cursor = Cursors.WaitCursor;

                // 変更チェック停止
                this.SuspendDirtyCheck();

                // グリッド描写停止
                suspended = true;
                // The flag is set before SuspendGrid, so even a failure partway through suspending
                // leads to ResumeGrid in the catch block.
                this.SuspendGrid();

                // ドメインオブジェクトのリセット
                this.ResetDataContext();

                // グリッドデータ読込（読込側でListでバインド）
                this.LoadGridData();

                // 変更フラグクリア
                this.ResetDirty();

                // グリッド描写再開
                this.ResumeGrid();

                // 変更チェック開始
                this.ResumeDirtyCheck();
                // Cleared after both resumes, so an exception from InitializeGridView does not
                // resume them a second time.
                suspended = false;

                // 絞込み
				this.InitializeGridView();
            }
            catch
            {
                // Restores painting and dirty checking, then rethrows; the Load handler's catch
                // shows the error.
                if (suspended)
                {
                    this.ResumeGrid();
                    this.ResumeDirtyCheck();
                }
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Lets pending window messages, such as repaints queued while the grids were
                // suspended, run before returning.
                Application.DoEvents();

                // DataLoad済
                this.IsLoadData = true;
            }

            // Returns true whenever loading completes; failures are rethrown rather than reported
            // as false, and the result of LoadGridData is not checked.
            return true;
        }

        #region privateメソッド
        /// <summary>
        /// 本クラスでのみ利用するセル座標ポインタ計算
        /// </summary>
        private UltraGridCell _GetDownMoveCell(UltraGrid ultraGrid, UltraGridCell cell, int nStratRowIndex, int nLastRowIndex, int nStratColumnIndex, int nLastColumnIndex)
        {
            // Down-then-across walk over the range. Example with rows 0..2 and columns 1..2: (1,1)
            // goes to (2,1); (2,1) goes to (0,2); (2,2) gives column 3, which is past the end, so
            // it wraps to (0,1).
            int rIndex = cell.Row.Index;
            int cIndex = cell.Column.Index;

            int nextRowIndex = rIndex;
            int nextColumnIndex = cIndex;
 
            // An active row outside the range is treated as the start row in the last-row check
            // below.
            if ((rIndex < nStratRowIndex) || (nLastRowIndex < rIndex))
            {
                rIndex = nStratRowIndex;
            }
            if (rIndex == nLastRowIndex) //Activeの行が開始行と終了行の最終行なら
            {
                nextRowIndex = nStratRowIndex;
                nextColumnIndex++;
                // Column wrap: a column index past either end of the range restarts at
                // nStratColumnIndex.
                if ((nextColumnIndex < nStratColumnIndex) || (nLastColumnIndex < nextColumnIndex))
                {
                    nextColumnIndex = nStratColumnIndex;
                }
            }
            else
            {
                nextRowIndex++;
            }

            // Indexes are positions in the grid's top-level Rows collection and in the row's Cells
            // collection.
            return ultraGrid.Rows[nextRowIndex].Cells[nextColumnIndex];
        }

        /// <summary>
        /// 本クラスでのみ利用するセル座標ポインタ計算
        /// </summary>
        private UltraGridCell _GetRigthMoveCell(UltraGrid ultraGrid, UltraGridCell cell, int nStratRowIndex, int nLastRowIndex, int nStratColumnIndex, int nLastColumnIndex)
        {
            // Across-then-down walk over the range. Example with rows 0..1 and columns 0..2: (0,0)
            // goes to (0,1); (0,2) goes to (1,0); (1,2) wraps to (0,0).
            int rIndex = cell.Row.Index;
            int cIndex = cell.Column.Index;

            int nextRowIndex = rIndex;
            int nextColumnIndex = cIndex;

            if (cIndex == nLastColumnIndex) //Activeのカラムが開始カラムと終了カラムの最終カラムなら
            {
                if (rIndex == nLastRowIndex)
                {
                    nextRowIndex = nStratRowIndex;
                }
                else
                {
                    nextRowIndex++;
                }
            }
            // When the active row is outside the range the walk restarts at the start row; the
            // column still advances from its current index and is wrapped into range below.
            if ((rIndex < nStratRowIndex) || (nLastRowIndex < rIndex))
            {
                nextRowIndex = nStratRowIndex;
                cIndex = -1;
            }

            // Example: with columns 0..2, column 2 becomes 3, which is past the end, so it wraps
            // to 0.
            nextColumnIndex++;
            if ((nextColumnIndex < nStratColumnIndex) || (nLastColumnIndex < nextColumnIndex))
            {
                nextColumnIndex = nStratColumnIndex;
            }

            return ultraGrid.Rows[nextRowIndex].Cells[nextColumnIndex];
        }

        /// <summary>
        /// 本クラスでのみ利用するセル許容性判定ポインタ
        /// </summary>
        protected bool _IsPossibleEditCell(UltraGridCell cell)
        {
            // 移動可能かどうか
            bool isPossibleEdit = true;

            // A cell qualifies only if its column is visible and column, row and cell activation
            // are all AllowEdit; any single failure rejects it.
            if (cell.Column.Hidden)
            {
                isPossibleEdit = false;
            }
            if (cell.Column.CellActivation != Activation.AllowEdit)
            {
                isPossibleEdit = false;
            }
            if (cell.Row.Activation != Activation.AllowEdit)
            {
                isPossibleEdit = false;
            }
            if (cell.Activation != Activation.AllowEdit)
            {
                isPossibleEdit = false;
            }
            return isPossibleEdit;
        }
        #endregion

        #region ActiveGridとClipboardActiveGridのコピー＆ペースト処理
        /// <summary>
        /// Acts only when the active cell's column key contains strKey as a substring; for example
        /// key "A" matches columns "A1" and "BA". All exceptions are swallowed.
        /// </summary>
        protected void SimpleClipbordPasteToCell(UltraGrid grid, string strKey)
        {
            try
            {
                if (!object.Equals(grid.ActiveCell, null))
                {
                    //コピー＆ペーストを許可するセルを定義して
                    if (grid.ActiveCell.Column.Key.Contains(strKey))
                    {
                        //貼り付け
                        IDataObject iData = Clipboard.GetDataObject();
                        // Clipboard data that carries the CommaSeparatedValue format, matched
                        // case-insensitively, is treated as spreadsheet data and handed to
                        // PasteExcelData; other text goes straight into the active cell.
                        if (Clipboard.ContainsText())
                        {
                            string[] formats = iData.GetFormats();
                            var acount = formats.Count<string>(q => q.ToUpper() == DataFormats.CommaSeparatedValue.ToUpper());
                            if (acount > 0)   // Excel data
                            {
                                // PasteExcelDataメソッドをコールして、例外は捨てる（オーバライドされていなかったら何もしない）
                                PasteExcelData();
                            }
                            else
                            {
                                // 貼付けたコピー内容の行エンドのタブコードを削除する
                                grid.ActiveCell.SetValue(Clipboard.GetText().TrimEnd(), true);
                            }
                        }
                        else
                        {
                            ShowNotifyErrorMessage("コピーされたデータがありません。");
                        }
                    }
                    else
                    {
                        ShowNotifyErrorMessage("この入力欄は選択できません");
                    }
                }
                else
                {
                    ShowNotifyErrorMessage("入力欄を選択してください");
                }
            }
            catch { }
        }

        /// <summary>
        /// Empty hook in this class, so pasting spreadsheet data through SimpleClipbordPasteToCell
        /// does nothing unless a subclass overrides it.
        /// </summary>
        protected virtual void PasteExcelData()
        {
            return;
        }

        /// <summary>
        /// Applies the same active-cell and column-key substring check as
        /// SimpleClipbordPasteToCell, then lets the grid's own ClipboardCopy action copy the
        /// selection and shows a notification.
        /// </summary>
        protected void SimpleClipbordCopyOfCell(UltraGrid grid, string strKey)
        {
            try
            {
                if (!object.Equals(grid.ActiveCell, null))
                {
                    //コピー＆ペーストを許可するセルを定義して
                    if (grid.ActiveCell.Column.Key.Contains(strKey))
                    {
                        //コピー
                        grid.PerformAction(UltraGridAction.ClipboardCopy);
                        ShowNotifyInformationMessage("コピーしました。"); //ツールチップでコピーしましたと表示する
                    }
                    else
                    {
                        ShowNotifyErrorMessage("この入力欄は選択できません");
                    }
                }
                else
                {
                    ShowNotifyErrorMessage("入力欄を選択してください");
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// ウィンドウのサイズを変更できるコントロールなのか？（定型設問数の変更が可能。実績グリッド表示領域のサイズに関係している）
        /// </summary>
        protected virtual void OnResize(object sender, EventArgs e)
        {

        }


        private void OnLeftNaviChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mirrors a cell activation in ugdLeft onto ugdRight: the same scroll position, the same
        /// row index, and the right grid's current column key, or column 0 when it has no active
        /// cell; rows are matched by position only. This class does not attach the handler.
        /// </summary>
        protected virtual void ugdLeft_AfterCellActivate(object sender, EventArgs e)
        {
            UltraGrid grid = this.ugdRight;
            UltraGrid grid2 = this.ugdLeft;

            // Scroll position and row index are read before the try block, so the left grid must
            // have an active cell.
            int pos = grid2.ActiveRowScrollRegion.ScrollPosition;
            int row = grid2.ActiveCell.Row.Index;
            try
            {
                if (grid.ActiveRow != null)
                {
                    grid.ActiveRowScrollRegion.ScrollPosition = pos;
                    grid.ActiveRow.Selected = false;
                    // Skips activation when the right grid has fewer rows than the left grid's
                    // active row index.
                    if (grid.Rows.Count > row)
                    {
                        grid.Rows[row].Activate();

                        if (grid.ActiveCell != null)
                        {
                            string key = grid.ActiveCell.Column.Key;

                            grid.ActiveCell = grid.Rows[row].Cells[key];
                        }
                        else
                        {
                            grid.ActiveCell = grid.Rows[row].Cells[0];
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors a cell activation in ugdRight onto ugdLeft, copying only the scroll position and
        /// row; errors such as a missing row are swallowed.
        /// </summary>
        protected virtual void ugdRight_AfterCellActivate(object sender, EventArgs e)
        {
            UltraGrid grid = this.ugdRight;
            UltraGrid grid2 = this.ugdLeft;

            int pos = grid.ActiveRowScrollRegion.ScrollPosition;
            int row = grid.ActiveCell.Row.Index;

            try
            {
                if (grid2.ActiveRow != null)
                {
                    grid2.ActiveRowScrollRegion.ScrollPosition = pos;
                    grid2.ActiveRow.Selected = false;
                    grid2.Rows[row].Activate();
                }
            }
            catch { }
        }

        /// <summary>
        /// Detaches ugdLeft's scroll handler while its position is set, so the resulting scroll
        /// does not call back into this class and bounce between the two grids; Refresh repaints
        /// the left grid before the handler is reattached.
        /// </summary>
        protected virtual void ugdRight_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            //こうしないとGridと連動して動かない。。。
            ugdLeft.AfterRowRegionScroll -= new RowScrollRegionEventHandler(ugdLeft_AfterRowRegionScroll);
            ugdLeft.ActiveRowScrollRegion.ScrollPosition = e.RowScrollRegion.ScrollPosition;
            ugdLeft.Refresh();
            ugdLeft.AfterRowRegionScroll += new RowScrollRegionEventHandler(ugdLeft_AfterRowRegionScroll);
        }

        /// <summary>
        /// Same detach, scroll and reattach pattern in the other direction.
        /// </summary>
        protected virtual void ugdLeft_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            //こうしないとGridと連動して動かない。。。
            ugdRight.AfterRowRegionScroll -= new RowScrollRegionEventHandler(ugdRight_AfterRowRegionScroll);
            ugdRight.ActiveRowScrollRegion.ScrollPosition = e.RowScrollRegion.ScrollPosition;
            ugdRight.Refresh();
            ugdRight.AfterRowRegionScroll += new RowScrollRegionEventHandler(ugdRight_AfterRowRegionScroll);
        }

        /// <summary>
        /// On key down, starts edit mode for any key other than navigation and modifier keys,
        /// unless Shift or Control alone is held. Example: "5" starts editing; Shift+A or Ctrl+C
        /// does not; Alt+X does, since Alt is not excluded. Both Keys.Shift and Keys.ShiftKey are
        /// listed because the key may arrive as the modifier flag or as the key code.
        /// </summary>
        protected void CellActionEnterEditMode(UltraGrid grid, System.Windows.Forms.Keys modifiers, System.Windows.Forms.Keys key)
        {
            var cell = grid.ActiveCell;
            if (cell == null) { return; }

            switch (key)
            {
                case System.Windows.Forms.Keys.Tab:
                case System.Windows.Forms.Keys.ShiftKey:
                case System.Windows.Forms.Keys.Control:
                case System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Right:
                case System.Windows.Forms.Keys.Down:
                case System.Windows.Forms.Keys.Shift:
                case System.Windows.Forms.Keys.ControlKey:
                    break;
                default:
                    if (modifiers == System.Windows.Forms.Keys.Shift) { break; }
                    if (modifiers == System.Windows.Forms.Keys.Control) { break; }
                    if (!cell.IsInEditMode)
                    {
                        grid.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the columns of the selected column headers in selection order; no selected
        /// headers gives an empty list.
        /// </summary>
        protected List<UltraGridColumn> GetSelectedCoulumns(UltraGrid grid)
        {
            List<UltraGridColumn> retList = new List<UltraGridColumn>();
            foreach (Infragistics.Win.UltraWinGrid.ColumnHeader column in grid.Selected.Columns)
            {
                retList.Add(column.Column);
            }

            return retList;
        }


        /// <summary>
        /// Paired with ugd_BeforeEnterEditMode: resetting the back and border colors clears the
        /// edit highlight, along with any cell-level colors of those kinds set before editing
        /// started.
        /// </summary>
        protected void ugd_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            var grid = (UltraGrid)sender;
            grid.ActiveCell.Appearance.ResetBackColor();
            grid.ActiveCell.Appearance.ResetBorderColor();
        }

        protected void ugd_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            var grid = (UltraGrid)sender;
            // The LightPink background and BlueViolet border mark the cell being edited until
            // ugd_BeforeExitEditMode resets them.
            grid.ActiveCell.Appearance.BackColor = System.Drawing.Color.LightPink;
            grid.ActiveCell.Appearance.BorderColor = System.Drawing.Color.BlueViolet;
        }

        /// <summary>
        /// A right-click attaches the shared menu and records the grid as ActiveGrid, so menu
        /// commands act on the grid that was clicked.
        /// </summary>
        protected void ugd_MouseDown(object sender, MouseEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            if (e.Button == MouseButtons.Right)
            {
                grid.ContextMenuStrip = GridContextMenuStrip;
                ActiveGrid = grid;
            }
        }

        /// <summary>
        /// Attaches the menu only for a right-click on a grid that has an active cell not in edit
        /// mode; any other button detaches it.
        /// </summary>
        protected void DoMouseDown_ContextMenuStrip(object sender, MouseEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            if (e.Button == MouseButtons.Right)
            {
                if (grid.ActiveCell != null && !grid.ActiveCell.IsInEditMode)
                {
                    grid.ContextMenuStrip = this.GridContextMenuStrip;
                    ActiveGrid = grid;
                }
            }
            else
            {
                grid.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// 文章の間に文字を入力
        /// </summary>
        /// <param name="selectionStart">入力開始位置</param>
        /// <param name="text">文章</param>
        /// <param name="content">入力文字</param>
        /// <returns>入力した後、生成した文章</returns>
        protected string InsertContentToText(int selectionStart, string text, string content)
        {
            // Splits text at selectionStart and puts content between the two parts. Example:
            // ("abcd", position 2, "X") gives "abXcd". A null text, or a position past its end,
            // gives content alone.
            string newText = null;
            string t1 = string.Empty;
            string t2 = string.Empty;
            if (text != null && selectionStart <= text.Length)
            {
                t1 = text.Substring(0, selectionStart);
                t2 = text.Substring(selectionStart);
            }
            newText = t1 + content + t2;

            return newText;
        }

        /// <summary>
        /// Maps code "1" and "4" to LightSalmon, "2" to LightGreen, and "3" and "5" to Plum; any
        /// other value, including null, gets LightYellow.
        /// </summary>
        protected System.Drawing.Color GetCellBackColorByGakki(string GakkiStrCd)
        {
            System.Drawing.Color col;
            try
            {
                switch (GakkiStrCd)
                {
                    case "1":
                        col = System.Drawing.Color.LightSalmon;
                        break;
                    case "2":
                        col = System.Drawing.Color.LightGreen;
                        break;
                    case "3":
                        col = System.Drawing.Color.Plum;
                        break;
                    case "4":
                        col = System.Drawing.Color.LightSalmon;
                        break;
                    case "5":
                        col = System.Drawing.Color.Plum;
                        break;
                    default:
                        col = System.Drawing.Color.LightYellow;
                        break;
                }
            }
            catch
            {
                col = System.Drawing.Color.LightYellow;
            }
            return col;
        }

        /// <summary>
        /// 小数点入力サポートメソッド
        /// </summary>
        protected void AssistInputDecimalPoint(UltraGridCell cell, string[] applyKeys)
        {
            if (!this._isGridBusyEvent)
            {
                if (applyKeys.Contains(cell.Column.Key))
                {
                    try
                    {
                        _isGridBusyEvent = true;
                        cell.Value = string.Format("{0:" + "f1" + "}", Convert.ToDouble(cell.Text.Trim()));
                    }
                    catch
                    {
                        cell.Value = string.Format("{0:" + "f1" + "}", 0);
                    }
                    finally
                    {
                        _isGridBusyEvent = false;
                    }
                }
            }
        }

        protected void ChangeFontColorOfABC(UltraGridCell cell)
        {
            try
            {
                // "A" turns red, "B" black, "C", "D" and "E" blue, and "-" resets to the default
                // color; any other text keeps its current color.
                string[] dbcValues = new string[] { "A", "B", "C", "D", "E", "-" };
                if (dbcValues.ToArray().Contains(cell.Text))
                {
                    switch (cell.Text)
                    {
                        case "A":
                            cell.Appearance.ForeColor = System.Drawing.Color.Red;
                            break;
                        case "B":
                            cell.Appearance.ForeColor = System.Drawing.Color.Black;
                            break;
                        case "C":
                            cell.Appearance.ForeColor = System.Drawing.Color.Blue;
                            break;
                        case "D":
                            cell.Appearance.ForeColor = System.Drawing.Color.Blue;
                            break;
                        case "E":
                            cell.Appearance.ForeColor = System.Drawing.Color.Blue;
                            break;
                        default:
                            cell.Appearance.ResetForeColor();
                            break;
                    }
                }
            }
            catch { }
        }

        /// <summary> コンテキストメニュー生成 </summary>
        protected void CreateContexMenuOfGrid(List<Data.Entities.ContextMenuItems> items)
        {
            // Builds the menu only once: if it already has items the method returns, so the click
            // handler is attached a single time. Each item's NAME becomes the menu item name that
            // ContexMenuOfGrid_ItemClicked matches; errors are swallowed.
            try
            {
                //コンテキストメニューの生成
                if (GridContextMenuStrip.Items.Count > 0) { return; }

                foreach (var item in items)
                {
                    //メニュー追加
                    var menu_item = new ToolStripMenuItem();
                    menu_item.Name = item.NAME;
                    menu_item.Text = item.TEXT;
                    menu_item.Enabled = item.IS_USE;
                    GridContextMenuStrip.Items.Add(menu_item);
                }

                //メニュークリック処理追加
                GridContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContexMenuOfGrid_ItemClicked);
            }
            catch
            {
            }
        }

        /// <summary> コンテキストメニュークリック時の処理 </summary>
        protected virtual void ContexMenuOfGrid_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (ActiveGrid != null)
                {
                    var grid = ActiveGrid;
                    // Names "copy", "past" and "del" are dispatched; any other name is ignored
                    // here and can be handled by an override.
                    switch (e.ClickedItem.Name)
                    {
                        case "copy":
                            this.CopyMultiSelectedCellsOfGrid(grid);
                            break;
                        case "past":
                            this.PastMultiSelectedCellsOfGrid(grid, null);
                            break;
                        case "del":
                            this.DeleteMultiSelectedCellsOfGrid(grid);
                            break;
                    }
                }
            }
            catch { }
        }

        /// <summary> 選択セルをクリップボードへコピーします。 </summary>
        protected virtual void CopyMultiSelectedCellsOfGrid(UltraGrid grid)
        {
            // When the active cell is part of the selection, the selected region is copied as
            // tab-separated text over the columns chosen by the filter hook, whose base version
            // returns none; otherwise only the active cell's text is copied.
            string copyResult = "";
            if (grid.ActiveCell.Selected)
            {
                var colms = GetColmunsFilterSelectedCell(GetColumnsSelectedCells(grid));
                copyResult = GetConvertSelectedCellsToTSVData(grid, colms);
            }
            else
            {
                //選択されたCellのテキストを返す。
                copyResult = grid.ActiveCell.Text;
            }

            // The clipboard gets the text both as CommaSeparatedValue bytes in Encoding.Default
            // and as plain Text; because the CSV format is present, ParseCSVToArray and
            // SimpleClipbordPasteToCell treat data copied here as spreadsheet data.
            Byte[] ubuff = Encoding.Default.GetBytes(copyResult);

            var mem = new System.IO.MemoryStream(ubuff);
            DataObject d = new DataObject(DataFormats.CommaSeparatedValue, mem);
            d.SetData(DataFormats.Text, copyResult);

            Clipboard.SetDataObject(d);
        }

        /// <summary>
        /// クリップボードの内容を選択セルに貼り付けます。
        /// </summary>
        /// <param name="grid"></param>
        protected virtual void PastMultiSelectedCellsOfGrid(UltraGrid grid, string directValue, bool isPerfectScore)
        {
            string clopboard = string.Empty;
            string[,] clopCells = null;
            bool isTenableMultiTrue = false;

            try
            {
                //　クリップボードから貼付け用データを取得し、CSV形式の２次元配列に編集する
                if (!object.Equals(grid.ActiveCell, null))
                {
                    bool isDirectPaste = false;
                    // The source is directValue when it is non-null, otherwise the clipboard text;
                    // when neither is available an error is shown and nothing is pasted.
                    if (Clipboard.ContainsText() ||  // Windows Clipboard
                        directValue != null) // 配列データ
                    {
                        if (directValue == null)   // Windows Clipboard
                        {
                            clopboard = Clipboard.GetText();
                        }
                        else
                        {
                            clopboard = directValue;
                            isDirectPaste = true;
                        }
                        // The text is parsed into a rows-by-columns array split on tabs.
                        clopCells = ParseCSVToArray(clopboard, '\t',
                                        isDirectPaste); // 配列データで直貼付け
                    }
                    else
                    {
                        ShowNotifyErrorMessage("コピーされたデータがありません。");
                        return;
                    }

                    // 指定領域を取得する
                    if (grid.ActiveCell.Selected)
                    {
                        // Target columns are the filter hook's result restricted to AllowEdit
                        // columns, and rowRange is the number of rows the selection spans.
                        var colms = GetColmunsFilterSelectedCell(GetColumnsSelectedCells(grid)).Where(q => q.CellActivation == Activation.AllowEdit).ToList();
                        var colount = colms.Count();
                        var rowRange = GetRowIndexSelectedCells(grid);

                        //貼り付け領域の設定
                        int 貼付列stPos = 0;
                        int 貼付列endPos = 0;
                        if (clopCells == null)
                        {
                            return;
                        }

                        //指定領域の行数がクリップボードの行数で割り切れるかどうかで貼り付け方法が変わる。
                        isTenableMultiTrue = ((colount % clopCells.GetLength(1)) == 0) && ((rowRange % clopCells.GetLength(0)) == 0);
                        // With a single selected cell there is no repeating: the target columns
                        // become every column the filter hook accepts from the active column
                        // rightward, and rows run from the active row on until the clipboard rows
                        // run out.
                        if (colount * rowRange == 1) //１つのセルが選択されたときの拡張動作
                        {
                            isTenableMultiTrue = false;
                            var allcolms = GetColumnsCollectionArray(grid.DisplayLayout.Bands[0].Columns).ToList();
                            var activecolms = GetColmunsFilterSelectedCell(allcolms);
                            colms = activecolms.Where(q => q.Index >= grid.ActiveCell.Column.Index).ToList();
                            貼付列stPos = grid.ActiveCell.Row.Index;
                            貼付列endPos = grid.Rows.Count;
                        }
                        else
                        {
                            // Rows come from the first and last selected cells and are swapped
                            // when the selection was made from the bottom up.
                            貼付列stPos = grid.Selected.Cells[0].Row.Index;
                            貼付列endPos = grid.Selected.Cells[grid.Selected.Cells.Count - 1].Row.Index;
                            if (貼付列stPos > 貼付列endPos)
                            {
                                貼付列endPos = grid.Selected.Cells[0].Row.Index;
                                貼付列stPos = grid.Selected.Cells[grid.Selected.Cells.Count - 1].Row.Index;
                            }
                        }

                        int 貼付列Pos = 0;

                        // 指定領域にクリップボードを貼付けていく
                        for (int i = 貼付列stPos; i < (貼付列endPos + 1); i++)
                        {
                            // When the clipboard rows are used up, repeat mode starts again from
                            // the first clipboard row; otherwise pasting stops.
                            if (貼付列Pos > clopCells.GetLength(0) - 1) // もしクリップボードデータがなくなったら、 ex. わずかな選択範囲に多量のクリップボード
                            {
                                if (isTenableMultiTrue) // クリップボードを繰り返し貼付ける
                                {
                                    貼付列Pos = 0;
                                }
                                else  // 選択領域だけ貼付け
                                {
                                    break; // 次列なし
                                }
                            }

                            int 貼列Pos = 0;
                            foreach (var col in colms.ToList())
                            {
                                // The same rule across columns: wrap to the first clipboard column
                                // in repeat mode, otherwise skip the remaining target columns in
                                // this row.
                                if (貼列Pos > clopCells.GetLength(1) - 1) // もしクリップボードデータがなくなったら、
                                {
                                    if (isTenableMultiTrue) // クリップボードを繰り返し貼付ける
                                    {
                                        貼列Pos = 0;
                                    }
                                    else  // 選択領域だけ貼付け
                                    {
                                        break; // 次列なし
                                    }
                                }

                                //貼付けデータとセルを指定して指定領域に貼付けていく
                                string data = clopCells[貼付列Pos, 貼列Pos].ToString();
                                // With isPerfectScore the value written is the column's header
                                // caption rather than the clipboard field, although clipboard text
                                // or directValue is still required above.
                                if (isPerfectScore) // 配点依頼かで編集方法が異なる
                                {
                                    data = grid.DisplayLayout.Bands[0].Columns[col.Key].Header.Caption;
                                }
                                // SetCellPastData does the actual write and is empty in this
                                // class, so the base paste changes no cell.
                                SetCellPastData(grid, i, col, data);
                                貼列Pos++;
                            }
                            貼付列Pos++;
                        }
                    }
                    else
                    {
                        // クリップボードからの貼付け位置だけが指定される
                        if (isPerfectScore) // 配点依頼かで編集方法が異なる
                        {
                            // When the active cell is not selected, the unparsed text, or the
                            // header caption when isPerfectScore is set, goes to the active cell
                            // alone.
                            clopboard = grid.DisplayLayout.Bands[0].Columns[grid.ActiveCell.Column.Key].Header.Caption;
                        }

                        // アクティブセル位置に クリップボードからの貼付け
                        SetCellPastData(grid, grid.ActiveCell.Row.Index, grid.ActiveCell.Column, clopboard);
                    }
                    // Hook to reapply text colors after pasting; empty in this class.
                    ReChangeFontColorOfABC(grid);
                }
            }
            catch { }
        }

        /// <summary> クリップボードの内容を選択セルに貼り付けます。 </summary>
        protected virtual void PastMultiSelectedCellsOfGrid(UltraGrid grid, string directValue)
        {
            // Pastes real data rather than header captions; the context menu calls this with null
            // so the clipboard is used.
            PastMultiSelectedCellsOfGrid(grid, directValue, false);
        }

        /// <summary> 選択セルの値をクリアします。 </summary>
        protected virtual void DeleteMultiSelectedCellsOfGrid(UltraGrid grid)
        {
            try
            {
                // Clears each selected cell in an editable, filter-accepted column with undo
                // recorded, but returns at the first read-only cell met. Example: with three
                // selected cells where the second is read-only, only the first is cleared.
                var colms = GetColmunsFilterSelectedCell(GetColumnsSelectedCells(grid)).Where(q => q.CellActivation == Activation.AllowEdit).ToList();
                foreach (UltraGridCell cell in grid.Selected.Cells)
                {
                    if (colms.Where(q => q.Key == cell.Column.Key).FirstOrDefault() != null)
                    {
                        //少なくとも Exit Edit と SetValue の２アクションを行い、合わせて１Undoとする
                        var targetCell = grid.Rows[cell.Row.Index].Cells[cell.Column.Index];
                        if (targetCell.Activation != Activation.AllowEdit) return; //読み取り専用のセルがあれば抜ける
                        targetCell.SetValue(null, true);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 選択セルが複数の列にまたがっているかを判定します。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected bool IsColumnsSelectedCells(UltraGrid grid, bool isFilter)
        {
            // True when the selection's first row spans more than one column, optionally after the
            // filter hook, whose base version returns none; errors give false.
            bool flag = false;
            try
            {
                if (isFilter)
                {
                    flag = GetColmunsFilterSelectedCell(GetColumnsSelectedCells(grid)).Count() > 1;
                }
                else
                {
                    flag = GetColumnsSelectedCells(grid).Count() > 1;
                }
            }
            catch { }

            return flag;
        }

        protected virtual List<UltraGridColumn> GetColumnsSelectedCells(UltraGrid grid)
        {
            // Collects the columns of the selected cells in the first selected row, in selection
            // order, stopping at the first cell of another row. Example: (row 3, A), (row 3, B),
            // (row 4, A) gives [A, B]. An empty selection throws at Cells[0], which is caught and
            // gives an empty list.
            List<UltraGridColumn> retList = new List<UltraGridColumn>();
            try
            {
                // 最初のセルの行番号を記録する
                int orgRow = grid.Selected.Cells[0].Row.Index;

                foreach (UltraGridCell cell in grid.Selected.Cells)
                {
                    // 含まれている列すべてを取得する
                    if (cell.Row.Index != orgRow) break;
                    retList.Add(cell.Column);
                }
            }
            catch { }

            return retList;
        }

        protected int GetRowIndexSelectedCells(UltraGrid grid)
        {
            var noFilterCount = 0;
            try
            {
                int aRow = grid.ActiveCell.Row.Index;
                int fRow = grid.Selected.Cells[0].Row.Index;
                int lRow = grid.Selected.Cells[grid.Selected.Cells.Count - 1].Row.Index;

                // Counts rows between the first and last selected cells, inclusive in either
                // order. Example: rows 7 and 4 give |4 - 7| + 1 = 4. A failure, such as no active
                // cell or an empty selection, gives 0.
                noFilterCount = Math.Abs(lRow - fRow) + 1;
            }
            catch { }

            return noFilterCount;
        }

        protected int GetRowMinIndexSelectedCells(UltraGrid grid)
        {
            // Returns the smaller of the first and last selected row indexes; with no try block,
            // an empty selection throws to the caller.
            int fRow = grid.Selected.Cells[0].Row.Index;
            int lRow = grid.Selected.Cells[grid.Selected.Cells.Count - 1].Row.Index;

            return (fRow >= lRow) ? lRow : fRow;
        }

        /// <summary>
        /// 抽象メソッドをオーバライドして、コピするときにコピしない間違いを減らす目的のメソッド
        /// 抽象メソッドが存在しないオーバライドされていないクラスでは何もしない。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected virtual List<UltraGridColumn> GetColmunsFilterSelectedCell(UltraGrid grid)
        {
            // This overload just forwards to GetColumnsSelectedCells with no filtering, unlike the
            // list overload, whose base version returns an empty list.
            return GetColumnsSelectedCells(grid);
        }

        /// <summary>
        /// クリップボードへの貼付け用２次元配列データを作る。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="condColmuns"></param>
        /// <returns></returns>
        protected virtual string GetConvertSelectedCellsToTSVData(UltraGrid grid, List<UltraGridColumn> condColmuns)
        {
            string copyResult = "";
            try
            {
                // Builds a rows-by-columns array offset by the lowest selected row, filling each
                // row left to right in selection order with cells whose column is in condColmuns.
                // Example: rows 4 and 5 with columns A and B give "A4\tB4\r\nA5\tB5".
                int columnCount = condColmuns.Count();
                int rowCount = GetRowIndexSelectedCells(grid);
                int rowStPos = GetRowMinIndexSelectedCells(grid);
                var array = new string[rowCount, columnCount];
                int rowPos = -1;
                int colPos = 0;

                int no = 0;
                foreach (UltraGridCell cell in grid.Selected.Cells)
                {
                    if (condColmuns.FirstOrDefault(q => q.Key == cell.Column.Key) != null)
                    {
                        if (cell.Row.Index != rowPos)
                        {
                            ++no;
                            colPos = 0;
                            rowPos = cell.Row.Index;
                        }
                        array[cell.Row.Index - rowStPos, colPos] = cell.Text;
                        colPos++;
                    }
                }

                // CSV形式を Tab-Separated Values 形式に変更
                var 내역 = new string[array.GetLength(0)];
                for (int i = 0; i < array.GetLength(0); i++)
                {
                    var 행 = new string[array.GetLength(1)];
                    for (int e = 0; e < array.GetLength(1); e++)
                    {
                        var 셀 = array[i, e];
                        // In multi-line mode every cell is wrapped in double quotes with inner
                        // quotes doubled and CRLF changed to LF, so a line break stays inside one
                        // spreadsheet cell. Example: He said "hi" then a CRLF and ok becomes "He
                        // said ""hi""\nok" wrapped in quotes.
                        if (this.isUsePastMultiLineMode)
                        {
                            셀 = 셀.Replace(@"""", @"""""");
                            셀 = 셀.Replace("\r\n", "\n");
                            셀 = @"""" + 셀 + @"""";
                        }
                        행[e] = 셀;
                    }
                    내역[i] = string.Join("\t", 행);
                }
                // Rows are joined with CRLF and there is no trailing line break.
                copyResult = string.Join("\r\n", 내역);
            }
            catch { }
            return copyResult;
        }

        /// <summary>
        /// コピーした状態でペーストした時exceptionが出るときは、クリップボードの貼り付け情報を修正
        /// </summary>
        protected void DoGridCopyOfSelected(UltraGrid grid)
        {
            try
            {
                int fColumn = grid.Selected.Cells[0].Column.Index; // 開始セルのカラム
                int fRow = grid.Selected.Cells[0].Row.Index; // 開始セルの行
                int eRow = grid.Selected.Cells[grid.Selected.Cells.Count - 1].Row.Index; // 終了行

                var 변경됨 = new Dictionary<UltraGridRow, UltraGridCell>();
                foreach (UltraGridCell cell in grid.Selected.Cells)
                {
                    if (!cell.Hidden && // 表示カラム可視
                        !cell.Column.Key.StartsWith("HEAD") && // ヘッダーではないことCODEあり
                        !변경됨.ContainsKey(cell.Row)) // 1回だけ編集
                    {
                        변경됨.Add(cell.Row, cell);
                    }
                }
                foreach (UltraGridRow row in 변경됨.Keys)
                {
                }
            }
            catch { }
        }

        /// <summary>
        /// Switches both directions: copy quotes each cell, and paste takes the whole text as one
        /// value unless the clipboard carries the CommaSeparatedValue format.
        /// </summary>
        private bool isUsePastMultiLineMode = false;
        protected void SetIsUsePastMultiLineMode(bool exp)
        {
            this.isUsePastMultiLineMode = exp;
        }

        /// <summary>
        /// （windows9.0以降）MSFTCSV形式　または　MicrosoftExcelのTabDelimited形式であるcsv（Clipboard.ContainsFileDropList)に対応
        /// </summary>
        /// <param name="text"></param>
        /// <param name="delimit"></param>
        /// <returns></returns>
        protected virtual string[,] ParseCSVToArray(string text, char delimit, bool isDirect)
        {
            string[,] array = null;
            bool isExcelFormat = false;
            try
            {
                // The format check looks at the current clipboard even when the text came from
                // directValue.
                IDataObject iData = Clipboard.GetDataObject();

                string[] formats = iData.GetFormats();
                var acount = formats.Count<string>(q => q.ToUpper() == DataFormats.CommaSeparatedValue.ToUpper());
                isExcelFormat = acount > 0;
                // Multi-line mode without CSV data gives a 1-by-1 array holding the whole text,
                // line breaks included.
                if (this.isUsePastMultiLineMode && !isExcelFormat)
                {
                    array = new string[1, 1];
                    array[0, 0] = text;
                }
                else
                {
                    // Drops one trailing newline so the final line break that spreadsheet copies
                    // carry does not create an extra empty row.
                    if (text.EndsWith(Environment.NewLine))
                    {
                        // 末尾の改行を除去する
                        text = text.Substring(0, text.Length - Environment.NewLine.Length);
                    }

                    // Lines split only on Environment.NewLine, so a bare LF stays inside a field.
                    // Example: "a\tb\r\nc\r\n" gives lines "a\tb" and "c", width 2, and the array
                    // [[a, b], [c, ""]].
                    string[] lines = text.Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);
                    int height = lines.Count();
                    int width = 0;
                    foreach (string line in lines)
                    {
                        // The width is that of the widest line; shorter lines are padded with
                        // empty strings.
                        int lowerWidth = line.Split(delimit).Count();
                        width = (width < lowerWidth) ? lowerWidth : width;
                    }
                    array = new string[height, width];

                    for (int i = 0; i < array.GetLength(0); i++)
                    {
                        var rows = lines[i].Split(delimit);
                        for (int e = 0; e < array.GetLength(1); e++)
                        {
                            // Each field goes through ParseExcelFormatToText to remove surrounding
                            // quotes.
                            array[i, e] = (e < rows.Length) ? ParseExcelFormatToText(rows[e]) : string.Empty;
                        }
                    }
                }
            }
            catch { }
            return array;
        }

        protected virtual List<UltraGridColumn> GetColmunsFilterSelectedCell(List<UltraGridColumn> colms)
        {
            // The base version selects no columns, so copy, paste and delete through the context
            // menu affect nothing unless a subclass overrides it.
            return new List<UltraGridColumn>();
        }
        /// <summary>
        /// Empty hook; subclasses write the pasted value into row and column here.
        /// </summary>
        protected virtual void SetCellPastData(UltraGrid grid, int row, UltraGridColumn column, string value)
        {
        }

        /// <summary>
        /// Double-clicking a cell enters edit mode; an exception is shown as an error message
        /// rather than propagated.
        /// </summary>
        protected virtual void DoDoubleClickCell_EnterEditMode(object sender, DoubleClickCellEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            try
            {
                if (grid != null && grid.ActiveCell != null)
                {
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex.Message);
            }
        }

        ///excel暗黙の修飾を処理して、行終いを対応するために...\n以外の処理削除対象
        protected virtual string ParseExcelFormatToText(string text)
        {
            // Text of two or more characters that starts and ends with a double quote loses those
            // quotes and has each LF turned into CRLF. Example: "\"a\nb\"" becomes "a\r\nb". Other
            // text is returned unchanged.
            try
            {
                //excelが任意に付ける暗黙の修飾を処理
                if (text != null &&
                    text.Length > 1 &&
                    text.Substring(0, 1) == "\"" &&
                    text.Substring(text.Length - 1, 1) == "\"")
                {
                    text = text.Substring(1, text.Length - 2);
                    text = text.Replace("\n", "\r\n");
                }
            }
            catch { }
            return text;
        }

        /// <summary>
        /// Empty hook called after a paste to reapply text colors.
        /// </summary>
        protected virtual void ReChangeFontColorOfABC(UltraGrid grid)
        {
        }

        ///<summary>
        /// 初期フォーカス位置設定
        ///</summary>
        protected virtual bool SetInitialCellPosition(UltraGrid grid, string keyName)
        {
            // Acts only when the grid has no active cell: activates the first cell in row 0 whose
            // column key starts with keyName, and returns false when there are no rows or no
            // match; if a cell was already active it is left alone and the result is true.
            bool isOk = true;
            try
            {
                //　グリッドコントロールが生成されていなかったら、フォーカスはとらない
                if (grid.ActiveCell == null)
                {
                    if (grid.Rows.Count > 0)
                    {
                        foreach (var cell in grid.Rows[0].Cells)
                        {
                            if (cell.Column.Key.StartsWith(keyName))
                            {
                                cell.Activate();
                                break;
                            }
                        }

                        //ここでもActiveCellが作られなかったら、もうそのままにしておく
                        if (grid.ActiveCell == null)
                        {
                            isOk = false;
                        }
                    }
                    else
                    {
                        isOk = false;
                    }
                }
            }
            catch { }

            return isOk;
        }
    }
}
