namespace jalteVo.Win.Reports
{
    public partial class RptSyuan2
    {
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox JIGEN_NAME;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox BASE_BOX;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox HEADER_KOUMOKU;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox OUTPUT_DATE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox MAKER_POS;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox SYUAN_TEXT;
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader;
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox SYUAN_CLASS;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptSyuan2));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.JIGEN_NAME = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.BASE_BOX = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.groupHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.HEADER_KOUMOKU = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.OUTPUT_DATE = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.MAKER_POS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.SYUAN_TEXT = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape3 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.groupFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.reportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.SYUAN_CLASS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.JIGEN_NAME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEADER_KOUMOKU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OUTPUT_DATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SYUAN_TEXT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SYUAN_CLASS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.JIGEN_NAME,
            this.BASE_BOX});
            this.detail.Height = 0.984252F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // JIGEN_NAME
            // 
            this.JIGEN_NAME.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.JIGEN_NAME.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.JIGEN_NAME.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.JIGEN_NAME.CanGrow = false;
            this.JIGEN_NAME.DataField = "JIGEN_NAME";
            this.JIGEN_NAME.Height = 0.984252F;
            this.JIGEN_NAME.Left = 0F;
            this.JIGEN_NAME.Name = "JIGEN_NAME";
            this.JIGEN_NAME.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 2, 2, 2);
            this.JIGEN_NAME.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 1";
            this.JIGEN_NAME.Text = "1";
            this.JIGEN_NAME.Top = 0F;
            this.JIGEN_NAME.Width = 0.2362205F;
            // 
            // BASE_BOX
            // 
            this.BASE_BOX.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.CanGrow = false;
            this.BASE_BOX.Height = 0.9842521F;
            this.BASE_BOX.Left = 0.472441F;
            this.BASE_BOX.Name = "BASE_BOX";
            this.BASE_BOX.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 1";
            this.BASE_BOX.Text = "国語";
            this.BASE_BOX.Top = 0F;
            this.BASE_BOX.Visible = false;
            this.BASE_BOX.Width = 1.377953F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader
            // 
            this.groupHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label1,
            this.HEADER_KOUMOKU,
            this.OUTPUT_DATE,
            this.MAKER_POS,
            this.SYUAN_TEXT,
            this.shape1,
            this.shape2,
            this.shape3,
            this.SYUAN_CLASS});
            this.groupHeader.Height = 1.755906F;
            this.groupHeader.Name = "groupHeader";
            // 
            // label1
            // 
            this.label1.Height = 0.1464567F;
            this.label1.HyperLink = null;
            this.label1.Left = 5.893701F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: ＭＳ 明朝; font-size: 8.25pt; text-align: center; vertical-align: middle; white-space: nowrap; ddo-wrap-mode: nowrap";
            this.label1.Text = "検印";
            this.label1.Top = 0F;
            this.label1.Width = 1.65315F;
            // 
            // HEADER_KOUMOKU
            // 
            this.HEADER_KOUMOKU.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEADER_KOUMOKU.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEADER_KOUMOKU.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEADER_KOUMOKU.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEADER_KOUMOKU.CanGrow = false;
            this.HEADER_KOUMOKU.Height = 0.984252F;
            this.HEADER_KOUMOKU.Left = 0F;
            this.HEADER_KOUMOKU.Name = "HEADER_KOUMOKU";
            this.HEADER_KOUMOKU.Padding = new GrapeCity.ActiveReports.PaddingEx(3, 3, 3, 3);
            this.HEADER_KOUMOKU.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 1";
            this.HEADER_KOUMOKU.Text = "行事";
            this.HEADER_KOUMOKU.Top = 0.7716536F;
            this.HEADER_KOUMOKU.Width = 0.472441F;
            // 
            // OUTPUT_DATE
            // 
            this.OUTPUT_DATE.Height = 0.1875F;
            this.OUTPUT_DATE.Left = 0F;
            this.OUTPUT_DATE.Name = "OUTPUT_DATE";
            this.OUTPUT_DATE.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: left; vertical-align: middle; ddo-char-set: 1";
            this.OUTPUT_DATE.Text = "出力日：2011/03/25";
            this.OUTPUT_DATE.Top = 0.4937008F;
            this.OUTPUT_DATE.Width = 1.979281F;
            // 
            // MAKER_POS
            // 
            this.MAKER_POS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.CanGrow = false;
            this.MAKER_POS.Height = 0.1688976F;
            this.MAKER_POS.Left = 0F;
            this.MAKER_POS.MultiLine = false;
            this.MAKER_POS.Name = "MAKER_POS";
            this.MAKER_POS.Style = "background-color: Red; font-size: 10pt; text-align: center; vertical-align: middle; white-space: inherit; ddo-font-vertical: none";
            this.MAKER_POS.Text = "位置";
            this.MAKER_POS.Top = 0.9137796F;
            this.MAKER_POS.Visible = false;
            this.MAKER_POS.Width = 0.7460632F;
            // 
            // SYUAN_TEXT
            // 
            this.SYUAN_TEXT.Height = 0.1968504F;
            this.SYUAN_TEXT.Left = 0F;
            this.SYUAN_TEXT.Name = "SYUAN_TEXT";
            this.SYUAN_TEXT.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: left; vertical-align: middle; ddo-char-set: 1";
            this.SYUAN_TEXT.Text = "第12週　週案";
            this.SYUAN_TEXT.Top = 0.2358268F;
            this.SYUAN_TEXT.Width = 3.490158F;
            // 
            // shape1
            // 
            this.shape1.Height = 0.472441F;
            this.shape1.Left = 7.074804F;
            this.shape1.LineWeight = 2F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = 9.999999F;
            this.shape1.Top = 0.1476378F;
            this.shape1.Width = 0.472441F;
            // 
            // shape2
            // 
            this.shape2.Height = 0.472441F;
            this.shape2.Left = 6.484252F;
            this.shape2.LineWeight = 2F;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = 9.999999F;
            this.shape2.Top = 0.1476378F;
            this.shape2.Width = 0.472441F;
            // 
            // shape3
            // 
            this.shape3.Height = 0.472441F;
            this.shape3.Left = 5.893702F;
            this.shape3.LineWeight = 2F;
            this.shape3.Name = "shape3";
            this.shape3.RoundingRadius = 9.999999F;
            this.shape3.Top = 0.1476378F;
            this.shape3.Width = 0.472441F;
            // 
            // groupFooter
            // 
            this.groupFooter.Height = 0F;
            this.groupFooter.Name = "groupFooter";
            // 
            // reportHeader
            // 
            this.reportHeader.Height = 0F;
            this.reportHeader.Name = "reportHeader";
            // 
            // reportFooter
            // 
            this.reportFooter.Height = 0.7874016F;
            this.reportFooter.Name = "reportFooter";
            // 
            // SYUAN_CLASS
            // 
            this.SYUAN_CLASS.Height = 0.1875F;
            this.SYUAN_CLASS.Left = 0F;
            this.SYUAN_CLASS.Name = "SYUAN_CLASS";
            this.SYUAN_CLASS.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: left; vertical-align: middle; ddo-char-set: 1";
            this.SYUAN_CLASS.Text = "1年2組　見本太郎";
            this.SYUAN_CLASS.Top = 0F;
            this.SYUAN_CLASS.Width = 1.979281F;
            // 
            // RptSyuan2
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.3937008F;
            this.PageSettings.Margins.Left = 0.3937008F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0.7874016F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 7.546851F;
            this.Sections.Add(this.reportHeader);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.JIGEN_NAME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEADER_KOUMOKU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OUTPUT_DATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SYUAN_TEXT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SYUAN_CLASS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
