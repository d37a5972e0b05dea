/*
 * Builds the column definitions for three grid bands of the weekly plan screen: the per-day plan
 * grid, the subject hour totals grid, and the notes grid. Each public method fills a fresh list of
 * AddGridColumnSetting entries in a fixed order, hands the whole list to
 * FormCommonLogic.AddUnboundGridColumn together with the band, the right-margin appearance and the
 * paper and total flags, and then sets the band's default row height. Visibility and layout are
 * driven by the passed CurrentSettingValues, chiefly whether actuals are shown, whether weekends
 * are shown, the invalid weekday numbers, the layout mode and the term code. No state is shared
 * between the methods beyond the band and setting objects the caller passes in.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Misc;
using System;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 週案 ロジックの実装
    /// </summary>
    public partial class SyuanLogic : SyuanBaseLogic
    {
        /// <summary>
        /// 週安ページのデータ列を作成する
        /// </summary>
        /// <param name="band">週安データを追加するバンド</param>
        /// <param name="rightAdjust">週安ページの項目揃えグリッドの右余白</param>
        /// <param name="isTotal">集計行かどうか</param>
        /// <param name="light">用紙サイズ</param>
        /// <param name="setting">現在設定値</param>
        public void AddDataColumnOfSyuan(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, CurrentSettingValues setting)
        {
            // Settings are collected first and applied to the band in one call at the end, so the
            // order of Add calls is the order the columns are handed over.
            List<AddGridColumnSetting> cols = new List<AddGridColumnSetting>();

            // Horizontal slot in the row layout; it is advanced by hand after each visual column
            // so that OriginXY values stay contiguous.
            int colXNo = 0;

            //実績データ入力時は予定付記の位置に実績、回数実績の位置に回数予定が入るためフラグ制御を行う
            bool isDispJisseki = (setting.IsDispJisseki == BOOL_YES_NO.YES);
            // The same header caption serves the plan label column, reading 予定 beside the 実績 label
            // when actuals are shown and 内容 otherwise.
            string caption = isDispJisseki ? "予定" : "内容";

            // 年度、時限コード
            cols.Add(new AddGridColumnSetting { ColumnName = "NENDO", InnerFlg = true });
            // Year and period code come first and are flagged InnerFlg with no layout position, so
            // they carry row keys rather than occupy a slot.
            cols.Add(new AddGridColumnSetting { ColumnName = "JIGEN_CD", InnerFlg = true });

            // 予定、実績
            cols.Add(new AddGridColumnSetting {
                ColumnName = "JIGEN_NAME", HeaderCaption = "朝の時間",
                OriginXY = new int[] { colXNo, 0 },
                SpanXY = new int[] { 1, 4 },
                PreferredCellSizeWH = new Size(GridScaleData.SYUSSEKIBANGO_WIDTH * 2, GridScaleData.DEFAULT_HEIGHT * 6),
                LabelPosition = LabelPosition.None,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                TextVAlign = VAlign.Middle,
                IsReadOnly = true,
                TextOrientation = TextOrientationInfo.Vertical,
                BackColor = System.Drawing.Color.LemonChiffon,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
            });


            // The period name fills slot 0 across layout rows 0 to 3 (span 4), so the plan and
            // actual labels share the next slot.
            colXNo++;

            // Plan label sits at slot 1, rows 0 and 1, lining up with the plan subject code and
            // plan content rows of each day block.
            cols.Add(new AddGridColumnSetting
            {
                ColumnName = "YOTEI_NAME", HeaderCaption = caption,
                OriginXY = new int[] { colXNo, 0 },
                SpanXY = new int[] { 1, 2 },
                PreferredCellSizeWH = new Size(GridScaleData.SYUSSEKIBANGO_WIDTH, GridScaleData.DEFAULT_HEIGHT * 6),
                LabelPosition = LabelPosition.None,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                TextVAlign = VAlign.Middle,
                TextOrientation = TextOrientationInfo.Vertical,
                IsReadOnly = true,
                BackColor = System.Drawing.Color.LemonChiffon,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
            });
            // Actual label sits at slot 1, rows 2 and 3, under the plan label; it is flagged
            // InnerFlg when actuals are not shown, leaving only the plan half.
            cols.Add(new AddGridColumnSetting
            {
                InnerFlg = !isDispJisseki,
                ColumnName = "JISSEKI_NAME", HeaderCaption = "実績",
                OriginXY = new int[] { colXNo, 2 },
                SpanXY = new int[] { 1, 2 },
                PreferredCellSizeWH = new Size(GridScaleData.SYUSSEKIBANGO_WIDTH, GridScaleData.DEFAULT_HEIGHT * 6),
                LabelPosition = LabelPosition.None,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                TextVAlign = VAlign.Middle,
                TextOrientation = TextOrientationInfo.Vertical,
                IsReadOnly = true,
                BackColor = System.Drawing.Color.AliceBlue,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
            });

            // After this step colXNo is 2, so the day loop starts at slot 2.
            colXNo++;

            // 日付ごとの週安データ
            for (int i = 1; i <= 7; i++)
            {
                // A weekday number listed in InvalidNoOfWeek makes all of that day's editable
                // cells read-only with a WhiteSmoke background instead of their usual colour.
                bool isBlack = setting.InvalidNoOfWeek.Count(q => q == i) > 0;

                string ix = i.ToString();
                // Per day, the date, holiday flag and the three plan and three actual subject
                // names are flagged InnerFlg without positions; the suffix is the day number 1 to
                // 7, e.g. SYUAN_DATE_3 for the third day.
                cols.Add(new AddGridColumnSetting { ColumnName = "SYUAN_DATE_" + ix, InnerFlg = true });
                cols.Add(new AddGridColumnSetting { ColumnName = "KYUJITU_FLG_" + ix, InnerFlg = true });
                cols.Add(new AddGridColumnSetting { ColumnName = "YOTEI_KYOKA_NAME_1_" + ix, InnerFlg = true });
                cols.Add(new AddGridColumnSetting { ColumnName = "YOTEI_KYOKA_NAME_2_" + ix, InnerFlg = true });
                cols.Add(new AddGridColumnSetting { ColumnName = "YOTEI_KYOKA_NAME_3_" + ix, InnerFlg = true });
                cols.Add(new AddGridColumnSetting { ColumnName = "JISSEKI_KYOKA_NAME_1_" + ix, InnerFlg = true });
                cols.Add(new AddGridColumnSetting { ColumnName = "JISSEKI_KYOKA_NAME_2_" + ix, InnerFlg = true });
                cols.Add(new AddGridColumnSetting { ColumnName = "JISSEKI_KYOKA_NAME_3_" + ix, InnerFlg = true });

                // First plan subject code, layout row 0 of the day's first slot; it is three
                // default widths wide and takes a two-digit mask. For days 6 and 7 it is flagged
                // InnerFlg when IsDispWeekend is NO.
                cols.Add(new AddGridColumnSetting
                {
                    InnerFlg = i >= 6 && (setting.IsDispWeekend == BOOL_YES_NO.NO),
                    ColumnName = "YOTEI_KYOKA_CD_1_" + ix, HeaderCaption = "",
                    OriginXY = new int[] { colXNo, 0 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                    LabelPosition = LabelPosition.None,
                    TextHAlign = HAlign.Left,
                    IsValueList = true,
                    IsReadOnly = isBlack,
                    MaskInput = "99",
                    BackColor = isBlack ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.LemonChiffon,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL,
                });
                cols.Add(new AddGridColumnSetting { ColumnName = "YOTEI_KYOKA_NAME_1_" + ix, HeaderCaption = "", InnerFlg = true });

                // Plan content, row 1 of the day's first slot, multi-line with ellipsis trimming
                // and the IME on; it uses the same weekend rule as the plan code above.
                cols.Add(new AddGridColumnSetting
                {
                    InnerFlg = (i >= 6 && (setting.IsDispWeekend == BOOL_YES_NO.NO)),
                    ColumnName = "YOTEI_NAIYO_" + ix,
                    OriginXY = new int[] { colXNo, 1 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredCellSizeWH = new Size(GridScaleData.DUMMY_WIDTH, GridScaleData.DEFAULT_HEIGHT * 2),
                    LabelPosition = LabelPosition.None,
                    HeaderTextHAlign = HAlign.Center,
                    TextHAlign = HAlign.Left,
                    BackColor = isBlack ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.White,
                    IsReadOnly = isBlack,
                    CellTrimText = TextTrimming.EllipsisCharacterWithLineLimit,
                    CellMultiLine = DefaultableBoolean.True,
                    ImeMode = ImeMode.On,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
                });

                // First actual subject code, row 2; flagged InnerFlg either when actuals are
                // hidden or when the weekend rule applies, so both conditions are checked
                // together.
                cols.Add(new AddGridColumnSetting
                {
                    InnerFlg = (!isDispJisseki || (i >= 6 && (setting.IsDispWeekend == BOOL_YES_NO.NO))),
                    ColumnName = "JISSEKI_KYOKA_CD_1_" + ix, HeaderCaption = "",
                    OriginXY = new int[] { colXNo, 2 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT),
                    LabelPosition = LabelPosition.None,
                    TextHAlign = HAlign.Left,
                    IsValueList = true,
                    IsReadOnly = isBlack,
                    MaskInput = "99",
                    BackColor = isBlack ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.AliceBlue,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL,
                });
                cols.Add(new AddGridColumnSetting
                {
                    InnerFlg = (!isDispJisseki || (i >= 6 && (setting.IsDispWeekend == BOOL_YES_NO.NO))),
                    ColumnName = "JISSEKI_NAIYO_" + ix,
                    OriginXY = new int[] { colXNo, 3 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredCellSizeWH = new Size(GridScaleData.DUMMY_WIDTH, GridScaleData.DEFAULT_HEIGHT * 2),
                    LabelPosition = LabelPosition.None,
                    HeaderTextHAlign = HAlign.Center,
                    TextHAlign = HAlign.Left,
                    BackColor = isBlack ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.White,
                    IsReadOnly = isBlack,
                    CellTrimText = TextTrimming.EllipsisCharacterWithLineLimit,
                    CellMultiLine = DefaultableBoolean.True,
                    ImeMode = ImeMode.On,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
                });

                // Moves to the day's second slot; each day therefore consumes three slots, so day
                // 1 uses slots 2 to 4 and day 7 uses slots 20 to 22.
                colXNo++;
                // The second and third plan and actual subject codes always carry InnerFlg true,
                // yet still receive positions, sizes, masks and colours in the day's second and
                // third slots.
                cols.Add(new AddGridColumnSetting
                {
                    InnerFlg = true,
                    ColumnName = "YOTEI_KYOKA_CD_2_" + ix, HeaderCaption = "",
                    OriginXY = new int[] { colXNo, 0 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT),
                    LabelPosition = LabelPosition.None,
                    TextHAlign = HAlign.Left,
                    IsValueList = true,
                    IsReadOnly = isBlack,
                    MaskInput = "99",
                    BackColor = isBlack ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.LemonChiffon,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL,
                });
                cols.Add(new AddGridColumnSetting
                {
                    InnerFlg = true,
                    ColumnName = "JISSEKI_KYOKA_CD_2_" + ix, HeaderCaption = "",
                    OriginXY = new int[] { colXNo, 2 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT),
                    LabelPosition = LabelPosition.None,
                    TextHAlign = HAlign.Left,
                    IsValueList = true,
                    IsReadOnly = isBlack,
                    MaskInput = "99",
                    BackColor = isBlack ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.AliceBlue,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
                });

                // Third slot of the current day.
                colXNo++;

                cols.Add(new AddGridColumnSetting
                {
                    InnerFlg = true,
                    ColumnName = "YOTEI_KYOKA_CD_3_" + ix, HeaderCaption = "",
                    OriginXY = new int[] { colXNo, 0 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT),
                    LabelPosition = LabelPosition.None,
                    TextHAlign = HAlign.Left,
                    IsValueList = true,
                    IsReadOnly = isBlack,
                    MaskInput = "99",
                    BackColor = isBlack ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.LemonChiffon,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL,
                });
                cols.Add(new AddGridColumnSetting
                {
                    InnerFlg = true,
                    ColumnName = "JISSEKI_KYOKA_CD_3_" + ix, HeaderCaption = "",
                    OriginXY = new int[] { colXNo, 2 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT),
                    LabelPosition = LabelPosition.None,
                    TextHAlign = HAlign.Left,
                    IsValueList = true,
                    IsReadOnly = isBlack,
                    MaskInput = "99",
                    BackColor = isBlack ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.AliceBlue,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL,
                });

                // Advances to the next day's first slot; after day 7 colXNo is 23.
                colXNo++;
            }

            // バンドに列を追加
            FormCommonLogic.AddUnboundGridColumn(cols, band, rightAdjust, !light, isTotal, light);

            // Row height is six default heights when actuals are shown and three otherwise, e.g.
            // with DEFAULT_HEIGHT 20 that gives 120 or 60.
            int rowheight = isDispJisseki ? 6 : 3;
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT * rowheight;
        }

        /// <summary>
        /// 週安ページの集計データ列を作成する
        /// </summary>
        /// <param name="band">週安集計データを追加するバンド</param>
        /// <param name="rightAdjust">週安ページの項目揃えグリッドの右余白</param>
        /// <param name="isTotal">集計行かどうか</param>
        /// <param name="light">用紙サイズ</param>
        /// <param name="setting">現在設定値</param>
        public void AddDataColumnOfJisuu(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, CurrentSettingValues setting)
        {
            // Hour totals use one of two layouts chosen by SYUAN_LAYOUT_MODE: subjects as columns
            // in the default mode, or hour kinds as columns with subjects as rows in the other.
            List<AddGridColumnSetting> cols = new List<AddGridColumnSetting>();

            int colXNo = 0;

            // Default mode: a label column comes first, then one column per subject, then a total
            // column.
            if (setting.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.DEFAULT)
            {
                // 合計は曜日・教科・自数の左
                cols.Add(new AddGridColumnSetting
                {
                    ColumnName = "KOUMOKU", HeaderCaption = "",
                    OriginXY = new int[] { colXNo, 0 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredLabelSizeWH = new Size((int)(GridScaleData.SYUSSEKIBANGO_WIDTH * 4f), GridScaleData.DEFAULT_HEIGHT),
                    PreferredCellSizeWH = new Size((int)(GridScaleData.SYUSSEKIBANGO_WIDTH * 4f), GridScaleData.NARROW_HEIGHT),

                    HeaderTextHAlign = HAlign.Center,
                    TextHAlign = HAlign.Center,

                    IsReadOnly = true,
                    BackColor = System.Drawing.Color.LemonChiffon,
                    HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                    CellFontSize = GridScaleData.FONT_SIZE_JISUU,
                });
                // ORDER_NO is flagged InnerFlg and placed without a position.
                cols.Add(new AddGridColumnSetting { InnerFlg = true, ColumnName = "ORDER_NO" });

                colXNo++;

                // 自数部
                List<KyokaData> kyokaList = GetKyokaDataWithEmpty(setting.KyokaSumList);
                // Iterates the subject list from GetKyokaDataWithEmpty over KyokaSumList; every
                // subject gets a KYOKA_VALUE_ column flagged InnerFlg, whatever its IS_USE value.
                foreach (KyokaData kyokaData in kyokaList.ToList())
                {
                    string kyokaCd = kyokaData.KYOKA_CD.ToString();
                    cols.Add(new AddGridColumnSetting { ColumnName = "KYOKA_VALUE_" + kyokaCd, InnerFlg = true });

                    // Only subjects with IS_USE equal to 1 get a visible hours column headed by
                    // the subject name and advance colXNo; any other value still adds the
                    // KYOKA_JISUU_ column, but flagged InnerFlg, so column names exist for every
                    // listed subject.
                    if (kyokaData.IS_USE == 1)
                    {
                        cols.Add(new AddGridColumnSetting
                        {
                            ColumnName = "KYOKA_JISUU_" + kyokaCd, HeaderCaption = kyokaData.KYOKA_NAME,
                            PreferredLabelSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH_2 * 1.2f), GridScaleData.NARROW_HEIGHT),
                            PreferredCellSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH_2 * 1.2f), GridScaleData.NARROW_HEIGHT),
                            HeaderTextHAlign = HAlign.Center,

                            TextHAlign = HAlign.Center,
                            IsReadOnly = true,
                            BackColor = System.Drawing.Color.White,
                            HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                            CellFontSize = GridScaleData.FONT_SIZE_JISUU,
                        });

                        colXNo++;
                    }
                    else
                    {
                        cols.Add(new AddGridColumnSetting { InnerFlg = true, ColumnName = "KYOKA_JISUU_" + kyokaCd });
                    }
                }

                // 自数の合計
                cols.Add(new AddGridColumnSetting
                {
                    ColumnName = "KYOKA_JISUU_99", HeaderCaption = "合計",
                    PreferredLabelSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH_2 * 1.2f), GridScaleData.NARROW_HEIGHT),
                    PreferredCellSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH_2 * 1.2f), GridScaleData.NARROW_HEIGHT),
                    HeaderTextHAlign = HAlign.Center,

                    TextHAlign = HAlign.Center,
                    IsReadOnly = true,
                    BackColor = System.Drawing.Color.White,
                    HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                    CellFontSize = GridScaleData.FONT_SIZE_JISUU,
                });
                // The total column KYOKA_JISUU_99 always follows the subject columns in this mode,
                // headed 合計.
                colXNo++;

                // バンドに列を追加
                FormCommonLogic.AddUnboundGridColumn(cols, band, rightAdjust, !light, isTotal, light);
                // Default mode rows are one narrow height tall, matching the cell heights set
                // above.
                band.Override.DefaultRowHeight = GridScaleData.NARROW_HEIGHT;
            }
            else
            {
                // 週の日付リストから月を抽出して自数を取得
                DateTime startDate = setting.WeekDateList[0];
                // The month of the first date in WeekDateList selects the hours data, e.g. a week
                // starting on 28 April gives "4" even if later days fall in May; the list must
                // hold at least one date.
                string tukiStr = startDate.Month.ToString();

                // 自数一覧と教科一覧の作成
                var jisuuList = setting.IsDispJisseki == BOOL_YES_NO.YES ? GetJisuuItemData(tukiStr, setting) : GetJisuuItemData(tukiStr, setting).Where(q => !q.IS_JISSEKI).ToList();
                // Rows flagged IS_JISSEKI are dropped unless actuals are shown, and rows with
                // TYPE_CD 4 are dropped unless IsDispTukiRuikei is YES; both filters apply in
                // turn.
                jisuuList = setting.IsDispTukiRuikei == BOOL_YES_NO.YES ? jisuuList : jisuuList.Where(q => q.TYPE_CD != 4).ToList();

                // 教科のカラムを追加
                cols.Add(new AddGridColumnSetting { ColumnName = "KYOKA_CD", InnerFlg = true });
                // Subject code is flagged InnerFlg and the subject name forms the single visible
                // label column, with a header three narrow heights tall to fit the vertical
                // captions.
                cols.Add(new AddGridColumnSetting
                {
                    ColumnName = "KYOKA_NAME", HeaderCaption = "",
                    PreferredLabelSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * 1), GridScaleData.NARROW_HEIGHT * 3),
                    PreferredCellSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * 1), GridScaleData.DEFAULT_HEIGHT),
                    HeaderTextHAlign = HAlign.Center,

                    TextHAlign = HAlign.Center,
                    IsReadOnly = true,
                    BackColor = System.Drawing.Color.LemonChiffon,
                    HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                    CellFontSize = GridScaleData.FONT_SIZE_JISUU,
                });
                colXNo++;

                // 自数のカラムを追加
                foreach (JisuuData jisuuData in jisuuList.ToList())
                {
                    //  月残数モードの時は学期を年間にする
                    string item = setting.GakkiCd != 9 ? jisuuData.TEXT : jisuuData.TEXT.Replace("学期", "年間").Replace("月標準", "年間標準").Replace("月残数", "年間残数");

                    // 自数の種別CD（合計は99となるので注意）
                    string jisuuCd = jisuuData.TYPE_CD.ToString();

                    // カラム名
                    string valueColName = $"KYOKA_JISUU_{jisuuCd}";
                    // Columns are named by hour kind TYPE_CD rather than by subject, e.g. TYPE_CD
                    // 2 gives KYOKA_JISUU_2 and KYOKA_VALUE_2; the value column is added first and
                    // flagged InnerFlg.
                    string kyokaColName = $"KYOKA_VALUE_{jisuuCd}";

                    Color color = Color.White;
                    bool b = true;

                    cols.Add(new AddGridColumnSetting { ColumnName = kyokaColName, InnerFlg = true });
                    // Header text is the item label passed through VerticalWrite and trimmed at
                    // the end; cells are always read-only and white here, as b and color are fixed
                    // above.
                    cols.Add(new AddGridColumnSetting
                    {
                        ColumnName = valueColName, HeaderCaption = item.VerticalWrite().TrimEnd(),
                        PreferredLabelSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH_2 * 1), GridScaleData.NARROW_HEIGHT * 3),
                        PreferredCellSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH_2 * 1), GridScaleData.DEFAULT_HEIGHT),
                        HeaderTextHAlign = HAlign.Center,

                        HeaderTextVAlign = VAlign.Top,
                        TextVAlign = VAlign.Middle,
                        TextHAlign = HAlign.Center,
                        IsReadOnly = b,
                        BackColor = color,
                        HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                        CellFontSize = GridScaleData.FONT_SIZE_JISUU,
                    });
                    colXNo++;
                }

                // 合計のカラムを追加
                cols.Add(new AddGridColumnSetting { ColumnName = "KYOKA_JISUU_99", InnerFlg = true });

                // バンドに列を追加
                FormCommonLogic.AddUnboundGridColumn(cols, band, rightAdjust, !light, isTotal, light);
                // The total column is flagged InnerFlg in this mode, and rows use the default
                // height since each row is one subject.
                band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT;
            }
        }

        /// <summary>
        /// 備考ページのデータ列を作成する
        /// </summary>
        /// <param name="band">備考データを追加するバンド</param>
        /// <param name="rightAdjust">備考ページの項目揃えグリッドの右余白</param>
        /// <param name="isTotal">集計行かどうか</param>
        /// <param name="light">用紙サイズ</param>
        /// <param name="setting">現在設定値</param>
        public void AddDataColumnOfNote(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, CurrentSettingValues setting)
        {
            // The notes band has one visible multi-line input at the layout origin plus two key
            // columns flagged InnerFlg.
            List<AddGridColumnSetting> cols = new List<AddGridColumnSetting>();

            // 備考入力欄
            cols.Add(new AddGridColumnSetting
            {
                ColumnName = "NAIYO", HeaderCaption = "備考",
                OriginXY = new int[] { 0, 0 },
                SpanXY = new int[] { 1, 1 },
                PreferredLabelSizeWH = new Size(GridScaleData.NOTE_WIDTH, GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size(GridScaleData.NOTE_WIDTH, GridScaleData.NOTE_HEIGHT),
                LabelPosition = LabelPosition.Default,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Left,
                TextVAlign = VAlign.Middle,
                CellMultiLine = DefaultableBoolean.True,
                HeaderBackColor = System.Drawing.Color.LightCyan,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
                ImeMode = ImeMode.On,
            });

            // 週番号、週月フラグ
            cols.Add(new AddGridColumnSetting { ColumnName = "SYU_NO", InnerFlg = true });
            // Week number and week/month flag are placed without positions.
            cols.Add(new AddGridColumnSetting { ColumnName = "SYU_OR_TUKI", InnerFlg = true });

            // バンドに列を追加
            FormCommonLogic.AddUnboundGridColumn(cols, band, rightAdjust, !light, isTotal, light);
            // Row height equals NOTE_HEIGHT, the same height given to the notes cell, so one row
            // holds the whole input area.
            band.Override.DefaultRowHeight = GridScaleData.NOTE_HEIGHT;
        }
    }
}
