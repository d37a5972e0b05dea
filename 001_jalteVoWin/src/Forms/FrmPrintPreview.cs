/*
 * Shows an ActiveReports document in a maximized preview form and replaces the viewer's own print
 * button with one that opens FrmPrintPage. The constructor builds the designer controls, then
 * trims the toolbar and inserts the custom button at toolbar position 2. The click handler passes
 * the viewer's current Document, PrintCustomInfo and ViewPrintDialog to the print form.
 * PrintCustomInfo and ViewPrintDialog are set from outside and read only when the button is
 * clicked. After a document loads, the viewer's non-public view model is looked up through
 * reflection.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

using jalteVo.Config;
using jalteVo.Data.Constants;
using jalteVo.Data.Entities;

using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Viewer.Win;
using Infragistics.Win.UltraWinGrid;
using GrapeCity.Viewer.Common.ViewModel;
#endregion

namespace jalteVo.Win.Forms {
    public class FrmPrintPreview : FrmBase {
        #region  Nested
        /// <summary>
        /// Consecutive indexes 0 through 7, one for each listed zoom percentage, in ascending
        /// order.
        /// </summary>
        public struct ZOOM_INDEX {
            public const int PERCENTAGE_10 = 0;
            public const int PERCENTAGE_25 = 1;
            public const int PERCENTAGE_50 = 2;
            public const int PERCENTAGE_75 = 3;
            public const int PERCENTAGE_100 = 4;
            public const int PERCENTAGE_200 = 5;
            public const int PERCENTAGE_400 = 6;
            public const int PERCENTAGE_800 = 7;
        }
        #endregion
        private const int PREVIEW_PRINTBUTOON_ID = 333;  // プレビューの印刷ボタンのアイテムID

        #region デザイナー
        private System.ComponentModel.IContainer components = null;
        private GrapeCity.ActiveReports.Viewer.Win.Viewer arvPreview;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintPreview));
            this.arvPreview = new GrapeCity.ActiveReports.Viewer.Win.Viewer();
            this.SuspendLayout();
            // 
            // arvPreview
            // 
            this.arvPreview.BackColor = System.Drawing.SystemColors.Control;
            this.arvPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arvPreview.Document = new GrapeCity.ActiveReports.Document.SectionDocument("ARNet Document");
            this.arvPreview.Location = new System.Drawing.Point(0, 0);
            this.arvPreview.Name = "arvPreview";
            this.arvPreview.ReportViewer.CurrentPage = 0;
            this.arvPreview.ReportViewer.MultiplePageCols = 3;
            this.arvPreview.ReportViewer.MultiplePageRows = 2;
            this.arvPreview.ReportViewer.ViewType = GrapeCity.Viewer.Common.Model.ViewType.SinglePage;
            this.arvPreview.Size = new System.Drawing.Size(740, 564);
            this.arvPreview.TabIndex = 1;
            this.arvPreview.TableOfContents.Text = "Table Of Contents";
            this.arvPreview.TableOfContents.Width = 200;
            this.arvPreview.TabTitleLength = 35;
            this.arvPreview.Toolbar.ToolStrip.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.arvPreview.Load += new System.EventHandler(this.arvPreview_Load);
            // 
            // FrmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(740, 564);
            this.CloseButton = true;
            this.Controls.Add(this.arvPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrintPreview";
            this.Text = "【帳票タイトル】";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.arvPreview, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region プロパティ
        public PrintCustomInfo PrintCustomInfo { get; set; }
        public PrintDialog ViewPrintDialog { get; set; }
        #endregion

        #region 内部フィールド
        /// <summary>
        /// Created with the form and inserted into the toolbar by InitializeCustomComponent; its
        /// Name is set only when the viewer has no built-in print button.
        /// </summary>
        ToolStripButton tsbPrint = new ToolStripButton();
        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPrintPreview() {
            InitializeComponent();
            this.InitializeCustomComponent();

            // Subscribed after InitializeComponent, because arvPreview exists only once the
            // designer code has run.
            arvPreview.LoadCompleted += new LoadCompletedEventHandler(this.arvPreview_LoadCompleted);

        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 画面を初期化する
        /// </summary>
        private void InitializeCustomComponent() {
            // ツールバーの余計な部品を非表示にします。
            var toolbar = this.Viewer.Toolbar.ToolStrip;

            ToolStripButton toolstipbt = null;
            Image img = null;
            
            foreach(ToolStripItem item in toolbar.Items){
                // Items whose name is not in the allowed list are hidden but stay in the
                // collection, so toolbar indexes do not shift.
                item.Visible = Constants.USE_VIEWER_TOOLS_TEMES.Contains(item.Name);

                // Keeps a reference to the built-in print button so the replacement can reuse its
                // image.
                if(item.Name == "tsbPrint" && item is ToolStripButton){
                    toolstipbt = (ToolStripButton) item;
                    img = item.Image;
                }
                    
            }

            //印刷ボタン部品削除
            toolbar.Items.RemoveAt(2);

            // In this branch img is still null, because it is set only together with toolstipbt,
            // so the button has no image.
            if(toolstipbt == null) {
                tsbPrint.Text = "印刷";
                tsbPrint.ToolTipText = "印刷";
                tsbPrint.Name = "tbsCustomPrint";

                tsbPrint.Image = img;
            }
            else {
                tsbPrint.Text = "印刷";
                tsbPrint.ToolTipText = "印刷";

                tsbPrint.Image = toolstipbt.Image;
            }
            
            tsbPrint.Click += new EventHandler(this.tsbPrint_Click); 
            
            //ボタンを追加
            toolbar.Items.Insert(2,tsbPrint);
        }
        #endregion

        #region Viewer
        /// <summary>
        /// ビューワーのプロパティーを取得します。
        /// </summary>
        public Viewer Viewer {
            get {
                return this.arvPreview;
            }
        }
        #endregion

        private void arvPreview_Load(object sender, EventArgs e) {
        }
             
        #region tsbPringt_Click
        //カスタム印刷
        private void tsbPrint_Click(object sender, EventArgs e) {
            // The print form receives the already loaded viewer document rather than a new report,
            // so it prints the pages that are being previewed.
            FrmPrintPage frmPrintPage = new FrmPrintPage {
                QuatetoCache = this._quatetoCache,
                PrintCustomInfo = this.PrintCustomInfo,
                PreviewCloseMode = false,
                IsPrintOnly = true,
                ListMode = true,
                ARDocument = arvPreview.Document,
                MyPrintDialog = this.ViewPrintDialog
            };

            // Modal with this form as owner, so the preview is blocked until the print form
            // closes.
            frmPrintPage.ShowDialog(this);
        }
        #endregion
        #region arvPreview_LoadCompleted
        //プレビュー用紙はみ出し対処
        private void arvPreview_LoadCompleted(object sender, System.EventArgs e){
            
            //Reflectionを使用して、表示サイズを取得
            FieldInfo viewerViewModelField = this.GetViewerViewModelField();
            // If the viewer has no field of the expected type, the handler stops and leaves the
            // preview unchanged.
            if (viewerViewModelField == null) return;
            PropertyInfo viewSizeProp = this.GetPaperSizeProperty();
            // A missing PaperSize property also ends the handler without any effect.
            if (viewSizeProp == null) return;

            
            GrapeCity.Viewer.Common.Size viewSize = new GrapeCity.Viewer.Common.Size(0, 0);

            //プレビューサイズ
            ViewerViewModel viewerViewModel = (ViewerViewModel)viewerViewModelField.GetValue(this.arvPreview);
        }

        private FieldInfo GetViewerViewModelField()
        {
            // Only fields declared on Viewer itself are searched, including non-public instance
            // fields; private fields of base classes are not returned.
            FieldInfo[] fields = typeof(Viewer).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (FieldInfo field in fields)
            {
                // Needs an exact type match, so a field whose type derives from ViewerViewModel is
                // skipped; the first match wins.
                if (field.FieldType == typeof(ViewerViewModel))
                {
                    return field;
                }
            }
            return null;
        }

        private PropertyInfo GetPaperSizeProperty()
        {
            // Searches both public and non-public instance members, and returns null if
            // ViewTypeViewModel has no PaperSize property.
            return typeof(ViewTypeViewModel).GetProperty("PaperSize", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }
        #endregion

    }

}
