// Stand-in for GrapeCity.ActiveReports.Export.Pdf.Section (PdfExport): writes each page of a SectionDocument
// with its texts at their positions through PDFsharp, with Japanese fonts from Debian's fonts-ipafont packages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    public enum ImageQuality
    {
        Highest
    }

    public enum PdfVersion
    {
        Pdf17 = 17
    }

    /// <summary>
    /// PDF 出力
    /// </summary>
    public class PdfExport
    {
        static PdfExport()
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new FontResolver();
            }
        }

        /// <summary>
        /// Export never reads ImageQuality, ConvertMetaToPng or ImageResolution in this stub, so
        /// they change nothing in the PDF, unlike ActiveReports, whose PdfExport applies them to
        /// the images it writes.
        /// </summary>
        public ImageQuality ImageQuality { get; set; }

        public bool ConvertMetaToPng { get; set; }

        public int ImageResolution { get; set; }

        public PdfVersion Version { get; set; } = PdfVersion.Pdf17;

        /// <summary>
        /// ドキュメントの全ページを PDF ファイルに書く
        /// </summary>
        public void Export(SectionDocument document, string filePath)
        {
            using (var pdf = new PdfDocument())
            {
                pdf.Version = (int)this.Version;
                pdf.Info.Title = document.Name;
                foreach (var page in document.Pages)
                {
                    var pdfPage = pdf.AddPage();
                    pdfPage.Width = XUnit.FromInch(page.Width + page.Margins.Left + page.Margins.Right);
                    pdfPage.Height = XUnit.FromInch(page.Height + page.Margins.Top + page.Margins.Bottom);
                    using (var graphics = XGraphics.FromPdfPage(pdfPage))
                    {
                        new PdfCanvas(graphics).DrawPage(page, page.Margins.Left, page.Margins.Top);
                    }
                }
                pdf.Save(filePath);
            }
        }
    }

    /// <summary>
    /// PDF ページへの描画（インチを pt に直す）
    /// </summary>
    internal class PdfCanvas : PageCanvas
    {
        private readonly XGraphics _graphics;
        private readonly Dictionary<string, XFont> _fonts = new Dictionary<string, XFont>();

        public PdfCanvas(XGraphics graphics)
        {
            _graphics = graphics;
        }

        private XFont GetFont(string family, float size, bool bold)
        {
            XFont font;
            var key = family + "/" + size + "/" + bold;
            if (!_fonts.TryGetValue(key, out font))
            {
                font = new XFont(family, size, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                _fonts.Add(key, font);
            }
            return font;
        }

        private static XColor ToXColor(Color color)
        {
            return XColor.FromArgb(color.A, color.R, color.G, color.B);
        }

        protected override void FillRect(RectangleF rect, Color color)
        {
            _graphics.DrawRectangle(new XSolidBrush(ToXColor(color)), rect.X * 72, rect.Y * 72, rect.Width * 72, rect.Height * 72);
        }

        protected override void DrawLine(float x1, float y1, float x2, float y2, float width, Color color)
        {
            _graphics.DrawLine(new XPen(ToXColor(color), width * 72), x1 * 72, y1 * 72, x2 * 72, y2 * 72);
        }

        protected override float TextWidth(string text, string family, float size, bool bold)
        {
            return (float)_graphics.MeasureString(text, GetFont(family, size, bold)).Width / 72f;
        }

        protected override void DrawText(string text, float x, float y, string family, float size, bool bold, Color color)
        {
            _graphics.DrawString(text, GetFont(family, size, bold), new XSolidBrush(ToXColor(color)), x * 72, y * 72, XStringFormats.TopLeft);
        }
    }

    /// <summary>
    /// フォントの解決（明朝・ゴシックを Debian の IPA フォントで、無ければ DejaVu で）
    /// </summary>
    internal class FontResolver : IFontResolver
    {
        private static readonly string[] Mincho =
        {
            "/usr/share/fonts/opentype/ipafont-mincho/ipam.ttf",
            "/usr/share/fonts/truetype/fonts-japanese-mincho.ttf",
        };

        private static readonly string[] Gothic =
        {
            "/usr/share/fonts/opentype/ipafont-gothic/ipag.ttf",
            "/usr/share/fonts/truetype/fonts-japanese-gothic.ttf",
        };

        private static readonly string[] Fallback = { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf" };

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            // Every family name resolves to one of two faces here: Gothic if the name holds ゴシック
            // or Gothic, otherwise Mincho. A family such as Arial therefore comes out in Mincho,
            // whereas ActiveReports uses the named font itself.
            var gothic = familyName.Contains("ゴシック") || familyName.IndexOf("Gothic", StringComparison.OrdinalIgnoreCase) >= 0;
            return new FontResolverInfo(gothic ? "gothic" : "mincho", bold, italic);
        }

        public byte[] GetFont(string faceName)
        {
            var files = faceName == "gothic" ? Gothic.Concat(Mincho) : Mincho.Concat(Gothic);
            return File.ReadAllBytes(files.Concat(Fallback).First(File.Exists));
        }
    }
}
