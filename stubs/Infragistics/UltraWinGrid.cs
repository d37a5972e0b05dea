// Stand-in for Infragistics.Win.UltraWinGrid (UltraGrid): a WinForms control holding a layout of bands,
// columns, rows and cells. Rows and bound cells follow the DataSource (DataTable, BindingSource, List<T>):
// a cell's Value reads and writes the bound row/object. InitializeLayout and InitializeRow fire when the
// DataSource is set, BeforeCellUpdate/AfterCellUpdate around a cell's Value change. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    #region 列挙型
    public enum CellClickAction { Default, Edit, EditAndSelectText, CellSelect }
    public enum HeaderClickAction { Default, Select, SortMulti }
    public enum ScrollBounds { Default, ScrollToFill, ScrollToLastItem }
    public enum ScrollStyle { Default, Immediate }
    public enum ViewStyleBand { Default, OutlookGroupBy, Vertical }
    public enum ViewStyle { Default, MultiBand }
    public enum SelectType { Default, None, Single, SingleAutoDrag, Extended }
    public enum RowSelectorHeaderStyle { Default, SeparateElement, ColumnChooserButton }
    public enum RowSelectorNumberStyle { Default, ListIndex, RowIndex, VisibleIndex }
    public enum LabelPosition { Default, None, Left, Top, LabelOnly, LabelIsInMergedCell }
    public enum MultiCellSelectionMode { Default, Standard, Snaking }
    public enum Nullable { Null, Nothing }
    public enum ColumnStyle { Default, Edit, EditButton, Button, CheckBox, Date, DateWithoutDropDown, DropDown, DropDownList }
    public enum FilterOperandStyle { Default, Combo }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum UltraGridAction { AboveCell, BelowCell, NextCellByTab, PrevCellByTab, PageUpCell, PageDownCell, EnterEditMode, EnterEditModeAndDropdown, ExitEditMode, CommitRow, ClipboardCopy }
    public enum AllowColSizing { Default, None, Free }
    public enum AllowColMoving { Default, NotAllowed }
    [Flags] public enum AllowMultiCellOperation { None = 0, Copy = 1, Undo = 2, Redo = 4 }
    public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }
    public enum RowLayoutSizing { Default, None }
    public enum RowSizing { Default, Fixed, AutoFixed, AutoFree }
    public enum CellDisplayStyle { Default, FormattedText, PlainText }
    public enum UpdateMode { Default, OnUpdate }
    public enum LoadStyle { Default, PreloadRows }
    public enum FilterOperatorDefaultValue { Default, Contains }
    public enum GroupByRowInitialExpansionState { Default, Expanded }
    public enum GroupBySummaryDisplayStyle { Default, SummaryCellsAlwaysBelowDescription }
    public enum HeaderPlacement { Default, FixedOnTop }
    public enum RowFilterAction { Default, HideFilteredOutRows }
    public enum RowFilterMode { Default, AllRowsInBand }
    [Flags] public enum SummaryDisplayAreas { None = 0, InGroupByRows = 1 }
    public enum CardScrollbars { Default, None }
    public enum FilterUIType { Default, FilterRow }
    public enum GridRowType { DataRow }
    public enum SiblingRow { Previous, Next }
    public enum RefreshRow { ReloadData, FireInitializeRow }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both }
    public enum ExcludeFromColumnChooser { Default, True, False }
    public enum HeaderCheckBoxVisibility { Default, Always, Never }
    public enum HeaderCheckBoxAlignment { Default, Center, Right }
    public enum HeaderCheckBoxSynchronization { Default, None, RowsCollection }
    public enum ColumnAutoSizeMode { Default, None }
    public enum ButtonDisplayStyle { Default, Always }
    public enum RowArea { RowSelector }
    public enum SortIndicator { None, Ascending, Descending }
    /// <summary>フィルター条件の比較演算子</summary>
    public enum FilterComparisionOperator { Equals }
    #endregion

    #region グリッド
    /// <summary>グリッド（データソースに連動する行・セルを持つ）</summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private object _dataSource;
        private UltraGridRow _activeRow;
        private UltraGridCell _activeCell;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            ActiveRowScrollRegion = new RowScrollRegion(this);
            ActiveColScrollRegion = new ColScrollRegion(this);
        }

        public UltraGridLayout DisplayLayout { get; }
        public RowsCollection Rows => DisplayLayout.Rows;
        public Selected Selected { get; } = new Selected();
        public UpdateMode UpdateMode { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public RowScrollRegion ActiveRowScrollRegion { get; }
        public ColScrollRegion ActiveColScrollRegion { get; }

        /// <summary>データソース。設定すると列・行を作り直し InitializeLayout、InitializeRow を発生させる</summary>
        public object DataSource { get => _dataSource; set { _dataSource = value; DisplayLayout.Bind(); } }

        /// <summary>アクティブ行（BeforeRowDeactivate で取り消せる）</summary>
        public UltraGridRow ActiveRow
        {
            get => _activeRow;
            set
            {
                if (_activeRow == value) return;
                if (_activeRow != null && Cancelled(BeforeRowDeactivate)) return;
                // Here BeforeRowActivate cannot cancel, and no AfterRowActivate follows, unlike
                // UltraGrid, which raises it once the row is active.
                if (value != null) BeforeRowActivate?.Invoke(this, new RowEventArgs(value));
                _activeRow = value;
                if (_activeCell != null && _activeCell.Row != value) _activeCell = null;
            }
        }

        /// <summary>アクティブセル（BeforeCellDeactivate、BeforeCellActivate で取り消せる）</summary>
        public UltraGridCell ActiveCell
        {
            get => _activeCell;
            set
            {
                if (_activeCell == value) return;
                if (_activeCell != null && Cancelled(BeforeCellDeactivate)) return;
                if (value != null)
                {
                    var e = new CancelableCellEventArgs(value);
                    BeforeCellActivate?.Invoke(this, e);
                    if (e.Cancel) return;
                }
                if (_activeCell != null && _activeCell.IsInEditMode) _activeCell.ExitEdit();
                if (value != null) ActiveRow = value.Row;
                _activeCell = value;
                if (value != null) AfterCellActivate?.Invoke(this, EventArgs.Empty);
            }
        }

        private bool Cancelled(CancelEventHandler handler)
        {
            var e = new CancelEventArgs();
            handler?.Invoke(this, e);
            return e.Cancel;
        }

        /// <summary>
        /// These do nothing here, since nothing is painted to suspend and there are no summaries to
        /// recalculate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { }
        public void SuspendSummaryUpdates() { }
        public void ResumeSummaryUpdates(bool recalculate) { }

        public bool PerformAction(UltraGridAction action) => PerformAction(action, false, false);

        /// <summary>キー操作相当の動作（セル移動・編集モード）</summary>
        public bool PerformAction(UltraGridAction action, bool shift, bool ctrl)
        {
            var cell = ActiveCell;
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                case UltraGridAction.EnterEditModeAndDropdown:
                    // Only the cell's Activation is checked here, not Override.AllowUpdate, so a
                    // grid set not to allow updates still enters edit mode;
                    // EnterEditModeAndDropdown also opens no list.
                    if (cell == null || cell.IsInEditMode || cell.Activation != Activation.AllowEdit || Cancelled(BeforeEnterEditMode)) return false;
                    cell.EnterEdit(); return true;
                case UltraGridAction.ExitEditMode:
                case UltraGridAction.CommitRow:
                    if (cell == null || !cell.IsInEditMode) return false;
                    cell.ExitEdit(); return true;
                // Here PageUpCell and PageDownCell move a single row, just like AboveCell and
                // BelowCell, whereas UltraGrid moves a page of rows.
                case UltraGridAction.AboveCell:
                case UltraGridAction.PageUpCell:
                case UltraGridAction.BelowCell:
                case UltraGridAction.PageDownCell:
                    if (cell == null) return false;
                    var up = action == UltraGridAction.AboveCell || action == UltraGridAction.PageUpCell;
                    var next = cell.Row.GetSibling(up ? SiblingRow.Previous : SiblingRow.Next);
                    if (next == null) return false;
                    ActiveCell = next.Cells[cell.Column]; return true;
                case UltraGridAction.NextCellByTab:
                case UltraGridAction.PrevCellByTab:
                    if (cell == null) return false;
                    // Tab order here follows VisibleColumns and ignores TabStop and TabIndex, and
                    // it stops at the ends: with three visible columns, Tab from the third gives i
                    // = 3, which returns false, where UltraGrid would go on to the next row.
                    var cols = cell.Row.Band.Columns.VisibleColumns().ToList();
                    var i = cols.IndexOf(cell.Column) + (action == UltraGridAction.NextCellByTab ? 1 : -1);
                    if (i < 0 || i >= cols.Count) return false;
                    ActiveCell = cell.Row.Cells[cols[i]]; return true;
            }
            // Any other action here, ClipboardCopy among them, does nothing and returns false.
            return false;
        }

        #region イベント
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event CellEventHandler AfterCellUpdate;
        public event CellEventHandler CellChange;
        /// <summary>
        /// In this stub ClickCell, ClickCellButton, DoubleClickRow and AfterCellListCloseUp are
        /// never raised, because no mouse or list input reaches the grid; UltraGrid raises them on
        /// clicks and when a list closes.
        /// </summary>
        public event ClickCellEventHandler ClickCell;
        public event CellEventHandler ClickCellButton;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event EventHandler AfterCellActivate;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event CancelEventHandler BeforeCellDeactivate;
        public event RowEventHandler BeforeRowActivate;
        public event CancelEventHandler BeforeRowDeactivate;
        public event CancelEventHandler BeforeEnterEditMode;
        public event CellEventHandler AfterCellListCloseUp;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event ColScrollRegionEventHandler AfterColRegionScroll;
        public event RowScrollRegionEventHandler AfterRowRegionScroll;
        public event AfterHeaderCheckStateChangedEventHandler AfterHeaderCheckStateChanged;

        internal void OnInitializeLayout() => InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs());
        internal void OnInitializeRow(UltraGridRow row, bool reInitialize) => InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, reInitialize));
        internal bool OnBeforeCellUpdate(UltraGridCell cell, object newValue)
        {
            var e = new BeforeCellUpdateEventArgs(cell, newValue);
            BeforeCellUpdate?.Invoke(this, e);
            return !e.Cancel;
        }
        internal void OnAfterCellUpdate(UltraGridCell cell) => AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
        internal void OnCellChange(UltraGridCell cell) => CellChange?.Invoke(this, new CellEventArgs(cell));
        internal void OnHeaderCheckStateChanged(UltraGridColumn column) => AfterHeaderCheckStateChanged?.Invoke(this, new AfterHeaderCheckStateChangedEventArgs(column));
        internal bool OnBeforeRowsDeleted()
        {
            var e = new BeforeRowsDeletedEventArgs();
            BeforeRowsDeleted?.Invoke(this, e);
            return !e.Cancel;
        }
        internal void OnColScroll(ColScrollRegion r) => AfterColRegionScroll?.Invoke(this, new ColScrollRegionEventArgs(r));
        internal void OnRowScroll(RowScrollRegion r) => AfterRowRegionScroll?.Invoke(this, new RowScrollRegionEventArgs(r));
        #endregion
    }

    /// <summary>グリッドの表示レイアウト（バンド・既定設定・値リスト）</summary>
    public class UltraGridLayout
    {
        private IBindingList _boundList;

        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            Bands = new BandsCollection(this);
            Rows = new RowsCollection(Bands[0]);
        }

        public UltraGrid Grid { get; }
        public BandsCollection Bands { get; }
        internal RowsCollection Rows { get; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public Appearance Appearance { get; set; } = new Appearance();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public UltraGridRow ActiveRow => Grid.ActiveRow;
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public LoadStyle LoadStyle { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public bool UseFixedHeaders { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public Color DefaultSelectedBackColor { get; set; }
        public Color SelectionOverlayColor { get; set; }
        public Color SelectionOverlayBorderColor { get; set; }
        /// <summary>表示要素（縦スクロールバーは行の高さの合計がグリッドの高さを超えるときにある）</summary>
        public UIElement UIElement => new GridUIElement(this);
        /// <summary>フィルター条件は IsFilteredOut で都度評価するので、読み直すものはない</summary>
        public void RefreshFilters() { }

        /// <summary>データソースの一覧と項目を読み、列を結び付け、行を作り直す</summary>
        internal void Bind()
        {
            if (_boundList != null) _boundList.ListChanged -= OnListChanged;
            _boundList = null;
            var band = Bands[0];
            var ds = Grid.DataSource;
            IList list = null;
            if (ds != null)
            {
                var raw = ListBindingHelper.GetList(ds);
                band.BindColumns(ListBindingHelper.GetListItemProperties(raw));
                list = raw as IList ?? (raw as IEnumerable)?.Cast<object>().ToList() ?? new List<object> { raw };
            }
            else
            {
                band.BindColumns(null);
            }
            Grid.ActiveRow = null;
            Rows.Reset(list);
            Grid.OnInitializeLayout();
            foreach (var row in Rows) Grid.OnInitializeRow(row, false);
            _boundList = list as IBindingList;
            if (_boundList != null) _boundList.ListChanged += OnListChanged;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // ItemChanged is skipped here, so a value changed in the list raises no InitializeRow;
            // UltraGrid raises it again for that row with ReInitialize set.
            if (e.ListChangedType == ListChangedType.ItemChanged) return;
            foreach (var row in Rows.Sync(_boundList)) Grid.OnInitializeRow(row, false);
        }
    }

    /// <summary>既定の表示・操作設定（レイアウト全体またはバンド単位）</summary>
    public class UltraGridOverride
    {
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance HotTrackRowAppearance { get; set; } = new Appearance();
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public Appearance SelectedCellAppearance { get; set; }
        public Appearance RowAlternateAppearance { get; set; }
        public DefaultableBoolean ActiveAppearancesEnabled { get; set; }
        public int ActiveCellBorderThickness { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public RowLayoutSizing AllowRowLayoutCellSizing { get; set; }
        public RowLayoutSizing AllowRowLayoutLabelSizing { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public int CellPadding { get; set; }
        public int CellSpacing { get; set; }
        public int DefaultColWidth { get; set; }
        public int DefaultRowHeight { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
        public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderPlacement HeaderPlacement { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public MultiCellSelectionMode MultiCellSelectionMode { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public HeaderStyle RowSelectorStyle { get; set; }
        public int RowSelectorWidth { get; set; }
        public RowSizing RowSizing { get; set; }
        public int RowSizingAutoMaxLines { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeGroupByRow { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class EmptyRowSettings { public bool ShowEmptyRows { get; set; } }
    public class CardSettings { public CardScrollbars CardScrollbars { get; set; } public bool ShowCaption { get; set; } }

    /// <summary>選択中の行・セル</summary>
    public class Selected
    {
        public List<UltraGridRow> Rows { get; } = new List<UltraGridRow>();
        public List<UltraGridCell> Cells { get; } = new List<UltraGridCell>();
        public List<ColumnHeader> Columns { get; } = new List<ColumnHeader>();
    }

    /// <summary>行方向のスクロール領域</summary>
    public class RowScrollRegion
    {
        private readonly UltraGrid _grid;
        private int _position;
        internal RowScrollRegion(UltraGrid grid) { _grid = grid; }
        /// <summary>
        /// ScrollRowIntoView below sets this to the row's index even when the row is already in
        /// view, so AfterRowRegionScroll can fire; UltraGrid scrolls only when the row is out of
        /// view.
        /// </summary>
        public int ScrollPosition { get => _position; set { if (_position == value) return; _position = value; _grid.OnRowScroll(this); } }
        /// <summary>行が見える位置までスクロールする</summary>
        public void ScrollRowIntoView(UltraGridRow row) { if (row != null) ScrollPosition = row.Index; }
    }

    /// <summary>列方向のスクロール領域</summary>
    public class ColScrollRegion
    {
        private readonly UltraGrid _grid;
        private int _position;
        internal ColScrollRegion(UltraGrid grid) { _grid = grid; }
        public int Position { get => _position; set { if (_position == value) return; _position = value; _grid.OnColScroll(this); } }
    }
    #endregion

    #region バンド・列
    /// <summary>バンドの集合（先頭のバンドは常にある）</summary>
    public class BandsCollection : List<UltraGridBand>
    {
        /// <summary>
        /// This single band is the only one ever made; relations in the DataSource give no child
        /// bands or child rows here, unlike UltraGrid.
        /// </summary>
        internal BandsCollection(UltraGridLayout layout) { Add(new UltraGridBand(layout, 0)); }
    }

    /// <summary>バンド（列の定義と並べ替え・フィルター）</summary>
    public class UltraGridBand
    {
        internal UltraGridBand(UltraGridLayout layout, int index)
        {
            Layout = layout;
            Index = index;
            Columns = new ColumnsCollection(this);
            SortedColumns = new SortedColumnsCollection(this);
            ColumnFilters = new ColumnFiltersCollection(this);
        }

        internal UltraGridLayout Layout { get; }
        public int Index { get; }
        public bool Hidden { get; set; }
        public ColumnsCollection Columns { get; }
        public SortedColumnsCollection SortedColumns { get; }
        public ColumnFiltersCollection ColumnFilters { get; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public CardSettings CardSettings { get; } = new CardSettings();
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public int ColHeaderLines { get; set; }

        private IEnumerable<RowLayoutColumnInfo> VisibleLayouts => Columns.VisibleColumns().Select(c => c.RowLayoutColumnInfo);
        /// <summary>見出しの高さ（表示列の見出しの高さの最大）</summary>
        public int TotalHeaderHeight => VisibleLayouts.Where(l => l.LabelPosition != LabelPosition.None).Select(l => l.PreferredLabelSize.Height).DefaultIfEmpty(0).Max();
        /// <summary>カードの見出し幅（表示列の見出し幅の最大）</summary>
        public int CardLabelWidthResolved => VisibleLayouts.Select(l => l.PreferredLabelSize.Width).DefaultIfEmpty(0).Max();
        /// <summary>カードの幅（表示列のセル幅の合計）</summary>
        public int CardWidthResolved => Columns.VisibleColumns().Sum(c => c.RowLayoutColumnInfo.PreferredCellSize.Width > 0 ? c.RowLayoutColumnInfo.PreferredCellSize.Width : c.Width);

        /// <summary>データソースの項目を列へ結び付ける（同じキーの列は設定を残して結び付け、無い項目は列を足す）</summary>
        internal void BindColumns(PropertyDescriptorCollection props)
        {
            foreach (var col in Columns) col.Property = null;
            if (props == null) return;
            foreach (PropertyDescriptor pd in props)
            {
                var col = Columns.Exists(pd.Name) ? Columns[pd.Name] : Columns.Add(pd.Name);
                col.Property = pd;
            }
        }

        /// <summary>新しい行をデータソース（または非バインドの行集合）に追加する</summary>
        public UltraGridRow AddNew()
        {
            var grid = Layout.Grid;
            var rows = Layout.Rows;
            if (rows.List is IBindingList bl && bl.AllowNew)
            {
                var item = bl.AddNew();
                (item as IEditableObject)?.EndEdit();
                if (bl is BindingSource bs) bs.EndEdit();
                var found = rows.FirstOrDefault(r => ReferenceEquals(r.ListObject, item)) ?? rows.LastOrDefault();
                grid.ActiveRow = found;
                return found;
            }
            var row = rows.AddUnbound();
            grid.OnInitializeRow(row, false);
            grid.ActiveRow = row;
            return row;
        }
    }

    /// <summary>列の集合（キーまたは位置で引く）</summary>
    public class ColumnsCollection : List<UltraGridColumn>
    {
        internal ColumnsCollection(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; }
        public UltraGridColumn this[string key] => this.FirstOrDefault(c => c.Key == key) ?? throw new ArgumentException("Key not found: " + key, nameof(key));
        public object[] All => this.Cast<object>().ToArray();
        public bool Exists(string key) => this.Any(c => c.Key == key);
        public UltraGridColumn Add(string key) => Add(key, key);

        /// <summary>非バインド列を追加する</summary>
        public UltraGridColumn Add(string key, string caption)
        {
            if (Exists(key)) throw new ArgumentException("Key already exists: " + key, nameof(key));
            var col = new UltraGridColumn(Band, key) { Index = Count };
            col.Header.Caption = caption;
            col.Header.VisiblePosition = Count;
            Add(col);
            return col;
        }

        internal IEnumerable<UltraGridColumn> VisibleColumns() => this.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition);
    }

    /// <summary>列（バインド列はデータソースの項目を読み書きする）</summary>
    public class UltraGridColumn
    {
        private Type _dataType;

        internal UltraGridColumn(UltraGridBand band, string key)
        {
            Band = band;
            Key = key;
            Header = new ColumnHeader(this);
        }

        internal PropertyDescriptor Property { get; set; }
        public UltraGridBand Band { get; }
        public string Key { get; }
        public int Index { get; internal set; }
        public ColumnHeader Header { get; }
        public Type DataType { get => _dataType ?? Property?.PropertyType ?? typeof(string); set => _dataType = value; }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Activation CellActivation { get; set; }
        public ValueList ValueList { get; set; }
        public bool Hidden { get; set; }
        public int Width { get; set; }
        public string Format { get; set; }
        public IFormatProvider FormatInfo { get; set; }
        public Nullable Nullable { get; set; }
        public ColumnStyle Style { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
        public string ColumnChooserCaption { get; set; }
        public string MaskInput { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
        public char PromptChar { get; set; }
        public int MinLength { get; set; }
        public int MaxLength { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public bool TabStop { get; set; } = true;
        public int TabIndex { get; set; }
        public ImeMode ImeMode { get; set; }
        public IComparer SortComparer { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public bool IsGroupByColumn { get; set; }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();

        private CheckState _headerChecked;
        /// <summary>
        /// The rows argument is ignored and the result is only what SetHeaderCheckedState last
        /// stored; UltraGrid works the state out from the cells when the header is synchronized
        /// with them.
        /// </summary>
        public CheckState GetHeaderCheckedState(RowsCollection rows) => _headerChecked;

        /// <summary>見出しのチェック状態を変える（行と同期する列はセルへも書き、AfterHeaderCheckStateChanged を発生させる）</summary>
        public void SetHeaderCheckedState(RowsCollection rows, CheckState state)
        {
            _headerChecked = state;
            if (Header.CheckBoxSynchronization == HeaderCheckBoxSynchronization.RowsCollection && state != CheckState.Indeterminate)
                foreach (var row in rows) row.Cells[this].Value = state == CheckState.Checked;
            Band.Layout.Grid.OnHeaderCheckStateChanged(this);
        }

        /// <summary>見出しと先頭 nRows 行の表示文字列に合わせて幅を決める（負数は全行）</summary>
        public void PerformAutoResize(int nRows)
        {
            var texts = Band.Layout.Rows.Take(nRows < 0 ? int.MaxValue : nRows).Select(r => r.Cells[this].Text).Append(Header.Caption ?? "");
            Width = texts.Max(t => TextRenderer.MeasureText(t, Band.Layout.Grid.Font).Width) + 6;
        }

        /// <summary>値の表示文字列（値リスト・書式を使う）</summary>
        internal string FormatValue(object value, ValueList valueList)
        {
            if (value == null || value == DBNull.Value) return "";
            var vl = valueList ?? ValueList;
            // データ値に対応する項目（値が等しいか文字列として等しいもの）
            var item = vl?.ValueListItems.FirstOrDefault(i => Equals(i.DataValue, value) || i.DataValue?.ToString() == value.ToString());
            if (item != null) return item.DisplayText;
            if (!string.IsNullOrEmpty(Format) && value is IFormattable f) return f.ToString(Format, FormatInfo);
            return value.ToString();
        }
    }

    /// <summary>列見出し</summary>
    public class ColumnHeader
    {
        internal ColumnHeader(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; }
        public string Caption { get; set; }
        public int VisiblePosition { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public TextOrientationInfo TextOrientation { get; set; }
        public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
        public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }
    }

    /// <summary>行レイアウト上の列の位置と大きさ</summary>
    public class RowLayoutColumnInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
        public LabelPosition LabelPosition { get; set; }
        public int LabelSpan { get; set; }
        public RowLayoutSizing AllowLabelSizing { get; set; }
    }

    /// <summary>並べ替え列の集合</summary>
    public class SortedColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand _band;
        private readonly List<UltraGridColumn> _cols = new List<UltraGridColumn>();
        internal SortedColumnsCollection(UltraGridBand band) { _band = band; }
        public UltraGridColumn this[string key] => _cols.First(c => c.Key == key);
        public bool Exists(string key) => _cols.Any(c => c.Key == key);
        public void Add(string key, bool descending)
        {
            var col = _band.Columns[key];
            // Adding a sorted column only sets its SortIndicator; the rows are never reordered
            // here, whereas UltraGrid sorts them.
            col.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
            _cols.Add(col);
        }
        public void Remove(UltraGridColumn column) { column.SortIndicator = SortIndicator.None; _cols.Remove(column); }
        public IEnumerator<UltraGridColumn> GetEnumerator() => _cols.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>列ごとのフィルターの集合（列があればフィルターもある）</summary>
    public class ColumnFiltersCollection : IEnumerable<ColumnFilter>
    {
        private readonly UltraGridBand _band;
        private readonly Dictionary<UltraGridColumn, ColumnFilter> _filters = new Dictionary<UltraGridColumn, ColumnFilter>();
        internal ColumnFiltersCollection(UltraGridBand band) { _band = band; }
        public bool Exists(string key) => _band.Columns.Exists(key);
        public ColumnFilter this[string key] => this[_band.Columns[key]];
        public ColumnFilter this[UltraGridColumn column] => _filters.TryGetValue(column, out var f) ? f : (_filters[column] = new ColumnFilter(column));
        public IEnumerator<ColumnFilter> GetEnumerator() => _band.Columns.Select(c => this[c]).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>列のフィルター（条件のいずれかに合う行を残す）</summary>
    public class ColumnFilter
    {
        internal ColumnFilter(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; }
        public FilterConditionsCollection FilterConditions { get; } = new FilterConditionsCollection();
        public void ClearFilterConditions() => FilterConditions.Clear();
        internal bool Passes(UltraGridCell cell) => FilterConditions.Count == 0 || FilterConditions.Any(c => c.Matches(cell.Value));
    }

    public class FilterConditionsCollection : List<FilterCondition>
    {
        public FilterCondition Add(FilterComparisionOperator op, object compareValue) { var c = new FilterCondition(op, compareValue); Add(c); return c; }
    }

    /// <summary>フィルター条件（値が文字列として等しい）</summary>
    public class FilterCondition
    {
        public FilterCondition(FilterComparisionOperator op, object compareValue) { CompareValue = compareValue; }
        public object CompareValue { get; }
        internal bool Matches(object value) => (value == DBNull.Value ? null : value?.ToString()) == CompareValue?.ToString();
    }
    #endregion

    #region 行・セル
    /// <summary>行の集合（データソースの一覧の順、Move で表示順を変えられる）</summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly List<UltraGridRow> _rows = new List<UltraGridRow>();
        internal RowsCollection(UltraGridBand band) { Band = band; }
        internal IList List { get; private set; }
        public UltraGridBand Band { get; }
        public int Count => _rows.Count;
        public UltraGridRow this[int index] => _rows[index];
        public int VisibleRowCount => _rows.Count(r => !r.Hidden && !r.IsFilteredOut);
        public UltraGridRow FirstVisibleCardRow => _rows.FirstOrDefault(r => !r.Hidden);
        internal int IndexOf(UltraGridRow row) => _rows.IndexOf(row);

        internal void Reset(IList list)
        {
            List = list;
            _rows.Clear();
            if (list != null) foreach (var item in list) _rows.Add(new UltraGridRow(this, item));
        }

        /// <summary>一覧の変化に合わせる（同じ項目の行はそのまま残す）。新しい行を返す</summary>
        internal List<UltraGridRow> Sync(IList list)
        {
            var old = _rows.Where(r => r.ListObject != null).ToDictionary(r => r.ListObject, new RefEq());
            var added = new List<UltraGridRow>();
            _rows.RemoveAll(r => r.ListObject != null);
            foreach (var item in list)
            {
                if (!old.TryGetValue(item, out var row)) { row = new UltraGridRow(this, item); added.Add(row); }
                _rows.Add(row);
            }
            return added;
        }

        internal UltraGridRow AddUnbound() { var row = new UltraGridRow(this, null); _rows.Add(row); return row; }
        internal void RemoveRow(UltraGridRow row) => _rows.Remove(row);

        /// <summary>行を指定位置へ移す</summary>
        public void Move(UltraGridRow row, int index)
        {
            _rows.Remove(row);
            _rows.Insert(Math.Max(0, Math.Min(index, _rows.Count)), row);
        }

        public IEnumerable GetRowEnumerator(GridRowType type, UltraGridBand band, UltraGridBand lowestBand) => _rows.ToList();
        public UltraGridRow[] GetAllNonGroupByRows() => _rows.ToArray();

        /// <summary>データを読み直す、または InitializeRow を発生させ直す</summary>
        public void Refresh(RefreshRow action)
        {
            if (action == RefreshRow.ReloadData && List != null)
            {
                foreach (var r in Sync(List)) Band.Layout.Grid.OnInitializeRow(r, false);
                return;
            }
            foreach (var r in _rows.ToList()) r.Refresh(action);
        }

        public IEnumerator<UltraGridRow> GetEnumerator() => _rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private class RefEq : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }

    /// <summary>行（ListObject はデータソースの項目）</summary>
    public class UltraGridRow
    {
        private CellsCollection _cells;

        internal UltraGridRow(RowsCollection parent, object listObject)
        {
            ParentCollection = parent;
            ListObject = listObject;
        }

        public RowsCollection ParentCollection { get; }
        public UltraGridBand Band => ParentCollection.Band;
        internal object ListObject { get; }
        public int Index => ParentCollection.IndexOf(this);
        public CellsCollection Cells => _cells ?? (_cells = new CellsCollection(this));
        public bool Hidden { get; set; }
        /// <summary>
        /// Here Row.Selected and Cell.Selected are plain flags that are not linked to
        /// Grid.Selected, whose lists change only when code edits them; in UltraGrid, setting
        /// Selected adds the row or cell to those lists or removes it.
        /// </summary>
        public bool Selected { get; set; }
        public Activation Activation { get; set; }
        public bool Expanded { get; set; }
        /// <summary>
        /// There are no group-by or filter rows here: ParentRow is always null and every row is a
        /// data row, so ViewStyleBand.OutlookGroupBy and IsGroupByColumn group nothing, unlike
        /// UltraGrid.
        /// </summary>
        public UltraGridRow ParentRow => null;
        public bool IsDataRow => true;
        public bool IsFilterRow => false;
        public bool IsDeleted { get; private set; }
        /// <summary>いずれかの列フィルターに合わない</summary>
        public bool IsFilteredOut => Band.ColumnFilters.Any(f => !f.Passes(Cells[f.Column]));

        public bool HasPrevSibling() => Index > 0;
        public bool HasNextSibling() => Index >= 0 && Index < ParentCollection.Count - 1;
        public UltraGridRow GetSibling(SiblingRow which)
        {
            var i = Index + (which == SiblingRow.Next ? 1 : -1);
            return i >= 0 && i < ParentCollection.Count ? ParentCollection[i] : null;
        }
        /// <summary>
        /// With no child rows, only the Expanded flag changes here.
        /// </summary>
        public void ExpandAll() => Expanded = true;
        public void CollapseAll() => Expanded = false;
        public bool Activate() { Band.Layout.Grid.ActiveRow = this; return true; }

        public void Refresh(RefreshRow action)
        {
            if (action == RefreshRow.FireInitializeRow) Band.Layout.Grid.OnInitializeRow(this, true);
        }

        /// <summary>行を削除する（BeforeRowsDeleted で取り消せる。データソースの項目も消す）</summary>
        public bool Delete()
        {
            var grid = Band.Layout.Grid;
            // BeforeRowsDeletedEventArgs.DisplayPromptMsg is never read here, so no confirmation
            // is shown, whereas UltraGrid asks the user before deleting when it is true.
            if (!grid.OnBeforeRowsDeleted()) return false;
            if (grid.ActiveRow == this) grid.ActiveRow = null;
            IsDeleted = true;
            ParentCollection.RemoveRow(this);
            var list = ParentCollection.List;
            if (ListObject != null && list != null)
            {
                if (ListObject is System.Data.DataRowView drv) drv.Delete();
                else list.Remove(ListObject);
            }
            return true;
        }
    }

    /// <summary>行のセルの集合（列キー・位置・列で引く）</summary>
    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow _row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> _cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { _row = row; }
        public int Count => _row.Band.Columns.Count;
        public UltraGridCell this[int index] => this[_row.Band.Columns[index]];
        public UltraGridCell this[string key] => this[_row.Band.Columns[key]];
        public UltraGridCell this[UltraGridColumn column] => _cells.TryGetValue(column, out var c) ? c : (_cells[column] = new UltraGridCell(_row, column));
        public IEnumerator<UltraGridCell> GetEnumerator() => _row.Band.Columns.Select(c => this[c]).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>セル（バインド列の値は行の項目を読み書きし、非バインド列の値はセルが持つ）</summary>
    public class UltraGridCell
    {
        private object _unboundValue;
        private Activation? _activation;
        private EditorWithText _editor;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public Appearance Appearance { get; set; } = new Appearance();
        /// <summary>セルの操作可否（セルに設定が無ければ行と列のうち制限の強いほう）</summary>
        public Activation Activation { get => _activation ?? (Activation)Math.Max((int)Row.Activation, (int)Column.CellActivation); set => _activation = value; }
        public ValueList ValueList { get; set; }
        public bool Hidden { get; set; }
        public bool IsInEditMode { get; private set; }
        public bool Selected { get; set; }

        /// <summary>文字入力のセルならそのエディター（編集中の文字は TextBox にあり、編集終了でセルへ書き込む）</summary>
        public object EditorResolved =>
            Column.ValueList == null && ValueList == null && Column.DataType != typeof(bool)
            && (Column.Style == ColumnStyle.Default || Column.Style == ColumnStyle.Edit || Column.Style == ColumnStyle.EditButton)
                ? _editor ?? (_editor = NewEditor()) : null;

        /// <summary>
        /// EditorResolved builds this editor only for text cells; cells with a value list, a bool
        /// type or another Style get null here, where UltraGrid returns their own editor.
        /// </summary>
        private EditorWithText NewEditor()
        {
            var ed = new EditorWithText();
            ed.TextBox.TextChanged += (s, e) => { if (IsInEditMode) Row.Band.Layout.Grid.OnCellChange(this); };
            return ed;
        }

        /// <summary>編集中の文字をすべて選ぶ</summary>
        public void SelectAll() { if (EditorResolved is EditorWithText ed) ed.TextBox.SelectAll(); }

        internal void EnterEdit()
        {
            IsInEditMode = true;
            if (EditorResolved is EditorWithText ed) ed.TextBox.Text = Text;
        }

        internal void ExitEdit()
        {
            IsInEditMode = false;
            // Typed text is written back on exit without MaxLength, MaskInput, MinValue or
            // MaxValue being applied, all of which UltraGrid enforces while editing.
            if (EditorResolved is EditorWithText ed && ed.TextBox.Text != Text) Value = ed.TextBox.Text;
        }
        /// <summary>
        /// This is always false here, since no cell list ever drops down.
        /// </summary>
        public bool DroppedDown => false;
        public bool IsActiveCell => Row.Band.Layout.Grid.ActiveCell == this;
        public bool Activated => IsActiveCell;
        public string Text => Column.FormatValue(Value, ValueList);
        public void Activate() => Row.Band.Layout.Grid.ActiveCell = this;

        private bool Bound => Column.Property != null && Row.ListObject != null;

        public object Value
        {
            get => Bound ? Column.Property.GetValue(Row.ListObject) : _unboundValue;
            set => SetValue(value, true);
        }

        /// <summary>値を書き込む（raiseEvent なら BeforeCellUpdate / AfterCellUpdate を発生させる）</summary>
        public void SetValue(object value, bool raiseEvent)
        {
            var grid = Row.Band.Layout.Grid;
            if (raiseEvent && !grid.OnBeforeCellUpdate(this, value)) return;
            if (Bound) Column.Property.SetValue(Row.ListObject, ToPropertyValue(value, Column.Property.PropertyType, Row.ListObject));
            else _unboundValue = value is string && Column.DataType != typeof(string) ? ToPropertyValue(value, Column.DataType, null) : value;
            if (raiseEvent) grid.OnAfterCellUpdate(this);
        }

        /// <summary>書き込み先の型へ合わせる（DataRowView の null は DBNull、文字列や数値は項目の型へ変換）</summary>
        private static object ToPropertyValue(object value, Type type, object item)
        {
            if (value == null || value == DBNull.Value)
                return item is System.Data.DataRowView ? DBNull.Value : null;
            var t = System.Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string s && s.Length == 0 && t != typeof(string))
                return item is System.Data.DataRowView ? DBNull.Value : null;
            if (t.IsEnum) return Enum.ToObject(t, value);
            return Convert.ChangeType(value, t);
        }
    }
    #endregion

    /// <summary>グリッドの表示要素</summary>
    internal class GridUIElement : UIElement
    {
        private readonly UltraGridLayout _layout;
        internal GridUIElement(UltraGridLayout layout) { _layout = layout; }
        public override UIElement GetDescendant(Type type)
        {
            // Only the row scroll bar can be found; any other type gives null here. Its presence
            // is judged from heights: a header of 20 plus 10 visible rows of 18 gives 200, which
            // is more than a Height of 150, so one is returned. UltraGrid decides from its
            // laid-out rows instead.
            if (type != typeof(RowScrollbarUIElement)) return null;
            var band = _layout.Bands[0];
            var rowHeight = band.Override.DefaultRowHeight > 0 ? band.Override.DefaultRowHeight : _layout.Override.DefaultRowHeight;
            return band.TotalHeaderHeight + _layout.Rows.VisibleRowCount * rowHeight > _layout.Grid.Height ? new RowScrollbarUIElement() : null;
        }
    }

    public class RowScrollbarUIElement : UIElement { }

    #region イベント引数・デリゲート
    /// <summary>
    /// Unlike UltraGrid's arguments, these carry no Layout, so handlers reach it through the grid.
    /// </summary>
    public class InitializeLayoutEventArgs : EventArgs { }
    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
        public UltraGridRow Row { get; }
        public bool ReInitialize { get; }
    }
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }
    public class ClickCellEventArgs : CellEventArgs { public ClickCellEventArgs(UltraGridCell cell) : base(cell) { } }
    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }
    public class BeforeCellUpdateEventArgs : CancelableCellEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) : base(cell) { NewValue = newValue; }
        public object NewValue { get; }
    }
    public class DoubleClickCellEventArgs : CellEventArgs { public DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { } }
    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row, RowArea area) { Row = row; RowArea = area; }
        public UltraGridRow Row { get; }
        public RowArea RowArea { get; }
    }
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public bool DisplayPromptMsg { get; set; } = true;
    }
    public class BeforeExitEditModeEventArgs : CancelEventArgs { }
    public class ColScrollRegionEventArgs : EventArgs
    {
        public ColScrollRegionEventArgs(ColScrollRegion region) { ColScrollRegion = region; }
        public ColScrollRegion ColScrollRegion { get; }
    }
    public class RowScrollRegionEventArgs : EventArgs
    {
        public RowScrollRegionEventArgs(RowScrollRegion region) { RowScrollRegion = region; }
        public RowScrollRegion RowScrollRegion { get; }
    }
    public class AfterHeaderCheckStateChangedEventArgs : EventArgs
    {
        public AfterHeaderCheckStateChangedEventArgs(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void ColScrollRegionEventHandler(object sender, ColScrollRegionEventArgs e);
    public delegate void RowScrollRegionEventHandler(object sender, RowScrollRegionEventArgs e);
    public delegate void AfterHeaderCheckStateChangedEventHandler(object sender, AfterHeaderCheckStateChangedEventArgs e);
    #endregion
}
