/*
 * Builds a landscape A4 section report: one detail row per data record, with one hours column for
 * each KyokaData entry plus a final column headed 合計. CreateReportObject sets the group header
 * title from the settings. For each entry it adds a header cell to the group header and a bound
 * cell to the detail band, placing them left to right from the hidden MAKER_POS position and
 * copying the hidden BASE_BOX template. While rows print, detail_Format reads each row's hidden
 * BG_COLOR value and tints the period cell and the hours cells. CreateReportObject must run before
 * the report runs, because the generated cells and their data fields exist only after it has added
 * them.
 */
namespace jalteVo.Win.Reports {
    using System;
    using System.Linq;
    using jalteVo.Logic.Extensions;
    
    
    /// <summary>
    /// RptSyuanSyukei の概要の説明
    /// </summary>
    public partial class RptSyuanSyukei : GrapeCity.ActiveReports.SectionReport
    {
        //内部サイズを決めるための定義
        private const float TUKI_WIDTH = 0.315f;   //1つの月
        private const float KANTEN_WIDTH = 0.32f;  //観点

        private const float ROW_HEIGHT = 0.5f;     //行高
        private const float KANTEN_COUNT = 6;      //観点の列数
        private const float KANTEN_DEF = 3;        //観点の初期値列
        private const float MAX_TUKI = 7;           //月は最大で7ヶ月
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
		private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
		private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
		private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader;
		private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter;
		/// <summary>
		/// Hidden cell whose Left is the x position where the first generated column starts.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.TextBox MAKER_POS;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox KIKAN;
		/// <summary>
		/// Visible cell at the left of the header row; its Top and Height also set the vertical
		/// place and height of every generated header cell.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.TextBox HEAD_DUMMY;
        /// <summary>
        /// Hidden template; every generated cell copies its properties and takes its width, and
        /// detail cells also take its height.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox BASE_BOX;
        /// <summary>
        /// Hidden, but bound to the BG_COLOR field, so its Text carries the current row's color key
        /// for detail_Format.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox BG_COLOR;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox SYUAN_CLASS;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox TITLE;

        private int m_Row = 0;
        /// <summary>
        /// X position in inches for the next generated column. It starts at MAKER_POS.Left and
        /// grows by one column width per entry, so after the loop it is the left edge of the total
        /// column.
        /// </summary>
        private float _leftPos = 0;
        private float _headerLeftPos = 0;
        private float _topPos = 0;
        private float _defaultWidth = 0;

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

