/*
 * Builds an A4 portrait weekly timetable report with a header band (class or specialist line, week
 * text, day labels) and a repeating detail row (period cell plus one cell per weekday). Callers
 * run CreateReportObject with the current settings before the report runs. It fills the header
 * text through SetHeaderFooterData, then clones the hidden BASE_BOX template into a day label and
 * a data-bound cell for each day. These are laid left to right from MAKER_POS's left edge, shifted
 * past the HEADER_KOUMOKU column. The day count is 7 when weekends are shown and 5 otherwise.
 */
using System.Drawing;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;

namespace jalteVo.Win.Reports
{
    /// <summary>
    /// 週案
    /// </summary>
    public class RptSyuanJikanwari : SectionReport
    {

        #region フィールド

        #region 印刷設定

        #region 設定値

        /// <summary>月帯の幅</summary>
        private const float TUKI_WIDTH = 0.315f; // レポートデザイナで*4して月帯の１区画の横幅を求める

        /// <summary>校欄の幅</summary>
        private const float KANTEN_WIDTH = 0.32f; // レポートデザイナで*3して校欄の１区画の横幅を求める

        /// <summary>授業行の行幅</summary>
        private const float ROW_HEIGHT = .5f; // レポートデザイナの行Ｈで*2の値

        /// <summary>校欄の列数</summary>
        private const float KANTEN_COUNT = 6f;

        /// <summary>校欄の列数</summary>
        private const float KANTEN_DEF = 3f;

        /// <summary>最大月帯数</summary>
        private const float MAX_TUKI = 7f; // 土曜・日曜

        #endregion 設定値

        /// <summary>現在の位置値</summary>
        private int m_Row;

        /// <summary>左位置</summary>
        /// <remarks>
        /// 授業欄は関数配列で使うのでここで宣言する。
        /// </remarks>
        private float _leftPos;

        /// <summary>左位置</summary>
        private float _headerLeftPos;

        /// <summary>上位置</summary>
        private float _topPos;

        /// <summary>デフォルト幅</summary>
        private float _defaultWidth;

        #endregion 印刷設定

        #endregion フィールド

        #region プロパティ

        /// <summary>縮小</summary>
        public bool IsReduce { get; set; }

        /// <summary>帳票の印刷タイトル名</summary>
        public string TitleName { get; set; }

        #endregion プロパティ

        #region メンバ変数

        /// <summary>
        /// ハナマルクラスインスタンス
        /// </summary>
        private QuatetoCache _quatetoCache = QuatetoCache.GetInstance();

        #region 配列

        /// <summary>
        /// 日本語変換曜日
        /// </summary>
        private string[] _weeksJp = { "月", "火", "水", "木", "金", "土", "日" };

        #endregion 配列

        #region Loginクラス

        /// <summary>共通ロジック</summary>
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>レポートベースロジック</summary>
        private ReportBaseLogic ReportBaseLogic = new ReportBaseLogic();

        #endregion Loginクラス

