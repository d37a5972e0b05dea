/*
 * Builds the unbound column layout of a grid used for a weekly-plan (週案) Excel export, where every
 * shown value and colour is carried by a column header caption placed at a column/row coordinate.
 * The caller first hands over the data through SetDataSource. AddDataColumnOfExcelOutput then runs
 * three builders in a fixed order, passing a shared row counter so each block starts below the
 * previous one: the event block, the per-period timetable block, and the lesson-count block. It
 * then passes the accumulated settings list to FormCommonLogic.AddUnboundGridColumn. Day blocks
 * number 5, or 7 when weekends are shown, and timetable rows double when results (実績) are shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data.Constants;
using jalteVo.Data.Entities;
using jalteVo.Config;
using jalteVo.Data.Enums;
using jalteVo.Logic.Extensions;
using Infragistics.Win;
using jalteVo.Logic.Misc;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 週案Excel出力用ロジック
    /// </summary>
    public class SyuanExcelOutLogic : SyuanLogic
    {
        /// <summary>
        /// Height unit for the single-row subject and lesson-count cells; most other heights are
        /// written inline as multiples of 42.
        /// </summary>
        private const int DEFAULT_HEIGHT = 21;
        /// <summary>
        /// Width unit: a subject cell is two units (70), a three-column daily content block is six
        /// units (210), and the note row is three units per day.
        /// </summary>
        private const int DEFAULT_WIDTH = 35;

        /// <summary>
        /// Default size is for titles and labels, the mid size for subject names and subject-count
        /// headers, and the small size for free-text event and content captions.
        /// </summary>
        private const float DEFAULT_FONT_SIZE = 11.25f;
        private const float MID_FONT_SIZE = 10.25f;
        private const float SMALL_FONT_SIZE = 9f;

        // データソース
        private List<SyuanWeekData> _syuanWeekList { get; set; }
        /// <summary>
        /// Supplies dates, event text and holiday flags, read by property name with a 1-based day
        /// suffix (YOTEI_DATE_1, NAIYO_1, KYUJITU_FLG_1 …); both the event block and the timetable
        /// block read its holiday flags.
        /// </summary>
        private GridDataOfYotei _gridDataOfYotei { get; set; }
        /// <summary>
        /// One entry per period, in the same order as _jigenLists; the timetable builder indexes it
        /// by period position, so it needs at least eight entries.
        /// </summary>
        private List<GridDataOfSyuan> _gridDataOfSyuan { get; set; }
        /// <summary>
        /// Lesson-count items; they are sorted by ORDER_NO each time they are read, and their
        /// position in that order decides both row order and the number in generated column names.
        /// </summary>
        private List<JisuuDataEachOfKyoka> _jisuuDataEachOfKyoka { get; set; }
        /// <summary>
        /// Only the first entry's NAIYO is read, as the note text, so the list must not be empty
        /// when the layout is built.
        /// </summary>
        private List<NoteData> _noteData { get; set; }

        /// <summary>
        /// Period labels in display order; each one yields a block of rows in the timetable
        /// section, and its 1-based position becomes the period number in column names ("朝の\n時間" is
        /// 1, "1" is 2, "その他" is 8).
        /// </summary>
        private string[] _jigenLists = new string[] { "朝の\n時間", "1", "2", "3", "4", "5", "6", "その他" };
        /// <summary>
        /// Indexed by the same loop counter as _yoteiOrJissekiOfKey, so both arrays must keep the
        /// same order: index 0 is the plan item, index 1 the result item, used only when results
        /// are shown.
        /// </summary>
        private string[] _yoteiOrJisseki = new string[] { "予定", "実績" };
        /// <summary>
        /// Prefix for generated column and property names, e.g. YOTEI_NAIYO_… and JISSEKI_KYOKA_….
        /// </summary>
        private string[] _yoteiOrJissekiOfKey = new string[] { "YOTEI", "JISSEKI" };

        // フォームの共通処理部分のロジック
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>
        /// グリッドのスケールを設定する
        /// </summary>
        /// <param name="setting">現在の設定値</param>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        { }

        /// <summary>
        /// データソースを設定
        /// </summary>
        public void SetDataSource(List<SyuanWeekData> weekData, GridDataOfYotei yotei, List<GridDataOfSyuan> syuanData, List<JisuuDataEachOfKyoka> jisuuData, List<NoteData> noteData)
        {
            // Must be called before AddDataColumnOfExcelOutput, whose builders read these fields
            // directly; the caller's list references are stored as they are.
            _syuanWeekList = weekData;
            _gridDataOfYotei = yotei;
            _gridDataOfSyuan = syuanData;
            _jisuuDataEachOfKyoka = jisuuData;
            _noteData = noteData;
        }

        /// <summary>
        /// 出力用グリッドにデータを出力
        /// </summary>
        /// <param name="setting">現在の設定値</param>
        public void AddDataColumnOfExcelOutput(UltraGridBand band, Appearance rightAdjust, bool isTotal, bool light, CurrentSettingValues setting)
        {
            // グリッドへのカラム追加用設定リスト
            List<AddGridColumnSetting> _GRID_COLUMN = new List<AddGridColumnSetting>();

            // 休日を含めた列数を保持する変数
            int holiday = setting.IsDispWeekend == BOOL_YES_NO.YES ? 2 : 0;

            // 実績を表示するか
            bool isJisseki = setting.IsDispJisseki == BOOL_YES_NO.YES;

            // Row cursor shared by the builders: the event block uses rows 0–1 and leaves it at 2,
            // and the timetable block leaves it on the note row. The count block receives it by
            // value. The call order matters because each block positions itself from this value.
            int rowNo = 0;
            // 予定部分作成
            AddGridColumnOfYotei(ref _GRID_COLUMN, ref rowNo, holiday, setting);

            // 週案部分作成
            AddGridColumnOfSyuan(ref _GRID_COLUMN, ref rowNo, holiday, isJisseki, setting);

            // 授業数部分作成
            AddGridColumnOfJissu(ref _GRID_COLUMN, rowNo, holiday, isJisseki, setting);

            // カラム作成
            FormCommonLogic.AddUnboundGridColumn(_GRID_COLUMN, band, rightAdjust, !light, isTotal, light);

            // 42 × 14 = 588, i.e. fourteen of the 42-high units used in the label sizes above.
            band.Override.DefaultRowHeight = 42 * 14;
        }

        /// <summary>
        /// 行事予定部分のグリッド追加
        /// </summary>
        /// <param name="rowNo">行No(返し値用)</param>
        /// <param name="holiday">休日分</param>
        /// <param name="setting">現在の設定値</param>
        private void AddGridColumnOfYotei(ref List<AddGridColumnSetting> _GRID_COLUMN, ref int rowNo, int holiday, CurrentSettingValues setting)
        {
            // Columns 0–1 hold the section titles; day blocks start at column 2, the same column
            // where the timetable's day blocks start after its period and plan/result columns.
            int colNo = 0;

            // 行事予定の追加
            // ダミー列追加
            _GRID_COLUMN.Add(
                new AddGridColumnSetting()
                {
                    ColumnName = "DUMMY_BOX",
                    HeaderCaption = "",
                    OriginXY = new int[] { colNo, rowNo },
                    SpanXY = new int[] { 2, 1 },
                    PreferredLabelSizeWH = new Size(35 * 3, 42),
                    PreferredCellSizeWH = new Size(35 * 3, 42),
                    LabelPosition = LabelPosition.LabelIsInMergedCell,
                    HeaderBackColor = Color.LightCyan,
                    HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                    HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                    HeaderFontSize = DEFAULT_FONT_SIZE,
                    TextOrientation = Infragistics.Win.TextOrientationInfo.Vertical
                });

            // 行事予定タイトル追加
            _GRID_COLUMN.Add(
                new AddGridColumnSetting()
                {
                    ColumnName = "YOTEI_TITLE",
                    HeaderCaption = "行事\n予定",
                    OriginXY = new int[] { colNo, rowNo + 1 },
                    SpanXY = new int[] { 2, 1 },
                    PreferredLabelSizeWH = new Size(35 * 3, 42 * 3 / 2),
                    PreferredCellSizeWH = new Size(35 * 3, 42 * 3 / 2),
                    LabelPosition = LabelPosition.LabelIsInMergedCell,
                    HeaderBackColor = Color.LemonChiffon,
                    HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                    HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                    HeaderFontSize = DEFAULT_FONT_SIZE
                });

            // Day blocks are three columns wide, so five days occupy columns 2–16 and seven days
            // columns 2–22.
            colNo += 2;

            // グリッド項目セットに日付、行事予定を追加
            for (int weekDayNo = 0; weekDayNo < 5 + holiday; weekDayNo++)
            {
                // Day keys are 1-based: loop index 0 gives suffix "1", e.g. WEEK_DAY_1,
                // GYOJI_NAIYO_1 and YOTEI_DATE_1.
                var key = (weekDayNo + 1).ToString();

                var weekDayName = string.Format("WEEK_DAY_{0}", key);
                var gyojiName = string.Format("GYOJI_NAIYO_{0}", key);
                var kyujitsuFlg = string.Format("KYUJITU_FLG_{0}", key);

                // Unboxing cast, so the property must hold a DateTime or this throws; the (ddd)
                // part of the caption follows the current culture's abbreviated day name.
                var tmpDate = (DateTime)_gridDataOfYotei.GetPropertyValue(string.Format("YOTEI_DATE_{0}", key));
                var tmpWeekName = tmpDate.ToString("M月d日（ddd）");
                var tmpGyoji = _gridDataOfYotei.GetPropertyValue(string.Format("NAIYO_{0}", key)).ToNullOrString(true);
                // bool.Parse accepts only "True" or "False" text (case-insensitive), so the flag's
                // string form must be one of these or building the layout throws; a true flag
                // turns the event cell pink.
                var isHoridayOrDeay = bool.Parse(_gridDataOfYotei.GetPropertyValue(kyujitsuFlg).ToNullOrString());
                var backColor = isHoridayOrDeay ? Color.LightPink : Color.White;

                // 日付
                _GRID_COLUMN.Add(
                    new AddGridColumnSetting()
                    {
                        ColumnName = weekDayName,
                        HeaderCaption = tmpWeekName,
                        OriginXY = new int[] { colNo, rowNo },
                        SpanXY = new int[] { 3, 1 },
                        PreferredLabelSizeWH = new Size(35 * 3, 42),
                        PreferredCellSizeWH = new Size(35 * 3, 42),
                        LabelPosition = LabelPosition.LabelIsInMergedCell,
                        HeaderBackColor = Color.LightCyan,
                        HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                        HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                        HeaderFontSize = DEFAULT_FONT_SIZE
                    });

                // 予定
                _GRID_COLUMN.Add(
                new AddGridColumnSetting()
                {
                    ColumnName = gyojiName,
                    HeaderCaption = tmpGyoji,
                    OriginXY = new int[] { colNo, rowNo + 1 },
                    SpanXY = new int[] { 3, 1 },
                    PreferredLabelSizeWH = new Size(35 * 3, 42 * 3 / 2),
                    PreferredCellSizeWH = new Size(35 * 3, 42 * 3 / 2),
                    LabelPosition = LabelPosition.LabelIsInMergedCell,
                    HeaderBackColor = backColor,
                    HeaderTextHAlign = Infragistics.Win.HAlign.Left,
                    HeaderTextVAlign = Infragistics.Win.VAlign.Top,
                    HeaderFontSize = SMALL_FONT_SIZE
                });

                colNo += 3;
            }

            // The event block is two rows tall, with dates on the first row and event text on the
            // second.
            rowNo += 2;
        }

        /// <summary>
        /// 週案部分のレイアウト設定
        /// </summary>
        /// <param name="rowNo"></param>
        /// <param name="holiday"></param>
        /// <param name="setting"></param>
        private void AddGridColumnOfSyuan(ref List<AddGridColumnSetting> _GRID_COLUMN, ref int rowNo, int holiday, bool isJisseki, CurrentSettingValues setting)
        {
            int colNo = 0;

            // Items per period: 2 when results are shown (plan and result), otherwise 1; each item
            // takes two grid rows, so a period block is 2 or 4 rows tall.
            int roopjigen = isJisseki ? 2 : 1;
            // 1-based period number embedded in column names, advanced once per period.
            int roopCount = 1;
            int roopItem = isJisseki ? 2 : 1;

            // Position in _gridDataOfSyuan, advanced together with roopCount, so entry n holds the
            // data for label n+1 of _jigenLists.
            int weekNo = 0;

            // With five days and no results, period blocks start at rows 2, 4, …, 16 and the note
            // row is 18; with results they start at rows 2, 6, …, 30 and the note row is 34.
            foreach (var jigen in _jigenLists)
            {
                // Each period restarts at column 0, where its merged label sits spanning all of
                // its item rows.
                colNo = 0;

                var jigenName = string.Format("JIGEN_NAME_{0}", roopCount);
                // 時限
                _GRID_COLUMN.Add(
                    new AddGridColumnSetting()
                    {
                        ColumnName = jigenName,
                        HeaderCaption = jigen.ToString(),
                        OriginXY = new int[] { colNo, rowNo },
                        SpanXY = new int[] { 1, roopjigen * 2 },
                        PreferredLabelSizeWH = new Size(35 * 3, 42 * 2 * roopjigen),
                        PreferredCellSizeWH = new Size(35 * 3, 42 * 2 * roopjigen),
                        LabelPosition = LabelPosition.LabelIsInMergedCell,
                        HeaderBackColor = Color.LemonChiffon,
                        HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                        HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                        TextHAlign = Infragistics.Win.HAlign.Center,
                        TextVAlign = Infragistics.Win.VAlign.Middle,
                        HeaderFontSize = DEFAULT_FONT_SIZE,
                        TextOrientation = Infragistics.Win.TextOrientationInfo.Vertical
                    });
                // Column 1 holds the plan/result label; day blocks follow from column 2.
                colNo += 1;
                for (int roop = 0; roop < roopItem; roop++)
                {
                    // tmpColNo walks across the day blocks for this item, while colNo stays on the
                    // label column for the next item.
                    var tmpColNo = colNo;
                    var tmpYoteiJisseki = _yoteiOrJisseki[roop];

                    // 予定or実績
                    _GRID_COLUMN.Add(
                        new AddGridColumnSetting()
                        {
                            ColumnName = string.Format("{0}_ITEM_{1}", _yoteiOrJissekiOfKey[roop], roopCount),
                            HeaderCaption = tmpYoteiJisseki,
                            OriginXY = new int[] { colNo, rowNo },
                        SpanXY = new int[] { 1, 2 },
                            PreferredLabelSizeWH = new Size(DEFAULT_WIDTH, 42 * 2),
                            PreferredCellSizeWH = new Size(DEFAULT_WIDTH, 42 * 2),
                            LabelPosition = LabelPosition.LabelIsInMergedCell,
                            HeaderBackColor = Color.LemonChiffon,
                            HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                            HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                            TextHAlign = Infragistics.Win.HAlign.Center,
                            TextVAlign = Infragistics.Win.VAlign.Middle,
                            HeaderFontSize = DEFAULT_FONT_SIZE,
                            TextOrientation = Infragistics.Win.TextOrientationInfo.Vertical
                        });

                    // Skips past the plan/result label column to the first day block.
                    tmpColNo++;

                    for (int dayNo = 0; dayNo < 5 + holiday; dayNo++)
                    {
                        var key = (dayNo + 1).ToString();
                        // Column names carry the period number so they are unique across the grid,
                        // while the property read from the period's own entry omits it. For
                        // example, period 2, plan, day 3 gives column YOTEI_NAIYO_2_3 and reads
                        // YOTEI_NAIYO_3 from _gridDataOfSyuan[1].
                        var naiyoName = string.Format("{0}_NAIYO_{1}_{2}", _yoteiOrJissekiOfKey[roop], roopCount, key);
                        var naiyoNameSig = string.Format("{0}_NAIYO_{1}", _yoteiOrJissekiOfKey[roop], key);
                        var kyujitsuFlg = string.Format("KYUJITU_FLG_{0}", key);

                        // Same parse rule as in the event block; a holiday day shades the content
                        // cell pink.
                        var isHoridayOrDeay = bool.Parse(_gridDataOfYotei.GetPropertyValue(kyujitsuFlg).ToNullOrString());
                        var backColor = isHoridayOrDeay ? Color.LightPink : Color.White;

                        // The content caption goes on the item's second row, merged across the
                        // day's three subject columns.
                        var naiyoButton = _gridDataOfSyuan[weekNo].GetPropertyValue(naiyoNameSig).ToNullOrString(true);
                        // 内容
                        _GRID_COLUMN.Add(
                            new AddGridColumnSetting()
                            {
                                ColumnName = naiyoName,
                                HeaderCaption = naiyoButton,
                                OriginXY = new int[] { tmpColNo, rowNo + 1 },
                                SpanXY = new int[] { 3, 1 },
                                PreferredLabelSizeWH = new Size(DEFAULT_WIDTH * 6, 42 * 3 / 2),
                                PreferredCellSizeWH = new Size(DEFAULT_WIDTH * 6, 42 * 3 / 2),
                                LabelPosition = LabelPosition.LabelIsInMergedCell,
                                HeaderBackColor = backColor,
                                HeaderTextHAlign = Infragistics.Win.HAlign.Left,
                                HeaderTextVAlign = Infragistics.Win.VAlign.Top,
                                HeaderFontSize = SMALL_FONT_SIZE
                            });

                        // Three subject slots per day sit side by side on the item's first row,
                        // one column each, above the merged content cell.
                        for (int i = 0; i < 3; i++)
                        {
                            // For example, results, period 4, slot 2, day 1 gives column
                            // JISSEKI_KYOKA_4_2_1, which reads JISSEKI_KYOKA_CD_2_1 and
                            // JISSEKI_KYOKA_NAME_2_1.
                            var name = string.Format("{0}_KYOKA_{1}_{2}_{3}", _yoteiOrJissekiOfKey[roop], roopCount, i + 1, key);
                            var nameCd = string.Format("{0}_KYOKA_CD_{1}_{2}", _yoteiOrJissekiOfKey[roop], i + 1, key);
                            var kyokaName = string.Format("{0}_KYOKA_NAME_{1}_{2}", _yoteiOrJissekiOfKey[roop], i + 1, key);
                            // When the name comes back null, the caption becomes "---".
                            var kyokaDispName = _gridDataOfSyuan[weekNo].GetPropertyValue(kyokaName).ToNullOrString();
                            // Unboxes to int?: null means no subject and falls back to
                            // LemonChiffon; any other value must be a boxed int, and it is used
                            // directly as an index into JIKANWARI_KYOKA_COLOR.
                            var val = (int?)_gridDataOfSyuan[weekNo].GetPropertyValue(nameCd);
                            var bg = val != null ? Constants.JIKANWARI_KYOKA_COLOR[val.Value] : System.Drawing.Color.LemonChiffon;

                            // 科目
                            _GRID_COLUMN.Add(
                            new AddGridColumnSetting()
                            {
                                ColumnName = name,
                                HeaderCaption = kyokaDispName ?? "---",
                                OriginXY = new int[] { tmpColNo, rowNo },
                                SpanXY = new int[] { 1, 1 },
                                PreferredLabelSizeWH = new Size(DEFAULT_WIDTH * 2, DEFAULT_HEIGHT),
                                PreferredCellSizeWH = new Size(DEFAULT_WIDTH * 2, DEFAULT_HEIGHT),
                                LabelPosition = LabelPosition.LabelIsInMergedCell,
                                HeaderBackColor = bg,
                                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                                HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                                HeaderFontSize = MID_FONT_SIZE
                            });
                            // After three slots, tmpColNo has reached the next day's first column,
                            // so consecutive days stay three columns apart.
                            tmpColNo++;
                        }
                    }
                    // Moves down past this item's two rows, so the result item, when shown, sits
                    // directly below the plan item.
                    rowNo = rowNo + 2;
                }

                weekNo++;
                roopCount++;
            }

            // The note row takes the row after the last period; rowNo is not advanced past it, so
            // the caller's value still points at this row.
            colNo = 0;

            // 備考を最後に追加する
            _GRID_COLUMN.Add(
                new AddGridColumnSetting()
                {
                    ColumnName = "NOTE_ITEM",
                    HeaderCaption = "備考",
                    OriginXY = new int[] { colNo, rowNo },
                    SpanXY = new int[] { 2, 1 },
                    PreferredLabelSizeWH = new Size(35 * 3, 42 * 3 / 2),
                    PreferredCellSizeWH = new Size(35 * 3, 42 * 3 / 2),
                    LabelPosition = LabelPosition.LabelIsInMergedCell,
                    HeaderBackColor = Color.LemonChiffon,
                    HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                    HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                    HeaderFontSize = DEFAULT_FONT_SIZE
                });

            // The note text starts at column 2 and spans all day columns: 15 columns for five
            // days, 21 for seven.
            _GRID_COLUMN.Add(
                new AddGridColumnSetting()
                {
                    ColumnName = "NOTE_NAIYO",
                    HeaderCaption = _noteData[0].NAIYO.ToNullOrString(true),
                    OriginXY = new int[] { colNo + 2, rowNo },
                    SpanXY = new int[] {3 * (5 + holiday) , 1 },
                    PreferredLabelSizeWH = new Size(DEFAULT_WIDTH * 3 * (5 + holiday), 42 * 3 / 2),
                    PreferredCellSizeWH = new Size(DEFAULT_WIDTH * 3 * (5 + holiday), 42 * 3 / 2),
                    LabelPosition = LabelPosition.LabelIsInMergedCell,
                    HeaderBackColor = Color.White,
                    HeaderTextHAlign = Infragistics.Win.HAlign.Left,
                    HeaderTextVAlign = Infragistics.Win.VAlign.Top,
                    HeaderFontSize = DEFAULT_FONT_SIZE
                });
        }

        /// <summary>
        /// 授業数部分のレイアウト設定
        /// </summary>
        /// <param name="holiday"></param>
        /// <param name="setting"></param>
        private void AddGridColumnOfJissu(ref List<AddGridColumnSetting> _GRID_COLUMN, int baseRowNo, int holiday, bool isJisseki, CurrentSettingValues setting)
        {
            int colNo = 0;
            // Starts two rows below the note row (baseRowNo); with five days and no results, that
            // is row 20.
            int rowNo = baseRowNo + 2;

            // 授業数部分のダミーヘッダ追加
            _GRID_COLUMN.Add(
                new AddGridColumnSetting()
                {
                    ColumnName = "DUMMY_JISUU",
                    HeaderCaption = "",
                    OriginXY = new int[] { colNo, rowNo },
                    SpanXY = new int[] { 2, 1 },
                    PreferredLabelSizeWH = new Size(35 * 3, DEFAULT_HEIGHT),
                    PreferredCellSizeWH = new Size(35 * 3, DEFAULT_HEIGHT),
                    LabelPosition = LabelPosition.LabelIsInMergedCell,
                    HeaderBackColor = Color.LightCyan,
                    HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                    HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                    HeaderFontSize = DEFAULT_FONT_SIZE
                });

            // Item labels start on the row under the header row.
            rowNo++;

            // 授業数部分 項目追加
            int tmpNo = 0;
            // Without results, the items at sorted positions 1 and 2 are hidden; with results the
            // array holds only -9, which no position (0 or more) can match, so every item is
            // shown.
            int[] rowDispExceptNo = !isJisseki ? new int[] { 1, 2 } : new int[] { -9 };
            // tmpNo counts every item, hidden ones included, so names keep the sorted position:
            // with five items and no results, labels JISSEKI_COUNT_ITEM_1, _4 and _5 land on three
            // consecutive rows.
            foreach (var tmp in _jisuuDataEachOfKyoka.OrderBy(o => o.ORDER_NO).ToList())
            {
                if (!rowDispExceptNo.Contains(tmpNo))
                {
                    // 項目追加
                    _GRID_COLUMN.Add(
                    new AddGridColumnSetting()
                    {
                        ColumnName = string.Format("JISSEKI_COUNT_ITEM_{0}", (tmpNo + 1).ToString()),
                        HeaderCaption = tmp.KOUMOKU,
                        OriginXY = new int[] { colNo, rowNo },
                        SpanXY = new int[] { 2, 1 },
                        PreferredLabelSizeWH = new Size(35 * 3, DEFAULT_HEIGHT),
                        PreferredCellSizeWH = new Size(35 * 3, DEFAULT_HEIGHT),
                        LabelPosition = LabelPosition.LabelIsInMergedCell,
                        HeaderBackColor = Color.LightCyan,
                        HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                        HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                        HeaderFontSize = DEFAULT_FONT_SIZE
                    });
                    rowNo++;
                }
                tmpNo++;
            }

            // Subject columns start at column 2, one column each.
            colNo += 2;

            // Only subject codes 1–40 are checked, in ascending order; codes outside that range in
            // KyokaList get no column.
            for (int kyoka = 1; kyoka <= 40; kyoka++)
            {
                var key = kyoka.ToString();

                // 科目の取得
                var base_kyoka = setting.KyokaList.FirstOrDefault(q => q.KYOKA_CD == kyoka);
                // FirstOrDefault takes the first match for each code, so duplicate codes yield one
                // column; a code missing from KyokaList is skipped without advancing colNo, so the
                // shown subjects sit in adjacent columns.
                if (base_kyoka != null)
                {
                    // 合計ヘッダ追加
                    rowNo = baseRowNo + 2;
                    // Each subject column restarts at the header row, beside DUMMY_JISUU.
                    var key_total = string.Format("HEAD_KYOKA_JISUU_{0}", key);
                    _GRID_COLUMN.Add(
                        new AddGridColumnSetting()
                        {
                            ColumnName = string.Format(key_total),
                            HeaderCaption = base_kyoka.KYOKA_NAME.ToNullOrString(true),
                            OriginXY = new int[] { colNo, rowNo },
                            SpanXY = new int[] { 1, 1 },
                            PreferredLabelSizeWH = new Size(35 * 2, DEFAULT_HEIGHT),
                            PreferredCellSizeWH = new Size(35 * 2, DEFAULT_HEIGHT),
                            LabelPosition = LabelPosition.LabelIsInMergedCell,
                            HeaderBackColor = Color.LightCyan,
                            HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                            HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                            HeaderFontSize = MID_FONT_SIZE
                        });
                    rowNo++;

                    // 項目で回す
                    tmpNo = 0;
                    // Uses the same sort and the same hidden positions as the label pass, so each
                    // value lines up with its label; OrderBy is a stable sort, so items with equal
                    // ORDER_NO keep the same order in both passes.
                    foreach (
                        var tmp in _jisuuDataEachOfKyoka.OrderBy(o => o.ORDER_NO).ToList())
                    {
                        if (!rowDispExceptNo.Contains(tmpNo))
                        {
                            // The column name joins item position and subject code, e.g. item 4 of
                            // subject 12 gives KYOKA_JISUU_4_12, and the caption is that item's
                            // KYOKA_JISUU_12 property.
                            var name = string.Format("KYOKA_JISUU_{0}_{1}", (tmpNo + 1).ToString(), key);
                            var nameSig = string.Format("KYOKA_JISUU_{0}", key);

                            _GRID_COLUMN.Add(
                                new AddGridColumnSetting()
                                {
                                    ColumnName = string.Format(name),
                                    HeaderCaption = tmp.GetPropertyValue(nameSig).ToNullOrString(true),
                                    OriginXY = new int[] { colNo, rowNo },
                                    SpanXY = new int[] { 1, 1 },
                                    PreferredLabelSizeWH = new Size(35 * 2, DEFAULT_HEIGHT),
                                    PreferredCellSizeWH = new Size(35 * 2, DEFAULT_HEIGHT),
                                    LabelPosition = LabelPosition.LabelIsInMergedCell,
                                    HeaderBackColor = Color.White,
                                    HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                                    HeaderTextVAlign = Infragistics.Win.VAlign.Middle,
                                    HeaderFontSize = DEFAULT_FONT_SIZE
                                });
                            rowNo++;
                        }
                        tmpNo++;
                    }
                    // Advances only for a subject found in KyokaList.
                    colNo++;
                }
            }
        }

        /// <summary>
        /// 出力用のExcelデータテーブルを返す
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public DataTable GetSyuanDataOfExcelOut(CurrentSettingValues setting)
        {
            // Returns a table with no columns and one empty row; in this class every shown value
            // is carried by the column header captions built above, not by cell data.
            DataTable dt = new DataTable();
            DataRow row = dt.NewRow();
            dt.Rows.Add(row);
            return dt;
        }
    }
}
