// Stand-in for GrapeCity.ActiveReports.Viewer.Win (Viewer) and the GrapeCity.Viewer.Common types it names:
// a WinForms control that shows a SectionDocument's pages one at a time, with a toolbar to page, zoom and print.
using System;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    public delegate void LoadCompletedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// レポートビューア
    /// </summary>
    public class Viewer : UserControl
    {
        private readonly PagePanel _panel;
        private readonly ToolStripLabel _current = new ToolStripLabel { Name = "tstbCurrent" };
        private SectionDocument _document;

        public Viewer()
        {
            this.ReportViewer = new ReportViewer(this);
            this.Toolbar = new Toolbar();
            // The toolbar here holds only previous, next, print, zoom out and zoom in, plus a
            // read-only page label; the ActiveReports toolbar has more buttons.
            var items = this.Toolbar.ToolStrip.Items;
            items.Add(new ToolStripButton("<", null, (s, e) => this.ReportViewer.CurrentPage--) { Name = "tsbPrevPage" });
            items.Add(new ToolStripButton(">", null, (s, e) => this.ReportViewer.CurrentPage++) { Name = "tsbNextPage" });
            items.Add(new ToolStripButton("印刷", null, (s, e) => this.Document?.Print(true, true)) { Name = "tsbPrint" });
            items.Add(new ToolStripButton("-", null, (s, e) => this.ReportViewer.Zoom = this.ZoomFactor() / 1.25f) { Name = "tsbZoomOut" });
            items.Add(new ToolStripButton("+", null, (s, e) => this.ReportViewer.Zoom = this.ZoomFactor() * 1.25f) { Name = "tsbZoomIn" });
            items.Add(_current);
            _panel = new PagePanel(this) { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.ControlDark };
            this.Controls.Add(_panel);
            this.Controls.Add(this.Toolbar.ToolStrip);
        }

        public SectionDocument Document
        {
            get { return _document; }
            set
            {
                _document = value;
                this.ReportViewer.CurrentPage = 0;
                this.LoadCompleted?.Invoke(this, EventArgs.Empty);
            }
        }

        public ReportViewer ReportViewer { get; }

        public Toolbar Toolbar { get; }

        /// <summary>
        /// This stub only stores TableOfContents and TabTitleLength, and ReportViewer's
        /// MultiplePageCols, MultiplePageRows and ViewType, and nothing reads them; the
        /// ActiveReports viewer uses them to arrange its panes and pages.
        /// </summary>
        public TableOfContents TableOfContents { get; } = new TableOfContents();

        public int TabTitleLength { get; set; }

        public event LoadCompletedEventHandler LoadCompleted;

        /// <summary>表示倍率（Zoom が 0 以下なら幅に合わせる）</summary>
        private float ZoomFactor()
        {
            var page = this.CurrentPage();
            if (this.ReportViewer.Zoom > 0f || page == null)
            {
                return this.ReportViewer.Zoom > 0f ? this.ReportViewer.Zoom : 1f;
            }
            var paperWidth = page.Width + page.Margins.Left + page.Margins.Right;
            return Math.Max(0.1f, (_panel.ClientSize.Width - 24) / (paperWidth * _panel.Dpi));
        }

        private Document.Section.Page CurrentPage()
        {
            var pages = _document?.Pages;
            return pages == null || pages.Count == 0 ? null : pages[Math.Min(this.ReportViewer.CurrentPage, pages.Count - 1)];
        }

        /// <summary>
        /// 表示の更新（ページ番号、スクロール範囲、再描画）
        /// </summary>
        internal void UpdateView()
        {
            var count = _document?.Pages.Count ?? 0;
            _current.Text = count == 0 ? "" : (this.ReportViewer.CurrentPage + 1) + " / " + count;
            var page = this.CurrentPage();
            if (page != null)
            {
                var zoom = this.ZoomFactor() * _panel.Dpi;
                _panel.AutoScrollMinSize = new Size(
                    (int)((page.Width + page.Margins.Left + page.Margins.Right) * zoom) + 24,
                    (int)((page.Height + page.Margins.Top + page.Margins.Bottom) * zoom) + 24);
            }
            _panel.Invalidate();
        }

        /// <summary>
        /// ページを描くパネル（用紙を白で塗り、その上にページを描く）
        /// </summary>
        private class PagePanel : Panel
        {
            private readonly Viewer _viewer;

            public PagePanel(Viewer viewer)
            {
                _viewer = viewer;
                this.DoubleBuffered = true;
            }

            /// <summary>画面の解像度（最後に描いたときのもの）</summary>
            public float Dpi { get; private set; } = 96f;

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                var page = _viewer.CurrentPage();
                if (page == null)
                {
                    return;
                }
                var dpi = this.Dpi = e.Graphics.DpiX;
                var zoom = _viewer.ZoomFactor();
                var paper = new RectangleF((this.AutoScrollPosition.X + 12) / dpi, (this.AutoScrollPosition.Y + 12) / dpi,
                    page.Width + page.Margins.Left + page.Margins.Right, page.Height + page.Margins.Top + page.Margins.Bottom);
                e.Graphics.FillRectangle(Brushes.White, paper.X * dpi, paper.Y * dpi, paper.Width * zoom * dpi, paper.Height * zoom * dpi);
                page.Draw(e.Graphics, paper, zoom, zoom, true);
            }

            protected override void OnResize(EventArgs eventargs)
            {
                base.OnResize(eventargs);
                _viewer.UpdateView();
            }
        }
    }

    /// <summary>
    /// 表示中のページと倍率
    /// </summary>
    public class ReportViewer
    {
        private readonly Viewer _viewer;
        private int _currentPage;
        private float _zoom = -1f;

        internal ReportViewer(Viewer viewer)
        {
            _viewer = viewer;
        }

        /// <summary>表示中のページ（0 から）</summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                var count = _viewer.Document?.Pages.Count ?? 0;
                _currentPage = Math.Max(0, Math.Min(value, count - 1));
                _viewer.UpdateView();
            }
        }

        /// <summary>倍率（-1 は幅に合わせる）</summary>
        public float Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = value;
                _viewer.UpdateView();
            }
        }

        public int MultiplePageCols { get; set; }

        public int MultiplePageRows { get; set; }

        public GrapeCity.Viewer.Common.Model.ViewType ViewType { get; set; }
    }

    /// <summary>
    /// ツールバー
    /// </summary>
    public class Toolbar
    {
        public ToolStrip ToolStrip { get; } = new ToolStrip { Dock = DockStyle.Top };
    }

    /// <summary>
    /// 目次ペイン
    /// </summary>
    public class TableOfContents
    {
        public string Text { get; set; }

        public int Width { get; set; }
    }
}

namespace GrapeCity.Viewer.Common
{
    public struct Size
    {
        /// <summary>
        /// This stub drops both arguments and the struct keeps no width or height, unlike the
        /// viewer's own Size.
        /// </summary>
        public Size(double width, double height) { }
    }
}

namespace GrapeCity.Viewer.Common.Model
{
    public enum ViewType
    {
        SinglePage
    }
}

namespace GrapeCity.Viewer.Common.ViewModel
{
    /// <summary>ビューアの表示状態（このビューアは持たない）</summary>
    public class ViewerViewModel { }

    /// <summary>表示形式ごとの状態（このビューアは持たない）</summary>
    public class ViewTypeViewModel { }
}
