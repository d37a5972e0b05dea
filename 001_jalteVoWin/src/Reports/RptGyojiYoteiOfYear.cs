/*
 * Builds a landscape A3 annual event schedule as an ActiveReports section report whose twelve
 * month columns, April through March, are generated in code rather than in the designer. The
 * constructor lays out the fixed sections and hidden template boxes. CreateReportObject must then
 * be called before data binding: it clones BASE_BOX into header labels in the group header and
 * bound cells in the detail section, advancing _leftPos as each visible column is placed. While
 * rendering, detail_Format reads each month's hidden holiday flag and tints that month's weekday
 * and event cells for the current row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using jalteVo.Config;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;
using DDCssLib;

namespace jalteVo.Win.Reports
{
    public partial class RptGyojiYoteiOfYear : SectionReport
    {
        #region "メンバー"

        /// <summary>はなまるキャッシュ</summary>
        private QuatetoCache _quatetoCache = QuatetoCache.GetInstance();

        /// <summary>行</summary>
        private int m_Row = 0;

        /// <summary>テキストボックスの数</summary>
        private int _colsOfautoWidth;

        /// <summary>左位置</summary>
        private float _leftPos = 1;

        /// <summary>ヘッダーの左位置</summary>
        private float _headerLeftPos;

        /// <summary>topの位置</summary>
        private float _topPos;

        /// <summary>初期値の幅</summary>
        private float _defaultWidth;

        /// <summary>4月～3月の順番で並んで表示するための月の日本語配列</summary>
        private string[] _monthJp = new string[] { "４月", "5月", "６月", "７月", "８月", "９月", "１０月", "１１月", "１２月", "１月", "２月", "３月" };

        /// <summary>曜日の日本語配列</summary>
        private string[] _weeksJp = new string[] { "月", "火", "水", "木", "金", "土", "日" };

        /// <summary>フォーム共通加工ロジック</summary>
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>レポートベース加工ロジック</summary>
        private ReportBaseLogic ReportBaseLogic = new ReportBaseLogic();

        /// <summary>週案月案出力ロジック</summary>
        private SyuanGetuanOutputLogic SyuanGetuanOutputLogic = new SyuanGetuanOutputLogic();

        private const float TUKI_WIDTH = 0.315F;
        private const float KANTEN_WIDTH = 0.320F;
        private const float ROW_HEIGHT = 0.500F;
        private const float KANTEN_COUNT = 6F;
        private const float KANTEN_DEF = 3F;
        private const float MAX_TUKI = 7F;

        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeader;
        private GroupFooter groupFooter;
        /// <summary>
        /// MAKER_POS, HEAD_DUMMY and BASE_BOX stay hidden. CreateReportObject takes MAKER_POS.Left
        /// as the starting x, HEAD_DUMMY.Height as the header cell height, and BASE_BOX as both the
        /// template and the height for detail cells.
        /// </summary>
        private TextBox MAKER_POS;
        private TextBox HEAD_DUMMY;
        private TextBox BASE_BOX;
        private Label SealLabel;
        private Shape Seal1;
        private Shape Seal2;
        private Shape Seal3;
        private TextBox KYUJITU_FLG;
        private TextBox YOTEI_TITLE;
        private TextBox CAPTION_NENDO;
        #endregion
        #region "Disposed"
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion
        #region "ActiveReports デザイナで生成されたコード"
        /// <summary>
        /// Creates a page header with the title, a fiscal-year caption and three seal shapes, a
        /// group header and detail section holding only hidden templates, and zero-height group and
        /// page footers. It also hooks detail.Format to detail_Format, so the holiday colouring
        /// runs for each detail record.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptGyojiYoteiOfYear));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.SealLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Seal1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.Seal2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.Seal3 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.YOTEI_TITLE = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.BASE_BOX = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.KYUJITU_FLG = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.groupHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.HEAD_DUMMY = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.MAKER_POS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.CAPTION_NENDO = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.SealLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YOTEI_TITLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KYUJITU_FLG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEAD_DUMMY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CAPTION_NENDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            //
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.SealLabel,
            this.Seal1,
            this.Seal2,
            this.Seal3,
            this.YOTEI_TITLE,
            this.CAPTION_NENDO});
            this.pageHeader.Height = 0.7645833F;
            this.pageHeader.Name = "pageHeader";
            // 
            // SealLabel
            // 
            this.SealLabel.Height = 0.1464567F;
            this.SealLabel.HyperLink = null;
            this.SealLabel.Left = 5.893701F;
            this.SealLabel.Name = "SealLabel";
            this.SealLabel.Style = "font-family: ＭＳ 明朝; font-size: 8.25pt; text-align: center; vertical-align: mid" +
                "dle; white-space: nowrap; ddo-wrap-mode: nowrap";
            this.SealLabel.Text = "検印";
            this.SealLabel.Top = 0F;
            this.SealLabel.Width = 1.65315F;
            // 
            // Seal1
            // 
            this.Seal1.Height = 0.472441F;
            this.Seal1.Left = 5.893702F;
            this.Seal1.LineWeight = 2F;
            this.Seal1.Name = "Seal1";
            this.Seal1.RoundingRadius = 9.999999F;
            this.Seal1.Top = 0.1476869F;
            this.Seal1.Width = 0.472441F;
            // 
            // Seal2
            // 
            this.Seal2.Height = 0.472441F;
            this.Seal2.Left = 6.484252F;
            this.Seal2.LineWeight = 2F;
            this.Seal2.Name = "Seal2";
            this.Seal2.RoundingRadius = 9.999999F;
            this.Seal2.Top = 0.1476869F;
            this.Seal2.Width = 0.472441F;
            // 
            // Seal3
            // 
            this.Seal3.Height = 0.472441F;
            this.Seal3.Left = 7.074805F;
            this.Seal3.LineWeight = 2F;
            this.Seal3.Name = "Seal3";
            this.Seal3.RoundingRadius = 9.999999F;
            this.Seal3.Top = 0.1476869F;
            this.Seal3.Width = 0.472441F;
            // 
            // YOTEI_TITLE
            // 
            this.YOTEI_TITLE.Height = 0.3051181F;
            this.YOTEI_TITLE.Left = 1.986614F;
            this.YOTEI_TITLE.Name = "YOTEI_TITLE";
            this.YOTEI_TITLE.Style = "font-family: ＭＳ 明朝; font-size: 14.25pt; text-align: center; vertical-align: mi" +
                "ddle; ddo-char-set: 128";
            this.YOTEI_TITLE.Text = "年　間　行　事　予　定　表";
            this.YOTEI_TITLE.Top = 0.1464567F;
            this.YOTEI_TITLE.Width = 3.490158F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.BASE_BOX,
            this.KYUJITU_FLG});
            this.detail.Height = 0.3110236F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // BASE_BOX
            // 
            this.BASE_BOX.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.CanGrow = false;
            this.BASE_BOX.Height = 0.3110236F;
            this.BASE_BOX.Left = 5.320867F;
            this.BASE_BOX.Name = "BASE_BOX";
            this.BASE_BOX.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle" +
                "";
            this.BASE_BOX.Text = "国語";
            this.BASE_BOX.Top = 0F;
            this.BASE_BOX.Visible = false;
            this.BASE_BOX.Width = 0.5728347F;
            // 
            // KYUJITU_FLG
            // 
            this.KYUJITU_FLG.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.KYUJITU_FLG.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.KYUJITU_FLG.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.KYUJITU_FLG.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.KYUJITU_FLG.CanGrow = false;
            this.KYUJITU_FLG.DataField = "KYUJITU_FLG";
            this.KYUJITU_FLG.Height = 0.3149606F;
            this.KYUJITU_FLG.Left = 5.905512F;
            this.KYUJITU_FLG.Name = "KYUJITU_FLG";
            this.KYUJITU_FLG.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle" +
                "";
            this.KYUJITU_FLG.Text = "休日フラグ";
            this.KYUJITU_FLG.Top = 0F;
            this.KYUJITU_FLG.Visible = false;
            this.KYUJITU_FLG.Width = 0.7086611F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader
            // 
            this.groupHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.HEAD_DUMMY,
            this.MAKER_POS});
            this.groupHeader.Height = 0.3149606F;
            this.groupHeader.Name = "groupHeader";
            // 
            // HEAD_DUMMY
            // 
            this.HEAD_DUMMY.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEAD_DUMMY.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEAD_DUMMY.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEAD_DUMMY.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEAD_DUMMY.CanGrow = false;
            this.HEAD_DUMMY.Height = 0.3149606F;
            this.HEAD_DUMMY.Left = 0F;
            this.HEAD_DUMMY.Name = "HEAD_DUMMY";
            this.HEAD_DUMMY.Style = "background-color: LemonChiffon; font-family: ＭＳ 明朝; font-size: 18pt; text-alig" +
                "n: center; vertical-align: middle";
            this.HEAD_DUMMY.Text = null;
            this.HEAD_DUMMY.Top = 0F;
            this.HEAD_DUMMY.Visible = false;
            this.HEAD_DUMMY.Width = 0.984252F;
            // 
            // MAKER_POS
            // 
            this.MAKER_POS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.CanGrow = false;
            this.MAKER_POS.Height = 0.1688976F;
            this.MAKER_POS.Left = 0.07874016F;
            this.MAKER_POS.MultiLine = false;
            this.MAKER_POS.Name = "MAKER_POS";
            this.MAKER_POS.Style = "background-color: Red; font-size: 10pt; text-align: center; vertical-align: middl" +
                "e; white-space: inherit; ddo-font-vertical: none";
            this.MAKER_POS.Text = "位置";
            this.MAKER_POS.Top = 0F;
            this.MAKER_POS.Visible = false;
            this.MAKER_POS.Width = 0.7460632F;
            // 
            // groupFooter
            // 
            this.groupFooter.Height = 0F;
            this.groupFooter.Name = "groupFooter";
            // 
            // CAPTION_NENDO
            // 
            this.CAPTION_NENDO.Height = 0.3051181F;
            this.CAPTION_NENDO.Left = 0.1665355F;
            this.CAPTION_NENDO.Name = "CAPTION_NENDO";
            this.CAPTION_NENDO.Style = "font-family: ＭＳ 明朝; font-size: 14.25pt; text-align: left; vertical-align: midd" +
                "le; ddo-char-set: 128";
            this.CAPTION_NENDO.Text = "2018年";
            this.CAPTION_NENDO.Top = 0.1476378F;
            this.CAPTION_NENDO.Width = 1.040158F;
            // 
            // RptGyojiYoteiOfYear
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.3937008F;
            this.PageSettings.Margins.Left = 0.3937008F;
            this.PageSettings.Margins.Right = 0.3937008F;
            this.PageSettings.Margins.Top = 0.3937008F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
            this.PageSettings.PaperHeight = 16.53543F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A3;
            this.PageSettings.PaperWidth = 11.69291F;
            this.PrintWidth = 16.53543F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; colo" +
                        "r: Black; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.SealLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YOTEI_TITLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KYUJITU_FLG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEAD_DUMMY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CAPTION_NENDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        public bool IsReduce { get; set; }

        public string TitleName { get; set; }

        #region "コンストラクタ"
        /// <summary>
        /// InitializeComponent must run here, because CreateReportObject uses the seal fields and
        /// looks up YOTEI_TITLE, CAPTION_NENDO and the templates in the section control
        /// collections.
        /// </summary>
        public RptGyojiYoteiOfYear()
        {
            InitializeComponent();
        }

        /// <summary>
        /// レポートにバインドする前に、レポートの列を初期化しておく
        /// </summary>
        public void CreateReportObject(string selYear, CurrentSettingValues setting)
        {
            //--
            string titleYear = string.Format("{0}年度", selYear);
            string titleCaption = "年　間　行　事　予　定　表";

            // width is the size of each date column and of each month's weekday cell. yearColWidth
            // is the full span of one month band, weekday cell included.
            float left = CmToInch(0.8f);
            float width = CmToInch(0.8f);
            float yearColWidth = CmToInch(3.08f);

            ((TextBox)pageHeader.Controls["YOTEI_TITLE"]).Text = titleCaption;
            ((TextBox)pageHeader.Controls["CAPTION_NENDO"]).Text = titleYear;

            // paperWidthsize is the landscape A3 width given in centimetres. maxPrintPos and the
            // later PrintWidth both sit 2 cm inside it.
            float paperWidthsize = CmToInch(42F);
            float maxPrintPos = paperWidthsize - CmToInch(2f); //20120624 明朝体にしたので　座席表と同様に調整する。

            Seal1.Left = maxPrintPos - ((Seal1.Width * 3f) + CmToInch(0.3f) * 2f);
            Seal2.Left = maxPrintPos - ((Seal1.Width * 2f) + CmToInch(0.3f) * 1f);
            Seal3.Left = maxPrintPos - (Seal1.Width);
            SealLabel.Left = Seal1.Left;
            ((TextBox)pageHeader.Controls["YOTEI_TITLE"]).Left = (paperWidthsize / 2f) - (((TextBox)pageHeader.Controls["YOTEI_TITLE"]).Width / 2f);
            PageSettings.PaperKind = PaperKind.A3;
            PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;

            // Columns start at the hidden MAKER_POS box's left edge, which overrides the field's
            // initial value of 1. _leftPos grows by width for each date column and by yearColWidth
            // for each month, so after the loop it equals MAKER_POS.Left + 3 × width + 12 ×
            // yearColWidth.
            _leftPos = MAKER_POS.Left;

            //--ヘッダ日付の追加
            TextBox head_col_text = null;

            // Each generated box is filled from BASE_BOX and its border through CopyFromObject
            // with this list. Its name, position, size, colour and binding are then set explicitly
            // below.
            string[] copyCols = new string[] { "Name" };

            // The loop makes thirteen passes. Passes 0–11 each add one month band, and pass 12
            // adds only the trailing date column, because the month block is guarded by i < 12.
            // The suffix i + 4 runs from 4 (April) to 15 (March), so January is 13, not 1, and
            // detail_Format must use the same numbering.
            for (int i = 0; i < 13; i++)
            {
                //日付列は4月・10月の前と最後に入れる。
                switch (i)
                {
                    // Date columns go before April (i = 0), before October (i = 6) and after March
                    // (i = 12). They are named HEAD_DAY_4/DAY_4, HEAD_DAY_10/DAY_10 and
                    // HEAD_DAY_16/DAY_16.
                    case 0:
                    case 6:
                    case 12:
                        //--
                        //ヘッダ部日付
                        //- Begin
                        head_col_text = new TextBox();
                        head_col_text.CopyFromObject(BASE_BOX, copyCols);
                        head_col_text.Border.CopyFromObject(BASE_BOX.Border, copyCols);

                        head_col_text.Name = "HEAD_DAY_" + (i + 4).ToString();
                        head_col_text.Top = 0F;
                        head_col_text.Left = this._leftPos;
                        head_col_text.Width = width;
                        head_col_text.Height = this.HEAD_DUMMY.Height;
                        head_col_text.BackColor = System.Drawing.Color.LightCyan;
                        head_col_text.Visible = true;
                        head_col_text.Alignment = TextAlignment.Center;
                        head_col_text.Padding = new PaddingEx(1, 1, 1, 1);
                        head_col_text.Text = "日付";

                        this.groupHeader.Controls.Add(head_col_text);
                        //- End

                        //--明細部日付
                        //- Begin
                        head_col_text = new TextBox();
                        head_col_text.CopyFromObject(BASE_BOX, copyCols);
                        head_col_text.Border.CopyFromObject(BASE_BOX.Border, copyCols);

                        head_col_text.Name = "DAY_" + (i + 4).ToString();
                        // Each of the three date cells binds to the DAY_4 field, so all three show
                        // that field's value for the row.
                        head_col_text.DataField = "DAY_4";
                        head_col_text.Top = 0F;
                        head_col_text.Left = this._leftPos;
                        head_col_text.Width = width;
                        head_col_text.Height = this.BASE_BOX.Height;
                        head_col_text.BackColor = System.Drawing.Color.Transparent;
                        head_col_text.Visible = true;
                        head_col_text.Alignment = TextAlignment.Center;
                        head_col_text.Padding = new PaddingEx(1, 1, 1, 1);
                        this.detail.Controls.Add(head_col_text);
                        //- End

                        _leftPos += head_col_text.Width;
                        break;
                }

                //--休日時の背景色対応で、日付順に処理するため
                if (i < 12)
                {
                    //--予定行事に入っている年間行事の行を対応するため
                    //- Begin
                    head_col_text = new TextBox();
                    // IS_USE_n and KYUJITU_FLG_n are hidden, zero-sized and placed at 0, so they
                    // take no room and leave _leftPos unchanged. They carry the bound field values
                    // on the row, and detail_Format reads the Text of KYUJITU_FLG_n.
                    head_col_text.CopyFromObject(BASE_BOX, copyCols);
                    head_col_text.Border.CopyFromObject(BASE_BOX.Border, copyCols);

                    head_col_text.Name = "IS_USE_" + (i + 4).ToString();
                    head_col_text.DataField = head_col_text.Name;
                    head_col_text.Top = 0F;
                    head_col_text.Left = 0;
                    head_col_text.Width = 0;
                    head_col_text.Height = 0;
                    head_col_text.Visible = false;

                    this.detail.Controls.Add(head_col_text);
                    //- End

                    //--休日対応
                    //- Begin
                    head_col_text = new TextBox();
                    head_col_text.CopyFromObject(BASE_BOX, copyCols);
                    head_col_text.Border.CopyFromObject(BASE_BOX.Border, copyCols);

                    head_col_text.Name = "KYUJITU_FLG_" + (i + 4).ToString();
                    head_col_text.DataField = head_col_text.Name;
                    head_col_text.Top = 0F;
                    head_col_text.Left = 0;
                    head_col_text.Width = 0;
                    head_col_text.Height = 0;
                    head_col_text.Visible = false;

                    this.detail.Controls.Add(head_col_text);
                    //- End

                    //--行事予定月行
                    //- Begin
                    //--見出し
                    head_col_text = new TextBox();
                    head_col_text.CopyFromObject(BASE_BOX, copyCols);
                    head_col_text.Border.CopyFromObject(BASE_BOX.Border, copyCols);

                    head_col_text.Name = "HEAD_MONTH_" + (i + 4).ToString();
                    head_col_text.Top = 0F;
                    head_col_text.Left = this._leftPos;
                    head_col_text.Width = yearColWidth;
                    head_col_text.Height = this.HEAD_DUMMY.Height;
                    head_col_text.BackColor = System.Drawing.Color.LightCyan;
                    head_col_text.Visible = true;
                    head_col_text.Alignment = TextAlignment.Center;
                    head_col_text.Padding = new PaddingEx(1, 1, 1, 1);
                    // _monthJp is ordered April first, so index i matches the i + 4 suffix. The
                    // month heading spans the whole band, covering the weekday and event cells
                    // together.
                    head_col_text.Text = this._monthJp[i];

                    this.groupHeader.Controls.Add(head_col_text);

                    //--明細
                    head_col_text = new TextBox();
                    head_col_text.CopyFromObject(BASE_BOX, copyCols);
                    head_col_text.Border.CopyFromObject(BASE_BOX.Border, copyCols);

                    head_col_text.Name = "WEEK_" + (i + 4).ToString();
                    head_col_text.DataField = head_col_text.Name;
                    head_col_text.Top = 0F;
                    head_col_text.Left = this._leftPos;
                    head_col_text.Width = width;
                    head_col_text.Height = this.BASE_BOX.Height;
                    head_col_text.BackColor = System.Drawing.Color.White;
                    head_col_text.Visible = true;
                    head_col_text.Alignment = TextAlignment.Center;
                    head_col_text.Padding = new PaddingEx(1, 1, 1, 1);
                    this.detail.Controls.Add(head_col_text);
                    //- End
                    //- Begin
                    //--明細
                    head_col_text = new TextBox();
                    head_col_text.CopyFromObject(BASE_BOX, copyCols);
                    head_col_text.Border.CopyFromObject(BASE_BOX.Border, copyCols);

                    head_col_text.Name = "GYOJI_YOTEI_" + (i + 4).ToString();
                    head_col_text.DataField = head_col_text.Name;
                    head_col_text.Top = 0F;
                    // The event cell starts right after the weekday cell and fills the rest of the
                    // band. Because the band stays fixed at yearColWidth, widening width narrows
                    // this cell rather than shifting later columns.
                    head_col_text.Left = this._leftPos + width;
                    head_col_text.Width = yearColWidth - width;
                    head_col_text.Height = this.BASE_BOX.Height;
                    head_col_text.BackColor = System.Drawing.Color.White;
                    head_col_text.Visible = true;
                    head_col_text.Alignment = TextAlignment.Left;
                    head_col_text.ShrinkToFit = true;// 文字数により文字を調整
                    this.detail.Controls.Add(head_col_text);
                    //- End

                    _leftPos += head_col_text.Width + width;

                }
            }

            // PrintWidth comes from the paper size, not from _leftPos, so changing column widths
            // does not resize the printable area. The total column span has to stay inside it.
            PrintWidth = paperWidthsize - CmToInch(2f);

            //-帳票の位置を調整する。
            Seal1.Left = _leftPos - ((Seal1.Width * 3f) + CmToInch(0.3f) * 2f);
            // The seals are re-placed from the final _leftPos, replacing the positions computed
            // from maxPrintPos, so their block ends at the right edge of the last date column.
            // Seal3's right edge sits at _leftPos, Seal2 sits one seal width plus a 0.3 cm gap to
            // its left, and Seal1 one step further. The 検印 label starts at Seal1.
            Seal2.Left = _leftPos - ((Seal1.Width * 2f) + CmToInch(0.3f) * 1f);
            Seal3.Left = _leftPos - (Seal1.Width);
            SealLabel.Left = Seal1.Left;


        }
        #endregion

        #region "明細行のFormat"

        /// <summary>
        /// 明細行のFormatイベント：休日の行の背景色を変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_Format(Object sender, EventArgs e)
        {
            // Any exception inside the loop is swallowed. Months already handled keep their new
            // colour for this row, and the remaining months keep whatever colour the previous row
            // left.
            try
            {

                //--予定行事の色変更
                for (int i = 0; i < 12; i++)
                {
                    // This uses the same 4–15 suffix as CreateReportObject. The flag counts only
                    // when the bound text is exactly "True", so "true", "1" or empty text count as
                    // not a holiday.
                    string month = ((i + 4).ToString());
                    string kyujitu_Flg = ((TextBox)detail.Controls["KYUJITU_FLG_" + month]).Text;
                    bool is_kyujitu = kyujitu_Flg == "True";

                    // Both branches set the colour because the same controls render every detail
                    // row. Without the white reset, one holiday row would leave its tint on the
                    // rows after it.
                    if (is_kyujitu)
                    {
                        ((TextBox)detail.Controls["WEEK_" + month]).BackColor = Color.FromArgb(248, 203, 173);
                        ((TextBox)detail.Controls["GYOJI_YOTEI_" + month]).BackColor = Color.FromArgb(248, 203, 173);
                    }
                    else
                    {
                        ((TextBox)detail.Controls["WEEK_" + month]).BackColor = Color.White;
                        ((TextBox)detail.Controls["GYOJI_YOTEI_" + month]).BackColor = Color.White;
                    }
                }

            }
            catch
            {
            }
        }
        #endregion

    }

}
