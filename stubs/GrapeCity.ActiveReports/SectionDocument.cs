// Stand-in for GrapeCity.ActiveReports.Document (SectionDocument) and GrapeCity.ActiveReports.Document.Section
// (Page, the printer, enums): the pages a report run leaves, each holding the printed controls with their
// text and position, drawn through GDI+ for printing and the viewer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Document
{
    /// <summary>
    /// レポートを実行した結果のドキュメント（ページの一覧）
    /// </summary>
    public class SectionDocument : IDisposable
    {
        public SectionDocument() : this("") { }

        public SectionDocument(string name)
        {
            this.Name = name;
            this.Printer = new Printer(this);
        }

        public string Name { get; set; }

        public List<Page> Pages { get; } = new List<Page>();

        public Printer Printer { get; }

        /// <summary>
        /// ページをプリンタに印刷する
        /// </summary>
        public bool Print(bool showPrintDialog, bool showPrintProgressDialog)
        {
            if (this.Pages.Count == 0)
            {
                return false;
            }
            if (showPrintDialog)
            {
                using (var dialog = new PrintDialog { Document = this.Printer })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            this.Printer.PrintController = showPrintProgressDialog
                ? (PrintController)new PrintControllerWithStatusDialog(new StandardPrintController())
                : new StandardPrintController();
            this.Printer.Print();
            return true;
        }

        public void Dispose()
        {
            this.Printer.Dispose();
        }
    }
}

namespace GrapeCity.ActiveReports.Document.Section
{
    public enum PageOrientation
    {
        Default,
        Portrait,
        Landscape
    }

    public enum TextAlignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// This stub has no Bottom member, and TextAlignment below has no Justify, unlike the
    /// ActiveReports enums, which have both.
    /// </summary>
    public enum VerticalTextAlignment
    {
        Top,
        Middle
    }

    public enum WrapMode
    {
        NoWrap
    }

    /// <summary>
    /// 余白（インチ）
    /// </summary>
    public class Margins
    {
        public float Left { get; set; }

        public float Right { get; set; }

        public float Top { get; set; }

        public float Bottom { get; set; }

        internal Margins Clone()
        {
            return (Margins)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// ドキュメントの印刷先（ページを順に PrintDocument へ描く）
    /// </summary>
    public class Printer : PrintDocument
    {
        private readonly Document.SectionDocument _document;
        private int _nextPage;

        internal Printer(Document.SectionDocument document)
        {
            _document = document;
        }

        /// <summary>プリンタ名（空はプリンタを使わないレイアウト）</summary>
        public string PrinterName { get; set; }

        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        public float PaperWidth { get; set; } = 8.27f;

        public float PaperHeight { get; set; } = 11.69f;

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.PrinterName))
            {
                this.PrinterSettings.PrinterName = this.PrinterName;
            }
            _nextPage = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            e.PageSettings.Landscape = _document.Pages[_nextPage].Orientation == PageOrientation.Landscape;
            base.OnQueryPageSettings(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            var bounds = new RectangleF(0, 0, e.PageBounds.Width / 100f, e.PageBounds.Height / 100f);
            _document.Pages[_nextPage++].Draw(e.Graphics, bounds, 1f, 1f, true);
            e.HasMorePages = _nextPage < _document.Pages.Count;
            base.OnPrintPage(e);
        }
    }

    /// <summary>
    /// 1ページ（印刷されたコントロールの写しを本文領域の左上からの位置で持つ）
    /// </summary>
    public class Page
    {
        /// <summary>本文領域の幅（インチ、余白を除く）</summary>
        public float Width { get; set; }

        /// <summary>本文領域の高さ（インチ、余白を除く）</summary>
        public float Height { get; set; }

        public Margins Margins { get; set; } = new Margins();

        public PageOrientation Orientation { get; set; }

        /// <summary>印刷されたコントロール</summary>
        public List<SectionReportModel.ARControl> Controls { get; } = new List<SectionReportModel.ARControl>();

        public object Clone()
        {
            var copy = new Page { Width = this.Width, Height = this.Height, Margins = this.Margins.Clone(), Orientation = this.Orientation };
            copy.Controls.AddRange(this.Controls);
            return copy;
        }

        /// <summary>
        /// 別のページの内容を重ねる
        /// </summary>
        public void Overlay(Page page)
        {
            this.Controls.AddRange(page.Controls);
        }

        /// <summary>
        /// 指定の矩形（インチ）に倍率をかけて描く
        /// </summary>
        public void Draw(Graphics graphics, RectangleF bounds, float horizontalScale, float verticalScale, bool withMargins)
        {
            var state = graphics.Save();
            try
            {
                graphics.PageUnit = GraphicsUnit.Pixel;
                using (var canvas = new GdiCanvas(graphics, bounds.X * graphics.DpiX, bounds.Y * graphics.DpiY,
                    horizontalScale * graphics.DpiX, verticalScale * graphics.DpiY))
                {
                    canvas.DrawPage(this, withMargins ? this.Margins.Left : 0f, withMargins ? this.Margins.Top : 0f);
                }
            }
            finally
            {
                graphics.Restore(state);
            }
        }
    }

    /// <summary>
    /// ページの描き方（GDI+ と PDF で共通。座標はインチ）
    /// </summary>
    internal abstract class PageCanvas
    {
        protected abstract void FillRect(RectangleF rect, Color color);

        protected abstract void DrawLine(float x1, float y1, float x2, float y2, float width, Color color);

        protected abstract float TextWidth(string text, string family, float size, bool bold);

        protected abstract void DrawText(string text, float x, float y, string family, float size, bool bold, Color color);

        public void DrawPage(Page page, float left, float top)
        {
            foreach (var control in page.Controls)
            {
                var rect = new RectangleF(left + control.Left, top + control.Top, control.Width, control.Height);
                // A Shape is always drawn here as the four black sides of its rectangle at its
                // LineWeight, whatever its shape style or line color. ActiveReports also draws
                // ellipses and rounded rectangles, in their own colors.
                var shape = control as SectionReportModel.Shape;
                if (shape != null)
                {
                    var w = shape.LineWeight / 72f;
                    DrawLine(rect.Left, rect.Top, rect.Right, rect.Top, w, Color.Black);
                    DrawLine(rect.Left, rect.Bottom, rect.Right, rect.Bottom, w, Color.Black);
                    DrawLine(rect.Left, rect.Top, rect.Left, rect.Bottom, w, Color.Black);
                    DrawLine(rect.Right, rect.Top, rect.Right, rect.Bottom, w, Color.Black);
                    continue;
                }
                // Only TextBox and Label controls get text here, and only TextBox gets borders;
                // any other control draws no text or border, while ActiveReports renders pictures,
                // lines and its other controls.
                var textBox = control as SectionReportModel.TextBox;
                var label = control as SectionReportModel.Label;
                var style = textBox != null ? textBox.Style : label?.Style;
                var back = SectionReportModel.TextBox.ParseColor(DDCssLib.Css.Get(style, "background-color"));
                if (back.A > 0)
                {
                    FillRect(rect, back);
                }
                DrawText(textBox != null ? textBox.Text : label?.Text, rect, style, textBox);
                if (textBox != null)
                {
                    // Border colors play no part here: each side is black, 1.5 pt for ThickSolid
                    // and 0.75 pt otherwise, whereas ActiveReports draws each border side in its
                    // own color.
                    var b = textBox.Border;
                    DrawBorder(b.TopStyle, rect.Left, rect.Top, rect.Right, rect.Top);
                    DrawBorder(b.BottomStyle, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
                    DrawBorder(b.LeftStyle, rect.Left, rect.Top, rect.Left, rect.Bottom);
                    DrawBorder(b.RightStyle, rect.Right, rect.Top, rect.Right, rect.Bottom);
                }
            }
        }

        private void DrawBorder(BorderLineStyle style, float x1, float y1, float x2, float y2)
        {
            if (style != BorderLineStyle.None)
            {
                DrawLine(x1, y1, x2, y2, style == BorderLineStyle.ThickSolid ? 1.5f / 72f : 0.75f / 72f, Color.Black);
            }
        }

        /// <summary>
        /// 文字を枠内に配置する（折り返し、縮小、寄せ）
        /// </summary>
        private void DrawText(string text, RectangleF rect, string style, SectionReportModel.TextBox textBox)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            var pad = textBox != null ? textBox.Padding : new PaddingEx();
            var area = new RectangleF(rect.X + pad.Left / 72f, rect.Y + pad.Top / 72f,
                rect.Width - (pad.Left + pad.Right) / 72f, rect.Height - (pad.Top + pad.Bottom) / 72f);
            var family = DDCssLib.Css.Get(style, "font-family") ?? "MS UI Gothic";
            var size = DDCssLib.Css.Size(style);
            var bold = DDCssLib.Css.Get(style, "font-weight") == "bold";
            var wrap = DDCssLib.Css.Get(style, "ddo-wrap-mode") != "nowrap" && DDCssLib.Css.Get(style, "white-space") != "nowrap"
                && (textBox == null || textBox.MultiLine);
            List<string> lines;
            while (true)
            {
                lines = Lines(text, area.Width, family, size, bold, wrap);
                var fits = lines.Count * size * 1.2f / 72f <= area.Height
                    && lines.All(l => TextWidth(l, family, size, bold) <= area.Width);
                if (fits || textBox == null || !textBox.ShrinkToFit || size <= 4f)
                {
                    break;
                }
                size -= 0.5f;
            }
            var lineHeight = size * 1.2f / 72f;
            var valign = SectionReportModel.TextBox.ParseEnum(DDCssLib.Css.Get(style, "vertical-align"), VerticalTextAlignment.Top);
            var align = SectionReportModel.TextBox.ParseEnum(DDCssLib.Css.Get(style, "text-align"), TextAlignment.Left);
            var y = area.Y + (valign == VerticalTextAlignment.Middle ? (area.Height - lines.Count * lineHeight) / 2f : 0f);
            var color = SectionReportModel.TextBox.ParseColor(DDCssLib.Css.Get(style, "color"));
            foreach (var line in lines)
            {
                var width = TextWidth(line, family, size, bold);
                var x = area.X + (align == TextAlignment.Center ? (area.Width - width) / 2f
                    : align == TextAlignment.Right ? area.Width - width : 0f);
                DrawText(line, x, y, family, size, bold, color.IsEmpty ? Color.Black : color);
                y += lineHeight;
            }
        }

        /// <summary>
        /// 改行と枠の幅で行に分ける（1文字ずつ測る）
        /// </summary>
        private List<string> Lines(string text, float width, string family, float size, bool bold, bool wrap)
        {
            var lines = new List<string>();
            foreach (var paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                var line = "";
                // Lines breaks wherever the next character would overflow the width, even inside a
                // word; ActiveReports can also wrap at word boundaries with WrapMode.WordWrap.
                foreach (var ch in paragraph)
                {
                    if (wrap && line.Length > 0 && TextWidth(line + ch, family, size, bold) > width)
                    {
                        lines.Add(line);
                        line = "";
                    }
                    line += ch;
                }
                lines.Add(line);
            }
            return lines;
        }
    }

    /// <summary>
    /// GDI+ への描画（インチを画素に直して描く）
    /// </summary>
    internal class GdiCanvas : PageCanvas, IDisposable
    {
        private readonly Graphics _graphics;
        private readonly float _x0, _y0, _sx, _sy;
        private readonly Dictionary<string, Font> _fonts = new Dictionary<string, Font>();

        /// <param name="x0">原点（画素）</param>
        /// <param name="y0">原点（画素）</param>
        /// <param name="sx">1インチあたりの画素</param>
        /// <param name="sy">1インチあたりの画素</param>
        public GdiCanvas(Graphics graphics, float x0, float y0, float sx, float sy)
        {
            _graphics = graphics;
            _x0 = x0;
            _y0 = y0;
            _sx = sx;
            _sy = sy;
        }

        private Font GetFont(string family, float size, bool bold)
        {
            Font font;
            var key = family + "/" + size + "/" + bold;
            if (!_fonts.TryGetValue(key, out font))
            {
                font = new Font(family, Math.Max(1f, size / 72f * _sy), bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                _fonts.Add(key, font);
            }
            return font;
        }

        protected override void FillRect(RectangleF rect, Color color)
        {
            using (var brush = new SolidBrush(color))
            {
                _graphics.FillRectangle(brush, _x0 + rect.X * _sx, _y0 + rect.Y * _sy, rect.Width * _sx, rect.Height * _sy);
            }
        }

        protected override void DrawLine(float x1, float y1, float x2, float y2, float width, Color color)
        {
            using (var pen = new Pen(color, Math.Max(1f, width * _sx)))
            {
                _graphics.DrawLine(pen, _x0 + x1 * _sx, _y0 + y1 * _sy, _x0 + x2 * _sx, _y0 + y2 * _sy);
            }
        }

        protected override float TextWidth(string text, string family, float size, bool bold)
        {
            return _graphics.MeasureString(text, GetFont(family, size, bold), PointF.Empty, StringFormat.GenericTypographic).Width / _sx;
        }

        protected override void DrawText(string text, float x, float y, string family, float size, bool bold, Color color)
        {
            using (var brush = new SolidBrush(color))
            {
                _graphics.DrawString(text, GetFont(family, size, bold), brush, _x0 + x * _sx, _y0 + y * _sy, StringFormat.GenericTypographic);
            }
        }

        public void Dispose()
        {
            foreach (var font in _fonts.Values)
            {
                font.Dispose();
            }
        }
    }
}