		#region ActiveReport デザイナにより生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コード エディタでこのメソッドの
		/// 内容を変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptSyuanSyukei));
			this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.KIKAN = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.BASE_BOX = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.BG_COLOR = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
			this.groupHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
			this.MAKER_POS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.HEAD_DUMMY = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.SYUAN_CLASS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.TITLE = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.groupFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.KIKAN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BG_COLOR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HEAD_DUMMY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SYUAN_CLASS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TITLE)).BeginInit();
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
            this.KIKAN,
            this.BASE_BOX,
            this.BG_COLOR});
			this.detail.Height = 0.3149606F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// KIKAN
			// 
			this.KIKAN.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.KIKAN.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.KIKAN.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.KIKAN.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.KIKAN.CanGrow = false;
			this.KIKAN.DataField = "KIKAN";
			this.KIKAN.Height = 0.3149606F;
			this.KIKAN.Left = 0F;
			this.KIKAN.Name = "KIKAN";
			this.KIKAN.Style = "font-family: ＭＳ 明朝; font-size: 11.25pt; text-align: center; vertical-align: midd" +
    "le";
			this.KIKAN.Text = "期間";
			this.KIKAN.Top = 0F;
			this.KIKAN.Width = 0.984252F;
			// 
			// BASE_BOX
			// 
			this.BASE_BOX.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.BASE_BOX.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.BASE_BOX.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.BASE_BOX.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.BASE_BOX.CanGrow = false;
			this.BASE_BOX.Height = 0.3149606F;
			this.BASE_BOX.Left = 0.984252F;
			this.BASE_BOX.Name = "BASE_BOX";
			this.BASE_BOX.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
			this.BASE_BOX.Text = "国語";
			this.BASE_BOX.Top = 0F;
			this.BASE_BOX.Visible = false;
			this.BASE_BOX.Width = 0.7086614F;
			// 
			// BG_COLOR
			// 
			this.BG_COLOR.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.BG_COLOR.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.BG_COLOR.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.BG_COLOR.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.BG_COLOR.CanGrow = false;
			this.BG_COLOR.DataField = "BG_COLOR";
			this.BG_COLOR.Height = 0.3149606F;
			this.BG_COLOR.Left = 3.379725F;
			this.BG_COLOR.Name = "BG_COLOR";
			this.BG_COLOR.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
			this.BG_COLOR.Text = "色";
			this.BG_COLOR.Top = 0F;
			this.BG_COLOR.Visible = false;
			this.BG_COLOR.Width = 0.7874014F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeader
			// 
			this.groupHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.MAKER_POS,
            this.HEAD_DUMMY,
            this.SYUAN_CLASS,
            this.TITLE});
			this.groupHeader.Height = 0.6299213F;
			this.groupHeader.Name = "groupHeader";
			// 
			// MAKER_POS
			// 
			this.MAKER_POS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.MAKER_POS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.MAKER_POS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.MAKER_POS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.MAKER_POS.CanGrow = false;
			this.MAKER_POS.Height = 0.1688976F;
			this.MAKER_POS.Left = 0.984252F;
			this.MAKER_POS.MultiLine = false;
			this.MAKER_POS.Name = "MAKER_POS";
			this.MAKER_POS.Style = "background-color: Red; font-size: 10pt; text-align: center; vertical-align: middle" +
    "; white-space: inherit; ddo-font-vertical: none";
			this.MAKER_POS.Text = "位置";
			this.MAKER_POS.Top = 0.4610237F;
			this.MAKER_POS.Visible = false;
			this.MAKER_POS.Width = 0.7460632F;
			// 
			// HEAD_DUMMY
			// 
			this.HEAD_DUMMY.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.HEAD_DUMMY.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.HEAD_DUMMY.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.HEAD_DUMMY.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.HEAD_DUMMY.CanGrow = false;
			this.HEAD_DUMMY.Height = 0.2362205F;
			this.HEAD_DUMMY.Left = 0F;
			this.HEAD_DUMMY.Name = "HEAD_DUMMY";
			this.HEAD_DUMMY.Style = "background-color: LemonChiffon; font-family: ＭＳ 明朝; font-size: 18pt; text-align" +
    ": center; vertical-align: middle";
			this.HEAD_DUMMY.Text = null;
			this.HEAD_DUMMY.Top = 0.3937008F;
			this.HEAD_DUMMY.Width = 0.984252F;
			// 
			// SYUAN_CLASS
			// 
			this.SYUAN_CLASS.Height = 0.1968504F;
			this.SYUAN_CLASS.Left = 1.496063F;
			this.SYUAN_CLASS.Name = "SYUAN_CLASS";
			this.SYUAN_CLASS.Style = "font-family: ＭＳ 明朝; font-size: 11.25pt; text-align: left; vertical-align: midd" +
    "le; ddo-char-set: 128";
			this.SYUAN_CLASS.Text = "1年2組　花山まる子";
			this.SYUAN_CLASS.Top = 0F;
			this.SYUAN_CLASS.Width = 3.307086F;
			// 
			// TITLE
			// 
			this.TITLE.Height = 0.1968504F;
			this.TITLE.Left = 0.2362205F;
			this.TITLE.Name = "TITLE";
			this.TITLE.Style = "font-family: ＭＳ 明朝; font-size: 11.25pt; font-weight: bold; text-align: left; v" +
    "ertical-align: middle; ddo-char-set: 128";
			this.TITLE.Text = "週案集計表";
			this.TITLE.Top = 0F;
			this.TITLE.Width = 1.259843F;
			// 
			// groupFooter
			// 
			this.groupFooter.Height = 0F;
			this.groupFooter.Name = "groupFooter";
			// 
			// RptSyuanSyukei
			// 
			this.MasterReport = false;
			this.PageSettings.DefaultPaperSize = false;
			this.PageSettings.Margins.Bottom = 0.3937008F;
			this.PageSettings.Margins.Left = 0.3937008F;
			this.PageSettings.Margins.Right = 0F;
			this.PageSettings.Margins.Top = 0.7874016F;
			this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
			this.PageSettings.PaperHeight = 11.69291F;
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.PageSettings.PaperWidth = 8.267716F;
			this.PrintWidth = 7.546851F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt" +
                    "; color: Black; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.KIKAN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BG_COLOR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HEAD_DUMMY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SYUAN_CLASS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TITLE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		
		#endregion

        #region レポート条件変数

        public bool IsReduce { get; set; }
        public string TitleName { get; set; }

        #endregion
        
        #region フィールド変数

        /// <summary>キャッシュクラスのインスタンス</summary>
        private jalteVo.Data.QuatetoCache _quatetoCache = jalteVo.Data.QuatetoCache.GetInstance();

        /// <summary>曜日配列</summary>
        private string[] _weeksJp = new string[] { "月", "火", "水", "木", "金", "土", "日" };

        /// <summary>画面共通ロジッククラスのインスタンス</summary>
        private jalteVo.Logic.Logics.FormCommonLogic FormCommonLogic = new jalteVo.Logic.Logics.FormCommonLogic();

        /// <summary>リポートベースロジッククラスのインスタンス</summary>
        private jalteVo.Logic.Logics.ReportBaseLogic ReportBaseLogic = new jalteVo.Logic.Logics.ReportBaseLogic();

        #endregion

		//-------------------------------------------------------------------
		public RptSyuanSyukei()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}


        /// <summary>
        /// レポートオブジェクト作成
        /// </summary>
        public void CreateReportObject(System.Collections.Generic.List<jalteVo.Data.Entities.KyokaData> kyokaData,
                                               jalteVo.Data.Entities.CurrentSettingValues setting)
        {
            // SYUAN_CLASS text depends on SyuanMode: 1 gives grade, class and teacher in the form
            // "{grade}年{class}組 {teacher}"; any other value uses a name looked up from the cache's
            // SENKA_KYOKA_LIST_CD.
            try
            {
                //***************************************************************
                //ヘッダー部分
                //***************************************************************

                //クラス
                if (setting.SyuanMode == 1)
                {
                    ((GrapeCity.ActiveReports.SectionReportModel.TextBox)groupHeader.Controls["SYUAN_CLASS"]).Text = String.Format("{0}年{1}組 {2}", setting.GakunenCd.ToNullOrString(true), setting.ClassName, setting.TeacherName);
                }
                else
                {
                    string kyoka = ReportBaseLogic.GetKyokaNameOfSenkaList(_quatetoCache.SENKA_KYOKA_LIST_CD);
                    ((GrapeCity.ActiveReports.SectionReportModel.TextBox)groupHeader.Controls["SYUAN_CLASS"]).Text = String.Format("{0} 専科 {1}", kyoka, setting.TeacherName);
                }

                // 予定数
                _leftPos = MAKER_POS.Left;
                // Reused variable; each column gets a freshly created TextBox before it is added,
                // so controls already added are not changed.
                GrapeCity.ActiveReports.SectionReportModel.TextBox box = null;
                // Passed to CopyFromObject for both the box and its border; Name is always
                // assigned explicitly afterwards.
                string[] copyList = new string[] { "Name" };
                string kyokaIndex;
                foreach (jalteVo.Data.Entities.KyokaData data in kyokaData.ToList())
                {
                    // The code becomes the suffix of both control names and the detail data field.
                    // The data source therefore needs a SYUKEI_JISUU_<code> column for each entry.
                    // Duplicate codes give two controls with the same name, bound to the same
                    // field.
                    kyokaIndex = data.KYOKA_CD.ToString();
                    // 教科ヘッダーを作成
                    box = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
                    box.CopyFromObject(BASE_BOX, copyList);
                    box.Border.CopyFromObject(BASE_BOX.Border, copyList);

                    box.Name = "HEAD_KYOKA_" + kyokaIndex;
                    // The header cell sits on the HEAD_DUMMY row but uses BASE_BOX's width, so it
                    // lines up with the detail cell added below it at the same x.
                    box.Top = HEAD_DUMMY.Top;
                    box.Left = _leftPos;
                    box.Width = BASE_BOX.Width;
                    box.Height = HEAD_DUMMY.Height;
                    box.BackColor = System.Drawing.Color.LemonChiffon;
                    box.Visible = true;
                    box.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
                    box.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);
                    // A null name shows as an empty header cell.
                    box.Text = data.KYOKA_NAME ?? "";

                    groupHeader.Controls.Add(box);

                    // 集計時数を作成
                    box = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
                    box.CopyFromObject(BASE_BOX, copyList);
                    box.Border.CopyFromObject(BASE_BOX.Border, copyList);

                    box.Name = "SYUKEI_JISUU_" + kyokaIndex;
                    // Binding the cell to a field with the same name fills it from that data
                    // column on each row.
                    box.DataField = box.Name;
                    // Top 0 and BASE_BOX's height match the detail band height, so each cell fills
                    // the row.
                    box.Top = 0;
                    box.Left = _leftPos;
                    box.Width = BASE_BOX.Width;
                    box.Height = BASE_BOX.Height;
                    box.BackColor = System.Drawing.Color.White;
                    box.Visible = true;
                    box.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
                    box.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);

                    detail.Controls.Add(box);

                    // 位置を少しずらす
                    _leftPos += box.Width;
                }

                // 教科合計列を作成
                box = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
                box.CopyFromObject(BASE_BOX, copyList);
                box.Border.CopyFromObject(BASE_BOX.Border, copyList);

                // Placed at _leftPos, directly after the last entry's column; with an empty list
                // it sits at MAKER_POS.Left.
                box.Name = "HEAD_KYOKA_GOKEI";
                box.Top = HEAD_DUMMY.Top;
                box.Left = _leftPos;
                box.Width = BASE_BOX.Width;
                box.Height = HEAD_DUMMY.Height;
                box.BackColor = System.Drawing.Color.LemonChiffon;
                box.Visible = true;
                box.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
                box.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);
                box.Text = "合計";

                groupHeader.Controls.Add(box);

                // 集計時数を作成
                box = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
                box.CopyFromObject(BASE_BOX, copyList);
                box.Border.CopyFromObject(BASE_BOX.Border, copyList);

                // Shares the SYUKEI_JISUU_ prefix, so detail_Format colors the total cell the same
                // way as the other hours cells.
                box.Name = "SYUKEI_JISUU_GOKEI";
                box.DataField = box.Name;
                box.Top = 0;
                box.Left = _leftPos;
                box.Width = BASE_BOX.Width;
                box.Height = BASE_BOX.Height;
                box.BackColor = System.Drawing.Color.White;
                box.Visible = true;
                box.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Center;
                box.Padding = new GrapeCity.ActiveReports.PaddingEx(1, 1, 1, 1);

                detail.Controls.Add(box);

                // Example with three entries: the total column's left edge is 0.984252 + 3 ×
                // 0.7086614 = 3.110236, so PrintWidth = 3.110236 + 0.7086614 + 2 ≈ 5.818898. With
                // no entries the result is 0.984252 + 0.7086614 + 2 ≈ 3.692913.
                base.PrintWidth = _leftPos + BASE_BOX.Width + 2;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Runs for each detail row after its fields are bound, so BG_COLOR already holds that
        /// row's value.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            try
            {
                // The key picks the color scheme for the whole row.
                string dispType = ((GrapeCity.ActiveReports.SectionReportModel.TextBox)detail.Controls["BG_COLOR"]).Text.ToNullOrString(false);
                foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl control in detail.Controls)
                {
                    if (control is GrapeCity.ActiveReports.SectionReportModel.TextBox)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.TextBox tbox = (GrapeCity.ActiveReports.SectionReportModel.TextBox)control;
                        // Of the controls in the detail band, only the designer's KIKAN cell has
                        // this prefix.
                        if (tbox.Name.StartsWith("KIKAN"))
                        {
                            // TUKI gives LightCyan, GAKKI gives LightGreen and JISUU gives Wheat.
                            // Any other key leaves the color the cell already has.
                            if (dispType == "TUKI")
                            {
                                tbox.BackColor = System.Drawing.Color.LightCyan;
                            }
                            else if (dispType == "GAKKI")
                            {
                                tbox.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else if (dispType == "JISUU")
                            {
                                tbox.BackColor = System.Drawing.Color.Wheat;
                            }
                        }
                        else if (tbox.Name.StartsWith("SYUKEI_JISUU_"))
                        {
                            // Matches every generated detail cell, including the total. TUKI
                            // resets these cells to White, while GAKKI and JISUU use the same
                            // colors as the period cell.
                            if (dispType == "TUKI")
                            {
                                tbox.BackColor = System.Drawing.Color.White;
                            }
                            else if (dispType == "GAKKI")
                            {
                                tbox.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else if (dispType == "JISUU")
                            {
                                tbox.BackColor = System.Drawing.Color.Wheat;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
