// Stand-in for GrapeCity.ActiveReports.SectionReport: a report built from sections. Run() runs the report's
// own code in the engine's order (ReportStart, DataInitialize, per record FetchData, each section's Format
// and BeforePrint, page header and footer on each page, ReportEnd) and leaves the pages in Document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
    /// フィールド（現在のレコードの値）
    /// </summary>
    public class Field
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// フィールドの一覧（名前で引く）
    /// </summary>
    public class FieldCollection : KeyedCollection<string, Field>
    {
        public Field Add(string name)
        {
            var field = new Field { Name = name };
            this.Add(field);
            return field;
        }

        protected override string GetKeyForItem(Field item)
        {
            return item.Name;
        }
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

        public FieldCollection Fields { get; } = new FieldCollection();

        public SectionDocument Document { get; }

        public event EventHandler ReportStart;

        public event EventHandler DataInitialize;

        public event FetchEventHandler FetchData;

        public event EventHandler ReportEnd;

        public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

        /// <summary>
        /// FetchData の引数（EOF を false にするとレコードがある）
        /// </summary>
        public class FetchEventArgs : EventArgs
        {
            public bool EOF { get; set; } = true;
        }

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

            this.ReportStart?.Invoke(this, EventArgs.Empty);
            this.DataInitialize?.Invoke(this, EventArgs.Empty);

            foreach (var section in this.Sections.OfType<ReportHeader>())
            {
                this.Place(section);
            }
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
                    foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(record))
                    {
                        (this.Fields.Contains(property.Name) ? this.Fields[property.Name] : this.Fields.Add(property.Name))
                            .Value = property.GetValue(record);
                    }
                    var args = new FetchEventArgs { EOF = false };
                    this.FetchData?.Invoke(this, args);
                    if (args.EOF)
                    {
                        break;
                    }
                    this.Place(detail);
                }
            }
            else if (this.FetchData != null)
            {
                while (true)
                {
                    var args = new FetchEventArgs();
                    this.FetchData(this, args);
                    if (args.EOF)
                    {
                        break;
                    }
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

            this.ReportEnd?.Invoke(this, EventArgs.Empty);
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
            var newPage = (section as Detail)?.NewPage ?? NewPage.None;
            if ((newPage == NewPage.Before || newPage == NewPage.BeforeAfter) && _y > _bodyTop)
            {
                this.EndPage();
                this.StartPage();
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
            if (newPage == NewPage.After || newPage == NewPage.BeforeAfter)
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
                if (!string.IsNullOrEmpty(textBox.DataField) && this.Fields.Contains(textBox.DataField))
                {
                    var value = this.Fields[textBox.DataField].Value;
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
            section.OnBeforePrint();
            var normal = this.StyleSheet.FirstOrDefault(r => r.Name == "Normal")?.Style ?? "";
            foreach (var control in section.Controls.Where(c => c.Visible))
            {
                _page.Controls.Add(control.PrintCopy(0f, top, normal));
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
            this.Sections.Clear();
            this.PrintWidth = Twips(layout, "PrintWidth", this.PrintWidth);
            foreach (var element in layout.Descendants("Section"))
            {
                var type = Type.GetType("GrapeCity.ActiveReports.SectionReportModel." + (string)element.Attribute("Type"));
                var section = (Section)Activator.CreateInstance(type ?? typeof(Detail));
                section.Name = (string)element.Attribute("Name");
                section.Height = Twips(element, "Height", 0f);
                foreach (var item in element.Elements("Control"))
                {
                    var kind = (string)item.Attribute("Type");
                    ARControl control = kind == "AR.Label" ? new Label { Text = (string)item.Attribute("Text"), Style = (string)item.Attribute("Style") }
                        : kind == "AR.Shape" ? (ARControl)new Shape()
                        : new TextBox { Text = (string)item.Attribute("Text"), Style = (string)item.Attribute("Style"), DataField = (string)item.Attribute("DataField") };
                    control.Name = (string)item.Attribute("Name");
                    control.Left = Twips(item, "Left", 0f);
                    control.Top = Twips(item, "Top", 0f);
                    control.Width = Twips(item, "Width", 0f);
                    control.Height = Twips(item, "Height", 0f);
                    section.Controls.Add(control);
                }
                this.Sections.Add(section);
            }
        }

        private static float Twips(XElement element, string name, float defaultValue)
        {
            var attribute = element.Attribute(name);
            return attribute == null ? defaultValue : float.Parse(attribute.Value, CultureInfo.InvariantCulture) / 1440f;
        }

        #endregion
    }
}
