// Stand-in for Infragistics.Win (Infragistics WinForms common types): appearances, value lists and the
// shared enums, with the members the jalteVo screens and logics call. Settings are kept as set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Inset, WindowsVista }
    public enum GradientStyle { Default, None, Vertical, Horizontal, ForwardDiagonal, VerticalBump }
    public enum GradientAlignment { Default, Element }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisCharacterWithLineLimit, WordWithLineLimit }
    public enum ImageBackgroundStyle { Default, Centered }
    public enum EmbeddableElementDisplayStyle { Default, WindowsVista }
    public enum TextRenderingMode { Default, GDI }
    public enum ValueListDisplayStyle { Default, DisplayText, DisplayTextAndDataValue }

    /// <summary>文字の向き（Vertical: 縦書き）</summary>
    public class TextOrientationInfo
    {
        public static readonly TextOrientationInfo Vertical = new TextOrientationInfo(90);
        public TextOrientationInfo(int degrees) { Degrees = degrees; }
        public int Degrees { get; }
    }

    /// <summary>フォント設定</summary>
    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Italic { get; set; }
        public DefaultableBoolean Underline { get; set; }
        public string BoldAsString { get => Bold.ToString(); set => Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); }
        public float SizeInPoints { get; set; }
        public string Name { get; set; }
        internal FontData Copy() => (FontData)MemberwiseClone();
    }

    /// <summary>表示外観（色・配置・フォント）</summary>
    public class Appearance : ICloneable
    {
        public Appearance() { }
        public Appearance(string key) { Key = key; }
        public string Key { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color ForeColor { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color BorderColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public string TextHAlignAsString { get => TextHAlign.ToString(); set => TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value); }
        public string TextVAlignAsString { get => TextVAlign.ToString(); set => TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value); }
        public TextTrimming TextTrimming { get; set; }
        public object Image { get; set; }
        public Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public FontData FontData { get; private set; } = new FontData();
        public void ResetBackColor() { BackColor = Color.Empty; }
        public void ResetForeColor() { ForeColor = Color.Empty; }
        public void ResetBorderColor() { BorderColor = Color.Empty; }

        public object Clone()
        {
            var a = (Appearance)MemberwiseClone();
            a.FontData = FontData.Copy();
            return a;
        }
    }

    /// <summary>表示要素（GetDescendant は指定の型の子要素、無ければ null）</summary>
    public class UIElement
    {
        public virtual UIElement GetDescendant(Type type) => null;
    }

    /// <summary>値リストの項目（データ値と表示文字列）</summary>
    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public object Tag { get; set; }
        public Appearance Appearance { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public override string ToString() => DisplayText ?? DataValue?.ToString() ?? "";
    }

    /// <summary>値リストの項目集合</summary>
    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> _items = new List<ValueListItem>();
        public int Count => _items.Count;
        public ValueListItem this[int index] => _items[index];
        public ValueListItem Add(object dataValue, string displayText) => Add(new ValueListItem(dataValue, displayText));
        public ValueListItem Add(object dataValue) => Add(new ValueListItem(dataValue, dataValue?.ToString()));
        public ValueListItem Add(ValueListItem item) { _items.Add(item); return item; }
        public void AddRange(ValueListItem[] items) => _items.AddRange(items);
        public void Clear() => _items.Clear();
        public IEnumerator<ValueListItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>値リスト（セルの値と表示文字列の対応）</summary>
    public class ValueList
    {
        public ValueList() { }
        public ValueList(string key) { Key = key; }
        public string Key { get; set; }
        public ValueListDisplayStyle DisplayStyle { get; set; }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();

        /// <summary>データ値に対応する項目（値が等しいか文字列として等しいもの）</summary>
        public ValueListItem FindByDataValue(object value)
        {
            if (value == DBNull.Value) value = null;
            return ValueListItems.FirstOrDefault(i => Equals(i.DataValue, value)
                || (i.DataValue != null && value != null && i.DataValue.ToString() == value.ToString()));
        }

        /// <summary>表示文字列からデータ値を求める</summary>
        public ValueListItem FindByDisplayText(string text) => ValueListItems.FirstOrDefault(i => i.DisplayText == text);
    }

    /// <summary>キー付き値リストの集合</summary>
    public class ValueListsCollection : IEnumerable<ValueList>
    {
        private readonly List<ValueList> _lists = new List<ValueList>();
        public int Count => _lists.Count;
        public ValueList this[int index] => _lists[index];
        public ValueList this[string key] => _lists.First(v => v.Key == key);
        public bool Exists(string key) => _lists.Any(v => v.Key == key);
        public ValueList Add(string key) { var v = new ValueList(key); _lists.Add(v); return v; }
        public void Remove(string key) => _lists.RemoveAll(v => v.Key == key);
        public void Clear() => _lists.Clear();
        public IEnumerator<ValueList> GetEnumerator() => _lists.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
