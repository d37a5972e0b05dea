// Stand-in for the Infragistics WinForms controls other than the grid (Infragistics.Win.Misc,
// .UltraWinEditors, .UltraWinSchedule, .UltraWinToolTip, .UltraWinListView, UltraWinGrid.UltraCombo):
// each derives from the WinForms control it stands for and adds the members the jalteVo screens use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum ToolTipImage { Default, Info, Warning, Error }

    /// <summary>文字を編集するエディター（グリッドのセル編集中の EditorResolved）</summary>
    public class EditorWithText
    {
        public TextBox TextBox { get; } = new TextBox();
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyleInner { get; set; }
        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public new Size Padding { get => new Size(base.Padding.Left, base.Padding.Top); set => base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
    }

    public class UltraButton : Button
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; }
    }

    public class UltraGroupBox : GroupBox { }

    /// <summary>パネル（ClientArea に子コントロールを置く）</summary>
    public class UltraPanel : Panel
    {
        public Control ClientArea => this;
    }

    public class UltraSplitter : Splitter
    {
        public int RestoreExtent { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>チェックボックス（CheckedValue でバインドする）</summary>
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        public object CheckedValue { get => Checked; set => Checked = value is bool b && b; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>コンボボックス（Value は選択中の値、ValueMember があればその項目）</summary>
    public class UltraComboEditor : ComboBox
    {
        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;

        public object Value
        {
            get => string.IsNullOrEmpty(ValueMember) ? SelectedItem : SelectedValue;
            set { if (string.IsNullOrEmpty(ValueMember)) SelectedItem = value; else SelectedValue = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, e);
            SelectionChanged?.Invoke(this, e);
        }
    }

    /// <summary>日付エディター（Value は日付または null）</summary>
    public class UltraDateTimeEditor : Control
    {
        private object _value;
        public event EventHandler ValueChanged;
        /// <summary>
        /// This stub stores MaskInput but never applies it, so Text always uses the short date
        /// pattern ("d") of FormatProvider; the control also has no box to type in and no calendar
        /// to drop down, unlike the Infragistics date editor.
        /// </summary>
        public string MaskInput { get; set; }
        public IFormatProvider FormatProvider { get; set; }
        public object Value
        {
            get => _value;
            set
            {
                if (Equals(_value, value)) return;
                _value = value;
                Text = value is DateTime d ? d.ToString("d", FormatProvider) : "";
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class UltraNumericEditor : NumericUpDown { }

    /// <summary>オプションボタンの組（Items の DataValue を Value に持つ）</summary>
    public class UltraOptionSet : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private int _checkedIndex = -1;
        public event EventHandler ValueChanged;
        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
        public Appearance ItemAppearance { get; set; }
        public Point ItemOrigin { get; set; }
        public int ItemSpacingHorizontal { get; set; }
        public int ItemSpacingVertical { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// Nothing is drawn here, so Items gives no buttons to click and CheckedIndex changes only
        /// from code.
        /// </summary>
        public int CheckedIndex
        {
            get => _checkedIndex;
            set { if (_checkedIndex == value) return; _checkedIndex = value; ValueChanged?.Invoke(this, EventArgs.Empty); }
        }

        public object Value
        {
            get => _checkedIndex >= 0 && _checkedIndex < Items.Count ? Items[_checkedIndex].DataValue : null;
            set => CheckedIndex = Items.FindIndex(i => Equals(i.DataValue, value) || i.DataValue?.ToString() == value?.ToString());
        }
    }

    public class UltraPictureBox : PictureBox
    {
        public event EventHandler ImageChanged;
        public new Image Image { get => base.Image; set { base.Image = value; ImageChanged?.Invoke(this, EventArgs.Empty); } }
        public Color BorderShadowColor { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public Color ImageTransparentColor { get; set; }
    }

    public class UltraTextEditor : TextBox
    {
        public event EventHandler ValueChanged;
        public new UIElementBorderStyle BorderStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ValueChanged?.Invoke(this, e); }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Only ComboBox members exist here; the Infragistics UltraCombo drops down a grid with its own
    /// rows and columns.
    /// </summary>
    public class UltraCombo : ComboBox { }
}

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>日付のドロップダウン（Value は日付）</summary>
    public class UltraCalendarCombo : DateTimePicker
    {
        public System.Collections.Generic.List<CalendarCombo.DateButton> DateButtons { get; } = new System.Collections.Generic.List<CalendarCombo.DateButton>();
        public int NonAutoSizeHeight { get; set; }
    }
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    public class DateButton { }
}

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
    }

    /// <summary>コントロールごとのツールチップ情報を持ち、表示する</summary>
    public class UltraToolTipManager : Component
    {
        private readonly System.Collections.Generic.Dictionary<Control, UltraToolTipInfo> _infos = new System.Collections.Generic.Dictionary<Control, UltraToolTipInfo>();
        private readonly ToolTip _tip = new ToolTip();
        public UltraToolTipManager(IContainer container) { container?.Add(this); }
        public Control ContainingControl { get; set; }
        public UltraToolTipInfo GetUltraToolTip(Control control) => _infos.TryGetValue(control, out var i) ? i : null;
        public void SetUltraToolTip(Control control, UltraToolTipInfo info) => _infos[control] = info;
        /// <summary>
        /// Here a tip appears only when ShowToolTip is called, and ToolTipImage is never shown; the
        /// Infragistics manager also shows a control's tip when the mouse rests on it.
        /// </summary>
        public void ShowToolTip(Control control)
        {
            var info = GetUltraToolTip(control);
            if (info == null) return;
            _tip.ToolTipTitle = info.ToolTipTitle ?? "";
            _tip.Show(info.ToolTipText ?? "", control);
        }
        public void HideToolTip() { foreach (var c in _infos.Keys) _tip.Hide(c); }
    }
}

namespace Infragistics.Win.UltraWinListView
{
    public delegate void ItemCheckStateChangedEventHandler(object sender, EventArgs e);

    public class UltraListView : ListView
    {
        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
        protected override void OnItemChecked(ItemCheckedEventArgs e) { base.OnItemChecked(e); ItemCheckStateChanged?.Invoke(this, e); }
    }
}
