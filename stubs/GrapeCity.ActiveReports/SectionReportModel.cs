// Stand-in for GrapeCity.ActiveReports.SectionReportModel: the sections of a section report and the
// controls placed on them (TextBox, Label, Shape), the report's page settings.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DDCssLib;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    #region コントロール

    /// <summary>
    /// レポートコントロールの基底（位置と大きさはインチ）
    /// </summary>
    public abstract class ARControl : ISupportInitialize
    {
        public string Name { get; set; }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public bool Visible { get; set; } = true;

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// 印刷された時点の写し（ページ上の位置に置く）
        /// </summary>
        internal virtual ARControl PrintCopy(float top, string baseStyle)
        {
            var copy = (ARControl)this.MemberwiseClone();
            copy.Top += top;
            return copy;
        }
    }

    /// <summary>
    /// テキストボックス（DataField を指定するとそのフィールドの値を表示する）
    /// </summary>
    public class TextBox : ARControl
    {
        private Border _border = new Border();

        public Border Border { get { return _border; } }

        public string DataField { get; set; }

        public string Text { get; set; }

        public object Value { get; set; }

        public string Style { get; set; }

        public bool CanGrow { get; set; } = true;

        public bool MultiLine { get; set; } = true;

        public bool ShrinkToFit { get; set; }

        public PaddingEx Padding { get; set; }

        /// <summary>
        /// In this stub BackColor, Alignment, VerticalAlignment, WrapMode and Font can only be set,
        /// and each one writes a CSS property into Style; the ActiveReports TextBox also lets them
        /// be read back.
        /// </summary>
        public Color BackColor
        {
            set { this.Style = Css.Set(this.Style, "background-color", value.IsEmpty ? null : ColorTranslator.ToHtml(value)); }
        }

        public TextAlignment Alignment
        {
            set { this.Style = Css.Set(this.Style, "text-align", value.ToString().ToLowerInvariant()); }
        }

        public VerticalTextAlignment VerticalAlignment
        {
            set { this.Style = Css.Set(this.Style, "vertical-align", value.ToString().ToLowerInvariant()); }
        }

        public WrapMode WrapMode
        {
            set { this.Style = Css.Set(this.Style, "ddo-wrap-mode", value.ToString().ToLowerInvariant()); }
        }

        /// <summary>
        /// Only the family, the size in points and bold are kept here; italic, underline and
        /// strikeout are dropped, while the ActiveReports TextBox keeps the whole Font.
        /// </summary>
        public Font Font
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                this.Style = Css.Set(this.Style, "font-family", value.Name);
                this.Style = Css.Set(this.Style, "font-size", value.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt");
                this.Style = Css.Set(this.Style, "font-weight", value.Bold ? "bold" : "normal");
            }
        }

        internal override ARControl PrintCopy(float top, string baseStyle)
        {
            var copy = (TextBox)base.PrintCopy(top, baseStyle);
            copy._border = _border.Clone();
            copy.Style = baseStyle + "; " + this.Style;
            return copy;
        }

        internal static Color ParseColor(string text)
        {
            try
            {
                return string.IsNullOrEmpty(text) ? Color.Empty : ColorTranslator.FromHtml(text);
            }
            catch (Exception)
            {
                return Color.Empty;
            }
        }

        internal static T ParseEnum<T>(string text, T defaultValue) where T : struct
        {
            T value;
            return Enum.TryParse(text, true, out value) ? value : defaultValue;
        }
    }

    /// <summary>
    /// ラベル
    /// </summary>
    public class Label : ARControl
    {
        public string Text { get; set; }

        public string Style { get; set; }

        public string HyperLink { get; set; }

        internal override ARControl PrintCopy(float top, string baseStyle)
        {
            var copy = (Label)base.PrintCopy(top, baseStyle);
            copy.Style = baseStyle + "; " + this.Style;
            return copy;
        }
    }

    /// <summary>
    /// 図形（枠線）
    /// </summary>
    public class Shape : ARControl
    {
        /// <summary>線の太さ（pt）</summary>
        public float LineWeight { get; set; } = 1f;

        public float RoundingRadius { get; set; }
    }

    /// <summary>
    /// 枠線（上下左右の線種）
    /// </summary>
    public class Border
    {
        public BorderLineStyle TopStyle { get; set; }

        public BorderLineStyle BottomStyle { get; set; }

        public BorderLineStyle LeftStyle { get; set; }

        public BorderLineStyle RightStyle { get; set; }

        internal Border Clone()
        {
            return (Border)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// セクションのコントロール一覧（名前でも引ける）
    /// </summary>
    public class ControlCollection : Collection<ARControl>
    {
        public ARControl this[string name]
        {
            get { return this.FirstOrDefault(c => c.Name == name); }
        }

        public void AddRange(ARControl[] controls)
        {
            foreach (var control in controls)
            {
                this.Add(control);
            }
        }
    }

    #endregion

    #region セクション

    /// <summary>
    /// 改ページの指定
    /// </summary>
    public enum NewPage
    {
        None,
        After
    }

    /// <summary>
    /// セクションの基底（高さはインチ）
    /// </summary>
    public abstract class Section
    {
        public string Name { get; set; }

        public float Height { get; set; }

        public bool Visible { get; set; } = true;

        public ControlCollection Controls { get; } = new ControlCollection();

        /// <summary>データを設定した後、配置の前</summary>
        public event EventHandler Format;

        internal void OnFormat()
        {
            this.Format?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ReportHeader : Section { }

    public class ReportFooter : Section { }

    public class PageHeader : Section { }

    public class PageFooter : Section { }

    public class GroupHeader : Section { }

    public class GroupFooter : Section { }

    public class Detail : Section
    {
        public NewPage NewPage { get; set; }
    }

    #endregion

    #region ページ設定

    /// <summary>
    /// レポートの用紙設定（インチ。横向きでは PaperHeight が横幅になる）
    /// </summary>
    public class PageSettings
    {
        public bool DefaultPaperSize { get; set; } = true;

        public Margins Margins { get; } = new Margins();

        public PageOrientation Orientation { get; set; }

        public System.Drawing.Printing.PaperKind PaperKind { get; set; } = System.Drawing.Printing.PaperKind.A4;

        public float PaperWidth { get; set; } = 8.27f;

        public float PaperHeight { get; set; } = 11.69f;
    }

    #endregion
}
