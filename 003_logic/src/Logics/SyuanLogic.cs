/*
 * Builds the weekly plan grids and sizes them. SetScaleOfGrid replaces GridScaleData with pixel
 * widths, heights and font sizes chosen by large-font mode, and both column builders read those
 * values, so they use whatever the latest SetScaleOfGrid call set. Each builder takes the week at
 * setting.SelectedIndexOfWeekList and finds that week's first day. It then adds a KOUMOKU label
 * column plus four columns per day for seven days (BUTTON_n, NAIYO_n, YOTEI_DATE_n, KYUJITU_FLG_n)
 * and passes them to FormCommonLogic.AddUnboundGridColumn in one call. The button grid shows only
 * BUTTON_n for each day, and the plan grid shows only NAIYO_n.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Misc;
using jalteVo.Data.TeacherEntities;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;


namespace jalteVo.Logic.Logics
{
    public partial class SyuanLogic : SyuanBaseLogic
    {
        /// <summary>
        /// Fixed sizes and counts kept as constants; unlike the GridScaleData values below, they do
        /// not change with large-font mode.
        /// </summary>
        private const int CELL_WIDTH = 30;
        private const int KANTEN_GOUKEI_WIDTH = 35;
        private const int G_CELL_WIDTH = 90;
        private const int G_ROW_HEIGHT = 50;
        private const int ROW_HEIGHT = 40;
        private const int KANTEN_COUNT = 6;
        private const int KANTEN_DISP_COLS = 4;
        private const int B_CELL_WIDTH = 50;
        private const int B_ROW_HEIGHT = 35;
        private const int JIGEN_VERTICAL_LENGTH = 6;

        #region 共通関数

        /// <summary>
        /// グリッドスケール(共通)の設定値を準備する
        /// </summary>
        /// <param name="setting"></param>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // A new instance is created on each call, so no value from an earlier call or layout
            // survives.
            this.GridScaleData = new GridScaleData();
            GridScaleData.DUMMY_WIDTH = 1;
            // Each value is a pair: the first applies when IsLargeFontMode is on, the second
            // otherwise. For example, SYUSSEKIBANGO_WIDTH is 38 or 21 pixels.
            GridScaleData.SYUSSEKIBANGO_WIDTH = (setting.AppRecodeData.IsLargeFontMode ? 38 : 21);
            GridScaleData.JIDO_NAME_WIDTH = (setting.AppRecodeData.IsLargeFontMode ? 180 : 120);
            GridScaleData.DEFAULT_WIDTH = (setting.AppRecodeData.IsLargeFontMode ? 75 : 50);
            GridScaleData.DEFAULT_WIDTH_2 = (setting.AppRecodeData.IsLargeFontMode ? 57 : 38);
            GridScaleData.DEFAULT_HEIGHT = (setting.AppRecodeData.IsLargeFontMode ? 33 : 24);
            GridScaleData.NARROW_HEIGHT = (setting.AppRecodeData.IsLargeFontMode ? 32 : 21);
            // NOTE_WIDTH also depends on the layout mode: DEFAULT gives 298 or 188, and any other
            // mode gives 305 or 203.
            if (setting.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.DEFAULT) GridScaleData.NOTE_WIDTH = (setting.AppRecodeData.IsLargeFontMode ? 298 : 188);
            else GridScaleData.NOTE_WIDTH = (setting.AppRecodeData.IsLargeFontMode ? 305 : 203);
            GridScaleData.NOTE_HEIGHT = (setting.AppRecodeData.IsLargeFontMode ? 209 : 143);
            // Font sizes follow the same pairing: the caption and name fonts are 14 or 9, the
            // score font is 16 or 11, and JISUU is 12 or 9.
            GridScaleData.FONT_SIZE_JIDO_NAME = (setting.AppRecodeData.IsLargeFontMode ? 14 : 9);
            GridScaleData.FONT_SIZE_SYUKKETU_BANGO = (setting.AppRecodeData.IsLargeFontMode ? 14 : 9);
            GridScaleData.FONT_SIZE_CAPTION = (setting.AppRecodeData.IsLargeFontMode ? 14 : 9);
            GridScaleData.FONT_SIZE_CAPTION_SMALL = (setting.AppRecodeData.IsLargeFontMode ? 14 : 9);
            GridScaleData.FONT_SIZE_SCORE = (setting.AppRecodeData.IsLargeFontMode ? 16 : 11);
            GridScaleData.FONT_SIZE_JISUU = (setting.AppRecodeData.IsLargeFontMode ? 12 : 9);
        }

        /// <summary>
        /// 日毎のボタン列を追加する（7日間）
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="setting"></param>
        public void AddDataColumnOfDayButton(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            // Settings are collected first and added to the band together at the end, so column
            // order matches the order of adds.
            List<AddGridColumnSetting> adds = new List<AddGridColumnSetting>();
            // SelectedIndexOfWeekList must be a valid index into syuanWeekList, or the indexer
            // throws. Every day header is counted from the date FirstDayOfThisWeek returns.
            DateTime SyuanWeekday = FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
            // Read-only label column three SYUSSEKIBANGO widths wide, for example 3 × 21 = 63
            // pixels normally or 3 × 38 = 114 in large-font mode.
            adds.Add(new AddGridColumnSetting()
            {
                ColumnName = "KOUMOKU",
                HeaderCaption = "1日単位",
                CheckBoxDispFlg = false,
                LabelPosition = LabelPosition.None,
                PreferredLabelSizeWH = new System.Drawing.Size(GridScaleData.SYUSSEKIBANGO_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new System.Drawing.Size(GridScaleData.SYUSSEKIBANGO_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center,
                IsReadOnly = true,
                BackColor = Color.White,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
            });
            // Day i is SyuanWeekday plus i − 1 days, and i is also the column name suffix, so
            // BUTTON_1 is the week's first day.
            for (int i = 1; i <= 7; i++)
            {
                // The date's weekday abbreviation ("ddd", in the current culture) is converted by
                // GetWeekNoFromString. If it matches any entry in InvalidNoOfWeek, the day is made
                // read-only and gray. Count runs at once, so the lambda sees the current i.
                bool ivwFlg = (setting.InvalidNoOfWeek.Count(x => jalteVo.Logic.Logics.SettingValuesLogic.GetWeekNoFromString(SyuanWeekday.AddDays(i - 1).ToString("ddd")) == x) > 0);
                string column = i.ToString();
                // Days 6 and 7 become inner (hidden) columns when IsDispWeekend is NO. Every other
                // day shows a clickable button cell, captioned with month, day and weekday.
                adds.Add(new AddGridColumnSetting()
                {
                    InnerFlg = (i >= 6) && (setting.IsDispWeekend == BOOL_YES_NO.NO),
                    ColumnName = "BUTTON_" + column,
                    HeaderCaption = SyuanWeekday.AddDays(i - 1).ToString("M月d日（ddd）"),
                    CheckBoxDispFlg = false,
                    LabelPosition = LabelPosition.None,
                    PreferredLabelSizeWH = new System.Drawing.Size(GridScaleData.SYUSSEKIBANGO_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                    PreferredCellSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                    TextHAlign = Infragistics.Win.HAlign.Center,
                    IsReadOnly = ivwFlg,
                    BackColor = (ivwFlg ? Color.WhiteSmoke : Color.White),
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
                    IsClickButtonStyle = Infragistics.Win.DefaultableBoolean.True,
                });
                // The companion columns for the same day exist only as inner columns here. They
                // keep the same column names as in the plan grid, while only the button is shown.
                adds.Add(new AddGridColumnSetting() { ColumnName = "NAIYO_" + column, HeaderCaption = "", InnerFlg = true });
                adds.Add(new AddGridColumnSetting() { ColumnName = "YOTEI_DATE_" + column, HeaderCaption = "", InnerFlg = true });
                adds.Add(new AddGridColumnSetting() { ColumnName = "KYUJITU_FLG_" + column, HeaderCaption = "", InnerFlg = true });
            }
            // All eight-and-twenty day columns plus KOUMOKU are created here. The light flag is
            // passed twice, once negated.
            FormCommonLogic.AddUnboundGridColumn(adds, band, rightAdjust, !light, isTotal, light);
            // Rows are one DEFAULT_HEIGHT tall: 24 pixels normally, 33 in large-font mode.
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT;
        }

        /// <summary>
        /// 予定を入力する日毎の列を追加する（7日間）
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="setting"></param>
        public void AddDataColumnOfYotei(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            List<AddGridColumnSetting> adds = new List<AddGridColumnSetting>();
            DateTime SyuanWeekday = FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
            // Here KOUMOKU is a read-only cell three rows tall with vertical text on a
            // LemonChiffon background, and its header caption is empty.
            adds.Add(new AddGridColumnSetting() { ColumnName = "KOUMOKU", HeaderCaption = "", CheckBoxDispFlg = false,
                PreferredLabelSizeWH = new System.Drawing.Size(GridScaleData.SYUSSEKIBANGO_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new System.Drawing.Size(GridScaleData.SYUSSEKIBANGO_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT * 3),
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center,
                TextVAlign = Infragistics.Win.VAlign.Middle,
                TextOrientation = Infragistics.Win.TextOrientationInfo.Vertical,
                IsReadOnly = true,
                BackColor = Color.LemonChiffon,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            for (int i = 1; i <= 7; i++)
            {
                // Same rule as the button grid: a day whose weekday is listed in InvalidNoOfWeek
                // becomes read-only with a WhiteSmoke background.
                bool ivwFlg = (setting.InvalidNoOfWeek.Count(x => jalteVo.Logic.Logics.SettingValuesLogic.GetWeekNoFromString(SyuanWeekday.AddDays(i - 1).ToString("ddd")) == x) > 0);
                string column = i.ToString();
                // NAIYO_n is the editable plan text for day n. It is multi-line with IME on and
                // trimmed with an ellipsis at its line limit. Its header check box is bound to
                // KYUJITU_FLG_n of the same day.
                adds.Add(new AddGridColumnSetting()
                {
                    InnerFlg = (i >= 6) && (setting.IsDispWeekend == BOOL_YES_NO.NO),
                    ColumnName = "NAIYO_" + column,
                    HeaderCaption = SyuanWeekday.AddDays(i - 1).ToString("M月d日（ddd）"),
                    CheckBoxDispFlg = false,
                    PreferredLabelSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                    PreferredCellSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT * 3),
                    HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                    TextHAlign = Infragistics.Win.HAlign.Left,
                    IsReadOnly = ivwFlg,
                    BackColor = (ivwFlg ? Color.WhiteSmoke : Color.White),
                    HeaderCheckBoxColumn = "KYUJITU_FLG_" + column,
                    CellTrimText = Infragistics.Win.TextTrimming.EllipsisCharacterWithLineLimit,
                    CellMultiLine = Infragistics.Win.DefaultableBoolean.True,
                    ImeMode = System.Windows.Forms.ImeMode.On,
                    HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                });
                // The button, date and flag columns for the day are kept but hidden, so the plan
                // grid carries the same column names as the button grid.
                adds.Add(new AddGridColumnSetting() { ColumnName = "BUTTON_" + column, HeaderCaption = "", InnerFlg = true });
                adds.Add(new AddGridColumnSetting() { ColumnName = "YOTEI_DATE_" + column, HeaderCaption = "", InnerFlg = true });
                adds.Add(new AddGridColumnSetting() { ColumnName = "KYUJITU_FLG_" + column, HeaderCaption = "", InnerFlg = true });
            }
            FormCommonLogic.AddUnboundGridColumn(adds, band, rightAdjust, !light, isTotal, light);
            // The default row height is twice DEFAULT_HEIGHT (48 or 66 pixels), while the cells
            // prefer three times DEFAULT_HEIGHT.
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT * 2;
        }
        #endregion
    }
}
