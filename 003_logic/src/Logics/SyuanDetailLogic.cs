/*
 * Builds and fills the detailed weekly-plan screen. It sets grid sizes, defines the event-row and
 * plan-grid columns, loads plan, event, note and standard-hours data into grid row objects,
 * computes an hours summary, and writes edits back to SYUAN_DAT or to an XML element. Lesson time
 * is counted in blocks of CELL_WIDTH (30) per period, shared among up to three subjects, and
 * GetJisuuToBunsu turns blocks into whole-plus-fraction text. Summary entries are found by
 * ORDER_NO (1 plan, 2 actual, 3 difference, 5 cumulative, 6 standard, 7 remaining), so each step
 * runs after the entries it reads. Week positions 1 to 7 run Monday to Sunday.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Linq;
using System.Xml.Linq;
using System.Linq.Expressions;

using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using System.Globalization;
using System.Data.SqlServerCe;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;
using QuatetoEntities = jalteVo.Data.QuatetoEntities;
using TeacherEntities = jalteVo.Data.TeacherEntities;


namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 詳細週案Logicクラス
    /// </summary>
    public class SyuanDetailLogic : SyuanLogic
    {
        #region 定数

        /// <summary>
        /// Blocks in one period: every KYOKA_VALUE total is counted in this unit, a single-subject
        /// period adds 30, and GetJisuuToBunsu divides by it, so 30 blocks show as "1" and 15 as
        /// "1/2".
        /// </summary>
        private const int CELL_WIDTH = 30;

        private const int KANTEN_GOUKEI_WIDTH = 35;

        #region 詳細行高：3行

        private const int G_CELL_WIDTH = 90;

        private const int G_ROW_HEIGHT = 50;

        #endregion

        #region 詳細行高：4行

        private const int ROW_HEIGHT = 40;

        private const int KANTEN_COUNT = 6;

        private const int KANTEN_DISP_COLS = 4;

        #endregion 詳細行高：4行

        #region ヘッダー：1行

        private const int B_CELL_WIDTH = 50;

        private const int B_ROW_HEIGHT = 35;

        #endregion ヘッダー：1行

        private const int JIGEN_VERTICAL_LENGTH = 8;

        #endregion

        /// <summary>
        /// サービスと連結しているFormCommonLogicクラスのオブジェクト
        /// </summary>
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>
        /// Gridのサイズをセット。利用者で拡大表示が変わったので合わせます
        /// </summary>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // Replaces GridScaleData with a new instance, so every size used elsewhere must be set
            // below. AddDataColumnOfYotei and AddDataColumnOfSyuan read these values, so this must
            // run before columns are added. Each value takes the larger figure when
            // IsLargeFontMode is true; for example JIDO_NAME_WIDTH is 180 in large mode and 10 *
            // 12 = 120 otherwise.
            GridScaleData = new GridScaleData();
            GridScaleData.DUMMY_WIDTH = 1;
            GridScaleData.SYUSSEKIBANGO_WIDTH = setting.AppRecodeData.IsLargeFontMode == true ? 114 : 63;
            GridScaleData.JIDO_NAME_WIDTH = setting.AppRecodeData.IsLargeFontMode == true ? 180 : 10 * 12;
            GridScaleData.DEFAULT_WIDTH = setting.AppRecodeData.IsLargeFontMode == true ? 15 * 15 : 10 * 15;
            GridScaleData.DEFAULT_WIDTH_2 = setting.AppRecodeData.IsLargeFontMode == true ? 57 : 38;
            GridScaleData.DEFAULT_HEIGHT = setting.AppRecodeData.IsLargeFontMode == true ? 33 : 24;
            GridScaleData.NARROW_HEIGHT = setting.AppRecodeData.IsLargeFontMode == true ? 32 : 21;         
            // NOTE_WIDTH is the only size that also depends on the layout: the DEFAULT layout
            // gives 10 * 18 + 8 = 188 in normal mode (298 in large mode), and any other layout
            // gives 203 (305 in large mode).
            if (setting.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.DEFAULT)
                GridScaleData.NOTE_WIDTH = setting.AppRecodeData.IsLargeFontMode == true ? 298 : 10 * 18 + 8;
            else
                GridScaleData.NOTE_WIDTH = setting.AppRecodeData.IsLargeFontMode == true ? 305 : 203;
            // NOTE_HEIGHT is 10 * 14 + 3 = 143 in normal mode and 209 in large font mode.
            GridScaleData.NOTE_HEIGHT = setting.AppRecodeData.IsLargeFontMode == true ? 209 : 10 * 14 + 3;
            GridScaleData.FONT_SIZE_JIDO_NAME = setting.AppRecodeData.IsLargeFontMode == true ? 14f : 9f;
            GridScaleData.FONT_SIZE_SYUKKETU_BANGO = setting.AppRecodeData.IsLargeFontMode == true ? 14f : 9f;                                               
            GridScaleData.FONT_SIZE_CAPTION = setting.AppRecodeData.IsLargeFontMode == true ? 14f : 9f;
            GridScaleData.FONT_SIZE_CAPTION_SMALL = setting.AppRecodeData.IsLargeFontMode == true ? 14f : 9f;
            // Score text is two points larger than caption text in both modes (11 against 9, and
            // 16 against 14).
            GridScaleData.FONT_SIZE_SCORE = setting.AppRecodeData.IsLargeFontMode == true ? 16f : 11f;
            GridScaleData.FONT_SIZE_JISUU = setting.AppRecodeData.IsLargeFontMode == true ? 12f : 9f;
        }
        
        /// <summary>
        /// Gridに列を追加する（行事予定）
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="setting"></param>
        public void AddDataColumnOfYotei(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            // Column settings are collected here and handed together to
            // FormCommonLogic.AddUnboundGridColumn at the end, together with the band and flags.
            List<Misc.AddGridColumnSetting> addGridColumnSetting = new List<Misc.AddGridColumnSetting>();

            // GRID DATのカラムを追加
            DateTime startDateOfWeek = FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
            // KOUMOKU is the read-only vertical label cell on the left. It is three SYUSSEKIBANGO
            // widths wide and three default heights tall, which matches the triple row height set
            // at the end.
            addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
            {
                ColumnName = "KOUMOKU"
                , HeaderCaption = ""
                , CheckBoxDispFlg = false
                , PreferredLabelSizeWH = new Size(GridScaleData.SYUSSEKIBANGO_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT)
                , PreferredCellSizeWH = new Size(GridScaleData.SYUSSEKIBANGO_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT * 3)
                , HeaderTextHAlign = HAlign.Center
                , TextHAlign = HAlign.Center
                , TextVAlign = VAlign.Middle
                , TextOrientation = TextOrientationInfo.Vertical
                , IsReadOnly = true
                , BackColor = Color.LemonChiffon
                , HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION
                , CellFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            // One group of columns per weekday position, 1 for Monday through 7 for Sunday. The
            // suffix ties NAIYO_i, BUTTON_i, YOTEI_DATE_i and KYUJITU_FLG_i to the GridDataOfYotei
            // properties that GetGridDataOfGyoujiYotei and GetGridDataOfGyoujiYoteiXML fill.
            for (int i = 1; i <= 7; i++)
            {
                // Only the column for setting.selWeekNo gets InnerFlg false. Every other day's
                // text column is flagged InnerFlg true, like the helper columns added after it.
                bool innerFlg = i != setting.selWeekNo;

                var ixStr = i.ToString();
                // The caption is Monday plus i - 1 days, formatted as month, day and abbreviated
                // weekday in the current culture. HeaderCheckBoxColumn links the header to that
                // day's KYUJITU_FLG_i column.
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
                {
                    InnerFlg = innerFlg // 列追加時の表示するかしないか
                    , ColumnName = "NAIYO_" + ixStr
                    , HeaderCaption = startDateOfWeek.AddDays(i - 1).ToString("M月d日（ddd）")
                    , CheckBoxDispFlg = false
                    , PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT)
                    , PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT * 3)       // Cellの3倍の大きさにする
                    , HeaderTextHAlign = HAlign.Center
                    , LabelPosition = LabelPosition.Default
                    , TextHAlign = HAlign.Left
                    , IsReadOnly = false
                    , BackColor = Color.White
                    , HeaderCheckBoxColumn = "KYUJITU_FLG_" + ixStr
                    , CellTrimText = TextTrimming.WordWithLineLimit
                    , CellMultiLine = DefaultableBoolean.True
                    , ImeMode = ImeMode.On
                    , HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                });
                // BUTTON, YOTEI_DATE and KYUJITU_FLG carry per-day values the row needs, and they
                // are always flagged InnerFlg true whichever day is selected.
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "BUTTON_" + ixStr, HeaderCaption = "", InnerFlg = true });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "YOTEI_DATE_" + ixStr, HeaderCaption = "", InnerFlg = true });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "KYUJITU_FLG_" + ixStr, HeaderCaption = "", InnerFlg = true });
            }

            FormCommonLogic.AddUnboundGridColumn(addGridColumnSetting, band, rightAdjust, !light, isTotal, light);

            // The row height is three default heights, so the NAIYO cells, which are three default
            // heights tall, fill one row.
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT * 3;       // 3倍の表示          
        }
        
        /// <summary>
        /// Gridに列を追加する（週案）
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        /// <param name="setting"></param>
        public void AddDataColumnOfSyuan(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, CurrentSettingValues setting)
        {
            // Builds a row layout in which OriginXY places each cell as (layout column, layout
            // row) and SpanXY sizes it. One grid row holds four layout rows: plan subject codes,
            // plan text, actual subject codes and actual text.
            List<Misc.AddGridColumnSetting> addGridColumnSetting = new List<Misc.AddGridColumnSetting>();

            // r is the next free layout column. The two left label columns take columns 0 and 1,
            // so the day columns start at 2 after the increment below.
            int r = 0;      // 列番号
            // The plan label reads 予定 when actual results are shown and 内容 otherwise. In the
            // second case the actual-result columns are also flagged inner for every day.
            bool isDispJisseki = setting.IsDispJisseki == BOOL_YES_NO.YES;
            string naiyou = isDispJisseki ? "予定" : "内容";

            // グリッドの左側のダミー列
            addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "NENDO", InnerFlg = true });
            // NENDO and JIGEN_CD are inner data columns with no layout position. They carry the
            // row's year and period code alongside the visible cells.
            addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "JIGEN_CD", InnerFlg = true });

            addGridColumnSetting.AddRange(new Misc.AddGridColumnSetting[] 
            {
                new Misc.AddGridColumnSetting() 
                    {
                        // JIGEN_NAME spans all four layout rows in column 0. YOTEI_NAME and
                        // JISSEKI_NAME split column 1 into rows 0–1 and 2–3. Their text comes from
                        // GetGridDataOfSyuanBySel, which pads it with leading line breaks for
                        // vertical centering.
                        ColumnName = "JIGEN_NAME"
                        , OriginXY = new int[] { 0, r }
                        , SpanXY = new int[] { 1, 4 }
                        , PreferredCellSizeWH = new Size(GridScaleData.SYUSSEKIBANGO_WIDTH * 2, GridScaleData.DEFAULT_HEIGHT * 4)
                        , LabelPosition = LabelPosition.None
                        , HeaderCaption = "朝の時間"
                        , HeaderTextHAlign = HAlign.Center
                        , TextHAlign = HAlign.Center
                        , TextVAlign = VAlign.Middle
                        , IsReadOnly = true
                        , TextOrientation = TextOrientationInfo.Vertical                        
                        , BackColor = Color.LemonChiffon
                        , CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                    },
                new Misc.AddGridColumnSetting() 
                    {
                        ColumnName = "YOTEI_NAME"
                        , OriginXY = new int[] { 1, r }
                        , SpanXY = new int[] { 1, 2 }
                        , PreferredCellSizeWH = new Size(GridScaleData.SYUSSEKIBANGO_WIDTH, GridScaleData.DEFAULT_HEIGHT * 4)
                        , LabelPosition = LabelPosition.None
                        , HeaderCaption = naiyou
                        , HeaderTextHAlign = HAlign.Center
                        , TextHAlign = HAlign.Center
                        , TextVAlign = VAlign.Middle
                        , TextOrientation = TextOrientationInfo.Vertical
                        , IsReadOnly = true
                        , BackColor = Color.LemonChiffon
                        , CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                    },
                new Misc.AddGridColumnSetting() 
                    {
                        InnerFlg = !isDispJisseki       // 列追加時の表示するかしないか
                        , ColumnName = "JISSEKI_NAME"
                        , HeaderCaption = "実績"
                        , OriginXY = new int[] { 1, 2 }
                        , SpanXY = new int[] { 1, 2 }
                        , PreferredCellSizeWH = new Size(GridScaleData.SYUSSEKIBANGO_WIDTH, GridScaleData.DEFAULT_HEIGHT * 4)
                        , LabelPosition = LabelPosition.None
                        , HeaderTextHAlign = HAlign.Center
                        , TextHAlign = HAlign.Center
                        , TextVAlign = VAlign.Middle
                        , TextOrientation = TextOrientationInfo.Vertical
                        , IsReadOnly = true
                        , BackColor = Color.AliceBlue
                        , CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                    }
            });
            // グリッドの左側の見出し列
            r += 2;    // 列番号増加

            #region 週解除版
            // Each day uses three layout columns, r to r + 2, so day i starts at column 2 + 3 × (i
            // − 1); for example Thursday (i = 4) occupies columns 11 to 13. r is incremented three
            // times per pass to keep this spacing.
            for (int i = 1; i <= 7; i++)
            {
                // innerFlg is false only for the selected day. isHoliday is true when the day
                // position is listed in setting.InvalidNoOfWeek.
                bool innerFlg = i != setting.selWeekNo;
                bool isHoliday = setting.InvalidNoOfWeek.Count(x => x == i) > 0;

                var ixStr = i.ToString();
                // These per-day value columns have no layout position. They hold the date, the
                // holiday flag and the subject names that GetGridDataOfSyuanBySel stores next to
                // the codes.
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "SYUAN_DATE_" + ixStr, InnerFlg = true });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "KYUJITU_FLG_" + ixStr, InnerFlg = true });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "YOTEI_KYOKA_NAME_1_" + ixStr, InnerFlg = true });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "YOTEI_KYOKA_NAME_2_" + ixStr, InnerFlg = true });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "YOTEI_KYOKA_NAME_3_" + ixStr, InnerFlg = true });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "JISSEKI_KYOKA_NAME_1_" + ixStr, InnerFlg = true });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "JISSEKI_KYOKA_NAME_2_" + ixStr, InnerFlg = true });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "JISSEKI_KYOKA_NAME_3_" + ixStr, InnerFlg = true });
                // The first plan subject code sits at (r, 0). It is a value-list cell whose input
                // is masked to two digits, so it holds a subject code rather than a name.
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
                {
                    InnerFlg = innerFlg // 列追加時の表示するかしないか
                    , ColumnName = "YOTEI_KYOKA_CD_1_" + ixStr
                    , HeaderCaption = ""
                    , OriginXY = new int[] { r, 0 }
                    , SpanXY = new int[] { 1, 1 }
                    , PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT)
                    , LabelPosition = LabelPosition.None
                    , TextHAlign = HAlign.Left
                    , IsValueList = true
                    , MaskInput = "99"
                    , BackColor = Color.LemonChiffon
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL
                });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting() { ColumnName = "YOTEI_KYOKA_NAME_1_" + ixStr, HeaderCaption = "" , InnerFlg = true });
                // The plan text sits in layout row 1 and spans three columns, under the three plan
                // subject codes. It is multi-line, word-trimmed, and opens with the IME on.
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
                {
                    InnerFlg = innerFlg // 列追加時の表示するかしないか
                    , ColumnName = "YOTEI_NAIYO_" + ixStr
                    , OriginXY = new int[] { r, 1 }
                    , SpanXY = new int[] { 3, 1 }
                    , PreferredCellSizeWH = new Size(GridScaleData.DUMMY_WIDTH, GridScaleData.DEFAULT_HEIGHT * 3)
                    , LabelPosition = LabelPosition.None
                    , HeaderTextHAlign = HAlign.Center
                    , TextHAlign = HAlign.Left
                    , BackColor = Color.White
                    , CellTrimText = TextTrimming.WordWithLineLimit
                    , CellMultiLine = DefaultableBoolean.True
                    , ImeMode = ImeMode.On
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                });

                // The actual-result code and text cells mirror the plan cells in layout rows 2 and
                // 3. They are flagged inner whenever IsDispJisseki is not YES; otherwise they
                // follow the selected-day rule.
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
                {
                    InnerFlg = !isDispJisseki ? true : innerFlg               // 列追加時の表示するかしないか
                    , ColumnName = "JISSEKI_KYOKA_CD_1_" + ixStr
                    , HeaderCaption = ""
                    , OriginXY = new int[] { r, 2 }
                    , SpanXY = new int[] { 1, 1 }
                    , PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT)
                    , LabelPosition = LabelPosition.None
                    , TextHAlign = HAlign.Left
                    , IsValueList = true
                    , MaskInput = "99"
                    , BackColor = Color.AliceBlue
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL
                });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
                {
                    InnerFlg = !isDispJisseki ? true : innerFlg               // 列追加時の表示するかしないか
                    , ColumnName = "JISSEKI_NAIYO_" + ixStr
                    , OriginXY = new int[] { r, 3 }
                    , SpanXY = new int[] { 3, 1 }
                    , PreferredCellSizeWH = new Size(GridScaleData.DUMMY_WIDTH, GridScaleData.DEFAULT_HEIGHT * 3)
                    , LabelPosition = LabelPosition.None
                    , HeaderTextHAlign = HAlign.Center
                    , TextHAlign = HAlign.Left
                    , BackColor = Color.White
                    , CellTrimText = TextTrimming.WordWithLineLimit
                    , CellMultiLine = DefaultableBoolean.True
                    , ImeMode = ImeMode.On
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                });

                // Moves to the day's second column. The second and third subject codes of plan and
                // actual sit in columns r + 1 and r + 2 of layout rows 0 and 2.
                r++;    // 列番号増加

                addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
                {
                    InnerFlg = innerFlg // 列追加時の表示するかしないか
                    , ColumnName = "YOTEI_KYOKA_CD_2_" + ixStr
                    , HeaderCaption = ""
                    , OriginXY = new int[] { r, 0 }
                    , SpanXY = new int[] { 1, 1 }
                    , PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT)
                    , LabelPosition = LabelPosition.None
                    , TextHAlign = HAlign.Left
                    , IsValueList = true
                    , MaskInput = "99"
                    , BackColor = Color.LemonChiffon
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL
                });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
                {
                    InnerFlg = !isDispJisseki ? true : innerFlg               // 列追加時の表示するかしないか
                    , ColumnName = "JISSEKI_KYOKA_CD_2_" + ixStr
                    , HeaderCaption = ""
                    , OriginXY = new int[] { r, 2 }
                    , SpanXY = new int[] { 1, 1 }
                    , PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT)
                    , LabelPosition = LabelPosition.None
                    , TextHAlign = HAlign.Left
                    , IsValueList = true
                    , MaskInput = "99"
                    , BackColor = Color.AliceBlue
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                });

                r++;    // 列番号増加

                addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
                {
                    InnerFlg = innerFlg // 列追加時の表示するかしないか
                    , ColumnName = "YOTEI_KYOKA_CD_3_" + ixStr
                    , HeaderCaption = ""
                    , OriginXY = new int[] { r, 0 }
                    , SpanXY = new int[] { 1, 1 }
                    , PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT)
                    , LabelPosition = LabelPosition.None
                    , TextHAlign = HAlign.Left
                    , IsValueList = true
                    , MaskInput = "99"
                    , BackColor = Color.LemonChiffon
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL
                });
                addGridColumnSetting.Add(new Misc.AddGridColumnSetting()
                {
                    InnerFlg = !isDispJisseki ? true : innerFlg               // 列追加時の表示するかしないか
                    , ColumnName = "JISSEKI_KYOKA_CD_3_" + ixStr
                    , HeaderCaption = ""
                    , OriginXY = new int[] { r, 2 }
                    , SpanXY = new int[] { 1, 1 }
                    , PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT)
                    , LabelPosition = LabelPosition.None
                    , TextHAlign = HAlign.Left
                    , IsValueList = true
                    , MaskInput = "99"
                    , BackColor = isHoliday ? Color.WhiteSmoke : Color.AliceBlue
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION_SMALL
                });

                // After the third increment, r points at the first column of the next day.
                r++;    // 列番号増加
            }
            #endregion

            // もろもろ追加して、Bandを操作
            FormCommonLogic.AddUnboundGridColumn(addGridColumnSetting, band, rightAdjust, !light, isTotal, light);

            // The row height is eight default heights when actual results are shown and four
            // otherwise.
            int rowNo = (setting.IsDispJisseki == BOOL_YES_NO.YES ? 8 : 4);
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT * rowNo;
        }

        /// <summary>
        /// Selectされた週案データをGRID用の1週間の週案データ画面(週案データのデータソース)を返す（内部データ）
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="nendo"></param>
        /// <param name="gakkiCd"></param>
        /// <returns></returns>
        public List<TopSyuanSyuData> GetSyuListDataInTernal(TeacherEntities.TeacherDataContext dc, int nendo, int gakkiCd)
        {
            // Builds the week list for one term, each entry with a running week number and a
            // display label. gakkiCd is 1-based and indexes the list from GetGakkiSettingList, so
            // gakkiCd - 1 must be a valid index.
            List<GakkiStartEndData> gakkiData = new List<GakkiStartEndData>();
            gakkiData = GetGakkiSettingList(dc);
            int curSyuNo = 1;
            DateTime gakkiHome = gakkiData[gakkiCd - 1].START_DATE;
            DateTime gakkiEnd = gakkiData[gakkiCd - 1].END_DATE;

            // Weeks are stepped from the Monday on or before the term start, so the first week can
            // begin before the term itself.
            DateTime gakkiWeekStartDate = FirstDayOfThisWeek(gakkiData[gakkiCd - 1].START_DATE);
            DateTime gakkiEndDate = gakkiData[gakkiCd - 1].END_DATE;

            // Sets the first week number by adding up the SYU_COUNT of earlier entries. Term 2
            // starts at count[0] + 1 and term 3 at count[1] + count[0] + 1, so with 14 and 15
            // weeks term 3 starts at week 30. Terms 1 and 4 restart at 1. Term 5 and any other
            // code start after the entry at gakkiCd - 2.
            switch (gakkiCd)
            {
                case 1:
                    curSyuNo = 1;
                    break;
                case 2:
                case 3:
                    curSyuNo = gakkiData[gakkiCd - 2].SYU_COUNT + 1;
                    if (gakkiCd == 3)
                    {
                        curSyuNo += gakkiData[gakkiCd - 3].SYU_COUNT;
                    }
                    break;
                case 4:
                    curSyuNo = 1;
                    break;
                case 5:
                    curSyuNo = gakkiData[gakkiCd - 2].SYU_COUNT + 1;
                    break;
                default:
                    curSyuNo = gakkiData[gakkiCd - 2].SYU_COUNT + 1;
                    break;
            }

            // dtGakkiStart holds the date shown as the start of each week. Its initial value is
            // replaced on every pass of the loop.
            DateTime dtGakkiStart = DateTime.Today;

            // ListData作成
            List<TopSyuanSyuData> getData = new List<TopSyuanSyuData>();

            // 表示する週番号をずらす
            int weekNoOffset = 0;
            // Only for term 5, the displayed number is reduced by a week count that
            // GetSyuanWeekNumber derives from the start date and the length in days of the entry
            // at index 5.
            if (gakkiCd == 5)
            {
                TimeSpan gakkiSpan = gakkiData[5].END_DATE - gakkiData[5].START_DATE;
                weekNoOffset = GetSyuanWeekNumber(gakkiData[5].START_DATE, gakkiSpan.Days);
            }

            // dt steps from Monday to Monday while it is before the term end, so a week whose
            // Monday equals the end date is not produced.
            for (DateTime dt = gakkiWeekStartDate; dt < gakkiEndDate; dt = dt.AddDays(7))
            {
                // 夏休みの場合は週がない
                if (gakkiCd == 4 && gakkiData[5].START_DATE <= dt && gakkiData[5].END_DATE >= dt
                    && gakkiData[5].START_DATE <= dt.AddDays(7) && gakkiData[5].END_DATE >= dt.AddDays(7))
                {
                    // A week is skipped only if both its Monday and the following Monday lie
                    // inside the entry at index 5. A skipped week does not increment curSyuNo, so
                    // numbering continues without a gap after the break.
                    continue;
                }

                // 冬休みの場合は週がない
                if (gakkiCd == 5 && gakkiData[6].START_DATE <= dt && gakkiData[6].END_DATE >= dt
                    && gakkiData[6].START_DATE <= dt.AddDays(7) && gakkiData[6].END_DATE >= dt.AddDays(7))
                {
                    // Term 5 applies the same two-Monday rule against the entry at index 6.
                    continue;
                }

                TopSyuanSyuData oneWeekDa = new TopSyuanSyuData();
                // 週案読込
                oneWeekDa.GAKKI_CD = gakkiCd;
                oneWeekDa.SYU_NO = curSyuNo;

                // 週の開始日
                if (dt < gakkiHome)
                {
                    // Only the first week can start before the term. START_DATE is dt in both
                    // branches, because on the first pass dt equals gakkiWeekStartDate; only the
                    // label start differs, showing the actual term start.
                    oneWeekDa.START_DATE = gakkiWeekStartDate;
                    dtGakkiStart = gakkiHome;
                }
                else
                {
                    oneWeekDa.START_DATE = dt;
                    dtGakkiStart = dt;
                }

                // 週の終了日
                if (dt.AddDays(6) > gakkiEnd)
                {
                    // The last week's end is capped, so END_DATE is never later than the term end.
                    oneWeekDa.END_DATE = gakkiEnd;
                }
                else
                {
                    oneWeekDa.END_DATE = dt.AddDays(6);
                }

                // The label is the week number minus weekNoOffset inside （第N週）, followed by the
                // start and end as month and day joined by ～. For example, curSyuNo 30 with no
                // offset reads （第30週） and then the two dates.
                oneWeekDa.DISP_DATA = string.Format("（第{0}週） {1} ～ {2}", curSyuNo - weekNoOffset,
                dtGakkiStart.ToString("M月d日"), oneWeekDa.END_DATE.ToString("M月d日"));
               
                getData.Add(oneWeekDa);

                curSyuNo++; // 週番号
            }                       

            return getData;
        }

        /// <summary>
        /// 現在の日付の週の月曜日の日付を返します
        /// </summary>
        public DateTime FirstDayOfThisWeek(DateTime d)
        {
            // DayOfWeek counts Sunday as 0, so 1 - day is 0 for Monday, negative for Tuesday to
            // Saturday (Wednesday gives -2), and +1 for Sunday. The positive case is moved back by
            // 7 to -6, so Sunday maps to the preceding Monday instead of the next one. Any time of
            // day in d is kept.
            int diff = (1 - ((int)d.DayOfWeek));
            if (diff > 0)
            {
                diff -= 7;
            }
            return d.AddDays(diff);
        }

        /// <summary>
        /// 指定された週案順序番号から週NOを返す
        /// </summary>
        public int GetSyuNo(List<SyuanWeekData> syuanWeekList, int index)
        {
            // Returns -1 when index is not below Count. A negative index or a null list throws
            // inside the try, and that also yields -1.
            int selectedSyuNo = -1;
            try
            {
                if (syuanWeekList.Count > index)
                {
                    selectedSyuNo = syuanWeekList[index].SYU_NO;
                }
            }
            catch { }

            return selectedSyuNo;
        }

        /// <summary>
        /// 指定された週案順序番号から取得できる無効な週番号を取得する（夏休みの割り当てなど）
        /// </summary>
        public List<int> GetInvalidNoOfWeek(List<SyuanWeekData> syuanWeekList, List<GakkiStartEndData> gakkiSettingList, CurrentSettingValues setting)
        {
            // Returns the day positions (1 = Monday to 7 = Sunday) of the selected week that fall
            // outside every term GetListGakkiCode returns for the current term system and term.
            // Any exception leaves the list as built so far, which may be empty.
            List<int> invalidNoOfWeek = new List<int>();
            try
            {
                DateTime startDateOfWeek = FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
                int[] gakkis = GetListGakkiCode(setting.GakkiseiCd, setting.GakkiCd);
                for (int i = 1; i <= 7; i++)
                {
                    bool chk = false;
                    // A day counts as valid when at least one listed term that has a settings
                    // entry contains it, inclusive at both ends. Term codes with no entry are
                    // ignored.
                    DateTime curDt = startDateOfWeek.AddDays(i - 1);
                    foreach (int gakkiCd in gakkis.ToList())
                    {
                        GakkiStartEndData sGakkiDa = gakkiSettingList.FirstOrDefault((q) => q.GAKKI_CD == gakkiCd);
                        if (sGakkiDa != null && curDt >= sGakkiDa.START_DATE && curDt <= sGakkiDa.END_DATE)
                        {
                            chk = true;
                            break;
                        }
                    }

                    // 2学期制の場合、夏休み・冬休みを除外
                    if (setting.GakkiseiCd == 2)
                    {
                        // Under term system 2, a valid day is made invalid again if it lies in the
                        // range of term code 6 or 7 (the summer and winter breaks), provided those
                        // entries exist.
                        if (chk)
                        {
                            GakkiStartEndData sGakkiDa = gakkiSettingList.FirstOrDefault((q) => q.GAKKI_CD == 6);
                            if (sGakkiDa != null && curDt >= sGakkiDa.START_DATE && curDt <= sGakkiDa.END_DATE)
                            {
                                chk = false;
                            }
                        }

                        if (chk)
                        {
                            GakkiStartEndData sGakkiDa = gakkiSettingList.FirstOrDefault((q) => q.GAKKI_CD == 7);
                            if (sGakkiDa != null && curDt >= sGakkiDa.START_DATE && curDt <= sGakkiDa.END_DATE)
                            {
                                chk = false;
                            }
                        }
                    }

                    // For example, if the term ends on the Friday of the selected week, Saturday
                    // and Sunday lie outside it and positions 6 and 7 are returned.
                    if (!chk) invalidNoOfWeek.Add(i);
                }
            }
            catch { }
            return invalidNoOfWeek;
        }

        public void GetWeekList(TeacherEntities.TeacherDataContext dc, QuatetoCache quatetoCache)
        {

            Calendar cal = CultureInfo.CurrentCulture.Calendar;
            CalendarWeekRule rule = CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule;
            DayOfWeek firstDay = DayOfWeek.Monday;

            int weekNumber = cal.GetWeekOfYear(new DateTime((int)quatetoCache.NENDO, 12, 31), rule, firstDay);

            int weekNumber2 = cal.GetWeekOfYear(new DateTime((int)quatetoCache.NENDO, 3, 31), rule, firstDay);
            int weekNumber3 = cal.GetWeekOfYear(new DateTime((int)quatetoCache.NENDO, 4, 1), rule, firstDay);
            weekNumber += cal.GetWeekOfYear(new DateTime((int)quatetoCache.NENDO, DateTime.Now.Month, DateTime.Now.Day), rule, firstDay);
            MessageBox.Show(weekNumber.ToString());
        }

        /// <summary>
        /// Selectされた週案データから1週間の週案データ画面(週案データのデータソース)を返す（内部データ）
        /// </summary>
        public List<DateTime> GetDateOfWeek(List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            // Returns seven consecutive dates from the Monday of the selected week. An invalid
            // SelectedIndexOfWeekList is caught, and an empty list is returned.
            List<DateTime> weekDate = new List<DateTime>();
            try
            {
                DateTime startDateOfWeek = FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
                for (int i = 1; i <= 7; i++)
                {
                    weekDate.Add(startDateOfWeek.AddDays(i - 1));
                }
            }
            catch { }
            return weekDate;
        }

        /// <summary>
        /// 週案テーブルから、週案一覧を取得する(学期)
        /// </summary>
        /// <param name="dc">接続</param>
        /// <param name="gakkiStartEndDataList">学期設定</param>
        /// <param name="setting">設定</param>
        /// <returns>週案</returns>
        public List<SyuanData> GetSyuanDateOfAllWithGakkiSetteing(TeacherEntities.TeacherDataContext dc, List<GakkiStartEndData> gakkiStartEndDataList, CurrentSettingValues setting)
        {
            // retryCount and waitTime are declared before the retry label, so their values carry
            // over each jump. Util.ShareLockAndThreadSleep updates them by ref between attempts.
            int retryCount = 0, waitTime = 1000;
            SyuanGetuanLogic syuanGetuanLogic;
            List<SyuanData> getData;
            // Everything after the label is rebuilt on each attempt, so a retried read starts from
            // an empty list instead of adding to partial data.
            retry:

            syuanGetuanLogic = new SyuanGetuanLogic();
            // ListData作成
            getData = new List<SyuanData>();
            try
            {
                // All SYUAN_DAT rows are loaded, then filtered in memory by
                // SyuanGetuanLogic.validationDateOfSyuan against the term settings and the current
                // setting.
                List<TeacherEntities.SYUAN_DAT> getSyuanData = dc.SYUAN_DAT.ToList();
                foreach (TeacherEntities.SYUAN_DAT getSyuanDa in getSyuanData.ToList())
                {
                    if (syuanGetuanLogic.validationDateOfSyuan(getSyuanDa.SYUAN_DATE, gakkiStartEndDataList, setting))
                    {
                        SyuanData oneDayDa = new SyuanData();
                        oneDayDa.SYUAN_DATE = getSyuanDa.SYUAN_DATE;
                        // KYUJITU_FLG is read through Value, so a row with a null flag throws
                        // InvalidOperationException, which the SqlCeException handler below does
                        // not catch.
                        oneDayDa.JIGEN_CD = (int)getSyuanDa.JIGEN_CD;
                        oneDayDa.YOTEI_OR_JISSEKI = (int)getSyuanDa.YOTEI_OR_JISSEKI_CD;
                        oneDayDa.KYOKA_CD_1 = getSyuanDa.KYOKA_CD_1;
                        oneDayDa.KYOKA_CD_2 = getSyuanDa.KYOKA_CD_2;
                        oneDayDa.KYOKA_CD_3 = getSyuanDa.KYOKA_CD_3;
                        oneDayDa.NAIYO = getSyuanDa.NAIYO;
                        oneDayDa.KYUJITU_FLG = getSyuanDa.KYUJITU_FLG.Value;
                        getData.Add(oneDayDa);
                    }
                }
            }
            catch (SqlCeException sqlCeException)
            {
                // Only native error 25035 is retried: first through ShareLockAndThreadSleep, then,
                // if that declines, by asking RetryMessage. Any other SqlCeException, or a
                // declined retry, returns whatever was collected before the failure.
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }
            return getData;
        }

        /// <summary>
        /// 週案一覧から、選択週の週案を取得する
        /// </summary>
        /// <param name="syuanData">週案一覧</param>
        /// <param name="setting">設定</param>
        /// <returns>週案</returns>
        public List<SyuanData> GetSyuanDateOfWeek(List<SyuanData> syuanData, CurrentSettingValues setting)
        {
            int retryCount = 0, waitTime = 1000;
            retry:

            // ListData作成
            List<SyuanData> getData = new List<SyuanData>();
            try
            {
                // Keeps entries whose SYUAN_DATE exactly equals one of setting.WeekDateList, so a
                // date carrying a time of day would not match.
                List<SyuanData> getSyuanData = syuanData.Where
                    (q => setting.WeekDateList.Contains(q.SYUAN_DATE)).ToList();

                foreach (SyuanData getSyuanDa in getSyuanData.ToList())
                {
                    // Each kept entry is copied into a new SyuanData, so changing the result does
                    // not change the objects in syuanData.
                    SyuanData oneDayDa = new SyuanData();
                    oneDayDa.SYUAN_DATE = getSyuanDa.SYUAN_DATE;
                    oneDayDa.JIGEN_CD = getSyuanDa.JIGEN_CD;
                    oneDayDa.YOTEI_OR_JISSEKI = getSyuanDa.YOTEI_OR_JISSEKI;
                    oneDayDa.KYOKA_CD_1 = getSyuanDa.KYOKA_CD_1;
                    oneDayDa.KYOKA_CD_2 = getSyuanDa.KYOKA_CD_2;
                    oneDayDa.KYOKA_CD_3 = getSyuanDa.KYOKA_CD_3;
                    oneDayDa.NAIYO = getSyuanDa.NAIYO;
                    oneDayDa.KYUJITU_FLG = getSyuanDa.KYUJITU_FLG;
                    getData.Add(oneDayDa);
                }
            }
            catch (SqlCeException sqlCeException)
            {
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }
            return getData;
        }

        /// <summary>
        /// 行事予定データ(XML)からGRID用の1週間の行事予定データを返す
        /// </summary>
        /// <param name="xelm"></param>
        /// <param name="holidayList"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public GridDataOfYotei GetGridDataOfGyoujiYoteiXML(XElement xelm, List<HolidayData> holidayList, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            int retryCount = 0, waitTime = 1000;
            
            GridDataOfYotei gridDataOfYotei;
            retry:
            
            // ListData作成    
            gridDataOfYotei = new GridDataOfYotei();
            try
            {
                // InvalidNoOfWeek is applied after every other value for the day, so an invalid
                // day always ends with empty NAIYO.
                List<int> invalidNoOfWeek = setting.InvalidNoOfWeek.ToList();

                // ---- 項目行のセット
                DateTime startDateOfWeek = FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
                // toMid prepends (7 - 2) / 2 = 2 line breaks to centre the two-line label in the
                // vertical cell.
                gridDataOfYotei.KOUMOKU = toMid("行事\r\n予定", 7, 2);

                // ---- 内容データのセット
                for (int i = 1; i <= 7; i++)
                {
                    string ixStr = i.ToString();
                    DateTime curDate = startDateOfWeek.AddDays(i - 1);
                    // Holidays match by exact DateTime equality, so HOLIDAY_DATE must have no time
                    // part for a match.
                    HolidayData holidayDa = holidayList.FirstOrDefault((q) => q.HOLIDAY_DATE == curDate);

                    // 行事予定内容取得(XML)
                    XElement userData = xelm.Elements("UserData").FirstOrDefault(q => DateTime.Parse(q.Attribute("YOTEI_DAT").Value) == curDate);

                    // Defaults are set first: the holiday name or empty text, and a holiday flag
                    // that is true for a listed holiday, a Saturday or a Sunday. A UserData
                    // element whose YOTEI_DAT parses to this date then overrides both, with
                    // KYUJITU_FLG "1" meaning true. DateTime.Parse uses the current culture, the
                    // same culture SetSyuanOfYoteiXML uses to write the attribute.
                    gridDataOfYotei.SetPropertyValue("BUTTON_" + ixStr, "入力");
                    gridDataOfYotei.SetPropertyValue("YOTEI_DATE_" + ixStr, curDate);
                    gridDataOfYotei.SetPropertyValue("NAIYO_" + ixStr, holidayDa != null ? holidayDa.HOLIDAY_NAME : "");
                    gridDataOfYotei.SetPropertyValue("KYUJITU_FLG_" + ixStr, holidayDa != null || curDate.DayOfWeek == DayOfWeek.Sunday || curDate.DayOfWeek == DayOfWeek.Saturday);
                    if (userData != null)
                    {
                        gridDataOfYotei.SetPropertyValue("NAIYO_" + ixStr, userData.Attribute("NAIYO").Value);
                        gridDataOfYotei.SetPropertyValue("KYUJITU_FLG_" + ixStr, userData.Attribute("KYUJITU_FLG").Value == "1");
                    }

                    // Invalid days are blanked last, so neither XML nor holiday text shows for
                    // them; their holiday flag is left as already set.
                    bool chk = invalidNoOfWeek.Contains(i);
                    if (chk) gridDataOfYotei.SetPropertyValue("NAIYO_" + ixStr, "");

                }
            }
            catch (SqlCeException sqlCeException)
            {
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }
            return gridDataOfYotei;
        }

        /// <summary>
        /// 行事予定テーブルからGRID用の1週間の行事予定データを返す
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="holidayList"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public GridDataOfYotei GetGridDataOfGyoujiYotei(TeacherEntities.TeacherDataContext dc, List<HolidayData> holidayList, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            int retryCount = 0, waitTime = 1000;
            GridDataOfYotei gridDataOfYotei;

            retry:

            // ListData作成    
            gridDataOfYotei = new GridDataOfYotei();
            try
            {
                // Gives the same result as the XML variant, except that BUTTON_i is not set and
                // the overriding values come from YOTEI_DAT rows.
                List<int> invalidNoOfWeek = setting.InvalidNoOfWeek.ToList();

                // ---- 項目行のセット
                DateTime startDateOfWeek = FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
                gridDataOfYotei.KOUMOKU = toMid("行事\r\n予定", 7, 2);

                // ---- 内容データのセット
                for (int i = 1; i <= 7; i++)
                {
                    string ixStr = i.ToString();
                    DateTime curDate = startDateOfWeek.AddDays(i - 1);
                    HolidayData holidayDa = holidayList.FirstOrDefault((q) => q.HOLIDAY_DATE == curDate);

                    // 行事予定内容取得(表)
                    TeacherEntities.YOTEI_DAT yoteiData = dc.YOTEI_DAT.FirstOrDefault(q => q.YOTEI_DATE == curDate);

                    // One YOTEI_DAT query runs per day. When a row exists, its NAIYO and
                    // KYUJITU_FLG replace the holiday defaults.
                    gridDataOfYotei.SetPropertyValue("YOTEI_DATE_" + ixStr, curDate);
                    gridDataOfYotei.SetPropertyValue("NAIYO_" + ixStr, holidayDa != null ? holidayDa.HOLIDAY_NAME : "");
                    gridDataOfYotei.SetPropertyValue("KYUJITU_FLG_" + ixStr, holidayDa != null || curDate.DayOfWeek == DayOfWeek.Sunday || curDate.DayOfWeek == DayOfWeek.Saturday);
                    if (yoteiData != null)
                    {
                        gridDataOfYotei.SetPropertyValue("NAIYO_" + ixStr, yoteiData.NAIYO);
                        gridDataOfYotei.SetPropertyValue("KYUJITU_FLG_" + ixStr, yoteiData.KYUJITU_FLG);
                    }

                    bool chk = invalidNoOfWeek.Contains(i);
                    if (chk) gridDataOfYotei.SetPropertyValue("NAIYO_" + ixStr, "");
                }
            }
            catch (SqlCeException sqlCeException)
            {
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }
            return gridDataOfYotei;
        }

        /// <summary>
        /// 週案テーブルから作成したデータから、GRIDで使用する週案テーブルを返す（週案）
        /// </summary>
        /// <param name="syuanDataOfWeek"></param>
        /// <param name="kyokaData"></param>
        /// <param name="gridDataOfYotei"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public List<GridDataOfSyuan> GetGridDataOfSyuanBySel(List<SyuanData> syuanDataOfWeek, List<KyokaData> kyokaData, GridDataOfYotei gridDataOfYotei, CurrentSettingValues setting)
        {
            // Produces one GridDataOfSyuan per period from GetJigenData(JIGEN_DATA_TYPE.GRID),
            // ordered by ORDERNO. Only the column of setting.selWeekNo is filled; the other six
            // day columns keep whatever a new GridDataOfSyuan holds.
            int retryCount = 0, waitTime = 1000;
            List<GridDataOfSyuan> getData;
            
            retry:
            // ListData作成
            getData = new List<GridDataOfSyuan>();
            try
            {
                // 時限表示の追加
                int dtLen = setting.IsDispJisseki == BOOL_YES_NO.YES ? 8 : 8;
                // The plan label is 予定 when actual results are shown and 内容 otherwise. Each is
                // split onto two lines for the vertical cell.
                string naiyou = setting.IsDispJisseki == BOOL_YES_NO.YES ? "予\r\n定" : "内\r\n容";

                List<JigenData> jigenData = GetJigenData(JIGEN_DATA_TYPE.GRID);
                foreach (JigenData jigen in jigenData.OrderBy((o) => o.ORDERNO).ToList())
                {
                    int jigenCd = jigen.JIGEN_ID;
                    // Names get leading line breaks for vertical centering. A one-line name in
                    // height 8 gets (8 - 1) / 2 = 3 breaks, the two-line label for period 0 also
                    // gets 3, and the three-line labels for periods 7 and 8 get 2.
                    string jigenName = toMid(jigen.JIGEN_NAME, dtLen, 1);
                    if (jigenCd == 0)                       // 朝
                        jigenName = toMid("朝の\r\n時間", dtLen, 2);
                    else if (jigenCd == 7)                  // その他
                        jigenName = toMid("そ\r\nの\r\n他", dtLen, 3);
                    else if (jigenCd == 8)                  // 帯
                        jigenName = toMid("帯\r\n時\r\n間", dtLen, 3);

                    GridDataOfSyuan gridData = new GridDataOfSyuan();
                    gridData.JIGEN_CD = jigenCd;
                    gridData.JIGEN_NAME = jigenName;
                    gridData.YOTEI_NAME = toMid(naiyou, 8, 2);
                    gridData.JISSEKI_NAME = toMid("実\r\n績", 8, 2);
                    gridData.JIGEN_CD = jigenCd;

                    // Loops over the length of WeekDateList but acts only on the selected day
                    // position. WeekDateList must therefore hold at least selWeekNo dates for that
                    // day to be filled.
                    for (int i = 1; i <= setting.WeekDateList.Count; i++)
                    {
                        // 週解除
                        if (i == setting.selWeekNo)
                            {
                            DateTime curDate = setting.WeekDateList[i - 1];
                            string ixStr = i.ToString();
                            gridData.SetPropertyValue("SYUAN_DATE_" + ixStr, curDate);
                            // Plan and actual rows are matched by exact date, type and period
                            // code. If more than one matches, the first in syuanDataOfWeek is
                            // used.
                            SyuanData yotei = syuanDataOfWeek.FirstOrDefault(q => q.SYUAN_DATE == curDate && q.YOTEI_OR_JISSEKI == (int)YOTEI_OR_JISSEKI.YOTEI && q.JIGEN_CD == jigenCd);
                            SyuanData jisseki = syuanDataOfWeek.FirstOrDefault(q => q.SYUAN_DATE == curDate && q.YOTEI_OR_JISSEKI == (int)YOTEI_OR_JISSEKI.JISSEKI && q.JIGEN_CD == jigenCd);

                            // A missing row or an invalid day sets all seven plan values to null.
                            if (yotei != null && !setting.InvalidNoOfWeek.Contains(i))
                            {
                                KyokaData sKyoka = null;
                                gridData.SetPropertyValue("YOTEI_NAIYO_" + ixStr, yotei.NAIYO);
                                gridData.SetPropertyValue("YOTEI_KYOKA_CD_1_" + ixStr, yotei.KYOKA_CD_1);
                                // Each subject code is looked up in kyokaData. An unknown or null
                                // code gives a null name, while the code itself is still stored.
                                sKyoka = kyokaData.FirstOrDefault(q => q.KYOKA_CD == yotei.KYOKA_CD_1);
                                gridData.SetPropertyValue("YOTEI_KYOKA_NAME_1_" + ixStr, sKyoka != null ? sKyoka.KYOKA_NAME : null);
                                gridData.SetPropertyValue("YOTEI_KYOKA_CD_2_" + ixStr, yotei.KYOKA_CD_2);
                                sKyoka = kyokaData.FirstOrDefault(q => q.KYOKA_CD == yotei.KYOKA_CD_2);
                                gridData.SetPropertyValue("YOTEI_KYOKA_NAME_2_" + ixStr, sKyoka != null ? sKyoka.KYOKA_NAME : null);
                                gridData.SetPropertyValue("YOTEI_KYOKA_CD_3_" + ixStr, yotei.KYOKA_CD_3);
                                sKyoka = kyokaData.FirstOrDefault(q => q.KYOKA_CD == yotei.KYOKA_CD_3);
                                gridData.SetPropertyValue("YOTEI_KYOKA_NAME_3_" + ixStr, sKyoka != null ? sKyoka.KYOKA_NAME : null);
                            }
                            else
                            {
                                gridData.SetPropertyValue("YOTEI_NAIYO_" + ixStr, null);
                                gridData.SetPropertyValue("YOTEI_KYOKA_CD_1_" + ixStr, null);
                                gridData.SetPropertyValue("YOTEI_KYOKA_NAME_1_" + ixStr, null);
                                gridData.SetPropertyValue("YOTEI_KYOKA_CD_2_" + ixStr, null);
                                gridData.SetPropertyValue("YOTEI_KYOKA_NAME_2_" + ixStr, null);
                                gridData.SetPropertyValue("YOTEI_KYOKA_CD_3_" + ixStr, null);
                                gridData.SetPropertyValue("YOTEI_KYOKA_NAME_3_" + ixStr, null);
                            }

                            if (jisseki != null && !setting.InvalidNoOfWeek.Contains(i))
                            {
                                KyokaData sKyoka = null;
                                gridData.SetPropertyValue("JISSEKI_NAIYO_" + ixStr, jisseki.NAIYO);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_CD_1_" + ixStr, jisseki.KYOKA_CD_1);
                                sKyoka = kyokaData.FirstOrDefault(q => q.KYOKA_CD == jisseki.KYOKA_CD_1);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_NAME_1_" + ixStr, sKyoka != null ? sKyoka.KYOKA_NAME : null);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_CD_2_" + ixStr, jisseki.KYOKA_CD_2);
                                sKyoka = kyokaData.FirstOrDefault(q => q.KYOKA_CD == jisseki.KYOKA_CD_2);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_NAME_2_" + ixStr, sKyoka != null ? sKyoka.KYOKA_NAME : null);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_CD_3_" + ixStr, jisseki.KYOKA_CD_3);
                                sKyoka = kyokaData.FirstOrDefault(q => q.KYOKA_CD == jisseki.KYOKA_CD_3);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_NAME_3_" + ixStr, sKyoka != null ? sKyoka.KYOKA_NAME : null);
                            }
                            else
                            {
                                gridData.SetPropertyValue("JISSEKI_NAIYO_" + ixStr, null);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_CD_1_" + ixStr, null);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_NAME_1_" + ixStr, null);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_CD_2_" + ixStr, null);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_NAME_2_" + ixStr, null);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_CD_3_" + ixStr, null);
                                gridData.SetPropertyValue("JISSEKI_KYOKA_NAME_3_" + ixStr, null);
                            }

                            // The holiday flag is read from the event-row data, so
                            // GetGridDataOfGyoujiYotei or its XML variant must run first. When no
                            // event data is passed, the day counts as a school day.
                            bool kyujituFlg = false;
                            if (gridDataOfYotei != null)
                            {
                                kyujituFlg = (bool)gridDataOfYotei.GetPropertyValue("KYUJITU_FLG_" + ixStr);
                            }
                            gridData.SetPropertyValue("KYUJITU_FLG_" + ixStr, kyujituFlg);
                        }

                    }
                    getData.Add(gridData);
                }
            }
            catch (SqlCeException sqlCeException)
            {
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }
            return getData;
        }

        /// <summary>
        /// データテーブルの整形
        /// </summary>
        /// <param name="data"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public DataTable CreateGridFormatOfJisuuByLayout(List<JisuuDataEachOfKyoka> data, CurrentSettingValues setting)
        {
            // Converts the summary list into a DataTable in one of two shapes, chosen by
            // SYUAN_LAYOUT_MODE.
            DataTable table = new DataTable();
            // DEFAULT layout: one table row per summary entry, with a text column and a numeric
            // column for each subject position 1 to 40, plus a total text column KYOKA_JISUU_99.
            if (setting.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.DEFAULT)
            {
                #region 列作成

                // ------ 1 列のみの場合
                table.Columns.Add("KOUMOKU", typeof(string));
                table.Columns.Add("ORDER_NO", typeof(int));

                for (int i = 0; i < 40; i++)
                {
                    var ixStr = (i + 1).ToString();
                    table.Columns.Add("KYOKA_JISUU_" + ixStr, typeof(string));
                    table.Columns.Add("KYOKA_VALUE_" + ixStr, typeof(int));
                }

                table.Columns.Add("KYOKA_JISUU_99", typeof(string));
                #endregion 列作成
                #region 行作成

                // 教科別の時数作成（２列）
                foreach (JisuuDataEachOfKyoka jisuuItem in data.ToList())
                {
                    DataRow row = table.NewRow();
                    row["KOUMOKU"] = jisuuItem.KOUMOKU;
                    row["ORDER_NO"] = jisuuItem.ORDER_NO;
                    // Values are copied by property name, so each JisuuDataEachOfKyoka must
                    // provide KYOKA_JISUU_1..40 and KYOKA_VALUE_1..40. Each value goes into its
                    // column as returned.
                    for (int i = 0; i < 40; i++)
                    {
                        var ixStr = (i + 1).ToString();
                        row["KYOKA_JISUU_" + ixStr] = jisuuItem.GetPropertyValue("KYOKA_JISUU_" + ixStr);
                        row["KYOKA_VALUE_" + ixStr] = jisuuItem.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                    }
                    row["KYOKA_JISUU_99"] = jisuuItem.GetPropertyValue("KYOKA_JISUU_99");
                    table.Rows.Add(row);
                }
                #endregion 行作成 
            }
            else
            {
                #region 列作成

                // ------ ２列の場合

                DateTime d = setting.WeekDateList[0];       // 下記月計算用
                // The other layout transposes the table: each summary type becomes a column pair
                // keyed by TYPE_CD, and each subject becomes a row. Items come from
                // GetJisuuItemData for the month of the week's first date. Actual-result items are
                // removed unless IsDispJisseki is YES, and TYPE_CD 4 is removed unless
                // IsDispTukiRuikei is YES.
                string month = d.Month.ToString();      // 下記月計算用
                List<JisuuData> basicList = setting.IsDispJisseki == BOOL_YES_NO.YES ? GetJisuuItemData(month, setting) : GetJisuuItemData(month, setting).Where((q) => q.IS_JISSEKI == false).ToList();
                basicList = setting.IsDispTukiRuikei == BOOL_YES_NO.YES ? basicList : basicList.Where((q) => q.TYPE_CD != 4).ToList();

                table.Columns.Add("KYOKA_CD", typeof(int));
                table.Columns.Add("KYOKA_NAME", typeof(string));

                // 教科別のカラム作成
                foreach (JisuuData item in basicList.ToList())
                {
                    var ixStr = (item.TYPE_CD).ToString();
                    table.Columns.Add("KYOKA_JISUU_" + ixStr, typeof(string));
                    table.Columns.Add("KYOKA_VALUE_" + ixStr, typeof(int));
                }

                table.Columns.Add("KYOKA_JISUU_99", typeof(string));
                #endregion 列作成
                #region 行作成

                // One row per subject in setting.KyokaList. Each cell takes this subject's value
                // from the summary entry whose ORDER_NO equals the column's TYPE_CD.
                foreach (KyokaData kyoka in setting.KyokaList.ToList())
                {
                    // 教科別の時数計作成  
                    DataRow row = table.NewRow();
                    row["KYOKA_CD"] = kyoka.KYOKA_CD;
                    row["KYOKA_NAME"] = kyoka.KYOKA_NAME;
                    foreach (JisuuData item in basicList.ToList())
                    {
                        var ixStr = item.TYPE_CD.ToString();
                        // For example, subject code 3 under TYPE_CD 5 reads KYOKA_JISUU_3 and
                        // KYOKA_VALUE_3 from the ORDER_NO 5 entry.
                        JisuuDataEachOfKyoka secData = data.FirstOrDefault(q => q.ORDER_NO == item.TYPE_CD);
                        if (secData != null)
                        {
                            var kyokaIxStr = kyoka.KYOKA_CD.ToString();
                            row["KYOKA_JISUU_" + ixStr] = secData.GetPropertyValue("KYOKA_JISUU_" + kyokaIxStr);
                            row["KYOKA_VALUE_" + ixStr] = secData.GetPropertyValue("KYOKA_VALUE_" + kyokaIxStr);
                        }
                        else
                        {
                            // A summary type that is absent from data shows "0" with value 0
                            // rather than an empty cell.
                            row["KYOKA_JISUU_" + ixStr] = "0";
                            row["KYOKA_VALUE_" + ixStr] = 0;
                        }
                    }
                    // 行作成
                    table.Rows.Add(row);
                }

                // 教科計（合計）作成
                DataRow totalRow = table.NewRow();
                // The final row, code 99 labelled 合計, takes each summary entry's KYOKA_JISUU_99
                // total text. Its KYOKA_VALUE cells are left unset.
                totalRow["KYOKA_CD"] = 99;
                totalRow["KYOKA_NAME"] = "合計";
                foreach (JisuuData item in basicList.ToList())
                {
                    var ixStr = (item.TYPE_CD).ToString();
                    JisuuDataEachOfKyoka totalDa = data.FirstOrDefault(q => q.ORDER_NO == item.TYPE_CD);
                    if (totalDa != null)
                    {
                        totalRow["KYOKA_JISUU_" + ixStr] = totalDa.GetPropertyValue("KYOKA_JISUU_99");
                    }
                    else
                    {
                        totalRow["KYOKA_JISUU_" + ixStr] = "0";
                    }
                }
                // 行作成
                table.Rows.Add(totalRow);
                #endregion 行作成
            }

            // ここまでデータ取得と加工
            return table;
        }

        /// <summary>
        /// 週案テーブルから作成したデータから、GRIDで使用する時数データを返す
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="syuanData"></param>
        /// <param name="ruikeiBase"></param>
        /// <param name="tukiRuikeiBase"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public List<JisuuDataEachOfKyoka> GetGridDataOfJisuu(TeacherEntities.TeacherDataContext dc, List<GridDataOfSyuan> syuanData, JisuuDataEachOfKyoka ruikeiBase, JisuuDataEachOfKyoka tukiRuikeiBase, CurrentSettingValues setting)
        {
            // Entries are added in a fixed order because later steps read earlier ones by
            // ORDER_NO. The difference reads plan (1) and actual (2), the cumulative reads plan,
            // and the remainder reads cumulative (5) and standard (6). The resulting indexes 0 to
            // 5 are also relied on by SetHyojyunjisuuToTukiOrGakki and
            // SetToGridDataOfSyuanDataByUpdate.
            List<JisuuDataEachOfKyoka> getDataOfGrid = new List<JisuuDataEachOfKyoka>();
            try
            {
                // ２：時数データを取得（予実・予定）
                // 予定
                getDataOfGrid.Add(GetJisuuOfYoteiOrJisseki(syuanData, YOTEI_OR_JISSEKI.YOTEI, setting));// 週集計
                // The month-limited plan totals are computed here but used only by the monthly
                // cumulative branch; they are not added to the list.
                JisuuDataEachOfKyoka tukiYoteiData = GetJisuuOfTukiYotei(syuanData, setting);// 当月分の集計
                // 実施
                getDataOfGrid.Add(GetJisuuOfYoteiOrJisseki(syuanData, YOTEI_OR_JISSEKI.JISSEKI, setting));

                getDataOfGrid.Add(GetJisuuDiffOfYoteiAndJisseki(getDataOfGrid));

                // ３：累計を取得（月累計 or 累計）
                if (setting.IsDispTukiRuikei == BOOL_YES_NO.YES && setting.GakkiCd != 9)
                {
                    // The monthly cumulative applies only when IsDispTukiRuikei is YES and the
                    // term code is not 9, the annual view. Otherwise the term or annual cumulative
                    // is used. Both give an entry with ORDER_NO 5.
                    getDataOfGrid.Add(GetJisuuOfTukiRuikei(tukiRuikeiBase, tukiYoteiData, setting));
                }
                else
                {
                    getDataOfGrid.Add(GetJisuuOfRuikei(ruikeiBase, getDataOfGrid, setting));
                }

                // ４：標準時数を取得（月 or 学期）
                getDataOfGrid.Add(GetHyojyunJisuu(dc, setting));

                // ５：残数を取得（標準－累計）
                getDataOfGrid.Add(GetJisuuOfZansuu(getDataOfGrid, setting));
            }
            catch
            { }
            // Any exception ends the sequence silently, so the list may hold fewer than six
            // entries.
            return getDataOfGrid;
        }

        /// <summary>
        /// 時数表の標準時数を再計算する
        /// </summary>
        /// <param name="syuanData"></param>
        /// <param name="orgGridDataOfJisuu"></param>
        /// <param name="ruikeiBase"></param>
        /// <param name="tukiRuikeiBase"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public List<JisuuDataEachOfKyoka> GetGridDataOfJisuuForHyojyun(List<GridDataOfSyuan> syuanData, List<JisuuDataEachOfKyoka> orgGridDataOfJisuu, JisuuDataEachOfKyoka ruikeiBase, JisuuDataEachOfKyoka tukiRuikeiBase, CurrentSettingValues setting)
        {
            // Recomputes the summary in the same order as GetGridDataOfJisuu, but keeps the
            // standard hours from the existing list instead of reading the database.
            List<JisuuDataEachOfKyoka> getData = new List<JisuuDataEachOfKyoka>();

            try
            {
                // The existing standard entry (ORDER_NO 6) is reused as the same object. The
                // GetHyojyunJisuu overload below rewrites its KYOKA_VALUE fields in place from its
                // text.
                JisuuDataEachOfKyoka hyojyunData = orgGridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 6);

                // ２：時数データを取得（予実・予定）
                // 予定
                getData.Add(GetJisuuOfYoteiOrJisseki(syuanData, YOTEI_OR_JISSEKI.YOTEI, setting));// 週集計
                JisuuDataEachOfKyoka tukiYoteiData = GetJisuuOfTukiYotei(syuanData, setting);// 当月分の集計
                // 実施
                getData.Add(GetJisuuOfYoteiOrJisseki(syuanData, YOTEI_OR_JISSEKI.JISSEKI, setting));
                getData.Add(GetJisuuDiffOfYoteiAndJisseki(getData));

                // ３：累計を取得（月累計 or 累計）
                if (setting.IsDispTukiRuikei == BOOL_YES_NO.YES && setting.GakkiCd != 9)
                {
                    getData.Add(GetJisuuOfTukiRuikei(tukiRuikeiBase, tukiYoteiData, setting));
                }
                else
                {
                    getData.Add(GetJisuuOfRuikei(ruikeiBase, getData, setting));
                }

                // ４：標準時数を取得（月 or 学期）
                getData.Add(GetHyojyunJisuu(hyojyunData, setting));

                // ５：残数を取得（標準－累計）
                getData.Add(GetJisuuOfZansuu(getData, setting));
            }
            catch { }

            return getData;
        }

        #region 時数集計のメソッド

        /// <summary>
        /// 標準時数を集計する
        /// </summary>
        /// <param name="jisuuData"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetHyojyunJisuu(JisuuDataEachOfKyoka jisuuData, CurrentSettingValues setting)
        {
            try
            {
                // Rebuilds each subject's block value from its whole-number text; for example "35"
                // becomes 35 × 30 = 1050. The remainder step reads these values. Text that is not
                // a whole number, or a missing property, throws; the exception stops the loop and
                // is swallowed, so later subjects keep their old values. Null input is returned as
                // null.
                if (jisuuData != null)
                {
                    foreach (KyokaData kyoka in setting.KyokaList.ToList())
                    {
                        var ixStr = kyoka.KYOKA_CD.ToString();
                        int? jisuu = Convert.ToInt16(jisuuData.GetPropertyValue("KYOKA_JISUU_" + ixStr).ToString());
                        if (jisuu != null) jisuuData.SetPropertyValue("KYOKA_VALUE_" + ixStr, jisuu * CELL_WIDTH);
                    }
                }
            }
            catch { }
            return jisuuData;
        }
        /// <summary>
        /// 標準時数を集計する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetHyojyunJisuu(TeacherEntities.TeacherDataContext dc, CurrentSettingValues setting)
        {
            int retryCount = 0, waitTime = 1000;
            JisuuDataEachOfKyoka getData;
            retry:

            getData = new JisuuDataEachOfKyoka();
            // ４：標準時数を取得（月 or 学期）
            getData.KOUMOKU = setting.GakkiCd == 9 ? "年間標準時数" : setting.IsDispTukiRuikei == BOOL_YES_NO.YES ? "月標準時数" : "学期標準時数";
            getData.ORDER_NO = 6;
            getData.TYPE_CD = 6;

            //Base取得
            int tukiCd = setting.IsDispTukiRuikei == BOOL_YES_NO.YES && setting.GakkiCd != 9 ? setting.WeekDateList[0].Month : 99;
            int gakunenCd = setting.SyuanMode == 1 ? setting.GakunenCd : 9;

            try
            {
                List<TeacherEntities.JISUU_DAT> editData = new List<TeacherEntities.JISUU_DAT>();
                // 標準時数を集計対象の教科別×累計集計
                if (setting.GakkiCd == 9 || setting.IsDispTukiRuikei == BOOL_YES_NO.NO)
                {
                    #region > 年間 or 学期の時
                    // Term or annual view: for each term from GetListGakkiCode, each subject takes
                    // its JISUU_DAT row with TUKI_CD 99, or, failing that, the matching
                    // JissuMasterList entry. Subjects with neither are left out.
                    int[] gakkiList = GetListGakkiCode(setting.GakkiseiCd, setting.GakkiCd);
                    foreach (int gakkiCd in gakkiList.ToList())
                    {
                        List<TeacherEntities.JISUU_DAT> orgData = dc.JISUU_DAT.Where
                            (q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == gakkiCd && q.TUKI_CD == 99).ToList();

                        foreach (KyokaData kyoka in setting.KyokaList.OrderBy((o) => o.KYOKA_CD).ToList())
                        {
                            // orgData is already filtered by grade, term and TUKI_CD, so only the
                            // subject test narrows it here.
                            TeacherEntities.JISUU_DAT orgJisuuDat = orgData.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == gakkiCd && q.TUKI_CD == 99 && q.KYOKA_CD == kyoka.KYOKA_CD);
                            JisuuData sJisuuData = setting.JissuMasterList.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == gakkiCd && q.TUKI_CD == 99 && q.KYOKA_CD == kyoka.KYOKA_CD);
                            if (orgJisuuDat != null)
                            {
                                TeacherEntities.JISUU_DAT addData = new TeacherEntities.JISUU_DAT();
                                addData.GAKUNEN_CD = orgJisuuDat.GAKUNEN_CD;
                                addData.GAKKI_CD = orgJisuuDat.GAKKI_CD;
                                addData.TUKI_CD = 99;
                                addData.KYOKA_CD = orgJisuuDat.KYOKA_CD;
                                addData.JISUU = orgJisuuDat.JISUU;
                                editData.Add(addData);
                            }
                            // 教科別マスタから取得（無い項目）
                            else if (sJisuuData != null)
                            {
                                TeacherEntities.JISUU_DAT addData = new TeacherEntities.JISUU_DAT();
                                addData.GAKUNEN_CD = sJisuuData.GAKUNEN_CD;
                                addData.GAKKI_CD = sJisuuData.GAKKI_CD;
                                addData.TUKI_CD = 99;
                                addData.KYOKA_CD = sJisuuData.KYOKA_CD;
                                addData.JISUU = sJisuuData.JISUU;
                                editData.Add(addData);
                            }
                        }
                    }

                    // 教科計
                    var q_GakkiJisuu = from x in editData
                                       group x by new { x.GAKUNEN_CD, x.KYOKA_CD } into g
                                       select new { GAKUNEN_CD = g.Key.GAKUNEN_CD, KYOKA_CD = g.Key.KYOKA_CD, GAKKI_CD = setting.GakkiCd, JISUU = g.Sum(p => p.JISUU) };

                    // 対象学年・学期のデータ有無
                    var q_JisuuOfKyoka = editData.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && gakkiList.Contains(q.GAKKI_CD));

                    #endregion

                    // 教科計
                    int totalJisuu = 0;
                    // Sums per subject across the collected terms. A subject with 34 hours in one
                    // term and 35 in another gets 69, shown as "69" with value 69 × 30 = 2070.
                    // When nothing was collected for the grade, every subject shows 0, and the
                    // total text is the sum of the whole hours.
                    if (q_JisuuOfKyoka != null)
                    {
                        foreach (KyokaData kyoka in setting.KyokaList.ToList())
                        {
                            string ixStr = kyoka.KYOKA_CD.ToString();
                            // The grouped query keys on grade and subject, and every group carries
                            // setting.GakkiCd as its term, so this lookup yields one summed value
                            // per subject.
                            var jisuu = q_GakkiJisuu.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == setting.GakkiCd && q.KYOKA_CD == kyoka.KYOKA_CD);
                            int jisuuValue = 0;
                            if (jisuu != null)
                            {
                                // A sum of null JISUU values is null and counts as 0.
                                jisuuValue = jisuu.JISUU.HasValue ? jisuu.JISUU.Value : 0;
                            }
                            totalJisuu += jisuuValue;
                            getData.SetPropertyValue("KYOKA_JISUU_" + ixStr, jisuuValue.ToString());
                            getData.SetPropertyValue("KYOKA_VALUE_" + ixStr, jisuuValue * CELL_WIDTH);
                        }
                    }
                    else
                    {
                        foreach (KyokaData kyoka in setting.KyokaList.ToList())
                        {
                            string ixStr = kyoka.KYOKA_CD.ToString();
                            getData.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                            getData.SetPropertyValue("KYOKA_VALUE_" + ixStr, 0);
                        }
                    }
                    getData.SetPropertyValue("KYOKA_JISUU_99", totalJisuu.ToString());
                }
                else
                {
                    #region > 月の時
                    // 月別×教科別の時数（データが無い場合はマスタから取得）
                    for (int curTukiCd = 1; curTukiCd <= 12; curTukiCd++)
                    {
                        // Monthly view: for each month 1 to 12 and each subject, the stored
                        // JISUU_DAT rows for the grade and month are summed. Each result is
                        // recorded with GAKKI_CD 99.
                        List<TeacherEntities.JISUU_DAT> tukiData = dc.JISUU_DAT.Where
                            (q => q.GAKUNEN_CD == gakunenCd && q.TUKI_CD == curTukiCd).ToList();

                        foreach (KyokaData kyoka in setting.KyokaList.OrderBy((o) => o.KYOKA_CD).ToList())
                        {
                            var orgJisuu = tukiData.Where(q => q.GAKUNEN_CD == gakunenCd && q.TUKI_CD == curTukiCd && q.KYOKA_CD == kyoka.KYOKA_CD);
                            var masterJisuu = setting.JissuMasterList.Where(q => q.GAKUNEN_CD == gakunenCd && q.TUKI_CD == curTukiCd && q.KYOKA_CD == kyoka.KYOKA_CD);
                            int sumJisuu = 0;
                            // Stored data takes precedence over the master for each month and
                            // subject. The master list is summed only when the database has no row
                            // at all for that combination.
                            if (orgJisuu.ToList().Count > 0)
                            {
                                foreach (TeacherEntities.JISUU_DAT jisuuDa in orgJisuu)
                                {
                                    sumJisuu += jisuuDa.JISUU.Value;
                                }
                            }
                            else
                            {
                                foreach (JisuuData jisuuDa in masterJisuu)
                                {
                                    sumJisuu += jisuuDa.JISUU;
                                }
                            }

                            TeacherEntities.JISUU_DAT tukiJisuuDat = new TeacherEntities.JISUU_DAT();
                            tukiJisuuDat.GAKUNEN_CD = gakunenCd;
                            tukiJisuuDat.GAKKI_CD = 99;
                            tukiJisuuDat.TUKI_CD = curTukiCd;
                            tukiJisuuDat.KYOKA_CD = kyoka.KYOKA_CD;
                            tukiJisuuDat.JISUU = sumJisuu;
                            editData.Add(tukiJisuuDat);
                        }
                    }

                    // 教科計（教科別合計）
                    TeacherEntities.JISUU_DAT nenkanJisuuDat = editData.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == 99);
                    int totalJisuu = 0;
                    // Every month and subject gets an entry above, so the zero branch runs only
                    // when KyokaList is empty.
                    if (nenkanJisuuDat != null)
                    {
                        foreach (KyokaData kyoka in setting.KyokaList.ToList())
                        {
                            string ixStr = kyoka.KYOKA_CD.ToString();
                            // Only the entry for tukiCd, the month of the week's first date, is
                            // shown; the other months are not used.
                            var jisuu = editData.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == 99 && q.TUKI_CD == tukiCd && q.KYOKA_CD == kyoka.KYOKA_CD);
                            int jisuuValue = 0;
                            if (jisuu != null)
                            {
                                jisuuValue = jisuu.JISUU.HasValue ? jisuu.JISUU.Value : 0;
                            }
                            totalJisuu += jisuuValue;
                            getData.SetPropertyValue("KYOKA_JISUU_" + ixStr, jisuuValue.ToString());
                            getData.SetPropertyValue("KYOKA_VALUE_" + ixStr, jisuuValue * CELL_WIDTH);
                        }
                    }
                    else
                    {
                        foreach (KyokaData kyoka in setting.KyokaList.ToList())
                        {
                            string ixStr = kyoka.KYOKA_CD.ToString();
                            getData.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                            getData.SetPropertyValue("KYOKA_VALUE_" + ixStr, 0);
                        }
                    }
                    getData.SetPropertyValue("KYOKA_JISUU_99", totalJisuu.ToString());
                    #endregion
                }

            }
            catch (SqlCeException sqlCeException)
            {
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }
            return getData;
        }

        /// <summary>
        /// 差分時数を集計する
        /// </summary>
        /// <param name="gridDataOfJisuu"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuDiffOfYoteiAndJisseki(List<JisuuDataEachOfKyoka> gridDataOfJisuu)
        {
            JisuuDataEachOfKyoka diffData = new JisuuDataEachOfKyoka();
            try
            {
                diffData.KOUMOKU = "予実差分";
                diffData.ORDER_NO = 3;
                diffData.TYPE_CD = 3;

                // Needs the plan (ORDER_NO 1) and actual (ORDER_NO 2) entries, with all 40
                // KYOKA_VALUE fields set. If either is missing, the null access is caught and a
                // partly filled entry is returned.
                var yoteiData = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == (int)YOTEI_OR_JISSEKI.YOTEI);
                var jissekiData = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == (int)YOTEI_OR_JISSEKI.JISSEKI);
                int ttJisuu = 0;
                for (int i = 1; i <= 40; i++)
                {
                    string ixStr = i.ToString();
                    int yotei = (int)yoteiData.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                    int jisseki = (int)jissekiData.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                    // The difference is actual minus plan, in blocks. Plan 90 and actual 75 give
                    // -15, shown as "-1/2"; zero shows "0". The total text is built from the sum
                    // of all 40 differences.
                    int sabun = jisseki - yotei;

                    ttJisuu += sabun;
                    diffData.SetPropertyValue("KYOKA_VALUE_" + ixStr, sabun);
                    if (sabun != 0)
                    {
                        diffData.SetPropertyValue("KYOKA_JISUU_" + ixStr, GetJisuuToBunsu(sabun));
                    }
                    else
                    {
                        diffData.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                    }
                }
                diffData.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(ttJisuu));
            }
            catch { }
            return diffData;
        }

        /// <summary>
        /// 累計時数を集計する
        /// </summary>
        /// <param name="ruikeiBase"></param>
        /// <param name="gridDataOfJisuu"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfRuikei(JisuuDataEachOfKyoka ruikeiBase, List<JisuuDataEachOfKyoka> gridDataOfJisuu, CurrentSettingValues setting)
        {
            JisuuDataEachOfKyoka ruikeiData = new JisuuDataEachOfKyoka();
            try
            {
                string month = setting.WeekDateList[0].Month.ToString();
                // The label is annual for term 9, names the month of the week's first date in the
                // monthly view, and is per term otherwise.
                ruikeiData.KOUMOKU = setting.GakkiCd == 9 ? "年間累計" : setting.IsDispTukiRuikei == BOOL_YES_NO.YES ? string.Format("{0}月累計", month) : "学期累計";
                ruikeiData.ORDER_NO = 5;
                ruikeiData.TYPE_CD = 5;

                // Adds the current week's plan blocks to the base. GetJisuuOfRuikeiBase builds the
                // base without the current week, so the week counts once. For example, base 600
                // and plan 90 give 690 blocks, shown as "23".
                var basicData = ruikeiBase;
                var yoteiData = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == (int)YOTEI_OR_JISSEKI.YOTEI);
                int ttJisuu = 0;
                for (int i = 1; i <= 40; i++)
                {
                    string ixStr = i.ToString();
                    int yotei = (int)yoteiData.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                    int ruikei = (int)basicData.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                    int zansuu = ruikei + yotei;

                    ttJisuu += zansuu;
                    ruikeiData.SetPropertyValue("KYOKA_VALUE_" + ixStr, zansuu);
                    if (zansuu != 0)
                    {
                        ruikeiData.SetPropertyValue("KYOKA_JISUU_" + ixStr, GetJisuuToBunsu(zansuu));
                    }
                    else
                    {
                        ruikeiData.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                    }
                }
                ruikeiData.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(ttJisuu));
            }
            catch { }
            return ruikeiData;
        }

        /// <summary>
        /// 月累計時数を集計する
        /// </summary>
        /// <param name="ruikeiBase"></param>
        /// <param name="jisuuOfYotei"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfTukiRuikei(JisuuDataEachOfKyoka ruikeiBase, JisuuDataEachOfKyoka jisuuOfYotei, CurrentSettingValues setting)
        {
            JisuuDataEachOfKyoka tukiRuikeiData = new JisuuDataEachOfKyoka();
            try
            {
                string month = setting.WeekDateList[0].Month.ToString();
                tukiRuikeiData.KOUMOKU = string.Format("{0}月累計", month);
                tukiRuikeiData.ORDER_NO = 5;
                tukiRuikeiData.TYPE_CD = 5;

                // Works like GetJisuuOfRuikei, but adds the month-limited plan from
                // GetJisuuOfTukiYotei to the monthly base. Days of the week that belong to another
                // month are therefore not counted, and the label is always the monthly one.
                var basicData = ruikeiBase;
                int ttJisuu = 0;
                for (int i = 1; i <= 40; i++)
                {
                    string ixStr = i.ToString();
                    int yotei = (int)jisuuOfYotei.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                    int ruikei = (int)basicData.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                    int zansuu = ruikei + yotei;

                    ttJisuu += zansuu;
                    tukiRuikeiData.SetPropertyValue("KYOKA_VALUE_" + ixStr, zansuu);
                    if (zansuu != 0)
                    {
                        tukiRuikeiData.SetPropertyValue("KYOKA_JISUU_" + ixStr, GetJisuuToBunsu(zansuu));
                    }
                    else
                    {
                        tukiRuikeiData.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                    }
                }
                tukiRuikeiData.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(ttJisuu));
            }
            catch { }
            return tukiRuikeiData;
        }

        /// <summary>
        /// 残数時数を集計する
        /// </summary>
        /// <param name="gridDataOfJisuu"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfZansuu(List<JisuuDataEachOfKyoka> gridDataOfJisuu, CurrentSettingValues setting)
        {
            JisuuDataEachOfKyoka zansuData = new JisuuDataEachOfKyoka();
            try
            {
                zansuData.KOUMOKU = setting.GakkiCd == 9 ? "年間残数" : setting.IsDispTukiRuikei == BOOL_YES_NO.YES ? "月残数" : "学期残数";
                zansuData.ORDER_NO = 7;
                zansuData.TYPE_CD = 7;

                // Remaining is standard minus cumulative, in blocks, using the ORDER_NO 6 and 5
                // entries. For example, 2070 - 690 = 1380 shows "46", and going past the standard
                // gives a negative value such as "-1/3" for -10.
                var ruikeiData = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 5);
                var hyojyunData = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 6);

                int ttJisuu = 0;
                for (int i = 1; i <= 40; i++)
                {
                    string ixStr = i.ToString();
                    int ruikei = (int)ruikeiData.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                    int hyojyun = (int)hyojyunData.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                    int zansuu = hyojyun - ruikei;
                    ttJisuu += zansuu;
                    zansuData.SetPropertyValue("KYOKA_VALUE_" + ixStr, zansuu);
                    if (zansuu != 0)
                    {
                        zansuData.SetPropertyValue("KYOKA_JISUU_" + ixStr, GetJisuuToBunsu(zansuu));
                    }
                    else
                    {
                        zansuData.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                    }
                }
                zansuData.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(ttJisuu));

            }
            catch { }
            return zansuData;
        }

        /// <summary>
        ///累計ベースを取得する
        /// </summary>
        /// <param name="syuanData"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="gakkiStartEndData"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfRuikeiBase(List<SyuanData> syuanData, List<SyuanWeekData> syuanWeekList, List<GakkiStartEndData> gakkiStartEndData, CurrentSettingValues setting)
        {
            int retryCount = 0, waitTime = 1000;
            JisuuDataEachOfKyoka ruikeiBase;

            retry:
            ruikeiBase = new JisuuDataEachOfKyoka();
            // 日付取得
            DateTime weekStartDate = syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE;
            DateTime weekEndDate = syuanWeekList[setting.SelectedIndexOfWeekList].END_DATE;
            try
            {
                // ORDER_NO 9 keeps this base out of the ORDER_NO lookups used by the summary
                // steps. All 40 subject values and the total start at zero, so the cumulative
                // steps can read every subject, including subjects with no lessons.
                ruikeiBase.KOUMOKU = "累計基本";
                ruikeiBase.ORDER_NO = 9;
                // 初期化
                for (int i = 1; i <= 40; i++)
                {
                    string ixStr = i.ToString();
                    ruikeiBase.SetPropertyValue("KYOKA_VALUE_" + ixStr, 0);
                    ruikeiBase.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                }
                ruikeiBase.SetPropertyValue("KYOKA_VALUE_99", 0);
                ruikeiBase.SetPropertyValue("KYOKA_JISUU_99", "0");

                // ---- 累計時数の取得処理
                // 関係する学期の開始日から、当該週の最終日までを上限とした累計データの集計
                int[] gakkis = GetListGakkiCode(setting.GakkiseiCd, setting.GakkiCd);
                // ① 累計基本取得対象の取得期間を取得する
                List<SyuanData> getWeekDataForKekka = new List<SyuanData>();
                // Collects non-holiday plan rows from each term's start up to the earlier of the
                // term end and the week end. With several terms, the loop stops after the term
                // that reaches the week end, so later terms are never included. Each kept row is
                // deep-copied.
                foreach (int gakkiCd in gakkis.ToList())
                {
                    // A term code with no settings entry leaves sGakkiDa null, and the next line
                    // then throws NullReferenceException, which the SqlCeException handler does
                    // not catch.
                    GakkiStartEndData sGakkiDa = gakkiStartEndData.FirstOrDefault((q) => q.GAKKI_CD == gakkiCd);
                    // 各学期の開始日と終了日を取得
                    DateTime startDate = sGakkiDa.START_DATE;
                    // 学期の終了日と当該週の終了日の早い方
                    DateTime endDate = sGakkiDa.END_DATE <= weekEndDate ? sGakkiDa.END_DATE : weekEndDate;

                    List<SyuanData> gakkiDataTmp = syuanData.Where(q => q.SYUAN_DATE >= startDate && q.SYUAN_DATE <= endDate && q.YOTEI_OR_JISSEKI == (int)YOTEI_OR_JISSEKI.YOTEI && q.KYUJITU_FLG == false).ToList();
                    foreach (SyuanData syuanDa in gakkiDataTmp.ToList())
                    {
                        getWeekDataForKekka.Add(syuanDa.DeepCopy());
                    }

                    // 複数学期の場合、当該週を含む学期で終了
                    if (gakkis.Count() > 1 && sGakkiDa.END_DATE >= weekEndDate)
                    {
                        break;
                    }
                }

                // 休業期間を削除
                if (setting.GakkiseiCd == 2)
                {
                    // 夏休み
                    GakkiStartEndData holidayGakki = gakkiStartEndData.FirstOrDefault((q) => q.GAKKI_CD == 6);
                    // Under term system 2, rows inside the ranges of term codes 6 and 7 are
                    // dropped, inclusive at both ends, so break days are not counted even where a
                    // term range covers them.
                    if (holidayGakki != null)
                    {
                        DateTime holidayStartDate = holidayGakki.START_DATE;
                        DateTime holidayEndDate = holidayGakki.END_DATE;
                        getWeekDataForKekka = getWeekDataForKekka.Where(q => q.SYUAN_DATE < holidayStartDate || q.SYUAN_DATE > holidayEndDate).ToList();
                    }

                    // 冬休み
                    holidayGakki = gakkiStartEndData.FirstOrDefault((q) => q.GAKKI_CD == 7);
                    if (holidayGakki != null)
                    {
                        DateTime holidayStartDate = holidayGakki.START_DATE;
                        DateTime holidayEndDate = holidayGakki.END_DATE;
                        getWeekDataForKekka = getWeekDataForKekka.Where(q => q.SYUAN_DATE < holidayStartDate || q.SYUAN_DATE > holidayEndDate).ToList();
                    }
                }

                // ② 当該週の1週間を除外する
                List<SyuanData> addUpData = getWeekDataForKekka.Where(q => q.SYUAN_DATE < weekStartDate || q.SYUAN_DATE > weekEndDate).ToList();

                // ③ 教科別に集計する
                if (addUpData != null)
                {
                    // The current week was removed just above because GetJisuuOfRuikei adds its
                    // live grid totals separately; keeping the week here would count it twice.
                    int? kyokaAllJisuu = 0;
                    foreach (SyuanData date in addUpData.ToList())
                    {
                        int kubun = int.Parse(date.SYUAN_DATE.DayOfWeek.ToString("d"));   // 曜日区分
                        // 時数を取得しセット
                        int? jisuu = GetUnitOfJisuu(date);
                        // 教科に関する取得の場合（有効な時限）
                        if (jisuu != null)
                        {
                            // Each row adds its GetUnitOfJisuu blocks to every subject it lists;
                            // for example, a period with two subjects adds 15 to each.
                            // KYOKA_VALUE_99 collects the same amounts. KYOKA_JISUU text is left
                            // at "0", since only the values are read later.
                            for (int i = 1; i <= 3; i++)
                            {
                                var ixStr = i.ToString();
                                int? kyoka = (int?)date.GetPropertyValue("KYOKA_CD_" + ixStr);
                                if (kyoka != null)
                                {
                                    int kyokaVal = (int)ruikeiBase.GetPropertyValue("KYOKA_VALUE_" + kyoka.ToString());
                                    kyokaVal += (int)jisuu;

                                    kyokaAllJisuu = kyokaAllJisuu + (int)jisuu;
                                    ruikeiBase.SetPropertyValue("KYOKA_VALUE_" + kyoka.ToString(), kyokaVal);
                                }
                            }
                        }
                    }
                    ruikeiBase.SetPropertyValue("KYOKA_VALUE_99", kyokaAllJisuu);
                }
            }
            catch (SqlCeException sqlCeException)
            {
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }
            return ruikeiBase;
        }

        /// <summary>
        ///月累計基本を取得する
        /// </summary>
        /// <param name="syuanData"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="gakkiStartEndData"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfTukiRuikeiBase(List<SyuanData> syuanData, List<SyuanWeekData> syuanWeekList, List<GakkiStartEndData> gakkiStartEndData, CurrentSettingValues setting)
        {
            int retryCount = 0, waitTime = 1000;
            JisuuDataEachOfKyoka ruikeiBase;

            retry:
            ruikeiBase = new JisuuDataEachOfKyoka();

            // 日付取得
            int nenndo = syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE.Year;
            int month = syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE.Month;

            int execedMonthJissu = DateTime.DaysInMonth(nenndo, month);

            DateTime weekStartDate = syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE;
            DateTime weekEndDate = syuanWeekList[setting.SelectedIndexOfWeekList].END_DATE;

            DateTime startDate = new DateTime(nenndo, month, 1);
            DateTime endDate = new DateTime(nenndo, month, execedMonthJissu);
            try
            {
                ruikeiBase.KOUMOKU = "累計基本";
                ruikeiBase.ORDER_NO = 9;

                // 初期化
                for (int i = 1; i <= 40; i++)
                {
                    string ixStr = i.ToString();
                    ruikeiBase.SetPropertyValue("KYOKA_VALUE_" + ixStr, 0);
                    ruikeiBase.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                }
                ruikeiBase.SetPropertyValue("KYOKA_VALUE_99", 0);
                ruikeiBase.SetPropertyValue("KYOKA_JISUU_99", "0");

                // ---- 累計時数の取得処理
                // 当該月の1日から、当該週の最終日までを上限とした累計データの集計
                List<SyuanData> gakkiDataTmp = syuanData.Where(q => q.SYUAN_DATE >= startDate && q.SYUAN_DATE <= endDate && q.SYUAN_DATE <= weekEndDate && q.YOTEI_OR_JISSEKI == (int)YOTEI_OR_JISSEKI.YOTEI && q.KYUJITU_FLG == false).ToList();

                // ② 当該週の1週間を除外する
                List<SyuanData> addUpData = gakkiDataTmp.Where(q => q.SYUAN_DATE < weekStartDate || q.SYUAN_DATE > weekEndDate).ToList();

                // ③ 教科別に集計する
                if (addUpData != null)
                {
                    int? kyokaAllJisuu = 0;
                    foreach (SyuanData date in addUpData.ToList())
                    {
                        int kubun = int.Parse(date.SYUAN_DATE.DayOfWeek.ToString("d"));   // 曜日区分
                        // 時数を取得しセット
                        int? jisuu = GetUnitOfJisuu(date);
                        // 教科に関する取得の場合（有効な時限）         
                        if (jisuu != null)
                        {
                            // Counting follows GetJisuuOfRuikeiBase: each subject listed for the
                            // period gets the period's block count.
                            for (int i = 1; i <= 3; i++)
                            {
                                var ixStr = i.ToString();
                                int? kyoka = (int?)date.GetPropertyValue("KYOKA_CD_" + ixStr);
                                if (kyoka != null)
                                {
                                    int kyokaVal = (int)ruikeiBase.GetPropertyValue("KYOKA_VALUE_" + kyoka.ToString());
                                    kyokaVal += (int)jisuu;
                                    kyokaAllJisuu = kyokaAllJisuu + (int)jisuu;
                                    ruikeiBase.SetPropertyValue("KYOKA_VALUE_" + kyoka.ToString(), kyokaVal);
                                }
                            }
                        }
                    }
                    ruikeiBase.SetPropertyValue("KYOKA_VALUE_99", kyokaAllJisuu);
                }
            }
            catch (SqlCeException sqlCeException)
            {
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }
            return ruikeiBase;
        }

        /// <summary>
        /// 実施・予定時数を集計する
        /// </summary>
        /// <param name="gridDataOfSyuan"></param>
        /// <param name="jisuuType"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfYoteiOrJisseki(List<GridDataOfSyuan> gridDataOfSyuan, YOTEI_OR_JISSEKI jisuuType, CurrentSettingValues setting)
        {
            JisuuDataEachOfKyoka data = new JisuuDataEachOfKyoka();
            List<Bunsuu> bun = new List<Bunsuu>();

            // ListData作成   

            try
            {
                // jssPrefix selects the YOTEI_ or JISSEKI_ grid properties. ORDER_NO 1 or 2 is
                // what the difference and cumulative steps look up.
                string jssPrefix = jisuuType == YOTEI_OR_JISSEKI.YOTEI ? "YOTEI_" : "JISSEKI_";

                data.KOUMOKU = jisuuType == YOTEI_OR_JISSEKI.YOTEI ? "週時数" : "週実施数";
                data.ORDER_NO = jisuuType == YOTEI_OR_JISSEKI.YOTEI ? 1 : 2;
                data.TYPE_CD = jisuuType == YOTEI_OR_JISSEKI.YOTEI ? 1 : 2;

                // 初期化
                for (int i = 1; i <= 40; i++)
                {
                    string ixStr = i.ToString();
                    data.SetPropertyValue("KYOKA_VALUE_" + ixStr, 0);
                    data.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                }
                data.SetPropertyValue("KYOKA_JISUU_99", "0");

                // 教科別の時数集計処理
                foreach (GridDataOfSyuan syuanDa in gridDataOfSyuan.ToList())
                {
                    // Visits every day position 1 to 7 of every period row and skips days whose
                    // holiday flag is set. On the other days, each listed subject gets the
                    // period's block count; for example, Monday's period with subjects 3 and 5
                    // adds 15 to each.
                    for (int i = 1; i <= 7; i++)
                    {
                        var weekNoStr = i.ToString();

                        bool kyujituFlg = (bool)syuanDa.GetPropertyValue("KYUJITU_FLG_" + weekNoStr);

                        if (kyujituFlg == false)
                        {
                            int? jisuu = GetUnitOfJisuu(syuanDa, weekNoStr, jisuuType);
                            // 教科に関する取得の場合（有効な時限）
                            if (jisuu != null)
                            {
                                for (int i2 = 1; i2 <= 3; i2++)
                                {
                                    var ixStr2 = i2.ToString();

                                    // The property name joins prefix, slot and day; for example,
                                    // YOTEI_KYOKA_CD_2_5 is the second plan subject on Friday.
                                    int? kyoka = (int?)syuanDa.GetPropertyValue(jssPrefix + "KYOKA_CD_" + ixStr2 + "_" + weekNoStr);
                                    if (kyoka != null)
                                    {
                                        int kyokaVal = (int)data.GetPropertyValue("KYOKA_VALUE_" + kyoka.ToString());
                                        kyokaVal += (int)jisuu;
                                        data.SetPropertyValue("KYOKA_VALUE_" + kyoka.ToString(), kyokaVal);
                                    }
                                }
                            }
                        }
                    }
                }
                {
                    // Only non-zero values get fraction text; subjects at zero keep the "0" set at
                    // the start. The total text covers all 40 subjects; for example, 30 + 15 = 45
                    // blocks shows "1 1/2".
                    int allTotal = 0;
                    // 転置(教科の時数を時間に直す)
                    for (int i = 1; i <= 40; i++)
                    {
                        string ixStr = i.ToString();
                        int curVal = (int)data.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                        if (curVal != 0)
                        {
                            allTotal = allTotal + (int)curVal;
                            data.SetPropertyValue("KYOKA_JISUU_" + ixStr, GetJisuuToBunsu(curVal));                            
                        }
                    }
                    data.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(allTotal));
                }
            }
            catch { }
            return data;
        }

        /// <summary>
        /// 月計割当時間を集計する
        /// </summary>
        /// <param name="gridDataOfSyuan"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfTukiYotei(List<GridDataOfSyuan> gridDataOfSyuan, CurrentSettingValues setting)
        {
            List<Bunsuu> bun = new List<Bunsuu>();
            JisuuDataEachOfKyoka data = new JisuuDataEachOfKyoka();
            try
            {
                DateTime d = setting.WeekDateList[0];
                string month = d.Month.ToString();

                string jssPrefix = "YOTEI_";
                data.KOUMOKU = "週時数（月）";
                // ORDER_NO 99 keeps this entry out of the ORDER_NO 1 to 7 lookups. It reaches
                // GetJisuuOfTukiRuikei only as a direct argument.
                data.ORDER_NO = 99;

                // 初期化
                for (int i = 1; i <= 40; i++)
                {
                    string ixStr = i.ToString();
                    data.SetPropertyValue("KYOKA_VALUE_" + ixStr, 0);
                    data.SetPropertyValue("KYOKA_JISUU_" + ixStr, "0");
                }
                data.SetPropertyValue("KYOKA_JISUU_99", "0");

                // 教科別の時数集計処理
                foreach (GridDataOfSyuan syuanDa in gridDataOfSyuan.ToList())
                {
                    for (int i = 1; i <= 7; i++)
                    {
                        var weekNoStr = i.ToString();
                        bool kyujituFlg = (bool)syuanDa.GetPropertyValue("KYUJITU_FLG_" + weekNoStr);

                        if (kyujituFlg == false)
                        {
                            // 当月の週のみに集計対象限定
                            if (((DateTime)syuanDa.GetPropertyValue("SYUAN_DATE_" + weekNoStr)).Month == int.Parse(month))
                            {
                                // Only days whose SYUAN_DATE_i lies in the month of the week's
                                // first date are counted, so in a week that spans two months the
                                // days of the second month are left out.
                                int? jisuu = GetUnitOfJisuu(syuanDa, weekNoStr, YOTEI_OR_JISSEKI.YOTEI);
                                // 教科に関する取得の場合（有効な時限）
                                if (jisuu != null)
                                {
                                    for (int i2 = 1; i2 <= 3; i2++)
                                    {
                                        var ixStr2 = i2.ToString();

                                        int? kyoka = (int?)syuanDa.GetPropertyValue(jssPrefix + "KYOKA_CD_" + ixStr2 + "_" + weekNoStr);
                                        if (kyoka != null)
                                        {
                                            int kyokaVal = (int)data.GetPropertyValue("KYOKA_VALUE_" + kyoka.ToString());
                                            kyokaVal += (int)jisuu;
                                            data.SetPropertyValue("KYOKA_VALUE_" + kyoka.ToString(), kyokaVal);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                {
                    int allTotal = 0;
                    // 転置(教科の時数を時間に直す)
                    for (int i = 1; i <= 40; i++)
                    {
                        string ixStr = i.ToString();
                        int curVal = (int)data.GetPropertyValue("KYOKA_VALUE_" + ixStr);
                        if (curVal != 0)
                        {
                            allTotal = allTotal + (int)curVal;
                            data.SetPropertyValue("KYOKA_JISUU_" + ixStr, GetJisuuToBunsu(curVal));
                        }
                    }
                    data.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(allTotal));
                }
            }
            catch { }
            return data;
        }
        private System.Nullable<int> GetUnitOfJisuu(GridDataOfSyuan syuanData, string weekStr, YOTEI_OR_JISSEKI type)
        {
            string jssPrefix = type == YOTEI_OR_JISSEKI.YOTEI ? "YOTEI_" : "JISSEKI_";
            // Counts how many of the three subject codes are set for the given day and type, and
            // splits one 30-block period evenly: one subject gets 30, two get 15 each, and three
            // get 10 each. With none the result is null, and callers skip the period.
            int jigen = 0;
            for (int i = 1; i <= 3; i++)
            {
                var ixStr = i.ToString();
                if (syuanData.GetPropertyValue(jssPrefix + "KYOKA_CD_" + ixStr + "_" + weekStr) != null)
                {
                    jigen = jigen + 1;
                }
            }
            System.Nullable<int> jisuuu = null;
            switch (jigen)
            {
                case 1:
                    jisuuu = CELL_WIDTH;
                    break;
                case 2:
                    jisuuu = 15;
                    break;
                case 3:
                    jisuuu = 10;
                    break;
            }

            // Periods 0 and 8 override the split: any subject there is worth 10 blocks each, so
            // two subjects in period 8 add 10 to each. A null count compares false with > 0, so
            // empty periods stay null.
            if (jisuuu > 0 && (syuanData.JIGEN_CD == 0 || syuanData.JIGEN_CD == 8))
            {
                return 10;      // 朝の時間・帯時間は１０ブロック分
            }
            return jisuuu;
        }
        public System.Nullable<int> GetUnitOfJisuu(SyuanData syuanData)
        {
            // Applies the same block rule as the grid overload, reading KYOKA_CD_1 to 3 of a
            // stored SyuanData.
            int jigen = 0;
            for (int i = 1; i <= 3; i++)
            {
                var ixStr = i.ToString();
                if (syuanData.GetPropertyValue("KYOKA_CD_" + ixStr) != null)
                {
                    jigen = jigen + 1;
                }
            }
            System.Nullable<int> jisuuu = null;
            switch (jigen)
            {
                case 1:
                    jisuuu = CELL_WIDTH;
                    break;
                case 2:
                    jisuuu = 15;
                    break;
                case 3:
                    jisuuu = 10;
                    break;
            }

            if (jisuuu > 0 && (syuanData.JIGEN_CD == 0 || syuanData.JIGEN_CD == 8))
            {
                return 10;      // 朝の時間・帯時間は１０ブロック分
            }
            return jisuuu;
        }

        /// <summary>
        /// 時数を分数に変換する
        /// </summary>
        /// <param name="jisuu"></param>
        /// <returns></returns>
        public string GetJisuuToBunsu(int jisuu)
        {
            // Turns blocks into hours, at CELL_WIDTH blocks per hour, as a whole part plus a
            // reduced fraction. For example, 60 gives "2", 45 gives "1 1/2" (remainder 15, gcd 15,
            // so 1/2), 20 gives "2/3", and -20 gives "-2/3". The sign is removed first so the
            // division works on the magnitude.
            string minus = jisuu >= 0 ? "" : "-";
            jisuu = Math.Abs(jisuu);
            int keta = CELL_WIDTH; // ブロック単位でやり取りされるので
            int wholePart = jisuu / keta;
            int remainder = jisuu % keta;
            if (remainder > 0)
            {
                // This branch runs only when the remainder is non-zero, so Gcd never receives a
                // zero divisor.
                int gcd = Gcd(remainder, keta);  // 最大公約数
                int denominator = keta / gcd;  // 分母
                int numerator = remainder / gcd;  // 分子

                return minus + (wholePart > 0 ? wholePart.ToString() + " " : "") + numerator.ToString() + "/" + denominator.ToString();                
            }
            else
            {
                return minus + wholePart.ToString();
            }
        }

        #endregion 時数集計のメソッド        

        /// <summary>
        /// Selectされた週案データから右側に表示する週案データを取得する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public List<TopSyuanSyuData> GetSyuanData(TeacherEntities.TeacherDataContext dc, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            int retryCount = 0, waitTime = 1000;

            // ListData作成
            List<TopSyuanSyuData> getData = new List<TopSyuanSyuData>();

            return getData;
        }

        /// <summary>
        /// Selectされた週案データから一週間の【備考】を取得する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public List<NoteData> GetDataOfNote(TeacherEntities.TeacherDataContext dc, CurrentSettingValues setting)
        {
            int retryCount = 0, waitTime = 1000;
            List<NoteData> getData;
            
            retry:

            getData = new List<NoteData>();
            try
            {
                // Reads the note for the current Nendo and SyuNo. The result holds a single entry,
                // with empty text when no row exists, unless a database error is given up on.
                TeacherEntities.NOTE_DAT noteDa = dc.NOTE_DAT.FirstOrDefault(q => q.NENDO == setting.Nendo && q.SYU_NO == setting.SyuNo);
                NoteData noteData = new NoteData();
                noteData.SYU_NO = setting.SyuNo;
                noteData.NAIYO = noteDa != null ? noteDa.NAIYO : "";
                getData.Add(noteData);
            }
            catch (SqlCeException sqlCeException)
            {
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }

            return getData;
        }

        /// <summary>
        /// 時間割時数の情報を取得
        /// </summary>
        public List<TopJikanwariJikansuuData> GetJikansuuData(QuatetoEntities.QuatetoDataContext hdc, TeacherEntities.TeacherDataContext dc, List<TopSyuanData> syuanDataList, QuatetoCache quatetoCache)
        {
            int retryCount = 0, waitTime = 1000;
            List<TopJikanwariJikansuuData> getData = new List<TopJikanwariJikansuuData>();
            return getData;
        }

        /// <summary>
        /// Selectされた週案データから1日の週案量を集計して返す
        /// </summary>
        /// <param name="syuanDataList"></param>
        /// <param name="quatetoCache"></param>
        /// <returns></returns>
        public TopJikanwariJikansuuData GetSyuanJisuuSyukei(List<TopSyuanData> syuanDataList, QuatetoCache quatetoCache)
        {
            TopJikanwariJikansuuData getData = new TopJikanwariJikansuuData();
            return getData;
        }

        /// <summary>
        /// Selectされた週案データから1日の週案量を集計して返す
        /// </summary>
        /// <param name="jikansuuDataList"></param>
        /// <param name="quatetoCache"></param>
        /// <returns></returns>
        public TopJikanwariJikansuuData GetSyuanJisuuZansuu(List<TopJikanwariJikansuuData> jikansuuDataList, QuatetoCache quatetoCache)
        {
            TopJikanwariJikansuuData getData = new TopJikanwariJikansuuData();
            return getData;
        }

        /// <summary>
        /// 縦書き表示用に先頭へ改行を入れて位置を調整する
        /// </summary>
        /// <param name="text"></param>
        /// <param name="height"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private string toMid(string text, int height, int num)
        {
            // Prepends (height - num) / 2 line breaks so that num lines of text sit near the
            // middle of a height-line vertical cell; integer division rounds down, so height 8
            // with 3 lines gives 2 breaks. If num exceeds height, the count is negative and
            // StringBuilder.Insert throws ArgumentOutOfRangeException.
            int space = (height - num) / 2;
            string sp = new StringBuilder().Insert(0, Environment.NewLine, space).ToString();
            return sp + text;
        }

        //最大公約数を求めるメソッド
        private int Gcd(int a, int b)
        {
            // Swaps the arguments so a is the larger, then the Euclid loop replaces (a, b) with
            // (b, a mod b) until the remainder is 0. For example, Gcd(15, 30) becomes Gcd(30, 15);
            // 30 mod 15 is 0, so 15 is returned. b must not be 0 on entry.
            if (a < b)
            {
                return Gcd(b, a);
            }

            int r = 0;
            do {
                // 余りが 0 になるまで繰り返す
                r = a % b;
                a = b;
                b = r;
            } while (r != 0);

            return a;
        }


        // 最大公約数（減算による）
        private int Gcm(int n, int m)
        {
            while (n != m)
            {
                if (n > m)
                {
                    n = n - m;
                }
                else
                {
                    m = m - n;
                }
            }
            return n;
        }

        // 最小公倍数
        private int Lcm(int n, int m)
        {
            int gc = Gcm(n, m);

            return n * m / gc;
        }

        /// <summary>
        /// 今日の週案データを時限ごとの表示文字列にして返す
        /// </summary>
        public List<TopSyuanDataOfTody> GetTodaySyuanString(TeacherEntities.TeacherDataContext dc, XElement xelm, CurrentSettingValues setting)
        {
            List<TopSyuanDataOfTody> dataList = new List<TopSyuanDataOfTody>();
            int retryCount = 0, waitTime = 1000;
            retry:
            try
            {
                // maxLen is the length limit passed to TruncateText for every text built below.
                int maxLen = 60;                

                // 今日のデータ取得
                DateTime today = DateTime.Today;
                List<JigenData> jigenData = GetJigenData(JIGEN_DATA_TYPE.GRID);
                // 行事予定内容取得(XML)
                XElement userData = xelm.Elements("UserData").FirstOrDefault(q => DateTime.Parse(q.Attribute("YOTEI_DAT").Value) == today);
                
                // Today's rows are read without a filter on YOTEI_OR_JISSEKI_CD, and each period
                // takes the first row returned for it.
                List<TeacherEntities.SYUAN_DAT> syuanData = dc.SYUAN_DAT.Where(q => q.SYUAN_DATE == today).ToList();

                // 教科名の取得
                string[] kyokaMst1 = new string[41];
                // Subject names go into an array indexed directly by subject code, so codes must
                // lie between 0 and 40. A larger code throws IndexOutOfRangeException, which the
                // final catch swallows, ending the list early.
                foreach (KyokaData kyoka in setting.KyokaList.ToList())
                {
                    kyokaMst1[kyoka.KYOKA_CD] = kyoka.KYOKA_NAME;
                }

                #region data添加
                // The first entry holds today's event text from the XML, with line breaks replaced
                // by full-width commas. It is empty when no element exists for today.
                TopSyuanDataOfTody ee = new TopSyuanDataOfTody();
                ee.JIGEN_TEXT = "行事予定：";
                ee.KYOKA_TEXT = "";
                var kk = userData != null ? userData.Attribute("NAIYO").Value.ToNullOrString(true).Replace("\r\n", "，") : "";
                kk = kk.TruncateText(maxLen);
                ee.NIAYO_TEXT = kk;
                dataList.Add(ee);
                // One entry follows per period, in GetJigenData order, including periods with no
                // row, which show empty subject and text.
                foreach (JigenData jigen in jigenData.ToList())
                {
                    List<string> kyokas = new List<string>();
                    string kyokaName = "";
                    string naiyou = "";
                    TeacherEntities.SYUAN_DAT sDa = syuanData.FirstOrDefault(q => q.JIGEN_CD == jigen.JIGEN_ID);
                    if (sDa != null)
                    {
                        // Null codes are skipped, so a period with only its second subject set
                        // shows a single name.
                        if (sDa.KYOKA_CD_1 != null) kyokas.Add(kyokaMst1[(int)sDa.KYOKA_CD_1]);
                        if (sDa.KYOKA_CD_2 != null) kyokas.Add(kyokaMst1[(int)sDa.KYOKA_CD_2]);
                        if (sDa.KYOKA_CD_3 != null) kyokas.Add(kyokaMst1[(int)sDa.KYOKA_CD_3]);
                        // Subject names are joined with ／ and padded with full-width spaces to at
                        // least 3 characters, so short entries line up.
                        kyokaName = String.Join("／", kyokas.ToArray());
                        kyokaName = kyokaName.PadRight(3, '　');
                        naiyou = sDa.NAIYO.ToNullOrString(true).Replace("\r\n", "，");
                        naiyou = naiyou.TruncateText(maxLen);
                    }

                    TopSyuanDataOfTody distr = new TopSyuanDataOfTody();
                    distr.JIGEN_TEXT = jigen.JIGEN_NAME.ToJigenNameOfHome();
                    distr.KYOKA_TEXT = kyokaName;
                    distr.NIAYO_TEXT = naiyou;
                    dataList.Add(distr);
                }
                #endregion

            }
            catch (SqlCeException sqlCeException)
            {
                if (sqlCeException.NativeError == 25035)
                {
                    if (Util.ShareLockAndThreadSleep(ref retryCount, ref waitTime))
                        goto retry;
                    else if (Util.RetryMessage()) goto retry;
                }
            }
            catch { }

            // Apart from the retry for error 25035, any other exception is swallowed and the
            // entries built so far are returned.
            return dataList;
        }

        /// <summary>
        /// 指定した集計時数を強制的に更新する
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kyokaCd"></param>
        /// <param name="typeCd"></param>
        /// <param name="value"></param>
        public void SetToGridDataOfSyuanDataByUpdate(List<JisuuDataEachOfKyoka> data, int kyokaCd, int typeCd, string value)
        {
            // 指定された項目のデータ
            data[typeCd].SetPropertyValue(string.Format("KYOKA_JISUU_{0}", kyokaCd.ToString()), value);

            // typeCd is used as a list index, not as an ORDER_NO; in the order GetGridDataOfJisuu
            // builds, index 4 is the standard-hours entry. For that index only, KYOKA_JISUU_99 is
            // rebuilt by parsing each subject's text as an integer and summing, skipping null or
            // empty values. Text holding a fraction makes Int32.Parse throw FormatException, which
            // is not caught.
            if (typeCd == 4)// 合計の再集計
            {
                int ruikeiTotal = 0;
                for (int i = 0; i < 40; i++)
                {
                    var j = data[typeCd].GetPropertyValue(string.Format("KYOKA_JISUU_{0}", (i + 1).ToString())).ToNullOrString(false);
                    if (j != null && j != "")
                    {
                        int ruikeiOfIndex = Int32.Parse(j);
                        ruikeiTotal += ruikeiOfIndex;
                    }
                }
                data[typeCd].SetPropertyValue(string.Format("KYOKA_JISUU_{0}", "99"), ruikeiTotal.ToString());
            }
        }
        #region> Function Setting

        /// <summary>
        /// 月と学期を更新する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="gridDataOfJisuu"></param>
        /// <param name="setting"></param>
        public void SetHyojyunjisuuToTukiOrGakki(TeacherEntities.TeacherDataContext dc, ref List<JisuuDataEachOfKyoka> gridDataOfJisuu, CurrentSettingValues setting)
        {
            // Replaces index 4, the standard-hours entry in GetGridDataOfJisuu's order, with a
            // fresh database read for the month or term view. The other entries, including the
            // remainder at index 5, are not recomputed.
            gridDataOfJisuu[4] = GetHyojyunJisuu(dc, setting);
        }

        /// <summary>
        /// 週案データをセットする
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="gridDataOfSyuan"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool SetSyuanData(TeacherEntities.TeacherDataContext dc, List<GridDataOfSyuan> gridDataOfSyuan, CurrentSettingValues setting)
        {
            // Copies the selected day's column of every period row into SYUAN_DAT, updating or
            // inserting one plan row and one actual row per date and period. Changes are only
            // staged on the DataContext until SubmitChanges runs. Returns true when no exception
            // occurred; any exception returns false, and edits staged before it stay pending.
            bool chk = false;
            try
            {
                List<int> invalidNoOfWeek = setting.InvalidNoOfWeek.ToList();
                foreach (GridDataOfSyuan syuanDa in gridDataOfSyuan.ToList())
                {
                    // 曜日（休日）毎の、教科データを作成
                    for (int i = 1; i <= 7; i++)
                    {
                        bool isInvalidDay = invalidNoOfWeek.Contains(i);
                        string ixStr = i.ToString();

                        if (setting.selWeekNo == i)
                        {
                            // SYUAN_DATE_i must hold a DateTime for the selected day, as
                            // GetGridDataOfSyuanBySel sets it.
                            DateTime curDate = (DateTime)syuanDa.GetPropertyValue("SYUAN_DATE_" + ixStr);

                            TeacherEntities.SYUAN_DAT yoteiData = dc.SYUAN_DAT.FirstOrDefault(q => q.SYUAN_DATE == curDate && q.JIGEN_CD == syuanDa.JIGEN_CD && q.YOTEI_OR_JISSEKI_CD == (int)YOTEI_OR_JISSEKI.YOTEI);
                            if (yoteiData != null)
                            {
                                // On an invalid day, the text and subject codes are stored as
                                // null, while the holiday flag is still taken from the grid.
                                yoteiData.NAIYO = isInvalidDay ? null : ((string)syuanDa.GetPropertyValue("YOTEI_NAIYO_" + ixStr)).ToNullOrString(false);
                                yoteiData.KYOKA_CD_1 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_1_" + ixStr);
                                yoteiData.KYOKA_CD_2 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_2_" + ixStr);
                                yoteiData.KYOKA_CD_3 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_3_" + ixStr);
                                yoteiData.KYUJITU_FLG = (bool)syuanDa.GetPropertyValue("KYUJITU_FLG_" + ixStr);
                            }
                            else
                            {
                                TeacherEntities.SYUAN_DAT addData = new TeacherEntities.SYUAN_DAT();
                                addData.SYUAN_DATE = curDate;
                                addData.JIGEN_CD = syuanDa.JIGEN_CD;
                                addData.YOTEI_OR_JISSEKI_CD = (int)YOTEI_OR_JISSEKI.YOTEI;

                                addData.NAIYO = isInvalidDay ? null : ((string)syuanDa.GetPropertyValue("YOTEI_NAIYO_" + ixStr)).ToNullOrString(false);
                                addData.KYOKA_CD_1 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_1_" + ixStr);
                                addData.KYOKA_CD_2 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_2_" + ixStr);
                                addData.KYOKA_CD_3 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_3_" + ixStr);
                                addData.KYUJITU_FLG = (bool)syuanDa.GetPropertyValue("KYUJITU_FLG_" + ixStr);
                                // InsertOnSubmit only queues the row, so later FirstOrDefault
                                // queries against dc.SYUAN_DAT in this call do not see it.
                                dc.SYUAN_DAT.InsertOnSubmit(addData);
                            }

                            // The actual row is handled in the same way, using the JISSEKI_
                            // properties and its own type code.
                            TeacherEntities.SYUAN_DAT jsskiData = dc.SYUAN_DAT.FirstOrDefault(q => q.SYUAN_DATE == curDate && q.JIGEN_CD == syuanDa.JIGEN_CD && q.YOTEI_OR_JISSEKI_CD == (int)YOTEI_OR_JISSEKI.JISSEKI);
                            if (jsskiData != null)
                            {
                                jsskiData.NAIYO = isInvalidDay ? null : ((string)syuanDa.GetPropertyValue("JISSEKI_NAIYO_" + ixStr)).ToNullOrString(false);
                                jsskiData.KYOKA_CD_1 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("JISSEKI_KYOKA_CD_1_" + ixStr);
                                jsskiData.KYOKA_CD_2 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("JISSEKI_KYOKA_CD_2_" + ixStr);
                                jsskiData.KYOKA_CD_3 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("JISSEKI_KYOKA_CD_3_" + ixStr);
                                jsskiData.KYUJITU_FLG = (bool)syuanDa.GetPropertyValue("KYUJITU_FLG_" + ixStr);
                            }
                            else
                            {
                                TeacherEntities.SYUAN_DAT addData = new TeacherEntities.SYUAN_DAT();
                                addData.SYUAN_DATE = curDate;
                                addData.JIGEN_CD = syuanDa.JIGEN_CD;
                                addData.YOTEI_OR_JISSEKI_CD = (int)YOTEI_OR_JISSEKI.JISSEKI;

                                addData.NAIYO = isInvalidDay ? null : ((string)syuanDa.GetPropertyValue("JISSEKI_NAIYO_" + ixStr)).ToNullOrString(false);
                                addData.KYOKA_CD_1 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("JISSEKI_KYOKA_CD_1_" + ixStr);
                                addData.KYOKA_CD_2 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("JISSEKI_KYOKA_CD_2_" + ixStr);
                                addData.KYOKA_CD_3 = isInvalidDay ? default(int?) : (int?)syuanDa.GetPropertyValue("JISSEKI_KYOKA_CD_3_" + ixStr);
                                addData.KYUJITU_FLG = (bool)syuanDa.GetPropertyValue("KYUJITU_FLG_" + ixStr);
                                dc.SYUAN_DAT.InsertOnSubmit(addData);
                            }
                        }
                    }
                }
                chk = true;
            }
            catch (Exception)
            {
            }
            return chk;
        }

        /// <summary>
        /// 行事予定をセットする
        /// </summary>
        /// <param name="xelm"></param>
        /// <param name="gridDataOfYotei"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool SetSyuanOfYoteiXML(XElement xelm, GridDataOfYotei gridDataOfYotei, CurrentSettingValues setting)
        {
            // Rewrites all seven days of the event row into xelm. A null xelm writes nothing and
            // still returns true. Any exception returns false, with the days already processed
            // left changed.
            bool chk = false;
            try
            {
                if (xelm != null)
                {
                    List<int> invalidNoOfWeek = setting.InvalidNoOfWeek.ToList();
                    // ７日分繰り返し
                    for (int i = 1; i <= 7; i++)
                    {
                        bool isInvalidDay = invalidNoOfWeek.Contains(i);

                        string ixStr = i.ToString();
                        // Existing UserData for the date is removed before the new element is
                        // added, so each date keeps a single element and readers using
                        // FirstOrDefault see the new values. The date is written with ToString in
                        // the current culture and read back with DateTime.Parse, so both sides
                        // must run under the same culture.
                        DateTime yoteiDate = (DateTime)gridDataOfYotei.GetPropertyValue("YOTEI_DATE_" + ixStr);

                        // 行事予定削除
                        xelm.Elements("UserData").Where(q => DateTime.Parse(q.Attribute("YOTEI_DAT").Value) == yoteiDate).Remove();

                        // 行事予定登録
                        XElement userDat = new XElement("UserData", new XAttribute("YOTEI_DAT", yoteiDate.ToString())
                            , new XAttribute("NAIYO", (isInvalidDay ? "" : ((string)gridDataOfYotei.GetPropertyValue("NAIYO_" + ixStr)).ToNullOrString(true)))
                            , new XAttribute("KYUJITU_FLG", ((bool)gridDataOfYotei.GetPropertyValue("KYUJITU_FLG_" + ixStr)) == true ? "1" : "0")
                        );
                        // Invalid days still get an element, with empty NAIYO. KYUJITU_FLG is
                        // stored as "1" or "0".
                        xelm.Add(userDat);
                    }
                }
                chk = true;
            }
            catch (Exception)
            {
            }
            return chk;
        }

        /// <summary>
        /// Gridの値をコピー
        /// </summary>
        /// <param name="gridDataOfSyuan"></param>
        /// <param name="setting"></param>
        public void CopyYoteiToJisseki(ref List<GridDataOfSyuan> gridDataOfSyuan, CurrentSettingValues setting)
        {
            try
            {
                // Copies the plan subject codes and text to the actual fields for all seven days
                // of every row, changing the row objects in place. Subject names are not copied.
                // An exception stops the copy, and rows already handled stay changed.
                foreach (GridDataOfSyuan syuanDa in gridDataOfSyuan.ToList())
                {
                    for (int i = 1; i <= 7; i++)
                    {
                        string ixStr = i.ToString();

                        syuanDa.SetPropertyValue("JISSEKI_KYOKA_CD_1_" + ixStr, syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_1_" + ixStr));
                        syuanDa.SetPropertyValue("JISSEKI_KYOKA_CD_2_" + ixStr, syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_2_" + ixStr));
                        syuanDa.SetPropertyValue("JISSEKI_KYOKA_CD_3_" + ixStr, syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_3_" + ixStr));
                        syuanDa.SetPropertyValue("JISSEKI_KYOKA_CD_3_" + ixStr, syuanDa.GetPropertyValue("YOTEI_KYOKA_CD_3_" + ixStr));
                        syuanDa.SetPropertyValue("JISSEKI_NAIYO_" + ixStr, syuanDa.GetPropertyValue("YOTEI_NAIYO_" + ixStr));
                    }
                }
            }
            catch { }
        }

        #endregion

    }
}