        #endregion メンバ変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RptSyuanJikanwari()
        {
            // Creates the sections and template controls that CreateReportObject later reads for
            // positions and sizes: BASE_BOX, MAKER_POS, HEADER_KOUMOKU and JIGEN.
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region ユーザ設定メンバ関数

        /// <summary>
        /// 計画ヘッダーフッター部のデータを設定します。
        /// </summary>
        public void SetHeaderFooterData(CurrentSettingValues setting)
        {
            // SyuanMode 1 prints the class form (grade, class name, teacher); any other value
            // prints the specialist form, with subject names looked up from the shared cache.
            if (setting.SyuanMode == 1)
            {
                this.SYUAN_CLASS.Text = string.Format("{0}年{1}組 {2}", setting.GakunenCd.ToNullOrString(true), setting.ClassName, setting.TeacherName);
            }
            else
            {
                // The subject names come from the codes the shared QuatetoCache instance holds
                // when this runs, so the header reflects that cache state.
                var senkaKamokuNames = ReportBaseLogic.GetKyokaNameOfSenkaList(_quatetoCache.SENKA_KYOKA_LIST_CD);
                this.SYUAN_CLASS.Text = string.Format("{0} 専科 {1}", senkaKamokuNames, setting.TeacherName);
            }
            this.JIKANWARI_TEXT.Text = setting.SelectedTextOfWeekList;
        }

        /// <summary>
        /// 曜日ごとの列を基本列BASE_BOXを基にして作成します。
        /// </summary>
        public void CreateReportObject(CurrentSettingValues setting)
        {
            // Header text is set first; the loop below only adds columns and does not touch
            // SYUAN_CLASS or JIKANWARI_TEXT.
            this.SetHeaderFooterData(setting);

            // X位置の初期化
            this._leftPos = this.MAKER_POS.Left;
            this._headerLeftPos = this._leftPos;

            // Y位置の初期化
            this._topPos = 0f;

            // 既定の幅
            this._defaultWidth = (setting.IsDispWeekend == BOOL_YES_NO.YES) ? 0.9843f : 1.377953f;

            // 開始位置を見出しの横幅の分ずらす
            this._leftPos += this.HEADER_KOUMOKU.Width;

            // 月帯を作る
            var count = (setting.IsDispWeekend == BOOL_YES_NO.YES) ? 7 : 5;
            // The loop is 1-based, so i - 1 indexes _weeksJp: 5 days give 月 to 金, and 7 add 土 and
            // 日. The total width stays about the same: 5 × 1.377953 ≈ 6.89 and 7 × 0.9843 ≈ 6.89.
            // After the 0.5905511 header column, the row ends near 7.48, inside PrintWidth
            // 7.546851.
            for (var i = 1; i <= count; i++)
            {
                // The suffix keeps control names unique per day; for detail cells it also becomes
                // the data field name.
                var num = i.ToString();

                // 項目のベースになる列オブジェクトです。
                TextBox control = null;

                // 除外フィールドリスト
                string[] excludeFields = {
                            "Name"
                        };

                // ヘッダー
                control = new TextBox();
                // Name is excluded so the clone does not take the template's name. The template is
                // invisible, so Visible has to be set back to true below.
                control.CopyFromObject(this.BASE_BOX, excludeFields);
                control.Border.CopyFromObject(this.BASE_BOX.Border, excludeFields);
                control.Name = "HEADER_WEEK_" + num;
                // Matches HEADER_KOUMOKU's top and height, so the day labels sit in the same band
                // as the 時間 label.
                control.Top = HEADER_KOUMOKU.Top;
                control.Left = this._leftPos;
                control.Width = this._defaultWidth;
                control.Height = this.HEADER_KOUMOKU.Height;
                control.BackColor = Color.White;
                control.Visible = true;
                control.Text = this._weeksJp[i - 1];
                // Added to the group header, so the day labels print in the header band, not in
                // every detail row.
                this.groupHeader.Controls.Add(control);

                // 授業
                control = new TextBox();
                control.CopyFromObject(this.BASE_BOX, excludeFields);
                control.Border.CopyFromObject(this.BASE_BOX.Border, excludeFields);
                control.Name = "KYOKA_NAME_" + num;
                // DataField equals the name, so data columns KYOKA_NAME_1 up to KYOKA_NAME_7 feed
                // each day's cell.
                control.DataField = control.Name;
                // Uses JIGEN's top and height, so each day cell lines up with the period cell in
                // every detail row.
                control.Top = this.JIGEN.Top;
                control.Left = this._leftPos;
                control.Width = this._defaultWidth;
                control.Height = this.JIGEN.Height;
                control.BackColor = Color.White;
                control.Visible = true;
                // BASE_BOX sets no top border, so this thick top line is what separates one period
                // row from the next.
                control.Border.TopStyle = BorderLineStyle.ThickSolid;
                // Added to the detail section, so the cell repeats for each data record.
                this.detail.Controls.Add(control);

                // 左位置の調整
                this._leftPos += this._defaultWidth;
            }
        }

        #endregion ユーザ設定メンバ関数

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Designer サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.Resources.ResourceManager(typeof(RptSyuanJikanwari));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.JIGEN = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.BASE_BOX = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.groupHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.HEADER_KOUMOKU = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.MAKER_POS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.JIKANWARI_TEXT = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.SYUAN_CLASS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.JIGEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEADER_KOUMOKU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JIKANWARI_TEXT)).BeginInit();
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
            this.JIGEN,
            this.BASE_BOX});
            this.detail.Height = 0.9842521F;
            this.detail.Name = "detail";
            // 
            // JIGEN
            // 
            this.JIGEN.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.JIGEN.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.JIGEN.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.JIGEN.CanGrow = false;
            this.JIGEN.DataField = "JIGEN_VIEW";
            this.JIGEN.Height = 0.984252F;
            this.JIGEN.Left = 0F;
            this.JIGEN.Name = "JIGEN";
            this.JIGEN.Style = "font-family: ＭＳ 明朝; font-size: 9.75pt; text-align: center; vertical-align: middl" +
    "e";
            this.JIGEN.Text = "1";
            this.JIGEN.Top = 0F;
            this.JIGEN.Width = 0.5905512F;
            // 
            // BASE_BOX
            // 
            this.BASE_BOX.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.CanGrow = false;
            this.BASE_BOX.Height = 0.9842521F;
            this.BASE_BOX.Left = 0.5905512F;
            this.BASE_BOX.Name = "BASE_BOX";
            this.BASE_BOX.Style = "font-family: ＭＳ 明朝; font-size: 18pt; text-align: center; vertical-align: middl" +
    "e";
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
            this.HEADER_KOUMOKU,
            this.MAKER_POS,
            this.JIKANWARI_TEXT,
            this.SYUAN_CLASS});
            this.groupHeader.Height = 0.976378F;
            this.groupHeader.Name = "groupHeader";
            // 
            // HEADER_KOUMOKU
            // 
            this.HEADER_KOUMOKU.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEADER_KOUMOKU.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEADER_KOUMOKU.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEADER_KOUMOKU.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEADER_KOUMOKU.CanGrow = false;
            this.HEADER_KOUMOKU.Height = 0.3937008F;
            this.HEADER_KOUMOKU.Left = 0F;
            this.HEADER_KOUMOKU.Name = "HEADER_KOUMOKU";
            this.HEADER_KOUMOKU.Style = "font-family: ＭＳ 明朝; font-size: 9.75pt; text-align: center; vertical-align: middl" +
    "e";
            this.HEADER_KOUMOKU.Text = "時間";
            this.HEADER_KOUMOKU.Top = 0.5826772F;
            this.HEADER_KOUMOKU.Width = 0.5905511F;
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
            this.MAKER_POS.Style = "background-color: Red; font-size: 10pt; text-align: center; vertical-align: middl" +
    "e; white-space: inherit; ddo-font-vertical: none";
            this.MAKER_POS.Text = "位置";
            this.MAKER_POS.Top = 0.6354331F;
            this.MAKER_POS.Visible = false;
            this.MAKER_POS.Width = 0.7460632F;
            // 
            // JIKANWARI_TEXT
            // 
            this.JIKANWARI_TEXT.Height = 0.1968504F;
            this.JIKANWARI_TEXT.Left = 0F;
            this.JIKANWARI_TEXT.Name = "JIKANWARI_TEXT";
            this.JIKANWARI_TEXT.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: left; vertical-align: middle; " +
    "ddo-char-set: 1";
            this.JIKANWARI_TEXT.Text = "時間１";
            this.JIKANWARI_TEXT.Top = 0.2358268F;
            this.JIKANWARI_TEXT.Width = 3.490158F;
            // 
            // SYUAN_CLASS
            // 
            this.SYUAN_CLASS.Height = 0.1875F;
            this.SYUAN_CLASS.Left = 0F;
            this.SYUAN_CLASS.Name = "SYUAN_CLASS";
            this.SYUAN_CLASS.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: left; vertical-align: middle; " +
    "ddo-char-set: 1";
            this.SYUAN_CLASS.Text = "1年2組　佐藤一郎";
            this.SYUAN_CLASS.Top = 0F;
            this.SYUAN_CLASS.Width = 1.979281F;
            // 
            // groupFooter
            // 
            this.groupFooter.Height = 0F;
            this.groupFooter.Name = "groupFooter";
            // 
            // RptSyuanJikanwari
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
            ((System.ComponentModel.ISupportInitialize)(this.JIGEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEADER_KOUMOKU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JIKANWARI_TEXT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SYUAN_CLASS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        
        #region プライベートなフィールド

        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        /// <summary>
        /// Period column, bound to the JIGEN_VIEW data field; the day cells copy its top and
        /// height.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox JIGEN;

        /// <summary>
        /// Hidden template whose style, size and border every generated day column copies.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox BASE_BOX;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox HEADER_KOUMOKU;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter;
        /// <summary>
        /// Hidden marker; its Left is the x position where column layout starts.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox MAKER_POS;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox JIKANWARI_TEXT;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox SYUAN_CLASS;
        #endregion
    }
}
