/*
 * Builds an A4 portrait monthly events schedule with ActiveReports. The constructor lays out the
 * designer sections. The caller then invokes CreateReportObject, which fills the header title and
 * year caption and clones the hidden BASE_BOX template into three header/detail column pairs:
 * date, weekday and events. These columns are placed left to right from MAKER_POS's left edge, and
 * the events column takes whatever width is left. The three seal boxes are then shifted so the
 * last one ends at the columns' right edge. While rendering, detail_Format reads each row's hidden
 * KYUJITU_FLG value and recolours every detail text box, tinting holiday rows and resetting the
 * others to white.
 */
namespace jalteVo.Win.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;

    using GrapeCity.ActiveReports.Document;
    using DDCssLib;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;

    using jalteVo.Data.Enums;
    using jalteVo.Data;
    using jalteVo.Data.Entities;
    using jalteVo.Logic.Logics;
    using jalteVo.Logic.Extensions;

    /// <summary>
    /// Sections are rendered in the order added in InitializeComponent: page header, group header
    /// (column captions), detail (one row per record), group footer, page footer.
    /// </summary>
    public class RptGyojiYoteiOfMonth : GrapeCity.ActiveReports.SectionReport
    {
        #region Private Fields

        /// <summary>
        /// 月の最大単位桁数
        /// </summary>
        private const float TUKI_WIDTH = 0.315f; 

        /// <summary>
        /// 監の単位桁数
        /// </summary>
        private const float KANTEN_WIDTH = 0.32f;

        /// <summary>
        /// 行の高さ
        /// </summary>
        private const float ROW_HEIGHT = 0.5f;

        /// <summary>
        /// 監の最大数
        /// </summary>
        private const float KANTEN_COUNT = 6f; // 監の最大数
        
        /// <summary>
        /// 監の表示デフォルト
        /// </summary>
        private const float KANTEN_DEF = 3f; // 監の表示デフォルト

        /// <summary>
        ///  月の最大数
        /// </summary>
        private const float MAX_TUKI = 7f;

        #endregion

        #region Fields

        private int m_Row = 0;
        private int _colsOfautoWidth = 0;
        private float _headerLeftPos = 0f;
        private float _topPos = 0f;
        private float _defaultWidth;

        public bool IsReduce { get; set; }
        public string TitleName { get; set; }
        
        
        #region Singleton
        private QuatetoCache _quatetoCache = QuatetoCache.GetInstance();
        #endregion

        /// <summary>
        /// Running left coordinate in inches where the next generated column is placed; it is reset
        /// from MAKER_POS at the start of the layout and advanced by each column's width.
        /// </summary>
        private float _leftPos = 1.0f;

        private string[] _weeksJp = new[] { "月", "火", "水", "木", "金", "土", "日" };

        private FormCommonLogic FormCommonLogic = new FormCommonLogic();
        private ReportBaseLogic ReportBaseLogic = new ReportBaseLogic();
        private SyuanGetuanOutputLogic SyuanGetuanOutputLogic = new SyuanGetuanOutputLogic();
        #endregion

        #region Controls

        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox MAKER_POS;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox HEAD_DUMMY;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox BASE_BOX;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox YOTEI_TITLE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox CAPTION_NENDO;
        private GrapeCity.ActiveReports.SectionReportModel.Label SealLabel;
        private GrapeCity.ActiveReports.SectionReportModel.Shape Seal1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape Seal2;
        private GrapeCity.ActiveReports.SectionReportModel.Shape Seal3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox KYUJITU_FLG;

        #endregion
        

        #region Constructor

        /// <summary>
        /// InitializeComponent must run here because CreateReportObject reads BASE_BOX, HEAD_DUMMY,
        /// MAKER_POS and the seal shapes that it creates.
        /// </summary>
        public RptGyojiYoteiOfMonth()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 月行事予定表を作成する
        /// </summary>
        /// <param name="selYear">指定年</param>
        /// <param name="setting">現在の設定値</param>
        public void CreateReportObject(string selYear, CurrentSettingValues setting)
        {
            // selYear is only formatted into text and never parsed, so "2018" gives "2018年度"; the
            // title embeds setting.TukiCd through ToString.
            string nendoTitle = string.Format("{0}年度", selYear);
            //ヘッダタイトル
            string title = string.Format("{0}　月　行　事　予　定　表", setting.TukiCd.ToString());
            ((TextBox)(this.pageHeader.Controls["YOTEI_TITLE"])).Text = title;
            ((TextBox)(this.pageHeader.Controls["CAPTION_NENDO"])).Text = nendoTitle;

            // maxControlLeft tracks the width still free for columns: 8.27 minus 2.1 cm (about
            // 0.827 in) leaves about 7.443 in before any column is placed.
            float printWidth = 8.27f; // A4ポートレイト幅(インチ)
            float maxControlLeft = printWidth - GrapeCity.ActiveReports.SectionReport.CmToInch(2.1f);
            //朝の時間・その他の時間の表示フラグが非表示の場合＋1
            _colsOfautoWidth += setting.IsDispAsanojikan == BOOL_YES_NO.YES ? 0 : 1;
            _colsOfautoWidth += setting.IsDispSonotajikan == BOOL_YES_NO.YES ? 0 : 1;

            // Anchoring to the hidden marker (Left 0.0394 in from the designer) lets the column
            // start be moved in the designer without code changes.
            _leftPos = MAKER_POS.Left;

            // 日付
            #region 日付

            // 基本テンプレート
            var headRecBoxDay = new TextBox() { Name = "HEAD_DAY" };
            var recBoxDay = new TextBox() { Name = "DAY" };

            // ハードコピー
            headRecBoxDay.CopyFromObject(this.BASE_BOX, new[] { "Name" });
            // Each box starts from the hidden BASE_BOX template, with "Name" passed in the list
            // given to CopyFromObject and Border copied in a separate call; the explicit settings
            // below then fix name, position and size.
            recBoxDay.CopyFromObject(this.BASE_BOX, new[] { "Name" });
            recBoxDay.Border.CopyFromObject(this.BASE_BOX.Border, new[] { "Name" });
            headRecBoxDay.Border.CopyFromObject(this.BASE_BOX.Border, new[] { "Name" });

            // ヘッダー
            headRecBoxDay.Name = "HEAD_DAY";
            headRecBoxDay.Top = 0;
            headRecBoxDay.Left = _leftPos;
            // The header and data boxes share Left and Width so the caption sits exactly above its
            // column; the date width is 0.5728 − 0.0787 ≈ 0.494 in.
            headRecBoxDay.Width = this.BASE_BOX.Width - GrapeCity.ActiveReports.SectionReport.CmToInch(0.2f);
            // Header boxes take HEAD_DUMMY's height (0.315) and data boxes take BASE_BOX's height
            // (0.311), matching the heights of the group header and detail sections.
            headRecBoxDay.Height = this.HEAD_DUMMY.Height;
            headRecBoxDay.BackColor = System.Drawing.Color.LightCyan;
            headRecBoxDay.Visible = true;
            headRecBoxDay.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
            headRecBoxDay.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);
            headRecBoxDay.Text = "日付";
            this.groupHeader.Controls.Add(headRecBoxDay);

            // データ
            recBoxDay.Name = "DAY";
            // DataField equals the box name, so the data source must supply a column named "DAY";
            // likewise "WEEK_NAME" and "NAIYO" below.
            recBoxDay.DataField = recBoxDay.Name;
            recBoxDay.Top = 0;
            recBoxDay.Left = _leftPos;
            recBoxDay.Width = this.BASE_BOX.Width - GrapeCity.ActiveReports.SectionReport.CmToInch(0.2f);
            recBoxDay.Height = this.BASE_BOX.Height;
            recBoxDay.BackColor = System.Drawing.Color.Transparent;
            recBoxDay.Visible = true;
            recBoxDay.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
            recBoxDay.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);
            this.detail.Controls.Add(recBoxDay);

            // 残幅
            maxControlLeft -= recBoxDay.Width;
            // カラム配置Left更新
            _leftPos += recBoxDay.Width;

            #endregion

            // 曜日
            #region 曜日
            // ヘッダー
            var headRecBoxWeekName = new TextBox() { Name = "HEAD_WEEK_NAME" };
            headRecBoxWeekName.CopyFromObject(this.BASE_BOX, new[] { "Name" });
            headRecBoxWeekName.Border.CopyFromObject(this.BASE_BOX.Border, new[] { "Name" });
            headRecBoxWeekName.Name = "HEAD_WEEK_NAME";
            headRecBoxWeekName.Top = 0;
            headRecBoxWeekName.Left = _leftPos;
            // Unlike the date column, the weekday column keeps BASE_BOX's full width of about
            // 0.573 in.
            headRecBoxWeekName.Width = this.BASE_BOX.Width;
            headRecBoxWeekName.Height = this.HEAD_DUMMY.Height;
            headRecBoxWeekName.BackColor = System.Drawing.Color.LightCyan;
            headRecBoxWeekName.Visible = true;
            headRecBoxWeekName.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
            headRecBoxWeekName.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);
            headRecBoxWeekName.Text = "曜日";
            this.groupHeader.Controls.Add(headRecBoxWeekName);

            // データ
            var recBoxWeekName = new TextBox() { Name = "WEEK_NAME" };
            recBoxWeekName.CopyFromObject(this.BASE_BOX, new[] { "Name" });
            recBoxWeekName.Border.CopyFromObject(this.BASE_BOX.Border, new[] { "Name" });
            recBoxWeekName.Name = "WEEK_NAME";
            recBoxWeekName.DataField = recBoxWeekName.Name;
            recBoxWeekName.Top = 0;
            recBoxWeekName.Left = _leftPos;
            recBoxWeekName.Width = this.BASE_BOX.Width;
            recBoxWeekName.Height = this.BASE_BOX.Height;
            // The initial BackColor matters little for data boxes, because detail_Format
            // overwrites the colour of every detail text box on each row.
            recBoxWeekName.BackColor = System.Drawing.Color.White;
            recBoxWeekName.Visible = true;
            recBoxWeekName.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
            recBoxWeekName.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);
            this.detail.Controls.Add(recBoxWeekName);

            // 残幅
            maxControlLeft -= recBoxWeekName.Width;
            // カラム配置Left更新
            _leftPos += recBoxWeekName.Width;
            #endregion

            // 内容
            #region 内容
            // ヘッダ
            var headRecBoxNaiyo = new TextBox() { Name = "HEAD_NAIYO" };
            headRecBoxNaiyo.CopyFromObject(this.BASE_BOX, new[] { "Name" });
            headRecBoxNaiyo.Border.CopyFromObject(this.BASE_BOX.Border, new[] { "Name" });
            headRecBoxNaiyo.Name = "HEAD_NAIYO";
            headRecBoxNaiyo.Top = 0;
            headRecBoxNaiyo.Left = _leftPos;
            // The events column absorbs the remaining width minus a 0.2 cm gap: 7.443 − 0.494 −
            // 0.573 − 0.079 ≈ 6.298 in. The column's right edge therefore lands near 0.039 + 0.494
            // + 0.573 + 6.298 ≈ 7.404 in.
            headRecBoxNaiyo.Width = maxControlLeft - GrapeCity.ActiveReports.SectionReport.CmToInch(0.2f);
            headRecBoxNaiyo.Height = this.HEAD_DUMMY.Height;
            headRecBoxNaiyo.BackColor = System.Drawing.Color.LightCyan;
            headRecBoxNaiyo.Visible = true;
            headRecBoxNaiyo.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
            headRecBoxNaiyo.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);
            headRecBoxNaiyo.Text = "主　な　行　事";
            this.groupHeader.Controls.Add(headRecBoxNaiyo);

            var recBoxNaiyo = new TextBox() { Name = "NAIYO" };
            recBoxNaiyo.CopyFromObject(this.BASE_BOX, new[] { "Name" });
            recBoxNaiyo.Border.CopyFromObject(this.BASE_BOX.Border, new[] { "Name" });
            recBoxNaiyo.Name = "NAIYO";
            recBoxNaiyo.DataField = "NAIYO";
            recBoxNaiyo.Top = 0;
            recBoxNaiyo.Left = _leftPos;
            recBoxNaiyo.Width = maxControlLeft - GrapeCity.ActiveReports.SectionReport.CmToInch(0.2f);
            recBoxNaiyo.Height = this.BASE_BOX.Height;
            recBoxNaiyo.BackColor = System.Drawing.Color.White;
            recBoxNaiyo.Visible = true;
            // Event text is left-aligned because it can be long, while the date and weekday
            // columns are centred.
            recBoxNaiyo.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Left;
            recBoxNaiyo.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);
            this.detail.Controls.Add(recBoxNaiyo);

            // カラム配置Left更新
            _leftPos += recBoxNaiyo.Width;
            #endregion

            // A4用紙基準で印刷幅を決める
            this.PrintWidth = printWidth - GrapeCity.ActiveReports.SectionReport.CmToInch(2.0f);

            // 検印の位置をカラムの右端に合わせる
            this.Seal1.Left = this._leftPos - ((this.Seal1.Width * 3) + (GrapeCity.ActiveReports.SectionReport.CmToInch(0.3f) * 2));
            // The seals are laid out right to left from the columns' right edge. With a width of
            // 0.4724 and a 0.3 cm (0.118 in) gap, _leftPos ≈ 7.404 gives Seal3 ≈ 6.932, Seal2 ≈
            // 6.341 and Seal1 ≈ 5.751. All three use Seal1.Width, so they rely on the designer
            // giving the seals equal widths.
            this.Seal2.Left = this._leftPos - ((this.Seal1.Width * 2) + (GrapeCity.ActiveReports.SectionReport.CmToInch(0.3f) * 1));
            this.Seal3.Left = this._leftPos - ((this.Seal1.Width * 1) + (GrapeCity.ActiveReports.SectionReport.CmToInch(0f) * 0));

            // The label's designer width of 1.653 in equals three seals plus two gaps (3 × 0.4724
            // + 2 × 0.1181), so aligning its left edge centres it over the row of seals.
            this.SealLabel.Left = this.Seal1.Left;
        }
        #endregion

        /// <summary>
        /// Runs once per detail row before it is drawn; KYUJITU_FLG is bound to the "KYUJITU_FLG"
        /// field, so its Text holds the current row's value.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            try
            {
                string holidayFlg = ( ( TextBox )this.detail.Controls[ "KYUJITU_FLG" ] ).Text;

                // The comparison is exact and case-sensitive against "True", so "True" tints the
                // row while "true", "1", an empty string or null count as not a holiday.
                bool isHoliday = holidayFlg == bool.TrueString;

                // Both branches set colours because the same detail controls are reused for every
                // row, so a tint would otherwise carry into the following rows.
                if ( isHoliday )
                {
                    // 休日の場合は色をつける
                    foreach ( ARControl control in this.detail.Controls )
                    {
                        // The loop also recolours the invisible BASE_BOX and KYUJITU_FLG boxes,
                        // which has no visible effect.
                        if ( control is TextBox )
                        {
                            var textBox = ( TextBox )control;
                            // A fixed RGB tint is applied to every text box in the row, so the
                            // whole line is shaded rather than a single cell.
                            textBox.BackColor = System.Drawing.Color.FromArgb( 248, 203, 173 );
                        }
                    }
                }
                else
                {
                    // 休日以外は白にする
                    foreach ( ARControl control in this.detail.Controls )
                    {
                        if ( control is TextBox )
                        {
                            var textBox = ( TextBox )control;
                            textBox.BackColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
            catch ( Exception )
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        #region ActiveReport Designer generated code
        /// <summary>
        /// Page margins are 0.3937 in (1 cm) on each side of an 8.2677 × 11.6929 in A4 sheet. The
        /// PrintWidth set here is replaced by CreateReportObject with 8.27 in minus 2 cm. BASE_BOX,
        /// HEAD_DUMMY, MAKER_POS and KYUJITU_FLG are hidden and act only as templates, anchors or
        /// data carriers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptGyojiYoteiOfMonth));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.YOTEI_TITLE = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.CAPTION_NENDO = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.SealLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Seal1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.Seal2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.Seal3 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.BASE_BOX = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.KYUJITU_FLG = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.groupHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.HEAD_DUMMY = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.MAKER_POS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.YOTEI_TITLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CAPTION_NENDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SealLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KYUJITU_FLG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEAD_DUMMY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.YOTEI_TITLE,
            this.CAPTION_NENDO,
            this.SealLabel,
            this.Seal1,
            this.Seal2,
            this.Seal3});
            this.pageHeader.Height = 0.7645833F;
            this.pageHeader.Name = "pageHeader";
            // 
            // YOTEI_TITLE
            // 
            this.YOTEI_TITLE.Height = 0.3051181F;
            this.YOTEI_TITLE.Left = 2.057481F;
            this.YOTEI_TITLE.Name = "YOTEI_TITLE";
			this.YOTEI_TITLE.Style = "font-family: ＭＳ 明朝; font-size: 14.25pt; text-align: center; vertical-align: middl" +
				"e; ddo-char-set: 128";
			this.YOTEI_TITLE.Text = "4月　行　事　予　定　表";
            this.YOTEI_TITLE.Top = 0.1574803F;
            this.YOTEI_TITLE.Width = 3.490158F;
            // 
            // CAPTION_NENDO
            // 
            this.CAPTION_NENDO.Height = 0.3051181F;
            this.CAPTION_NENDO.Left = 0.1574803F;
            this.CAPTION_NENDO.Name = "CAPTION_NENDO";
			this.CAPTION_NENDO.Style = "font-family: ＭＳ 明朝; font-size: 14.25pt; text-align: left; vertical-align: middle" +
				"; ddo-char-set: 128";
			this.CAPTION_NENDO.Text = "2018年";
            this.CAPTION_NENDO.Top = 0.1574803F;
            this.CAPTION_NENDO.Width = 1.040158F;
            // 
            // SealLabel
            // 
            this.SealLabel.Height = 0.1464567F;
            this.SealLabel.HyperLink = null;
            this.SealLabel.Left = 5.893701F;
            this.SealLabel.Name = "SealLabel";
			this.SealLabel.Style = "font-family: ＭＳ 明朝; font-size: 8.25pt; text-align: center; vertical-align: middl" +
				"e; white-space: nowrap; ddo-wrap-mode: nowrap";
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
            this.BASE_BOX.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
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
            this.KYUJITU_FLG.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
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
			this.HEAD_DUMMY.Style = "background-color: LemonChiffon; font-family: ＭＳ 明朝; font-size: 18pt; text-align" +
				": center; vertical-align: middle";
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
            this.MAKER_POS.Left = 0.03937008F;
            this.MAKER_POS.MultiLine = false;
            this.MAKER_POS.Name = "MAKER_POS";
			this.MAKER_POS.Style = "background-color: Red; font-size: 10pt; text-align: center; vertical-align: middle" +
				"; white-space: inherit; ddo-font-vertical: none";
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
            // RptGyojiYoteiOfMonth
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.3937008F;
            this.PageSettings.Margins.Left = 0.3937008F;
            this.PageSettings.Margins.Right = 0.3937008F;
            this.PageSettings.Margins.Top = 0.3937008F;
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; co" +
            "lor: Black; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.YOTEI_TITLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CAPTION_NENDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SealLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KYUJITU_FLG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEAD_DUMMY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
