// Stand-in for GrapeCity.ActiveReports.SectionReport: a report built from sections. Run() runs the report's
// own code in the engine's order (ReportStart, per record of the DataSource each section's Format,
// page header and footer on each page) and leaves the pages in Document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    /// <summary>
    /// 枠線の線種
    /// </summary>
    public enum BorderLineStyle
    {
        None,
        Solid,
        ThickSolid
    }

    /// <summary>
    /// 内側の余白（pt）
    /// </summary>
    public struct PaddingEx
    {
        public PaddingEx(int left, int top, int right, int bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }
    }

    /// <summary>
    /// セクションレポート
    /// </summary>
    public class SectionReport : Component, ISupportInitialize
    {
        #region 実行中の状態

        private Page _page;
        private float _y;
        private float _bodyTop;
        private object _record;

        #endregion

        public SectionReport()
        {
            this.Document = new SectionDocument(this.GetType().Name);
        }

        public bool MasterReport { get; set; }

        public PageSettings PageSettings { get; } = new PageSettings();

        /// <summary>印刷幅（インチ）</summary>
        public float PrintWidth { get; set; }

        public List<Section> Sections { get; } = new List<Section>();

        public List<DDCssLib.StyleSheetRule> StyleSheet { get; } = new List<DDCssLib.StyleSheetRule>();

        /// <summary>DataTable・DataView・オブジェクトの一覧</summary>
        public object DataSource { get; set; }

        public SectionDocument Document { get; }

        public event EventHandler ReportStart;

        public static float CmToInch(float cm)
        {
            return cm / 2.54f;
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        #region 実行

        public void Run()
        {
            this.Run(false);
        }

        /// <summary>
        /// レポートを実行してページを作る
        /// </summary>
        public void Run(bool syncDocument)
        {
            this.Document.Pages.Clear();
            this.Document.Printer.PaperKind = this.PageSettings.PaperKind;
            this.Document.Printer.PaperWidth = this.PageSettings.PaperWidth;
            this.Document.Printer.PaperHeight = this.PageSettings.PaperHeight;
            _page = null;
            _record = null;

            // ReportStart is the only report event raised here, and sections get only Format;
            // ActiveReports also raises events such as DataInitialize, FetchData, BeforePrint and
            // ReportEnd.
            this.ReportStart?.Invoke(this, EventArgs.Empty);

            foreach (var section in this.Sections.OfType<ReportHeader>())
            {
                this.Place(section);
            }
            // Each GroupHeader is placed once before all records and each GroupFooter once after
            // them, while ActiveReports repeats them whenever the value of the group's DataField
            // changes.
            foreach (var section in this.Sections.OfType<GroupHeader>())
            {
                this.Place(section);
            }
            var detail = this.Sections.OfType<Detail>().FirstOrDefault();
            if (this.DataSource != null)
            {
                var list = this.DataSource is IListSource ? ((IListSource)this.DataSource).GetList() : (IEnumerable)this.DataSource;
                foreach (var record in list)
                {
                    _record = record;
                    this.Place(detail);
                }
            }
            else
            {
                this.Place(detail);
            }
            foreach (var section in this.Sections.OfType<GroupFooter>().Reverse())
            {
                this.Place(section);
            }
            foreach (var section in this.Sections.OfType<ReportFooter>())
            {
                this.Place(section);
            }
            if (_page != null)
            {
                this.EndPage();
            }
        }

        /// <summary>
        /// セクションを現在のページに配置する（入らなければ改ページ）
        /// </summary>
        private void Place(Section section)
        {
            if (section == null || !section.Visible)
            {
                return;
            }
            if (_page == null)
            {
                this.StartPage();
            }
            this.Bind(section);
            section.OnFormat();
            if (!section.Visible)
            {
                return;
            }
            // セクションは見えるコントロールが収まる高さまで伸びる
            var height = Math.Max(section.Height, section.Controls.Where(c => c.Visible).Select(c => c.Top + c.Height).DefaultIfEmpty(0f).Max());
            var footer = this.Sections.OfType<PageFooter>().FirstOrDefault();
            var bottom = _page.Height - (footer != null && footer.Visible ? footer.Height : 0f);
            if (_y + height > bottom && _y > _bodyTop)
            {
                this.EndPage();
                this.StartPage();
            }
            this.Print(section, _y);
            _y += height;
            // Only NewPage.After on a Detail breaks the page here; ActiveReports also honours
            // Before and BeforeAfter, and NewPage on group headers and footers.
            if ((section as Detail)?.NewPage == NewPage.After)
            {
                this.EndPage();
            }
        }

        /// <summary>
        /// DataField のあるテキストボックスに現在のレコードの値を入れる
        /// </summary>
        private void Bind(Section section)
        {
            foreach (var textBox in section.Controls.OfType<TextBox>())
            {
                var field = string.IsNullOrEmpty(textBox.DataField) || _record == null ? null : TypeDescriptor.GetProperties(_record)[textBox.DataField];
                if (field != null)
                {
                    var value = field.GetValue(_record);
                    textBox.Value = value;
                    textBox.Text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
                }
            }
        }

        /// <summary>
        /// セクションの見えるコントロールの写しをページに置く
        /// </summary>
        private void Print(Section section, float top)
        {
            var normal = this.StyleSheet.FirstOrDefault(r => r.Name == "Normal")?.Style ?? "";
            foreach (var control in section.Controls.Where(c => c.Visible))
            {
                _page.Controls.Add(control.PrintCopy(top, normal));
            }
        }

        private void StartPage()
        {
            var settings = this.PageSettings;
            var landscape = settings.Orientation == PageOrientation.Landscape;
            var paperWidth = landscape ? settings.PaperHeight : settings.PaperWidth;
            var paperHeight = landscape ? settings.PaperWidth : settings.PaperHeight;
            var m = settings.Margins;
            _page = new Page
            {
                Width = paperWidth - m.Left - m.Right,
                Height = paperHeight - m.Top - m.Bottom,
                Margins = m.Clone(),
                Orientation = landscape ? PageOrientation.Landscape : PageOrientation.Portrait
            };
            _y = 0f;
            var header = this.Sections.OfType<PageHeader>().FirstOrDefault();
            if (header != null && header.Visible)
            {
                this.Bind(header);
                header.OnFormat();
                this.Print(header, 0f);
                _y = header.Height;
            }
            _bodyTop = _y;
        }

        private void EndPage()
        {
            var footer = this.Sections.OfType<PageFooter>().FirstOrDefault();
            if (footer != null && footer.Visible)
            {
                this.Bind(footer);
                footer.OnFormat();
                this.Print(footer, _page.Height - footer.Height);
            }
            this.Document.Pages.Add(_page);
            _page = null;
        }

        #endregion

        #region レイアウトの読み込み

        /// <summary>
        /// レイアウト（.rpx の XML）からセクションとコントロールを作る（位置と大きさは twip）
        /// </summary>
        public void LoadLayout(XmlReader reader)
        {
            var layout = XDocument.Load(reader).Root;
            this.PrintWidth = Twips(layout, "PrintWidth");
            foreach (var element in layout.Descendants("Section"))
            {
                var section = (Section)Activator.CreateInstance(Type.GetType("GrapeCity.ActiveReports.SectionReportModel." + (string)element.Attribute("Type")));
                section.Height = Twips(element, "Height");
                foreach (var item in element.Elements("Control"))
                {
                    var style = (string)item.Attribute("Style");
                    // Any control whose type is not AR.Label becomes a TextBox here, so shapes,
                    // lines and pictures in the layout load as text boxes, whereas ActiveReports
                    // builds each control as its own type.
                    ARControl control = (string)item.Attribute("Type") == "AR.Label" ? new Label { Text = (string)item.Attribute("Text"), Style = style }
                        : (ARControl)new TextBox { Style = style, DataField = (string)item.Attribute("DataField") };
                    control.Left = Twips(item, "Left");
                    control.Top = Twips(item, "Top");
                    control.Width = Twips(item, "Width");
                    control.Height = Twips(item, "Height");
                    section.Controls.Add(control);
                }
                this.Sections.Add(section);
            }
        }

        private static float Twips(XElement element, string name)
        {
            return (float)element.Attribute(name) / 1440f;
        }

        #endregion
    }
}
