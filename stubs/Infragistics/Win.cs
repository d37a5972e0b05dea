// Stand-in for Infragistics.Win (Infragistics WinForms common types): appearances, value lists and the
// shared enums, with the members the jalteVo screens and logics call. Settings are kept as set.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Inset, WindowsVista }
    public enum GradientStyle { Default, Vertical, Horizontal, ForwardDiagonal, VerticalBump }
    public enum GradientAlignment { Default, Element }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed }
    public enum TextTrimming { Default, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisCharacterWithLineLimit, WordWithLineLimit }
    public enum ImageBackgroundStyle { Default, Centered }
    public enum EmbeddableElementDisplayStyle { Default, WindowsVista }
    public enum TextRenderingMode { Default, GDI }
    public enum ValueListDisplayStyle { Default, DisplayTextAndDataValue }

    /// <summary>文字の向き（Vertical: 縦書き）</summary>
    public class TextOrientationInfo
    {
        public static readonly TextOrientationInfo Vertical = new TextOrientationInfo();
    }

    /// <summary>フォント設定</summary>
    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public string BoldAsString { get => Bold.ToString(); set => Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); }
        public float SizeInPoints { get; set; }
        public string Name { get; set; }
        internal FontData Copy() => (FontData)MemberwiseClone();
    }

    /// <summary>表示外観（色・配置・フォント）</summary>
    public class Appearance : ICloneable
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public string TextHAlignAsString { get => TextHAlign.ToString(); set => TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value); }
        public string TextVAlignAsString { get => TextVAlign.ToString(); set => TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value); }
        public TextTrimming TextTrimming { get; set; }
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
        /// <summary>
        /// Always gives null in this stub, as it keeps no child elements, whereas the Infragistics
        /// element searches its descendants for one of the given type.
        /// </summary>
        public virtual UIElement GetDescendant(Type type) => null;
    }

    /// <summary>値リストの項目（データ値と表示文字列）</summary>
    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public Appearance Appearance { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public override string ToString() => DisplayText ?? DataValue?.ToString() ?? "";
    }

    /// <summary>値リストの項目集合</summary>
    public class ValueListItemsCollection : List<ValueListItem>
    {
        public ValueListItem Add(object dataValue, string displayText) { var item = new ValueListItem(dataValue, displayText); Add(item); return item; }
    }

    /// <summary>値リスト（セルの値と表示文字列の対応）</summary>
    public class ValueList
    {
        public ValueList() { }
        public ValueList(string key) { Key = key; }
        public string Key { get; set; }
        public ValueListDisplayStyle DisplayStyle { get; set; }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }

    /// <summary>キー付き値リストの集合</summary>
    public class ValueListsCollection
    {
        private readonly List<ValueList> _lists = new List<ValueList>();
        public ValueList this[string key] => _lists.First(v => v.Key == key);
        public bool Exists(string key) => _lists.Any(v => v.Key == key);
        public ValueList Add(string key) { var v = new ValueList(key); _lists.Add(v); return v; }
        public void Remove(string key) => _lists.RemoveAll(v => v.Key == key);
        public void Clear() => _lists.Clear();
    }
}
