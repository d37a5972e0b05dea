/*
 * Builds a weekly plan sheet whose grid is laid out at run time. CreateReportObject writes the
 * header texts, then adds cloned text boxes for each day column to the group header and detail
 * sections, and finally fills the report footer with a note and a per-subject hour table. Every
 * clone copies the hidden BASE_BOX template and is placed from the shared _leftPos cursor. So
 * CreateReprotOfYotei has to run for a day before the cursor moves past it, and
 * CreateReprotOfJisuu has to run last, once _lastWidth holds the grid's right edge. Detail boxes
 * are bound by DataField to fields named after them, and detail_Format trims the period label and,
 * when actuals are shown, forces page breaks with a row counter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;
using jalteVo.Win.Controls;


namespace jalteVo.Win.Reports
{
    /// <summary>
    /// 週案簿(週ブロック記号なし)
    /// </summary>
    public partial class RptSyuan2 : SectionReport
    {
        /// <summary>
        /// データキャッシュのインスタンス
        /// </summary>
        private QuatetoCache _quatetoCache = QuatetoCache.GetInstance();

        /// <summary>
        /// 曜日配列
        /// </summary>
        private string[] _weeksJp = { "月", "火", "水", "木", "金", "土", "日" };

        // 小のフィールド高さ
        private const float SMALL_HEIGHT = 0.18f;

        // 月フィールド幅
        private const float TUKI_WIDTH = 0.315f;

        // 端フィールド幅
        private const float KANTEN_WIDTH = 0.32f;

        // １行非表示実績時の高さ
        private const float ROW_HEIGHT = 0.5f;

        // 端フィールドの数
        private const float KANTEN_COUNT = 6f;

        // 端フィールドのデフォルト数
        private const float KANTEN_DEF = 3f;

        // 月の最大値
        private const float MAX_TUKI = 7f;

        // PDFの既定のカラム高さ
        private const float DEFAULT_HEIGHT = 0.9f;

        // PDFの既定の単一カラム高さ
        private const float DEFAULT_HEIGHT_SINGLE = 0.75f;

        private int m_Row;

        // 実績を表示するかどうか
        private bool _isDispJisseki;

        // 横位置
        private float _leftPos;

        // Header部のLeft
        private float _headerLeftPos;

        // 縦位置
        private float _topPos;

        // 1行目のデフォルトの幅
        private float _defaultWidth;

        // 1行目以外のデフォルトの幅
        private float _jissuWidth;

        // 最後の行の幅
        private float _lastWidth;

        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>
        /// Supplies the subject name for the specialist-teacher form of the class line in
        /// SetHeaderFooterData.
        /// </summary>
        private ReportBaseLogic ReportBaseLogic = new ReportBaseLogic();

        #region インジェクションプロパティ

        /// <summary>
        /// 縮小表示するかどうか
        /// （インジェクションで使用）
        /// </summary>
        public bool IsReduce { get; set; }

        /// <summary>
        /// 表示名
        /// （インジェクションで使用）
        /// </summary>
        public string TitleName { get; set; }

        /// <summary>
        /// Fills the group header's text boxes, looked up by their designer names, so renaming
        /// SYUAN_CLASS, SYUAN_TEXT or OUTPUT_DATE in the designer breaks this. When SyuanMode is 1
        /// the class line shows grade, class and teacher; for example grade 1 and class name "2"
        /// give "1年2組 " followed by the teacher's name. Any other mode shows the 専科 subject name
        /// from the cache and then the teacher. The output date is written as yyyy年MM月dd日, but the
        /// box is then hidden.
        /// </summary>
        public void SetHeaderFooterData(
            CurrentSettingValues setting)
        {
            // 週案作成モード
            if (setting.SyuanMode == 1)
            {
                // 学年
                // 組
                // 担任

                ((TextBox)groupHeader.Controls["SYUAN_CLASS"]).Text = string.Format(
                        "{0}年{1}組 {2}",
                        setting.GakunenCd.ToNullOrString(true),
                        setting.ClassName,
                        setting.TeacherName);
            }
            else
            {
                // 専科
                string lSenkaClass = ReportBaseLogic.GetKyokaNameOfSenkaList(
                    _quatetoCache.SENKA_KYOKA_LIST_CD);
                // 学年
                // 組
                // 担任

                ((TextBox)groupHeader.Controls["SYUAN_CLASS"]).Text = string.Format(
                    @"{0} 専科 {1}",
                    lSenkaClass,
                    setting.TeacherName);
            }

            // 第n週 週案(期間)
            ((TextBox)groupHeader.Controls["SYUAN_TEXT"]).Text = setting.SelectedTextOfWeekList;

            // 出力日
            ((TextBox)groupHeader.Controls["OUTPUT_DATE"]).Text = DateTime.Now.ToString("yyyy年MM月dd日");

            ((TextBox)groupHeader.Controls["OUTPUT_DATE"]).Visible = false;

        }


        /// <summary>
        /// 週案簿部分の動的に帳票のコントロールを作成する
        /// </summary>
        /// <param name="gridDataOfYotei">データ表示Grid：表示レコード群</param>
        /// <param name="gridDataOfJisuu">時数のデータ</param>
        /// <param name="noteData">備考のデータ</param>
        /// <param name="setting">設定値</param>
        public void CreateReportObject(
            GridDataOfYotei gridDataOfYotei,
            List<JisuuDataEachOfKyoka> gridDataOfJisuu,
            List<NoteData> noteData,
            CurrentSettingValues setting)
        {
            // Header部
            SetHeaderFooterData(setting);

            // 左の位置
            _leftPos = this.MAKER_POS.Left;
            // _leftPos, just taken from MAKER_POS.Left (0 in the designer), is the horizontal
            // cursor: each box below is placed at it and it is then advanced. The sections are not
            // cleared first, so calling this method again adds a second set of controls.
            _headerLeftPos = _leftPos;

            // 上の位置
            _topPos = 0.0f;

            // Detail部で使うパラメータの準備
            float lFirstHeight = 0.0f;
            float lSecondHeight = 0.0f;

            // The actuals flag decides the detail height, whether the second row of boxes is
            // built, which footer rows are kept and whether detail_Format forces page breaks.
            _isDispJisseki = setting.IsDispJisseki == BOOL_YES_NO.YES;

            // Each day is three mark columns wide, so one day spans 3 × _defaultWidth: 1.41 for
            // five days and 1.005 for seven. Adding the 0.4724 of label columns, the grid ends at
            // 7.5224 or 7.5074, inside the 7.5469 print width.
            _defaultWidth = setting.IsDispWeekend == BOOL_YES_NO.YES ? 0.335f : 0.47f;
            // Width of each of the 19 subject columns in the footer hour table; 19 × 0.34 = 6.46.
            _jissuWidth = 0.34f;            // 実数エリアの幅

            // Number of day columns built, and so how many numbered YOTEI_ and JISSEKI_ fields the
            // data source has to supply (1 to 5, or 1 to 7).
            var weekCount = setting.IsDispWeekend == BOOL_YES_NO.YES ? 7 : 5;

            // 最初の列は固定なので、ちょっと左の位置を修正
            _leftPos = _leftPos + this.JIGEN_NAME.Width;

            // Detailセクションの作成
            if (_isDispJisseki)
            {
                // With actuals, the detail band holds two stacked rows of DEFAULT_HEIGHT (0.9)
                // each, giving a band of 1.8; without them, a single row of 0.75 fills the band.
                lFirstHeight = 1.8f;
                lSecondHeight = DEFAULT_HEIGHT;
            }
            else
            {
                lFirstHeight = DEFAULT_HEIGHT_SINGLE;
                lSecondHeight = DEFAULT_HEIGHT_SINGLE;
            }

            // The period label spans the whole band, so it runs down beside both the plan row and
            // the actuals row.
            this.JIGEN_NAME.Height = lFirstHeight;
            this.detail.Height = lFirstHeight;

            TextBox lTextBox = null;

            // "Name" is passed to each CopyFromObject call as the member to skip, and each clone
            // then sets its own Name, which detail_Format and the DataField bindings rely on.
            var SKIP_COLUM = new string[] { "Name" };

            // 予定欄の作成
            lTextBox = new TextBox();
            // Takes BASE_BOX's style and border; BASE_BOX itself is hidden, which is why each
            // clone sets Visible back to true.
            lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
            lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

            lTextBox.Name = "KOUMOKU_YOTEI";
            lTextBox.Top = this.JIGEN_NAME.Top;
            lTextBox.Left = _leftPos;
            lTextBox.Width = this.JIGEN_NAME.Width;
            // Only one row tall, so it labels the plan row; the actuals row gets its own 実績 label
            // below it.
            lTextBox.Height = lSecondHeight;
            lTextBox.BackColor = Color.White;
            lTextBox.Visible = true;
            lTextBox.Alignment = TextAlignment.Center;

            lTextBox.Text = "予定";

            this.detail.Controls.Add(lTextBox);

            // 予定欄の作成
            _leftPos = _leftPos + this.JIGEN_NAME.Width;

            // For each day, CreateReprotOfYotei first adds the header date and content boxes at
            // the cursor. Then come one content box three columns wide and three one-column mark
            // boxes along its top. Only the mark loop moves the cursor, by 3 × _defaultWidth per
            // day; for five days, day 1 starts at 0.4724 and day 2 at 1.8824.
            for (var i = 1; i <= weekCount; i++)
            {
                var lCol = i.ToString();
                // Must run before the mark loop advances _leftPos, so the header boxes line up
                // above this day's detail column.
                CreateReprotOfYotei(i, _defaultWidth, gridDataOfYotei);
                // 内容欄 + 教科マーク 3
                lTextBox = new TextBox();
                lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                lTextBox.Name = "YOTEI_NAIYO_" + lCol;
                // Bound by name, so the data source needs fields YOTEI_NAIYO_1 up to the week
                // count.
                lTextBox.DataField = lTextBox.Name;
                lTextBox.Top = this.JIGEN_NAME.Top + SMALL_HEIGHT;
                lTextBox.Left = _leftPos;
                lTextBox.Width = _defaultWidth * 3;
                // The content box sits under the 0.18-tall mark strip: 0.9 − 0.18 = 0.72 with
                // actuals shown, 0.57 without.
                lTextBox.Height = lSecondHeight - SMALL_HEIGHT;
                lTextBox.BackColor = Color.White;
                lTextBox.Visible = true;
                lTextBox.Alignment = TextAlignment.Left;
                lTextBox.VerticalAlignment = VerticalTextAlignment.Top;
                lTextBox.ShrinkToFit = true;

                this.detail.Controls.Add(lTextBox);

                // 教科名 3
                for (var lMarkCnt = 1; lMarkCnt <= 3; lMarkCnt++)
                {
                    var lRow = lMarkCnt.ToString();

                    lTextBox = new TextBox();
                    lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                    lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                    // Named by mark, then day; for example, YOTEI_KYOKA_NAME_2_4 is the second
                    // mark of the fourth day column, bound to a field of the same name.
                    lTextBox.Name = "YOTEI_KYOKA_NAME_" + lRow + "_" + lCol;
                    lTextBox.DataField = lTextBox.Name;
                    lTextBox.Top = this.JIGEN_NAME.Top;
                    lTextBox.Left = _leftPos;
                    lTextBox.Width = _defaultWidth;
                    lTextBox.Height = SMALL_HEIGHT;
                    lTextBox.BackColor = Color.White;
                    lTextBox.Visible = true;

                    this.detail.Controls.Add(lTextBox);

                    _leftPos = _leftPos + _defaultWidth;
                }

            }

            // Goes back to the column just right of the period label (its width, since
            // MAKER_POS.Left is 0), so the actuals row uses the same x positions as the plan row.
            _leftPos = this.JIGEN_NAME.Width;

            // 実績欄の作成
            if (_isDispJisseki)
            {
                // 実績欄
                lTextBox = new TextBox();
                lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                lTextBox.Name = "KOUMOKU_JISSEKI";
                // Placed at lSecondHeight, so the actuals row starts right below the plan row
                // within the 1.8 band.
                lTextBox.Top = lSecondHeight;
                lTextBox.Left = _leftPos;
                lTextBox.Width = this.JIGEN_NAME.Width;
                lTextBox.Height = lSecondHeight;
                lTextBox.BackColor = Color.White;
                lTextBox.Visible = true;
                lTextBox.Text = "実績";
                lTextBox.Alignment = TextAlignment.Center;

                this.detail.Controls.Add(lTextBox);

                _leftPos = _leftPos + this.JIGEN_NAME.Width;

                // Mirrors the plan loop with JISSEKI_ names and tops shifted down one row; no
                // header boxes are added here.
                for (var i = 1; i <= weekCount; i++)
                {
                    var lCol = i.ToString();

                    // 内容欄 + 教科マーク 3
                    lTextBox = new TextBox();
                    lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                    lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                    lTextBox.Name = "JISSEKI_NAIYO_" + lCol;
                    lTextBox.DataField = lTextBox.Name;
                    lTextBox.Top = lSecondHeight + SMALL_HEIGHT;
                    lTextBox.Left = _leftPos;
                    lTextBox.Width = _defaultWidth * 3;
                    lTextBox.Height = lSecondHeight - SMALL_HEIGHT;
                    lTextBox.BackColor = Color.White;
                    lTextBox.Visible = true;
                    lTextBox.VerticalAlignment = VerticalTextAlignment.Top;
                    lTextBox.Alignment = TextAlignment.Left;
                    lTextBox.ShrinkToFit = true;

                    this.detail.Controls.Add(lTextBox);

                    // 教科名 3
                    for (var lMarkCnt = 1; lMarkCnt <= 3; lMarkCnt++)
                    {
                        var lRow = lMarkCnt.ToString();

                        lTextBox = new TextBox();
                        lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                        lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                        lTextBox.Name = "JISSEKI_KYOKA_NAME_" + lRow + "_" + lCol;
                        lTextBox.DataField = lTextBox.Name;
                        lTextBox.Top = lSecondHeight;
                        lTextBox.Left = _leftPos;
                        lTextBox.Width = _defaultWidth;
                        lTextBox.Height = SMALL_HEIGHT;
                        lTextBox.BackColor = Color.White;
                        lTextBox.Visible = true;

                        this.detail.Controls.Add(lTextBox);

                        _leftPos = _leftPos + _defaultWidth;
                    }

                }
            }

            // lTextBox is the last mark box built, from the actuals row if it is shown and
            // otherwise from the plan row, so this is the grid's right edge. For five days: 0.4724
            // + 4 × 1.41 + 2 × 0.47 + 0.47 = 7.5224. The footer's note box stretches to it.
            _lastWidth = lTextBox.Left + _defaultWidth;

            // 時数マークの作成
            CreateReprotOfJisuu(gridDataOfJisuu, noteData, setting);
        }

        /// <summary>
        /// 予定欄と教科名[1][2][3]
        /// </summary>
        /// <param name="weekNo"></param>
        /// <param name="width">カラムの幅</param>
        /// <param name="gridDataOfYotei"></param>
        private void CreateReprotOfYotei(int weekNo, float width, GridDataOfYotei gridDataOfYotei)
        {
            // Any exception, for instance from the DateTime cast when the value is not a date, is
            // caught and dropped; that day then gets no header boxes, while its detail boxes are
            // still built.
            try
            {
                // With no plan data, no header boxes are made for any day.
                if (gridDataOfYotei != null)
                {
                    var lCol = weekNo.ToString();

                    // 年月/週の欄
                    TextBox lTextBox = null;

                    var SKIP_COLUM = new string[] { "Name" };

                    // 曜日
                    DateTime lDday = (DateTime)gridDataOfYotei.GetPropertyValue("YOTEI_DATE_" + lCol);

                    // 内容
                    string lNaiyo = gridDataOfYotei.GetPropertyValue("NAIYO_" + lCol).ToNullOrString();

                    lTextBox = new TextBox();
                    lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                    lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                    lTextBox.Name = "HEADER_YOUBI_" + lCol;
                    // Aligned with the top of the 行事 label and spanning the day's full
                    // three-column width.
                    lTextBox.Top = this.HEADER_KOUMOKU.Top;
                    lTextBox.Left = _leftPos;
                    lTextBox.Width = _defaultWidth * 3;
                    lTextBox.Height = SMALL_HEIGHT;
                    lTextBox.BackColor = Color.White;
                    lTextBox.Visible = true;
                    // ddd gives the current culture's abbreviated day name, so the bracketed day
                    // depends on the culture the report runs under.
                    lTextBox.Text = lDday.ToString("M月d日（ddd）");

                    // Added to the group header rather than to detail, so these boxes print in the
                    // header band above the rows.
                    groupHeader.Controls.Add(lTextBox);

                    // 内容
                    lTextBox = new TextBox();
                    lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                    lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                    lTextBox.Name = "NAIYO_" + lCol;
                    lTextBox.Top = this.HEADER_KOUMOKU.Top + SMALL_HEIGHT;
                    lTextBox.Left = _leftPos;
                    lTextBox.Width = _defaultWidth * 3;
                    // Fills the rest of the 行事 band: 0.9843 − 0.18 = 0.8043 tall, ending at the
                    // group header's 1.7559 bottom.
                    lTextBox.Height = this.HEADER_KOUMOKU.Height - SMALL_HEIGHT;
                    lTextBox.BackColor = Color.White;
                    lTextBox.Visible = true;
                    lTextBox.VerticalAlignment = VerticalTextAlignment.Top;
                    lTextBox.Alignment = TextAlignment.Left;
                    lTextBox.Text = lNaiyo;
                    lTextBox.ShrinkToFit = true;

                    groupHeader.Controls.Add(lTextBox);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 時数マーク
        /// </summary>
        /// <param name="gridDataOfJisuu"></param>
        /// <param name="noteData">備考のデータ</param>
        /// <param name="setting">設定値</param>
        private void CreateReprotOfJisuu(
            List<JisuuDataEachOfKyoka> gridDataOfJisuu,
            List<NoteData> noteData,
            CurrentSettingValues setting)
        {
            // Exceptions are swallowed, so a failure such as a null noteData at the Count check
            // leaves the footer without every box not yet added.
            try
            {
                // Without hour data, the footer gets neither the note nor the hour table and keeps
                // its designer height of 0.7874.
                if (gridDataOfJisuu != null)
                {
                    // 備考
                    string lNoteText = noteData.Count > 0 ? noteData[0].NAIYO : "";

                    TextBox lTextBox = null;

                    var SKIP_COLUM = new string[] { "Name" };
                    // Positions here are inside the report footer, so lTop restarts at 0 and lLeft
                    // at the grid's left edge.
                    var lTop = 0f;
                    var lLeft = this.MAKER_POS.Left;

                    // 1行目（備考）
                    lTextBox = new TextBox();
                    lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                    lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                    lTextBox.Name = "KOUMOKU_NOTE";
                    lTextBox.Top = lTop;
                    lTextBox.Left = lLeft;
                    // The note label is as wide as the period column and the plan/actual label
                    // column together (2 × 0.2362 = 0.4724), so the note text starts where the day
                    // columns do.
                    lTextBox.Width = this.JIGEN_NAME.Width * 2;
                    lTextBox.Height = 1.08f;
                    lTextBox.BackColor = Color.White;
                    lTextBox.Visible = true;
                    lTextBox.Alignment = TextAlignment.Center;
                    lTextBox.Text = "備考";

                    reportFooter.Controls.Add(lTextBox);
                    lLeft = lLeft + lTextBox.Width;

                    lTextBox = new TextBox();
                    lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                    lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                    lTextBox.Name = "NOTE_TEXT";
                    lTextBox.Top = lTop;
                    lTextBox.Left = lLeft;
                    // Stretches the note to the grid's right edge set in CreateReportObject; for
                    // example, 7.5224 − 0.4724 = 7.05 for five days.
                    lTextBox.Width = _lastWidth - lLeft;
                    lTextBox.Height = 1.08f;
                    lTextBox.BackColor = Color.White;
                    lTextBox.Visible = true;
                    lTextBox.VerticalAlignment = VerticalTextAlignment.Top;
                    lTextBox.Alignment = TextAlignment.Left;
                    lTextBox.ShrinkToFit = true;
                    lTextBox.Padding = new GrapeCity.ActiveReports.PaddingEx(2,2,2,2);
                    
                    lTextBox.Text = lNoteText;

                    reportFooter.Controls.Add(lTextBox);

                    // 2行目（時数）
                    lLeft = this.MAKER_POS.Left;
                    // The second row starts below the 1.08 note plus a 0.1968 gap, at 1.2768.
                    lTop = lTextBox.Height + 0.1968f;

                    lTextBox = new TextBox();
                    lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                    lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                    lTextBox.Name = "KOUMOKU_JISUU";
                    lTextBox.Top = lTop;
                    lTextBox.Left = lLeft;
                    // Blank corner cell above the row labels, as wide as the JISUU_TYPE cells
                    // below it (0.705 or 0.5025).
                    lTextBox.Width = _defaultWidth * 1.5f;
                    lTextBox.Height = 0.54f;
                    lTextBox.BackColor = Color.White;
                    lTextBox.Visible = true;
                    lTextBox.Text = "";

                    reportFooter.Controls.Add(lTextBox);



                    // Highest subject code in the settings list; on an empty list the default
                    // value leaves every name column blank. Codes above 19 have no column.
                    var lJissuJisuu = setting.KyokaSumList.Select(q => q.KYOKA_CD).DefaultIfEmpty().Max();
                    lLeft = lLeft + lTextBox.Width;
                    // There are 19 columns, 1 to 19, whatever the list size. Column i shows the
                    // subject whose KYOKA_CD equals i and stays blank when no such code exists, so
                    // gaps in the codes show as empty headers.
                    for (var i = 1; i < 20; i++)
                    {
                        var lJisuCnt = i.ToString();
                        var lKyokaName = "";

                        if (lJissuJisuu >= i)
                        {
                            var lKyokaData = setting.KyokaSumList
                                .FirstOrDefault(q => q.KYOKA_CD == i);

                            if (lKyokaData != null)
                            {
                                lKyokaName = lKyokaData.KYOKA_NAME.ToString();
                            }
                        }

                        lTextBox = new TextBox();
                        lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                        lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                        lTextBox.Name = "KYOKA_NAME_" + lJisuCnt;
                        lTextBox.Top = lTop;
                        lTextBox.Left = lLeft;
                        lTextBox.Width = _jissuWidth;
                        lTextBox.Height = 0.54f;
                        lTextBox.BackColor = Color.White;
                        lTextBox.Visible = true;
                        // Charset 128 in the Font constructor selects the Shift-JIS character set
                        // for the Japanese font.
                        lTextBox.Font = new Font("ＭＳ 明朝", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
                        lTextBox.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 2, 2, 2);

                        lTextBox.Text = lKyokaName;

                        reportFooter.Controls.Add(lTextBox);

                        lLeft = lLeft + lTextBox.Width;
                    }

                    // 3行目以降
                    
                    lTop = lTop + lTextBox.Height;

                    // i counts every hour row, shown or skipped, so the JISUU_TYPE_ and
                    // KYOKA_JISUU_ names keep the row's index in gridDataOfJisuu and can have
                    // gaps.
                    for (var i = 1; i <= gridDataOfJisuu.Count; i++)
                    {
                        // Leftを備考の左位置にする
                        lLeft = this.MAKER_POS.Left;

                        var lRow = i.ToString();

                        var lKoumoku = gridDataOfJisuu[i - 1].KOUMOKU.ToString();
                        // 週実施数の行以外を処理
                        var lJisuu = gridDataOfJisuu[i - 1];
                        
                        // Without actuals, the rows labelled 週実施数 and 予実差分 are dropped. Each other
                        // row, and each row when actuals are shown, gets a label cell and 19 value
                        // cells.
                        if (_isDispJisseki || (lJisuu.KOUMOKU != "週実施数" && lJisuu.KOUMOKU != "予実差分"))
                        {
                            lTextBox = new TextBox();
                            lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                            lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                            lTextBox.Name = "JISUU_TYPE_" + lRow;
                            lTextBox.Top = lTop;
                            lTextBox.BackColor = Color.White;
                            lTextBox.Left = lLeft;
                            lTextBox.Width = _defaultWidth * 1.5f;
                            lTextBox.Height = 0.252f;
                            lTextBox.Visible = true;
                            lTextBox.Font = new Font("ＭＳ 明朝", 7, FontStyle.Regular, GraphicsUnit.Point, 128);
                            lTextBox.Text = lKoumoku;

                            reportFooter.Controls.Add(lTextBox);

                            lLeft = lLeft + lTextBox.Width;

                            // 教科マーク部分
                            for (var j = 1; j < 20; j++)
                            {
                                var lCol = j.ToString();

                                var lKyokaName = "";

                                // Same per-column subject lookup as the header row; the value cell
                                // is blanked when its column has no subject.
                                if (lJissuJisuu >= j)
                                {
                                    lKyokaName = setting.KyokaSumList.Where(q => q.KYOKA_CD == j).Select(q => q.KYOKA_NAME).FirstOrDefault() ?? "";
                                }

                                // 項目内容
                                object lObj = lJisuu.GetPropertyValue("KYOKA_JISUU_" + lCol);
                                // A null KYOKA_JISUU_n value prints as 0, but only under a column
                                // that has a subject; column 5 with no code 5 prints empty even if
                                // the row holds 3.
                                string lJisuu_pro = "0";

                                if (lObj != null)
                                {
                                    lJisuu_pro = lObj.ToString();
                                }

                                if (lKyokaName == "")
                                {
                                    lJisuu_pro = "";
                                }

                                lTextBox = new TextBox();
                                lTextBox.CopyFromObject(this.BASE_BOX, SKIP_COLUM);
                                lTextBox.Border.CopyFromObject(this.BASE_BOX.Border, SKIP_COLUM);

                                // Named by row index, then column; for example, KYOKA_JISUU_2_7.
                                lTextBox.Name = "KYOKA_JISUU_" + lRow + "_" + lCol;
                                lTextBox.Top = lTop;
                                lTextBox.BackColor = Color.White;
                                lTextBox.Left = lLeft;
                                lTextBox.Width = _jissuWidth;
                                lTextBox.Height = 0.252f;
                                lTextBox.Visible = true;
                                lTextBox.Font = new Font("ＭＳ 明朝", 8, FontStyle.Regular, GraphicsUnit.Point, 128);
                                lTextBox.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 2, 2, 2);

                                lTextBox.Text = lJisuu_pro;

                                reportFooter.Controls.Add(lTextBox);

                                lLeft = lLeft + lTextBox.Width;
                            }

                            // Rows stack 0.252 apart, and skipped rows take no space.
                            lTop = lTop + lTextBox.Height;
                        }
                    }

                    // Adds one more height of the last box built as bottom space: 0.252 after a
                    // value row, or 0.54 if no hour row was shown. Four shown rows give 1.2768 +
                    // 0.54 + 4 × 0.252 + 0.252 = 3.0768.
                    lTop = lTop + lTextBox.Height;

                    // Sets the footer to the table's full height so the boxes fit inside it.
                    this.reportFooter.Height = lTop;
                }
            }
            catch (Exception)
            {
            }
        }


        #endregion

        #region イベント

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RptSyuan2()
        {
            // Builds the designer sections and template boxes; CreateReportObject has to be called
            // afterwards, before the report runs, to add the day grid and the footer.
            InitializeComponent();
        }

        #endregion
        /// <summary>
        /// Number of detail rows formatted so far, used by detail_Format to force page breaks; it
        /// starts at 0 and changes only while actuals are shown.
        /// </summary>
        private int RowNumber;
        /// <summary>
        /// Runs before each detail record is laid out.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            try
            {
                // Of the detail boxes, only the designer's JIGEN_NAME carries that prefix, so the
                // loop rewrites the period label with its bound value trimmed; an exception for
                // one box is ignored and the loop goes on.
                foreach (ARControl item in this.detail.Controls)
                {
                    if (item is TextBox)
                    {
                        var item0 = (TextBox)item;
                        try
                        {
                            if (item0.Name.StartsWith("JIGEN_NAME"))
                            {
                                string sText = item0.Value.ToNullOrString();
                                string sConvert = sText;
                                ((TextBox)this.detail.Controls["JIGEN_NAME"]).Text = sConvert.Trim();
                            }
                        }
                        catch { }
                    }
                }
              
                // With actuals, each row is 1.8 tall. The counter forces a break after the 4th
                // row, then resets to −8, so the next break comes after 12 more rows (counts −7 to
                // 4), and so on. Without actuals, no breaks are forced here.
                if (_isDispJisseki)
                {
                    RowNumber++;
                    if (RowNumber < 4)
                    {
                        this.detail.NewPage = NewPage.None;
                    }
                    else
                    {
                        // NewPage.After starts a new page once this row has printed.
                        this.detail.NewPage = NewPage.After;
                        RowNumber = -8;
                    }
                }

            }
            catch { }
        }
    }
}
