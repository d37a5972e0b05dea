/*
 * Builds, fills and saves a one-month plan view and its hour totals on top of SyuanBaseLogic.
 * SetScaleOfGrid stores sizes in GridScaleData, and the column builders read them, so a font-mode
 * change reaches new columns only after SetScaleOfGrid runs. GetGridDataOfGetuan makes one
 * DataTable row per day of setting.TukiCd, in the year from GetNendoByMonth, with a
 * JIGEN_KYOKA_CD_n and JIGEN_KYOKA_NAME_n pair per JIGEN_ID; the grid columns and the save method
 * use the same keys. Totals are JisuuDataEachOfKyoka rows keyed KYOKA_VALUE_n and KYOKA_JISUU_n
 * for codes 1 to 40, with 99 as the total, and the print methods flatten them into one wide row.
 * The write methods only queue changes on the TeacherDataContext with InsertOnSubmit and
 * DeleteAllOnSubmit and never submit them; several methods retry on SqlCeException native error
 * 25035.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using jalteVo.Data;
using jalteVo.Data.Entities;
using GrapeCity.ActiveReports;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;
using jalteVo.Logic.Misc;
using System.Windows.Forms;
using System.Drawing;
using Appearance = Infragistics.Win.Appearance;
using System.Xml.Linq;
using jalteVo.Data.TeacherEntities;
using jalteVo.Data.Enums;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// Holds no per-call state beyond the inherited GridScaleData, which SetScaleOfGrid replaces,
    /// the two helper logic objects created with each instance, and the fixed period label array
    /// returned by GetJigenLabelList.
    /// </summary>
    public class SyuanGetuanLogic : SyuanBaseLogic   
    {
        #region 定数定義


        /// <summary>セル幅定義　（半角２文字）</summary>
        private const int CELL_WIDTH = 30;

        /// <summary>小計セル幅定義　（半角３文字）</summary>
        private const int KANTEN_GOUKEI_WIDTH = 35;


        /// <summary>セル幅定義　（半角６文字）</summary>
        private const int G_CELL_WIDTH = 90;


        /// <summary>行高定義　</summary>
        private const int G_ROW_HEIGHT = 50;

        /// <summary>行高定義　</summary>
        private const int ROW_HEIGHT = 40;

        /// <summary>観点数　</summary>
        private const int KANTEN_COUNT = 6;

        /// <summary>観点横表示数　</summary>
        private const int KANTEN_DISP_COLS = 4;

        /// <summary>セル幅定義　（五十音表）</summary>
        private const int B_CELL_WIDTH = 50;

        /// <summary>行高定義　（五十音表）</summary>
        private const int B_ROW_HEIGHT = 35;


        /// <summary>時限の縦の長さ　（五十音表）</summary>
        private const int JIGEN_VERTICAL_LENGTH = 6;

        /// <summary>フォーム共通ロジック</summary>
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>授案系 共通クラス</summary>
        private SyuanLogic SyuanLogic = new SyuanLogic();

        /// <summary>時限ラベル文字列</summary>
        private string[] _jigenLabelList = new string[]{"朝の時間",    //0
                                                        "１",        //1
                                                        "２",        //2
                                                        "３",        //3
                                                        "４",        //4
                                                        "５",        //5
                                                        "６" ,       //6
                                                        "その他"};   //7

        #endregion 定数定義

        #region 設定・ヘッダー項目取得系
        /// <summary>
        /// 表示サイズ定義
        /// </summary>
        /// <param name="setting"></param>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // A new GridScaleData is made on every call, so no size from an earlier font mode
            // survives; each size below takes its large value when IsLargeFontMode is set and its
            // normal value otherwise.
            this.GridScaleData = new GridScaleData();

            // DUMMY_WIDTH is 1 in both modes.
            this.GridScaleData.DUMMY_WIDTH = 1;

            // In normal mode the number and default widths fall back to CELL_WIDTH, 30; in large
            // mode they are 45 and 42.
            this.GridScaleData.SYUSSEKIBANGO_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 45 : SyuanGetuanLogic.CELL_WIDTH;
            this.GridScaleData.JIDO_NAME_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 180 : 120;

            // DEFAULT_WIDTH is the unit the column builders multiply: a 2-unit date column is 60
            // wide in normal mode and 84 in large mode, and the 6-unit gyoji column is 180 or 252.
            this.GridScaleData.DEFAULT_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 42 : SyuanGetuanLogic.CELL_WIDTH;
            this.GridScaleData.DEFAULT_HEIGHT = setting.AppRecodeData.IsLargeFontMode ? 37 : 32;

            // NARROW_HEIGHT does not depend on the font mode.
            this.GridScaleData.NARROW_HEIGHT = 21;

            this.GridScaleData.NOTE_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 305 : 203;
            // NOTE_HEIGHT becomes both the cell height and the band row height of the note grid
            // built by AddDataColumnOfNote.
            this.GridScaleData.NOTE_HEIGHT = setting.AppRecodeData.IsLargeFontMode ? 209 : 143;

            // Caption, name, number and jisuu fonts share one size per mode, 9 or 14 points.
            this.GridScaleData.FONT_SIZE_JIDO_NAME = setting.AppRecodeData.IsLargeFontMode ? 14f : 9f;
            this.GridScaleData.FONT_SIZE_SYUKKETU_BANGO = setting.AppRecodeData.IsLargeFontMode ? 14f : 9f;

            this.GridScaleData.FONT_SIZE_CAPTION = setting.AppRecodeData.IsLargeFontMode ? 14f : 9f;
            // The score font is larger than the others in both modes: 11 against 9, or 16 against
            // 14.
            this.GridScaleData.FONT_SIZE_SCORE = setting.AppRecodeData.IsLargeFontMode ? 16f : 11f;
            this.GridScaleData.FONT_SIZE_JISUU = setting.AppRecodeData.IsLargeFontMode ? 14f : 9f;

        }

        /// <summary>
        /// データ列を設定する。
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public void AddDataColumnOfGetuan(UltraGridBand band, Appearance rightAdjust, bool isTotal, bool light, CurrentSettingValues setting)
        {
            // Every column is described here first and the whole list is handed to
            // FormCommonLogic.AddUnboundGridColumn in one call at the end, so each column's
            // settings must be complete before that call.
            List<AddGridColumnSetting> addGridCol = new List<AddGridColumnSetting>();

            // Uses the same KOBETU period list as GetGridDataOfGetuan, so the JIGEN_ID keys of the
            // grid columns match the DataTable columns built there.
            List<JigenData> jigenData = GetJigenData(JIGEN_DATA_TYPE.KOBETU);
            // colCount is the x position given in OriginXY; it moves only after a column that has
            // a layout position, never after the hidden helper columns.
            int colCount = 0;

            // KYUJITU_FLG, INVALID_DATE_FLG and SYUAN_DATE get InnerFlg and no layout position;
            // PastDataOfJikanwari and the save methods still read these values from the day rows.
            addGridCol.Add(new AddGridColumnSetting() {
                                                ColumnName = "KYUJITU_FLG"
                                                , InnerFlg = true
                                            });

            addGridCol.Add(new AddGridColumnSetting() {
                                                ColumnName = "INVALID_DATE_FLG"
                                                , InnerFlg = true
                                            });

            addGridCol.Add(new AddGridColumnSetting() {
                                                ColumnName = "SYUAN_DATE"
                                                , InnerFlg = true
                                            });

            // Both variables are reassigned on each period iteration and hideColumn is reused for
            // the gyoji column after the loop.
            int realJigenCd = 0;
            bool hideColumn = false;


            // Date and weekday columns are read-only and 2 units wide, showing the strings
            // GetGridDataOfGetuan formats.
            addGridCol.Add(new AddGridColumnSetting() {
                                                ColumnName = "GETUAN_DATE"
                                                , HeaderCaption = "日付"
                                                , OriginXY = new int[] { colCount, 0 }
                                                , SpanXY = new int[] { 1, 1 }
                                                , PreferredLabelSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 2), this.GridScaleData.DEFAULT_HEIGHT)
                                                , PreferredCellSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 2), this.GridScaleData.DEFAULT_HEIGHT)
                                                , HeaderTextHAlign = Infragistics.Win.HAlign.Center
                                                , TextHAlign = Infragistics.Win.HAlign.Center
                                                , IsReadOnly = true
                                                , BackColor = Color.White
                                                , HeaderFontSize = this.GridScaleData.FONT_SIZE_CAPTION
                                                , CellFontSize = this.GridScaleData.FONT_SIZE_JISUU
                                            });
            colCount += 1;

            addGridCol.Add(new AddGridColumnSetting() {
                                                ColumnName = "GETUAN_YOBI"
                                                , HeaderCaption = "曜日"
                                                , OriginXY = new int[] { colCount, 0 }
                                                , SpanXY = new int[] { 1, 1 }
                                                , PreferredLabelSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 2), this.GridScaleData.DEFAULT_HEIGHT)
                                                , PreferredCellSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 2), this.GridScaleData.DEFAULT_HEIGHT)
                                                , HeaderTextHAlign = Infragistics.Win.HAlign.Center
                                                , TextHAlign = Infragistics.Win.HAlign.Center
                                                , IsReadOnly = true
                                                , BackColor = Color.White
                                                , HeaderFontSize = this.GridScaleData.FONT_SIZE_CAPTION
                                                , CellFontSize = this.GridScaleData.FONT_SIZE_JISUU
                                            });
            colCount += 1;

            // Each period adds an editable code column at the next x position and a name column
            // with no position; colCount advances even when the code column is hidden, so every
            // period keeps the same slot.
            foreach (var item in jigenData)
            {
                string jigenName = item.JIGEN_NAME;
                realJigenCd = item.JIGEN_ID;
                // The key suffix is JIGEN_ID, not ORDERNO, so JIGEN_ID 3 produces JIGEN_KYOKA_CD_3
                // and JIGEN_KYOKA_NAME_3.
                string orderNo = realJigenCd.ToString();

                // 朝の時間・その他の時間は、表示しない設定の場合に非表示にする
                hideColumn = (setting.IsDispAsanojikan == BOOL_YES_NO.NO && realJigenCd == 0)
                            || (setting.IsDispSonotajikan == BOOL_YES_NO.NO && realJigenCd == 7);

                // JIGEN_ID 0 is hidden when IsDispAsanojikan is NO and JIGEN_ID 7 when
                // IsDispSonotajikan is NO; IsValueList marks the column that SetColumnValueList
                // later finds by its JIGEN_KYOKA_CD_ key.
                addGridCol.Add(new AddGridColumnSetting() {
                                                ColumnName = "JIGEN_KYOKA_CD_" + orderNo
                                                ,InnerFlg = hideColumn
                                                , HeaderCaption = jigenName
                                                , OriginXY = new int[] { colCount, 0 }
                                                , SpanXY = new int[] { 1, 1 }
                                                , PreferredLabelSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 2), this.GridScaleData.DEFAULT_HEIGHT)
                                                , PreferredCellSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 2), this.GridScaleData.DEFAULT_HEIGHT)
                                                , HeaderTextHAlign = Infragistics.Win.HAlign.Center
                                                , TextHAlign = Infragistics.Win.HAlign.Center
                                                , IsValueList = true
                                                , BackColor = Color.White
                                                , HeaderFontSize = this.GridScaleData.FONT_SIZE_CAPTION
                                                , CellFontSize = this.GridScaleData.FONT_SIZE_JISUU
                                            });

                // The name column is always InnerFlg; it carries the name GetGridDataOfGetuan
                // looked up, which GetDataOfGetuan copies into the print row.
                addGridCol.Add(new AddGridColumnSetting()
                {
                    ColumnName = "JIGEN_KYOKA_NAME_" + orderNo,
                    HeaderCaption = "",
                    InnerFlg = true
                });


                // One x slot per period, whatever the period's visibility.
                colCount += 1;
            }

            //行事予定の列を追加
            hideColumn = setting.IsDispGyojiyotei != BOOL_YES_NO.YES;

            // Shown only when IsDispGyojiyotei is YES; it is 6 units wide, multiline, left aligned
            // and opens with the IME on.
            addGridCol.Add(new AddGridColumnSetting() {
                                                ColumnName = "GYOJI_YOTEI"
                                                , InnerFlg = hideColumn
                                                
                                                , HeaderCaption = "行事予定"
                                                , OriginXY = new int[] { colCount, 0 }
                                                , SpanXY = new int[] { 1, 1 }
                                                , PreferredLabelSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 6), this.GridScaleData.DEFAULT_HEIGHT)
                                                , PreferredCellSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 6), this.GridScaleData.DEFAULT_HEIGHT)
                                                , HeaderTextHAlign = Infragistics.Win.HAlign.Center
                                                , TextHAlign = Infragistics.Win.HAlign.Left
                                                , CellMultiLine = DefaultableBoolean.True
                                                , ImeMode = ImeMode.On
                                                , BackColor = Color.White
                                                , HeaderFontSize = this.GridScaleData.FONT_SIZE_CAPTION
                                                , CellFontSize = this.GridScaleData.FONT_SIZE_JISUU
                                            });

            // グリッドにバンドを追加する
            this.FormCommonLogic.AddUnboundGridColumn(addGridCol, band, rightAdjust, !light, isTotal, light);


            // The row height is set after the columns are added so every day row uses
            // DEFAULT_HEIGHT.
            band.Override.DefaultRowHeight = this.GridScaleData.DEFAULT_HEIGHT;
        }

        /// <summary>
        /// データ列を設定する。
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public void AddDataColumnOfNote(UltraGridBand band, Appearance rightAdjust, bool isTotal, bool light, CurrentSettingValues setting)
        {
            // Builds the note band: one visible NAIYO column plus two hidden key columns, sized so
            // the note spans the optional parts of the month grid that are turned on.
            List<AddGridColumnSetting> addGridCol = new List<AddGridColumnSetting>();
            // QuatetoCache is taken as a shared instance; only its IS_OBIJIKAN value is read here.
            QuatetoCache cache = QuatetoCache.GetInstance();

            // The width starts at 16 units and grows by the width the month grid gives each
            // optional part that is shown. In normal mode, with all four options on, it is 480 +
            // 180 + 60 + 60 + 60 = 840.
            int cellWidthOfNote = (int)(this.GridScaleData.DEFAULT_WIDTH * 16);
            // Adds the 6 units of the gyoji column.
            if (setting.IsDispGyojiyotei == BOOL_YES_NO.YES)
            {
                cellWidthOfNote += (int)(this.GridScaleData.DEFAULT_WIDTH * 6);
            }
            // Adds 2 units for the JIGEN_ID 0 column when it is displayed.
            if (setting.IsDispAsanojikan == BOOL_YES_NO.YES)
            {
                cellWidthOfNote += (int)(this.GridScaleData.DEFAULT_WIDTH * 2);
            }
            // Adds 2 units for the JIGEN_ID 7 column when it is displayed.
            if (setting.IsDispSonotajikan == BOOL_YES_NO.YES)
            {
                cellWidthOfNote += (int)(this.GridScaleData.DEFAULT_WIDTH * 2);
            }
            // Adds 2 more units only when the cache value is exactly 1.
            if (cache.IS_OBIJIKAN == 1)
            {
                cellWidthOfNote += (int)(this.GridScaleData.DEFAULT_WIDTH * 2);
            }

            // The label keeps DEFAULT_HEIGHT while the cell is NOTE_HEIGHT tall, giving a short
            // header over a tall multiline text area.
            addGridCol.Add(new AddGridColumnSetting()
            {
                ColumnName = "NAIYO"
                ,HeaderCaption = "備考"
                ,OriginXY = new int[] { 0, 0 }
                ,SpanXY = new int[] { 1, 1 }
                ,PreferredLabelSizeWH = new Size(cellWidthOfNote, this.GridScaleData.DEFAULT_HEIGHT)
                ,PreferredCellSizeWH = new Size(cellWidthOfNote, this.GridScaleData.NOTE_HEIGHT)
                ,LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Default
                , HeaderTextHAlign = Infragistics.Win.HAlign.Center
                , TextHAlign = Infragistics.Win.HAlign.Left
                , TextVAlign = Infragistics.Win.VAlign.Middle
                , CellMultiLine = DefaultableBoolean.True
                , HeaderBackColor = Color.LightCyan
                ,HeaderFontSize = this.GridScaleData.FONT_SIZE_CAPTION
                ,CellFontSize = this.GridScaleData.FONT_SIZE_CAPTION
                ,ImeMode = ImeMode.On
            });

            // SYU_NO and SYU_OR_TUKI carry the keys of the NoteData rows; GetDataOfNote puts
            // TukiCd in SYU_NO.
            addGridCol.Add(new AddGridColumnSetting()
            {
                ColumnName = "SYU_NO"
                ,InnerFlg = true
            });
            addGridCol.Add(new AddGridColumnSetting()
            {
                ColumnName = "SYU_OR_TUKI"
                ,InnerFlg = true
            });

            // グリッドにバンドを追加する
            this.FormCommonLogic.AddUnboundGridColumn(addGridCol, band, rightAdjust, !light, isTotal, light);


            // The band row height matches the NAIYO cell height so the whole note fits one row.
            band.Override.DefaultRowHeight = this.GridScaleData.NOTE_HEIGHT;
        }

        /// <summary>
        /// 日付の開始曜日を取得する
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public DateTime FirstDayOfThisWeek(DateTime d)
        {
            // Moves back to Monday. DayOfWeek counts Sunday as 0, so a Wednesday (3) gives -2; a
            // Monday gives 0 and stays put; a Sunday gives 1, which is positive and becomes -6,
            // the Monday before it.
            int daynum = 1 - (int)d.DayOfWeek;
            if (daynum > 0)
                daynum -= 7;

            return d.AddDays(daynum);

        }
        #endregion 設定・ヘッダー項目取得系

        #region Excel印刷系
        /// <summary>
        /// 授業案の項目リストを取得する
        /// </summary>
        /// <returns></returns>
        public override List<JisuuItemData> GetJisuuItemData(CurrentSettingValues setting)
        {
            // Six fixed kinds with JISUU_TYPE_CD 1, 2, 3, 5, 6 and 7; each code becomes the n in
            // JISUU_TYPE_NAME_n and the first number in JISUU_VALUE_n_m in the print rows, and
            // this list order is the order those columns are created in.
            List<JisuuItemData> dataList = new List<JisuuItemData>()
            {
                new JisuuItemData{ JISUU_TYPE_CD = 1, KOMOKU_NAME = "月間時数",   ORDERBY = 1 },
                new JisuuItemData{ JISUU_TYPE_CD = 2, KOMOKU_NAME = "月間実施数", ORDERBY = 2 },
                new JisuuItemData{ JISUU_TYPE_CD = 3, KOMOKU_NAME = "予実差分",  ORDERBY = 3 },
                new JisuuItemData{ JISUU_TYPE_CD = 5, KOMOKU_NAME = "年間累計",   ORDERBY = 4 },
                new JisuuItemData{ JISUU_TYPE_CD = 6, KOMOKU_NAME = "年間標準時数",    ORDERBY = 3 },
                new JisuuItemData{ JISUU_TYPE_CD = 7, KOMOKU_NAME = "年間残数",   ORDERBY = 6 }
            };

            return dataList;
        }

        /// <summary>
        /// 週案データを取得する
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dtGridDataOfCurriculum"></param>
        /// <param name="gridDataOfJisuu"></param>
        /// <returns>週案データ</returns>
        public DataTable GetExcelData(List<ExcelPlotData> schemaData, DataTable dtGridDataOfGetuan, List<JisuuDataEachOfKyoka> gridDataOfJisuu, List<NoteData> noteData, CurrentSettingValues setting)       
        {
            // The columns come from the schema's DATA_COLUMN_KEY values, each added once as a
            // string column, and GetDataOfGetuan then fills a single row; any exception is
            // rethrown as ApplicationException with the original as inner exception.
            DataTable dt = new DataTable();

            try
            {
                foreach (ExcelPlotData item in schemaData.ToList())
                {
                    string key = item.DATA_COLUMN_KEY;
                    // Skips keys that repeat in the schema, since DataTable.Columns.Add throws on
                    // a duplicate name.
                    if (!IsExistColumName(dt, key))
                    {
                        dt.Columns.Add(key, typeof(String));
                    }
                }

                // useKyokaOrderMode is true here, so the KYOKA part of each print key is the
                // position in KyokaSumList rather than KYOKA_CD.
                dt = GetDataOfGetuan(dt, dtGridDataOfGetuan, gridDataOfJisuu, noteData, setting, true, true);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("週案印刷のデータの取得処理に失敗しました。", ex);
            }

            return dt;
        }

        /// <summary>
        /// 週案データを取得する
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dtGridDataOfCurriculum"></param>
        /// <param name="gridDataOfJisuu"></param>
        /// <returns>週案データ</returns>
        public DataTable GetDefaultPrintData(DataTable dtGridDataOfGetuan, List<JisuuDataEachOfKyoka> gridDataOfJisuu, List<NoteData> noteData, CurrentSettingValues setting)
        {
            // Builds a fixed-layout single-row table: 6 type-name columns, then for codes 1 to 40
            // a name column plus 6 value columns, then the same for 99, then GETUAN_MEMO, which is
            // 6 + 280 + 7 + 1 = 294 string columns.
            DataTable dt = new DataTable();

            try
            {
                List<JigenData> jigenList = GetJigenData(JIGEN_DATA_TYPE.DEFAULT_PRINT);

                //時数の項目リスト情報を取得する
                List<JisuuItemData> jisuuItemList = GetJisuuItemData(setting);

                foreach (var item in jisuuItemList.ToList())
                {
                    string keyname = item.JISUU_TYPE_CD.ToString();

                    dt.Columns.Add(string.Format("JISUU_TYPE_NAME_{0}", keyname), typeof(String));
                    
                }

                // Codes 1 to 40 are created whether or not a KYOKA uses them; unused ones stay
                // DBNull in the row.
                for (int i = 1; i <= 40; i++)
                {
                    string keyName = i.ToString();

                    dt.Columns.Add(string.Format("JISUU_KYOKA_NAME_{0}", keyName), typeof(String));
                    foreach (var item in jisuuItemList.ToList())
                    {
                        string keyJisuu = item.JISUU_TYPE_CD.ToString();

                        dt.Columns.Add(string.Format("JISUU_VALUE_{0}_{1}", keyJisuu, keyName), typeof(String));
                    }
                }


                // Code 99 holds the total across all KYOKA codes, labelled 合計 below.
                dt.Columns.Add("JISUU_KYOKA_NAME_99", typeof(String));
                foreach (var item in jisuuItemList.ToList())
                {
                    string keyJisuu = item.JISUU_TYPE_CD.ToString();

                    dt.Columns.Add(string.Format("JISUU_VALUE_{0}_99", keyJisuu), typeof(String));
                }

                dt.Columns.Add("GETUAN_MEMO", typeof(String));

                // Only one row is ever built; every value goes into a different column of it.
                DataRow row = dt.NewRow();

                // With no total rows, only GETUAN_MEMO can get a value and every other column
                // stays DBNull.
                if (gridDataOfJisuu.Count > 0)
                {
                    // 時数の種類名を表示する
                    foreach (var item in jisuuItemList.ToList())
                    {
                        string keyname = item.JISUU_TYPE_CD.ToString();

                        this.SetData<String>(string.Format("JISUU_TYPE_NAME_{0}", keyname), item.KOMOKU_NAME.ToNullOrString(true), dt, ref row);
                    }

                    // 観点名・観点時数を表示する
                    foreach (var item in setting.KyokaSumList)
                    {
                        // This method writes KYOKA_CD itself as the column suffix, unlike
                        // GetExcelData, which uses the list position.
                        int selKyokaCd = item.KYOKA_CD;

                        this.SetData<String>(string.Format("JISUU_KYOKA_NAME_{0}", selKyokaCd), item.KYOKA_NAME.ToNullOrString(true), dt, ref row);

                        // Each total row writes one cell per KYOKA: the row with TYPE_CD 1 and
                        // KYOKA_CD 3 puts its KYOKA_JISUU_3 string into JISUU_VALUE_1_3.
                        var gridJisuu = gridDataOfJisuu.ToList();
                        int jisuuCount = 0;
                        foreach (var gridItem in gridJisuu)
                        {
                            int tmpKyoka = gridItem.TYPE_CD;
                            string tmpKey = string.Format("_{0}_{1}", tmpKyoka.ToString(), selKyokaCd.ToString());
                            
                            string baseKey = string.Format("_{0}",item.KYOKA_CD.ToString());
                            var propertyData = gridItem.GetPropertyValue("KYOKA_JISUU" + baseKey);

                            this.SetData<String>("JISUU_VALUE" + tmpKey, propertyData.ToNullOrString(true), dt, ref row);
                            jisuuCount++;
                        }
                    }

                    // 観点名
                    this.SetData<String>("JISUU_KYOKA_NAME_99", "合計", dt, ref row);
                    // 観点時数
                    int jisuuCoun = 0;
                    // The total column takes each row's KYOKA_JISUU_99 and writes it under
                    // JISUU_VALUE_{TYPE_CD}_99.
                    List<JisuuDataEachOfKyoka> gridJisuuData = gridDataOfJisuu.ToList();
                    foreach (var item in gridJisuuData)
                    {
                        string tmpKey = string.Format("_{0}_99", item.TYPE_CD.ToString());
                        string baseKey = "_99";
                        var propertyData = item.GetPropertyValue("KYOKA_JISUU"+baseKey);
                        this.SetData<String>("JISUU_VALUE" + tmpKey, propertyData.ToNullOrString(true), dt, ref row);
                        jisuuCoun++;
                    }
                }
                
                // Only the first NoteData is printed; GetDataOfNote returns at most one.
                if (noteData.Count > 0)
                {
                    var memo = noteData[0].NAIYO;
                    this.SetData<String>("GETUAN_MEMO", memo, dt, ref row);
                }

                // The row is added only after every SetData call, so an exception part way through
                // leaves the table with no rows before the rethrow.
                dt.Rows.Add(row);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("週案印刷のデータの取得処理に失敗しました。", ex);
            }
            return dt;
        }

        /// <summary>
        /// 週案データを取得する
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dtGridDataOfCurriculum"></param>
        /// <param name="gridDataOfJisuu"></param>
        /// <returns>週案データのDataTable</returns>
        private DataTable GetDataOfGetuan(DataTable dt, DataTable dtGridDataOfGetuan, List<JisuuDataEachOfKyoka> gridDataOfJisuu, List<NoteData> noteData, CurrentSettingValues setting, bool useKyokaOrderMode = false, bool isJigenToOrder = false)   
        {
            try
            {
                // Fills the single row of dt, whose columns the caller has already created, and
                // returns that same table.
                List<JigenData> jigenList = GetJigenData(JIGEN_DATA_TYPE.KOBETU);
                int year = GetNendoByMonth(setting);
                DateTime firstDayOfMonth = new DateTime(year, setting.TukiCd, 1);
                int maxDayOfMonth = DateTime.DaysInMonth(firstDayOfMonth.Year, firstDayOfMonth.Month);

                // All values, per-day ones included, go into this one row under keys that carry
                // the day number.
                DataRow row = dt.NewRow();

                // CURRENT_TUKI holds the month name from the settings.
                this.SetData<String>("CURRENT_TUKI", setting.TukiName, dt, ref row);

                foreach (JigenData jigenItem in jigenList.ToList())
                {
                    // Period names are keyed by ORDERNO, while the per-day values below use the
                    // JIGEN_ID suffix of the grid columns.
                    string orderNo = jigenItem.ORDERNO.ToString();
                    string jigenKeyName = string.Format("_{0}", orderNo);

                    this.SetData<String>("JIGEN_NAME"+jigenKeyName, jigenItem.JIGEN_NAME, dt, ref row);
                }

                // cntDays counts grid rows from 1; since GetGridDataOfGetuan adds days in calendar
                // order, the nth row is day n of the month as long as the rows are not reordered.
                int cntDays = 1;
                foreach (DataRow item in dtGridDataOfGetuan.Rows)
                {
                    foreach (DataColumn dc in item.Table.Columns)
                    {
                        //時間割
                        if (dc.ColumnName.StartsWith("JIGEN_KYOKA_NAME_"))
                        {
                            // The period suffix is carried over, so JIGEN_KYOKA_NAME_3 on the
                            // fifth row becomes GETUAN_YOTEI_KYOKA_3_5.
                            var keyName = dc.ColumnName.Replace("JIGEN_KYOKA_NAME_", "");
                            string key = string.Format("GETUAN_YOTEI_KYOKA_{0}_{1}", keyName, cntDays.ToString());
                            // ToString turns DBNull into an empty string, so an empty period
                            // prints as blank.
                            var value = item[dc.ColumnName].ToString();
                            this.SetData<String>(key, value, dt, ref row);
                        }

                        //日付
                        if (dc.ColumnName == "GETUAN_DATE")
                        {
                            // Gives keys GETUAN_DATE_1 to GETUAN_DATE_31 with the "d日" text built
                            // for the grid.
                            string key = string.Format("GETUAN_DATE_{0}", cntDays.ToString());
                            string value = item[dc.ColumnName].ToString();
                            this.SetData<String>(key, value, dt, ref row);
                        }

                        //曜日
                        if (dc.ColumnName == "GETUAN_YOBI")
                        {
                            string key = string.Format("GETUAN_YOBI_{0}", cntDays.ToString());
                            string value = item[dc.ColumnName].ToString();
                            this.SetData<String>(key, value, dt, ref row);
                        }

                        //行事予定
                        if (dc.ColumnName == "GYOJI_YOTEI")
                        {
                            // The output key is spelled GYOUJI_YOTEI_n even though the source
                            // column is GYOJI_YOTEI, so a print template must use the GYOUJI
                            // spelling.
                            string key = string.Format("GYOUJI_YOTEI_{0}", cntDays.ToString());
                            string value = item[dc.ColumnName].ToString();
                            this.SetData<String>(key, value, dt, ref row);
                        }
                    }
                    // Counts every source row, valid or not, so day numbers stay aligned with the
                    // calendar.
                    cntDays++ ;
                }

                // 時数使用データ
                List<JisuuItemData> jisuuItemList = GetJisuuItemData(setting);

                // Names and values for the totals are written only when total rows exist.
                if (gridDataOfJisuu.Count > 0)
                {
                    // 時数の種類名を表示する
                    foreach (var item in jisuuItemList.ToList())
                    {
                        string keyname = item.JISUU_TYPE_CD.ToString();

                        this.SetData<String>(string.Format("JISUU_TYPE_NAME_{0}", keyname), item.KOMOKU_NAME.ToNullOrString(true), dt, ref row);
                    }

                    // 観点名・観点時数を表示する
                    int sentakuKyokaNo = 1;
                    // sentakuKyokaNo starts at 1 and goes up once per KyokaSumList entry, giving
                    // the position used in order mode.
                    foreach (var item in setting.KyokaSumList)
                    {
                        int kyokaCd = item.KYOKA_CD;
                        // In order mode, a KyokaSumList with codes 2, 5 and 9 writes suffixes 1, 2
                        // and 3; otherwise it writes 2, 5 and 9. Either way, the value is read
                        // from the real code's property.
                        int selKyokaCd = useKyokaOrderMode ? sentakuKyokaNo : kyokaCd;

                        this.SetData<String>(string.Format("JISUU_KYOKA_NAME_{0}", selKyokaCd), item.KYOKA_NAME.ToNullOrString(true), dt, ref row);

                        List<JisuuDataEachOfKyoka> gridJisuuData = gridDataOfJisuu.ToList();
                        foreach (var gridItem in gridJisuuData)
                        {
                            int tmpKyoka = gridItem.TYPE_CD;
                            string tmpKey = string.Format("_{0}_{1}", tmpKyoka.ToString(), selKyokaCd.ToString());

                            // The property read uses the real KYOKA_CD, so order mode renames the
                            // output column without changing which total is printed.
                            string baseKey = string.Format("_{0}", kyokaCd.ToString());
                            var propertyData = gridItem.GetPropertyValue("KYOKA_JISUU" + baseKey);

                            this.SetData<String>("JISUU_VALUE" + tmpKey, propertyData.ToNullOrString(true), dt, ref row);
                        }

                        sentakuKyokaNo++;
                    }

                    // 観点名
                    this.SetData<String>("JISUU_KYOKA_NAME_99", "合計", dt, ref row);
                    // 観点時数
                    int cnt = 0;
                    // The 99 total column is filled the same way in both modes, because it does
                    // not depend on the KYOKA order.
                    List<JisuuDataEachOfKyoka> gridItemOfJisuu = gridDataOfJisuu.ToList();
                    foreach (var item in gridItemOfJisuu)
                    {
                        string tmpKey = string.Format("_{0}_99", item.TYPE_CD.ToString());
                        string baseKey = "_99";
                        var propertyData = item.GetPropertyValue("KYOKA_JISUU"+baseKey);

                        this.SetData<String>("JISUU_VALUE" + tmpKey, propertyData.ToNullOrString(true), dt, ref row);

                        cnt++;
                    }
                }

                // プレビューにメモを表示
                if (noteData.Count > 0)
                {
                    // Only the first note's NAIYO goes to GETUAN_MEMO.
                    var memo = noteData[0].NAIYO;
                    this.SetData<String>("GETUAN_MEMO", memo, dt, ref row);
                }

                // The filled row is appended to the caller's table, so the returned DataTable is
                // the same instance that was passed in.
                dt.Rows.Add(row);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing column inside SetData, comes out as
                // ApplicationException with the cause kept.
                throw new ApplicationException("週案印刷のデータの取得処理に失敗しました。", ex);
            }

            return dt;
        }

        #endregion Excel印刷系

        #region データベース系

        /// <summary>
        /// 授業案のXMLから年間行事予定リストを取得する
        /// </summary>
        /// <param name="yoteiXml"></param>
        /// <returns>年間行事予定リスト</returns>
        public List<YOTEI_DAT> GetYoteiDataOfMonthXML(XElement xelm, CurrentSettingValues setting)
        {
            // Returns the event entries of the selected month held in the XML; a null element
            // gives an empty list.
            List<YOTEI_DAT> spYoteiData = new List<YOTEI_DAT>();

            DateTime firstDay;
            DateTime lastDay;
            try
            {
                // The month's first and last day are computed the same way here as in
                // SetYoiteDataOfMonthXML, so reading and saving cover the same range.
                int year = GetNendoByMonth(setting);
                firstDay = new DateTime(year, setting.TukiCd, 1);
                int maxDayOfMonth = DateTime.DaysInMonth(firstDay.Year, firstDay.Month);
                // lastDay is midnight of the last day, and dates saved with ToShortDateString
                // carry no time, so an entry for the last day still matches.
                lastDay = new DateTime(firstDay.Year, firstDay.Month, maxDayOfMonth);

                if (xelm != null)
                {
                    // Every UserData element is parsed twice for the range test; a missing or
                    // unparsable YOTEI_DAT attribute throws, and the catch below turns it into
                    // ApplicationException.
                    var data = xelm.Elements("UserData")
                                    .Where(q => (DateTime.Parse(q.Attribute("YOTEI_DAT").Value) >= firstDay)
                                            && (DateTime.Parse(q.Attribute("YOTEI_DAT").Value) <= lastDay))
                                    .ToList();


                    if (data != null)
                    {
                        foreach (XElement elm in data.ToList())
                        {
                            YOTEI_DAT yoteiData = new YOTEI_DAT();
                            // DateTime.Parse here and ToShortDateString on save both use the
                            // current culture, which keeps the saved text readable by this parse.
                            yoteiData.YOTEI_DATE = DateTime.Parse(elm.Attribute("YOTEI_DAT").Value);
                            yoteiData.NAIYO = elm.Attribute("NAIYO").Value;
                            // Only the text "1" counts as a holiday; the save writes the Int16
                            // flag as "1" or "0".
                            yoteiData.KYUJITU_FLG = elm.Attribute("KYUJITU_FLG").Value == "1";
                            spYoteiData.Add(yoteiData);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                throw new ApplicationException("行事予定のXMLデータの取得に失敗しました。",ex);
            }
            return spYoteiData;
        }
        
        /// <summary>
        /// 授業案データから週案作成画面で設定した月の授業案リストを取得する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="syuanData"></param>
        /// <param name="setting"></param>
        /// <returns>授業案リスト</returns>
        public List<SyuanData> GetSyuanDateOfMonth(List<SyuanData> syuanData, CurrentSettingValues setting)
        {
            // retryCount and retryIntervalSec keep their values across passes of the loop, so
            // Util.ShareLockAndThreadSleep can track how many attempts have been made.
            int retryCount = 0;
            int retryIntervalSec = 0;

            List<SyuanData> data = new List<SyuanData>();
            while (true)
            {
                // The result list is recreated on every pass, so items gathered before a failed
                // attempt are dropped before the retry.
                data = new List<SyuanData>();

                try
                {

                    DateTime firstDay;
                    DateTime lastDay;

                    int year = GetNendoByMonth(setting);
                    firstDay = new DateTime(year, setting.TukiCd, 1);
                    int maxDayOfMonth = DateTime.DaysInMonth(firstDay.Year, firstDay.Month);
                    lastDay = new DateTime(firstDay.Year, firstDay.Month, maxDayOfMonth);

                    // Both bounds are inclusive, so day 1 and the last day of the month are kept.
                    var monthData = syuanData.Where(q => (q.SYUAN_DATE >= firstDay && q.SYUAN_DATE <= lastDay)).ToList();
                    foreach (SyuanData item in monthData.ToList())
                    {
                        // Each kept record is copied field by field into a new SyuanData; fields
                        // not listed here keep their default values in the copy.
                        SyuanData syData = new SyuanData();
                        syData.SYUAN_DATE = item.SYUAN_DATE;
                        syData.JIGEN_CD = item.JIGEN_CD;
                        syData.YOTEI_OR_JISSEKI = item.YOTEI_OR_JISSEKI;
                        syData.KYOKA_CD_1 = item.KYOKA_CD_1;
                        syData.KYOKA_CD_2 = item.KYOKA_CD_2;
                        syData.KYOKA_CD_3 = item.KYOKA_CD_3;
                        syData.NAIYO = item.NAIYO;
                        syData.KYUJITU_FLG = item.KYUJITU_FLG;

                        data.Add(syData);
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    // Only native error 25035 is retried, first through the sleep helper and then,
                    // when that gives up, through the retry prompt; any other SqlCeException ends
                    // the loop with the data gathered so far.
                    if (ex.NativeError == 25035)
                    {

                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref retryIntervalSec))
                        {
                            continue;
                        }
                        else if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }
               
                // Reached after success or after a non-retried SqlCe error; exceptions of other
                // types are not caught and leave the method.
                break;
            }

            return data;

        }

        /// <summary>
        /// 選択月の日毎の時間割データをDataTableで返却する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="yoteiData"></param>
        /// <param name="syuanDataOfMonth"></param>
        /// <param name="holidayList"></param>
        /// <param name="gakkiSettingList"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public DataTable GetGridDataOfGetuan(TeacherDataContext dc, List<YOTEI_DAT> yoteiData, List<SyuanData> syuanDataOfMonth, List<HolidayData> holidayList, List<GakkiStartEndData> gakkiSettingList, CurrentSettingValues setting)
        {
            // Builds the day table that drives the month grid: one row per day with display date,
            // weekday, event text, flags, the date itself, and a code/name pair per period.
            int retryCount = 0;
            int retryIntervalSec = 0;

            DataTable dt = new DataTable();
            while (true)
            {
                // The table is rebuilt from scratch on every retry, so a failed pass never leaves
                // half-added columns or rows.
                dt = new DataTable();
                try
                {
                    List<JigenData> jigenData = GetJigenData(JIGEN_DATA_TYPE.KOBETU);
                    int year = GetNendoByMonth(setting);
                    DateTime firstDayOfMonth = new DateTime(year, setting.TukiCd,1);
                    int maxDayOfMonth = DateTime.DaysInMonth(firstDayOfMonth.Year, firstDayOfMonth.Month);

                    dt.Columns.Add("GETUAN_DATE", typeof(String));
                    dt.Columns.Add("GETUAN_YOBI", typeof(String));
                    dt.Columns.Add("GYOJI_YOTEI", typeof(String));
                    // The flags are Int16; PastDataOfJikanwari and SetSyuanGetuanData read them
                    // back through ToString, as "0" or "1".
                    dt.Columns.Add("KYUJITU_FLG", typeof(Int16));
                    dt.Columns.Add("INVALID_DATE_FLG", typeof(Int16));
                    dt.Columns.Add("SYUAN_DATE", typeof(DateTime));

                    foreach (JigenData item in jigenData.ToList())
                    {
                        // Columns use JIGEN_ID as suffix, matching AddDataColumnOfGetuan and
                        // SetSyuanGetuanData, which splits the id back out of the name.
                        string key = item.JIGEN_ID.ToString();
                        dt.Columns.Add("JIGEN_KYOKA_NAME_" + key, typeof(System.String));
                        dt.Columns.Add("JIGEN_KYOKA_CD_" + key, typeof(System.String));
                    }
            
                    // i runs from 0, so the row for day d is at index d-1, from day 1 to the
                    // month's DaysInMonth (28 to 31).
                    for (int i = 0; i < maxDayOfMonth; i++)
                    {
                        DataRow row = dt.NewRow();

                        DateTime tmpOfMonth = new DateTime(year, setting.TukiCd, i+1);
                        // Holidays and events are matched by exact DateTime equality, so only
                        // stored dates with no time of day will match.
                        HolidayData holiday = holidayList.FirstOrDefault(q => q.HOLIDAY_DATE == tmpOfMonth);
                        YOTEI_DAT yotei = yoteiData.FirstOrDefault(q => q.YOTEI_DATE == tmpOfMonth);
                        bool valid = validationDateOfSyuan(tmpOfMonth, gakkiSettingList, setting);
                        row["SYUAN_DATE"] = tmpOfMonth;

                        // "d日" shows the day without a leading zero followed by the literal 日, so
                        // day 5 gives "5日"; "dddd" is the full weekday name in the current
                        // culture.
                        row["GETUAN_DATE"] = tmpOfMonth.ToString("d日");
                        row["GETUAN_YOBI"] = tmpOfMonth.ToString("dddd");
                        // The event text wins over the holiday name; with neither, the cell is
                        // empty.
                        row["GYOJI_YOTEI"] = (yotei != null) ? yotei.NAIYO : (holiday != null)? holiday.HOLIDAY_NAME:"";
                        // A day outside the periods validationDateOfSyuan accepts gets
                        // INVALID_DATE_FLG 1.
                        row["INVALID_DATE_FLG"] = (valid) ? 0 : 1;

                        int cntT = syuanDataOfMonth.Count(q => (q.SYUAN_DATE == tmpOfMonth));

                        // An event entry decides the holiday flag by itself, so a Saturday with an
                        // event whose flag is false is stored as a school day (0).
                        if (yotei != null)
                        {
                            row["KYUJITU_FLG"] = (yotei.KYUJITU_FLG.HasValue && yotei.KYUJITU_FLG.Value == true) ? 1 : 0;
                        }
                        else
                        {
                            // With no event entry, a listed holiday, a Saturday or a Sunday gives
                            // 1.
                            row["KYUJITU_FLG"] = (holiday != null || tmpOfMonth.DayOfWeek == DayOfWeek.Saturday || tmpOfMonth.DayOfWeek == DayOfWeek.Sunday) ? 1 : 0;
                        }

                        foreach (var jigenItem in jigenData.ToList())
                        {
                            int jigenCd = jigenItem.JIGEN_ID;
                            string strJigen = jigenCd.ToString();

                            string kyokaName = "";
                            string kyokaCd = "";
                            // Invalid days keep empty strings in every period, even when plan
                            // records exist for that date.
                            if (valid == true)
                            {
                                // Only planned (YOTEI) records for this exact date and JIGEN_ID
                                // fill a period; the first match wins.
                                SyuanData syuanItem = syuanDataOfMonth.FirstOrDefault(q => (q.SYUAN_DATE == tmpOfMonth && q.JIGEN_CD == jigenCd && q.YOTEI_OR_JISSEKI == (int)YOTEI_OR_JISSEKI.YOTEI));
                                // GetSyuanDataToJigenKyokaName gives the name and code of the
                                // first KYOKA_CD slot that is found in KyokaList; when none is
                                // found, both are null.
                                if (syuanItem != null)
                                {
                                    //時限の観点名と観点コードを取得する
                                    kyokaName = GetSyuanDataToJigenKyokaName(syuanItem, setting, out kyokaCd);
                                }
                            }

                            // Name and code are written for every period of every day, so each
                            // cell is either filled or blank.
                            row["JIGEN_KYOKA_NAME_" + strJigen] = kyokaName;
                            row["JIGEN_KYOKA_CD_" + strJigen] = kyokaCd;
                        }

                        dt.Rows.Add(row);
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    // The same retry rule as GetSyuanDateOfMonth applies, and a failed pass
                    // restarts with a new table.
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref retryIntervalSec))
                        {
                            continue;
                        }
                        else if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }
               
                break;
            }

            return dt;
        }

        /// <summary>
        /// 週案画面で表示している時数のリストを取得する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="syuanData"></param>
        /// <param name="ruikeiBase"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public List<JisuuDataEachOfKyoka> GetGridDataOfJisuu(TeacherDataContext dc, List<SyuanData> syuanData, JisuuDataEachOfKyoka ruikeiBase, CurrentSettingValues setting)
        {
            // Returns six total rows in a fixed order: planned, actual, planned minus actual,
            // cumulative, standard, remaining. The difference and remaining rows are computed from
            // rows already in the list, so this order must stay.
            List<JisuuDataEachOfKyoka> fyData = new List<JisuuDataEachOfKyoka>();
            try
            {
                // param copies only the fields the cumulative, standard and remaining helpers use,
                // with GakkiCd forced to doukan; GetJisuuOfRuikei therefore labels its row 年間累計.
                CurrentSettingValues param = new CurrentSettingValues();
                param.GakkiCd = (int)EDatas.eGakki.doukan;
                param.GakkiseiCd = setting.GakkiseiCd;
                param.GakunenCd = setting.GakunenCd;
                param.TukiCd = setting.TukiCd;

                param.SyuanMode = setting.SyuanMode;
                param.KyokaList = setting.KyokaList;
                param.JissuMasterList = setting.JissuMasterList;

                // 予定週時数
                fyData.Add(GetJisuuOfYoteiOrJisseki(syuanData, YOTEI_OR_JISSEKI.YOTEI, setting));
                // 実績週実施数
                fyData.Add(GetJisuuOfYoteiOrJisseki(syuanData, YOTEI_OR_JISSEKI.JISSEKI, setting));

                // 予実差分
                fyData.Add(SyuanLogic.GetJisuuDiffOfYoteiAndJisseki(fyData));
                // The cumulative row only formats the values already summed in ruikeiBase.
                fyData.Add(GetJisuuOfRuikei(ruikeiBase, param));
                // 標準時数
                fyData.Add(SyuanLogic.GetHyojyunJisuu(dc, param));
                // 残数
                fyData.Add(SyuanLogic.GetJisuuOfZansuu(fyData, param));

            }
            catch { }
            // Any exception is swallowed, so the caller gets whatever rows were added before the
            // failure and must not assume six.
            return fyData;
        }

        /// <summary>
        /// 観点累計のベースデータを取得する
        /// </summary>
        /// <param name="syuanData"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfRuikeiBase(List<SyuanData> syuanData, List<SyuanWeekData> syuanWeekList, List<GakkiStartEndData> gakkiStartEndData, CurrentSettingValues setting)
        {
            // Sums the planned hours of every school day in the term ranges returned by
            // GetListGakkiCode into KYOKA_VALUE_n by grouped KYOKA_CD, with the overall sum in
            // KYOKA_VALUE_99; GetJisuuOfRuikei does the text formatting.
            int retryCount = 0;
            int retryIntervalSec = 0;
            JisuuDataEachOfKyoka data = new JisuuDataEachOfKyoka();

            while (true)
            {
                // The result is recreated on every retry so sums from a failed pass are not
                // carried over.
                data = new JisuuDataEachOfKyoka();

                try
                {


                    data.KOUMOKU = "累計基本";
                    data.ORDER_NO = 9;
                    // Codes 1 to 40 and 99 start at 0 and "0", so the later (int) reads of
                    // KYOKA_VALUE_n always find a value.
                    for (int cnt = 1; cnt <= 40; cnt++)
                    {
                        string key = cnt.ToString();
                        data.SetPropertyValue("KYOKA_VALUE_" + key, 0);
                        data.SetPropertyValue("KYOKA_JISUU_" + key, "0");
                    }
                    data.SetPropertyValue("KYOKA_VALUE_99", 0);
                    data.SetPropertyValue("KYOKA_JISUU_99", "0");

                    int gakkiCd = (int)EDatas.eGakki.doukan;

                    // Term codes are taken for the caller's GakkiseiCd with the doukan code as
                    // second argument.
                    int[] gakkiList = GetListGakkiCode(setting.GakkiseiCd, gakkiCd);

                    List<SyuanData> weekDataList = new List<SyuanData>();
                    foreach (int gakki in gakkiList.ToList())
                    {
                        // Each term's start and end come from the entry whose GAKKI_CD matches.
                        var gakkiStartEnd = gakkiStartEndData.FirstOrDefault(q => (q.GAKKI_CD == gakki));
                        DateTime startDate = gakkiStartEnd.START_DATE;
                        DateTime endDate = gakkiStartEnd.END_DATE;

                        // Only planned, non-holiday records inside the term, both ends included,
                        // are kept.
                        var currentSyuanData = syuanData.Where(q => q.SYUAN_DATE >= startDate && q.SYUAN_DATE <= endDate &&
                                                                    q.YOTEI_OR_JISSEKI ==
                                                                    (int)YOTEI_OR_JISSEKI.YOTEI && q.KYUJITU_FLG == false).ToList();

                        foreach (SyuanData item in currentSyuanData.ToList())
                        {
                            weekDataList.Add(item.DeepCopy<SyuanData>());
                        }
                    }

                    //中学生は、【夏休み中】【冬休み中】を週時数から取り除く
                    if (setting.GakkiseiCd == 2)
                    {
                        // Only for GakkiseiCd 2, records inside the ranges of GAKKI_CD 6 and 7 are
                        // dropped; a missing range entry just skips that filter.
                        var rowOfHolidayOfWinter = gakkiStartEndData.FirstOrDefault(q => q.GAKKI_CD == 6);
                        if (rowOfHolidayOfWinter != null)
                        {
                            DateTime holidayStartDate = rowOfHolidayOfWinter.START_DATE;
                            DateTime holidayEndDate = rowOfHolidayOfWinter.END_DATE;
                            weekDataList = weekDataList.Where(q => (q.SYUAN_DATE < holidayStartDate ||
                                                                    q.SYUAN_DATE > holidayEndDate)).ToList();
                        }

                        var rowOfHolidayOfSummer = gakkiStartEndData.FirstOrDefault(q => q.GAKKI_CD == 7);
                        if (rowOfHolidayOfSummer != null)
                        {
                            DateTime holidayStartDate = rowOfHolidayOfSummer.START_DATE;
                            DateTime holidayEndDate = rowOfHolidayOfSummer.END_DATE;
                            weekDataList = weekDataList.Where(q => (q.SYUAN_DATE < holidayStartDate ||
                                                                    q.SYUAN_DATE > holidayEndDate)).ToList();
                        }
                    }

                    var materList = weekDataList.ToList();
                    if (materList != null)
                    {
                        int? gokei = 0;
                        foreach (SyuanData item in materList.ToList())
                        {
                             int week = int.Parse(item.SYUAN_DATE.DayOfWeek.ToString("d"));
                             int? jisuuUnit = SyuanLogic.GetUnitOfJisuu(item);
                             if (jisuuUnit.HasValue)
                             {
                                 for (int kyokaNo = 1; kyokaNo <= 3; kyokaNo++)
                                 {
                                     string selKyoka = kyokaNo.ToString();
                                     int? kyokaCd = ((int?)item.GetPropertyValue("KYOKA_CD_" + selKyoka));
                                     if (kyokaCd != null)
                                     {
                                         // A raw code is mapped to the KYOKA_CD of the first
                                         // KyokaSumList entry whose KYOKA_SUM_CD_LIST contains it,
                                         // so several raw codes can add into one total.
                                         kyokaCd = setting.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;

                                         int tmpKyokaTotal = ((int)data.GetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString()));
                                         // Each filled slot adds the record's unit: a record with
                                         // unit u and codes in KYOKA_CD_1 and KYOKA_CD_2 adds u to
                                         // each mapped code and 2u to the overall sum.
                                         tmpKyokaTotal = tmpKyokaTotal + jisuuUnit.Value;

                                         gokei = gokei + jisuuUnit.Value;

                                         data.SetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString(), tmpKyokaTotal);
                                     }
                                 }
                             }
                        }
                        // The overall sum is stored once, after all records have been added.
                        data.SetPropertyValue("KYOKA_VALUE_99", gokei);
                    }
                }
                catch(System.Data.SqlServerCe.SqlCeException ex)
                {
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref retryIntervalSec))
                        {
                            continue;
                        }
                        else if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }
                break;
            }
            return data;
        }
        
        /// <summary>
        /// 選択月の予定または実績の時数を観点毎に取得する
        /// </summary>
        /// <param name="syuanData"></param>
        /// <param name="jisuuType"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfYoteiOrJisseki(List<SyuanData> syuanData, YOTEI_OR_JISSEKI jisuuType, CurrentSettingValues setting)
        {
            // Builds the planned or actual total row of the selected month: units summed per
            // grouped KYOKA_CD into KYOKA_VALUE_n, then formatted into KYOKA_JISUU_n with
            // GetJisuuToBunsu.
            JisuuDataEachOfKyoka jisuuData = new JisuuDataEachOfKyoka();
            List<Bunsuu> jisseki = new List<Bunsuu>();

            try
            {


                jisuuData.KOUMOKU = jisuuType == YOTEI_OR_JISSEKI.YOTEI ? "週時数" : "週実施数";
                jisuuData.ORDER_NO = jisuuType == YOTEI_OR_JISSEKI.YOTEI ? 1 : 2;
                // TYPE_CD is also the filter value below, so a record is counted only when its
                // YOTEI_OR_JISSEKI equals the SYUAN_DISP_JISUU_TYPE value chosen here.
                jisuuData.TYPE_CD = jisuuType == YOTEI_OR_JISSEKI.YOTEI ? (int)SYUAN_DISP_JISUU_TYPE.YOTEI : (int)SYUAN_DISP_JISUU_TYPE.JISSEKI;

                // Every code from 1 to 40 starts at 0 and "0"; a code with no records keeps "0" as
                // its text.
                for (int cnt = 1; cnt <= 40; cnt++)
                {
                    string key = cnt.ToString();
                    jisuuData.SetPropertyValue("KYOKA_VALUE_" + key, 0);
                    jisuuData.SetPropertyValue("KYOKA_JISUU_" + key, "0");
                }
                jisuuData.SetPropertyValue("KYOKA_JISUU_99", "0");


                // Records are matched on Month alone, with no year check, and holiday records are
                // left out.
                var targetData = syuanData.Where(q => q.SYUAN_DATE.Month == setting.TukiCd && q.YOTEI_OR_JISSEKI == jisuuData.TYPE_CD && q.KYUJITU_FLG == false).ToList();
                if (targetData != null)
                {
                    foreach (SyuanData data in targetData.ToList())
                    {
                        // Records whose unit is null add nothing for any of their three slots.
                        int? jisuuUnit = SyuanLogic.GetUnitOfJisuu(data);
                        if (jisuuUnit.HasValue)
                        {
                            for (int kyokaNo = 1; kyokaNo <= 3; kyokaNo++)
                            {
                                string selKyoka = kyokaNo.ToString();
                                int? kyokaCd = ((int?)data.GetPropertyValue("KYOKA_CD_" + selKyoka));
                                if (kyokaCd != null)
                                {
                                    // As in GetJisuuOfRuikeiBase, the raw code is replaced by the
                                    // KYOKA_CD of the first summing group that lists it.
                                    kyokaCd = setting.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;

                                    int tmpKyokaTotal = ((int)jisuuData.GetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString()));
                                    tmpKyokaTotal = tmpKyokaTotal + jisuuUnit.Value;

                                    jisuuData.SetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString(), tmpKyokaTotal);
                                }
                            }
                        }
                    }
                }

                // The overall figure is summed from the per-code totals after grouping, so each
                // unit counted under a code is counted once in the total.
                int total = 0;
                for (int cnt = 1; cnt <= 40; cnt++)
                {
                    string key = cnt.ToString();
                    int value = ((int)jisuuData.GetPropertyValue("KYOKA_VALUE_" + key));

                    // Only nonzero totals are converted; zero codes keep the "0" set above.
                    if (value != 0)
                    {
                        total = total + value;
                        jisuuData.SetPropertyValue("KYOKA_JISUU_"  + key, SyuanLogic.GetJisuuToBunsu(value));
                    }
                }

                // The total is always passed through GetJisuuToBunsu, zero included.
                jisuuData.SetPropertyValue("KYOKA_JISUU_99", SyuanLogic.GetJisuuToBunsu(total));
            }
            catch { }
            // Exceptions are swallowed, so a failed build still returns a partly filled row with
            // its zero defaults.
            return jisuuData;
        }

        /// <summary>
        /// 累計のデータを取得する
        /// </summary>
        /// <param name="ruikeiBase"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfRuikei(JisuuDataEachOfKyoka ruikeiBase, CurrentSettingValues setting)
        {
            // Turns the unit sums in ruikeiBase into a display row with TYPE_CD RUIKEI and
            // ORDER_NO 5.
            JisuuDataEachOfKyoka jisuuData = new JisuuDataEachOfKyoka();
            try
            {
                string tuki;

                // The month in the label comes from the first week date when a week list is set,
                // and from TukiCd otherwise.
                if (setting.WeekDateList == null)
                {
                    tuki = setting.TukiCd.ToString();
                }
                else
                {
                    tuki = setting.WeekDateList[0].Month.ToString();
                }
                
                // GakkiCd doukan gives 年間累計; otherwise IsDispTukiRuikei YES with a first week date
                // in June gives 6月累計, and anything else gives 学期累計.
                jisuuData.KOUMOKU = setting.GakkiCd == (int)EDatas.eGakki.doukan ? "年間累計" : (setting.IsDispTukiRuikei == BOOL_YES_NO.YES) ? string.Format("{0}月累計", tuki) : "学期累計";
                jisuuData.ORDER_NO = 5;
                jisuuData.TYPE_CD = (int)SYUAN_DISP_JISUU_TYPE.RUIKEI;

                int total = 0;
                for (int cnt = 1; cnt <= 40; cnt++)
                {
                    string key = cnt.ToString();
                    // The base must already hold integer KYOKA_VALUE_n for 1 to 40, as
                    // GetJisuuOfRuikeiBase sets; the values are copied over unchanged.
                    int value = ((int)ruikeiBase.GetPropertyValue("KYOKA_VALUE_" + key));
                    total = total + value;

                    jisuuData.SetPropertyValue("KYOKA_VALUE_" + key, value);
                    // Nonzero values become fraction text and zero becomes "0", so every code has
                    // text.
                    if (value != 0)
                    {
                        jisuuData.SetPropertyValue("KYOKA_JISUU_" + key, SyuanLogic.GetJisuuToBunsu(value));
                    }
                    else
                    {
                        jisuuData.SetPropertyValue("KYOKA_JISUU_" + key, "0");
                    }
                }

                // The 99 total is summed here from codes 1 to 40 rather than read from the base's
                // KYOKA_VALUE_99.
                jisuuData.SetPropertyValue("KYOKA_JISUU_99", SyuanLogic.GetJisuuToBunsu(total));
            }
            catch { }
            return jisuuData;
        }
        
        /// <summary>
        /// 週案の週案作成画面(DataGrid形式)で表示する授業日数及び時数を取得
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="kyokaData">観点リスト</param>
        /// <param name="syuanData">授業案データ</param>
        /// <param name="setting"></param>
        /// <returns>週案授業日数時数のリスト</returns>
        public DataTable GetGridDataOfJisuu(TeacherDataContext dc, List<KyokaData> kyokaData, List<SyuanData> syuanData, CurrentSettingValues setting)
        {
            // Builds the summary table: a row for the selected month, one per term with settings,
            // a year row, a standard-hours row and a remaining row. BG_COLOR tags them TUKI, GAKKI
            // or JISUU for colouring.
            int retryCount = 0;
            int retryIntervalSec = 0;
            DataTable dt = new DataTable();
            while (true)
            {
                dt = new DataTable();

                try
                {

                    // SyuanMode 1 uses the selected grade; any other mode uses the doukan term
                    // code as the grade code for the JISUU_DAT lookups.
                    int gakunenCd = setting.SyuanMode == 1 ? setting.GakunenCd : (int)EDatas.eGakki.doukan;

                    // Term dates are read from the database inside the retry loop, so they are
                    // reloaded on every retry.
                    List<GakkiStartEndData> gakkiStartEndData = GetGakkiSettingList(dc);

                    int selTuki = setting.TukiCd;

                    dt.Columns.Add("KIKAN", typeof(String));
                    dt.Columns.Add("BG_COLOR", typeof(String));
                    dt.Columns.Add("SYUKEI_JISUU_GOKEI", typeof(String));

                    // One column per KYOKA_CD, in ascending code order.
                    foreach (KyokaData kyokaItem in kyokaData.OrderBy(q => q.KYOKA_CD).ToList())
                    {
                        int key = kyokaItem.KYOKA_CD;
                        string strKey = key.ToString();

                        // 列の追加
                        dt.Columns.Add("SYUKEI_JISUU_" + strKey, typeof(System.String));
                    }

                    DataRow drTuki = dt.NewRow();

                    int kinkanTotal = 0; // 月間の週時数・週実施数の観点計
                    // The accumulators have 40 slots indexed by KYOKA_CD - 1, so codes must lie in
                    // 1 to 40; any other code throws IndexOutOfRangeException, which the SqlCe
                    // handler does not catch.
                    int[] arrTuki = new int[40];
                    // The month row counts planned (value 1), non-holiday records whose Month
                    // equals TukiCd, ignoring the year.
                    var syuanDataOfMonth = syuanData.Where(q => q.SYUAN_DATE.Month == selTuki && q.YOTEI_OR_JISSEKI == 1 && q.KYUJITU_FLG == false).ToList();
                    if (syuanDataOfMonth != null)
                    {
                        foreach (SyuanData item in syuanDataOfMonth.ToList())
                        {
                            int? jisuuUnit = SyuanLogic.GetUnitOfJisuu(item);
                            if (jisuuUnit.HasValue)
                            {
                                for (int kyokaNo = 1; kyokaNo <= 3; kyokaNo++)
                                {
                                    string selKyoka = kyokaNo.ToString();
                                    int? kyokaCd = ((int?)item.GetPropertyValue("KYOKA_CD_" + selKyoka));
                                    if (kyokaCd != null)
                                    {
                                        // Mapping to the grouped code uses the kyokaData argument
                                        // here, not setting.KyokaSumList.
                                        kyokaCd = kyokaData.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;
                                        arrTuki[kyokaCd.Value - 1] = arrTuki[kyokaCd.Value - 1] + jisuuUnit.Value;
                                    }
                                }
                            }
                        }
                    }

                    foreach (KyokaData item in kyokaData.OrderBy(q => q.KYOKA_CD).ToList())
                    {
                        string key = item.KYOKA_CD.ToString();
                        // Zero totals show "0"; others go through GetJisuuToBunsu.
                        drTuki["SYUKEI_JISUU_" + key] = arrTuki[item.KYOKA_CD - 1] > 0 ? SyuanLogic.GetJisuuToBunsu(arrTuki[item.KYOKA_CD - 1]) : "0";
                        kinkanTotal += arrTuki[item.KYOKA_CD - 1];
                    }

                    drTuki["KIKAN"] = setting.TukiName;
                    drTuki["SYUKEI_JISUU_GOKEI"] = kinkanTotal > 0 ? SyuanLogic.GetJisuuToBunsu(kinkanTotal) : "0";
                    drTuki["BG_COLOR"] = "TUKI";
                    dt.Rows.Add(drTuki);

                    int[] gakkiJisuu = new int[40];
                    // Terms of the caller's term system are used, except GAKKI_CD 9, which the
                    // standard-hours step uses as its year-total code.
                    var gakkiList = _gakkiList.Where(q => q.GAKKI_TYPE_CD == setting.GakkiseiCd && q.GAKKI_CD != 9).ToList();

                    foreach (GakkiData gakki in gakkiList.ToList())
                    {
                        int gakkiTotal = 0; // 学期の週時数・週実施数の観点計
                        int[] arrGakki = new int[40];
                        var currentGakkiData = gakkiStartEndData.FirstOrDefault(q => q.GAKKI_CD == gakki.GAKKI_CD);
                        // A term with no start/end setting gets no row and adds nothing to the
                        // year total.
                        if (currentGakkiData != null)
                        {
                            DataRow drGakki = dt.NewRow();

                            DateTime startDate = currentGakkiData.START_DATE;
                            DateTime endDate = currentGakkiData.END_DATE;
                            var syuanDataOfGakki = syuanData.Where(q => q.SYUAN_DATE >= startDate && q.SYUAN_DATE <= endDate && q.YOTEI_OR_JISSEKI == 1 && q.KYUJITU_FLG == false).ToList();
                            if (syuanDataOfGakki != null)
                            {
                                foreach (SyuanData item in syuanDataOfGakki.ToList())
                                {
                                    //時数を数字に変更する
                                    int? jisuuUnit = SyuanLogic.GetUnitOfJisuu(item);
                                    if (jisuuUnit.HasValue)
                                    {
                                        for (int kyokaNo = 1; kyokaNo <= 3; kyokaNo++)
                                        {
                                            string selKyoka = kyokaNo.ToString();
                                            int? kyokaCd = ((int?)item.GetPropertyValue("KYOKA_CD_" + selKyoka));
                                            if (kyokaCd != null)
                                            {
                                                kyokaCd = kyokaData.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;
                                                arrGakki[kyokaCd.Value - 1] = arrGakki[kyokaCd.Value - 1] + jisuuUnit.Value;
                                                
                                                // gakkiJisuu keeps adding across terms and becomes
                                                // the year row and the base of the remaining row.
                                                gakkiJisuu[kyokaCd.Value - 1] = gakkiJisuu[kyokaCd.Value - 1] + jisuuUnit.Value;

                                            }
                                        }
                                    }
                                }
                            }

                            foreach (KyokaData item in kyokaData.OrderBy(q => q.KYOKA_CD).ToList())
                            {
                                string key = item.KYOKA_CD.ToString();
                                drGakki["SYUKEI_JISUU_" + key] = arrGakki[item.KYOKA_CD - 1] > 0 ? SyuanLogic.GetJisuuToBunsu(arrGakki[item.KYOKA_CD - 1]) : "0";
                                gakkiTotal += arrGakki[item.KYOKA_CD - 1];
                            }

                            drGakki["KIKAN"] = gakki.GAKKI_NAME;
                            drGakki["SYUKEI_JISUU_GOKEI"] = gakkiTotal > 0 ? SyuanLogic.GetJisuuToBunsu(gakkiTotal) : "0";
                            drGakki["BG_COLOR"] = "GAKKI";
                            dt.Rows.Add(drGakki);
                        }
                    }

                    // The year row is the sum over the terms that have settings, not a separate
                    // date query.
                    DataRow drGakunen = dt.NewRow();
                    int tmpOfValue = 0;
                    foreach (KyokaData item in kyokaData.OrderBy(q => q.KYOKA_CD).ToList())
                    {
                        string key = item.KYOKA_CD.ToString();
                        drGakunen["SYUKEI_JISUU_" + key] = gakkiJisuu[item.KYOKA_CD - 1] > 0 ? SyuanLogic.GetJisuuToBunsu(gakkiJisuu[item.KYOKA_CD - 1]) : "0";
                        tmpOfValue += gakkiJisuu[item.KYOKA_CD - 1];
                    }
                    drGakunen["KIKAN"] = "年間";
                    drGakunen["SYUKEI_JISUU_GOKEI"] = tmpOfValue > 0 ? SyuanLogic.GetJisuuToBunsu(tmpOfValue) : "0";
                    drGakunen["BG_COLOR"] = "GAKKI";
                    dt.Rows.Add(drGakunen);


                    // arrGakunen holds standard hours in the same units as the summed values so
                    // the two can be subtracted.
                    int[] arrGakunen = new int[40];
                    int kinkanTotalOfYear = 0; // 年間の予定の観点計

                    // 標準時数を追加
                    DataRow drGakunenYotei = dt.NewRow();
                    drGakunenYotei["KIKAN"] = "標準時数";

                    // For each term and KYOKA, the standard hours come from the database JISUU_DAT
                    // row with TUKI_CD 99 when it exists, otherwise from setting.JissuMasterList;
                    // with neither, nothing is added.
                    List<JISUU_DAT> jissumaster = new List<JISUU_DAT>();
                    foreach (GakkiData gakki in gakkiList.ToList())
                    {
                        var jisuuData = dc.JISUU_DAT.Where(q => q.GAKUNEN_CD == gakunenCd && q.TUKI_CD == 99 && q.GAKKI_CD == gakki.GAKKI_CD).ToList();
                        foreach(KyokaData kyoka in kyokaData.OrderBy(q => q.KYOKA_CD).ToList())
                        {
                            var kdat = jisuuData.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == gakki.GAKKI_CD && q.TUKI_CD == 99 && q.KYOKA_CD == kyoka.KYOKA_CD);
                            var dat = setting.JissuMasterList.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == gakki.GAKKI_CD && q.TUKI_CD == 99 && q.KYOKA_CD == kyoka.KYOKA_CD);

                            if (kdat != null)
                            {
                                JISUU_DAT jd = new JISUU_DAT();
                                jd.GAKUNEN_CD = kdat.GAKUNEN_CD;
                                jd.GAKKI_CD = kdat.GAKKI_CD;
                                jd.KYOKA_CD = kdat.KYOKA_CD;
                                jd.JISUU = kdat.JISUU;
                                jissumaster.Add(jd);
                            }
                            else if (dat != null)
                            {
                                JISUU_DAT jd = new JISUU_DAT();
                                jd.GAKUNEN_CD = dat.GAKUNEN_CD;
                                jd.GAKKI_CD = dat.GAKKI_CD;
                                jd.KYOKA_CD = dat.KYOKA_CD;
                                jd.JISUU = dat.JISUU;
                                jissumaster.Add(jd);
                            }                            
                        }
                    }

                    // Per-term entries are summed per grade and KYOKA, and GAKKI_CD 9 marks the
                    // result as the year figure.
                    var sumfyData = (from x in jissumaster
                                     group x by new { x.GAKUNEN_CD, x.KYOKA_CD }
                                     into g
                                     select new
                                     {
                                         GAKUNEN_CD = g.Key.GAKUNEN_CD,
                                         KYOKA_CD = g.Key.KYOKA_CD,
                                         GAKKI_CD = 9,
                                         JISUU = g.Sum(p => p.JISUU)
                                     });

                    // When no summed entry exists for this grade, every KYOKA shows 0 and the
                    // standard total is 0.
                    if (sumfyData.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == 9) != null)
                    {
                        foreach (KyokaData item in kyokaData.OrderBy(q => q.KYOKA_CD))
                        {
                            string key = item.KYOKA_CD.ToString();

                            var kyokaSum = sumfyData.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == 9 && q.KYOKA_CD == item.KYOKA_CD);

                            int jisuu = 0;
                            if (kyokaSum != null)
                            {
                                jisuu = kyokaSum.JISUU.HasValue ? kyokaSum.JISUU.Value : 0;
                            }

                            // The standard row shows whole hours as plain numbers, without
                            // GetJisuuToBunsu.
                            drGakunenYotei["SYUKEI_JISUU_" + key] = jisuu.ToString();

                            // Hours are multiplied by 30 to match the recorded units, so a
                            // standard of 35 hours is stored as 1050.
                            arrGakunen[item.KYOKA_CD - 1] = jisuu * 3 * 10;
                            // The total keeps whole hours, matching the displayed cells.
                            kinkanTotalOfYear = kinkanTotalOfYear + jisuu;
                        }
                    }
                    else
                    {
                        foreach (KyokaData item in kyokaData.OrderBy(q => q.KYOKA_CD))
                        {
                            string key = item.KYOKA_CD.ToString();

                            int jisuu = 0;
                            drGakunenYotei["SYUKEI_JISUU_" + key] = jisuu.ToString();
                            arrGakunen[item.KYOKA_CD - 1] = 0;
                            kinkanTotalOfYear = 0;
                        }
                    }

                    drGakunenYotei["SYUKEI_JISUU_GOKEI"] = kinkanTotalOfYear.ToString();
                    drGakunenYotei["BG_COLOR"] = "JISUU";
                    dt.Rows.Add(drGakunenYotei);

                    // 残数を追加
                    int total = 0; // 残数合計
                    DataRow drGakunenZansuu = dt.NewRow();
                    drGakunenZansuu["KIKAN"] = "残数";

                    foreach (KyokaData item in kyokaData.OrderBy(q => q.KYOKA_CD))
                    {
                        // Remaining is the scaled standard minus the year's recorded units; 1050 -
                        // 960 gives 90, and it goes negative when more is recorded than the
                        // standard.
                        int tmp = gakkiJisuu[item.KYOKA_CD - 1];
                        int tmpYoteiJisuu = arrGakunen[item.KYOKA_CD - 1];

                        int tmpZansuuJisuu = tmpYoteiJisuu - tmp;

                        total += tmpZansuuJisuu;

                        string key = item.KYOKA_CD.ToString();
                        // Every value, zero and negative included, goes through GetJisuuToBunsu.
                        drGakunenZansuu["SYUKEI_JISUU_" + key] = SyuanLogic.GetJisuuToBunsu(tmpZansuuJisuu).ToString();
                    }

                    // The remaining total is the sum of the per-KYOKA differences, converted once.
                    drGakunenZansuu["SYUKEI_JISUU_GOKEI"] = SyuanLogic.GetJisuuToBunsu(total).ToString();
                    drGakunenZansuu["BG_COLOR"] = "JISUU";
                    dt.Rows.Add(drGakunenZansuu);
                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    if (ex.NativeError == 25035)
                    {

                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref retryIntervalSec))
                        {
                            continue;
                        }
                        else if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }
                // Also reached after a non-retried SqlCe error; the table then holds only the rows
                // added before it.
                break;
            }
            return dt;
        }

        /// <summary>
        /// 選択年度で登録された週案データを月ごとに表示する為に取得する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="setting"></param>
        /// <returns>日毎週案データリスト</returns>
        public List<TopSyuanSyuData> GetSyuanData(TeacherDataContext dc, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            List <TopSyuanSyuData> data = new List<TopSyuanSyuData>();

            return data;
        }
        #endregion データベース系

        #region ヘルパー系
        /// <summary>
        /// 時限ラベル文字列リストを取得する
        /// </summary>
        /// <returns></returns>
        public string[] GetJigenLabelList()
        {
            // The field array itself is returned, not a copy, so a caller that writes into it
            // changes what later callers get; index 0 is 朝の時間 and 7 is その他, the same ids
            // AddDataColumnOfGetuan hides.
            return _jigenLabelList;
        }

        /// <summary>
        /// 日毎の単元から、観点名と観点コードを取得する。
        /// </summary>
        /// <param name="data">授業案データ</param>
        /// <param name="setting"></param>
        /// <param name="selKyokaCd">観点コード</param>
        /// <returns>観点名</returns>
        private string GetSyuanDataToJigenKyokaName(SyuanData data, CurrentSettingValues setting, out string selKyokaCd)
        {
            // Tries KYOKA_CD_1, then 2, then 3, and keeps only codes found in setting.KyokaList.
            List<string> retKyoka = new List<string>();
            List<string> retKyokaCd = new List<string>();

            for (int cnt = 0; cnt < 3; cnt++)
            {
                string key = "";
    
                key = (cnt + 1).ToString();
                // A null slot is skipped, so a record with only KYOKA_CD_3 filled still gets a
                // name.
                int? kyokaCd = ((int?)data.GetPropertyValue("KYOKA_CD_" + key));
                if (kyokaCd != null)
                {
                    // The lookup uses the raw code list, not the summing groups, so the name shown
                    // is the code's own name.
                    var value = setting.KyokaList.FirstOrDefault(q => q.KYOKA_CD == kyokaCd);
                    if (value != null)
                    {
                        retKyoka.Add(value.KYOKA_NAME);
                        retKyokaCd.Add(kyokaCd.ToString());
                    }
                }
            }

            // Only the first match is returned: with slot 1 not in the list and slot 2 = 4, the
            // result is code "4" and its name; with no match, both are null.
            selKyokaCd = retKyokaCd.Count > 0 ? retKyokaCd[0] : null;

            return retKyoka.Count > 0 ? retKyoka[0] : null ;
        }

        /// <summary>
        /// 週案のデータ取得
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="setting"></param>
        /// <returns>備考リスト</returns>
        public List<NoteData> GetDataOfNote(TeacherDataContext dc, CurrentSettingValues setting)
        {
            // Reads the note stored for this school year, month type and TukiCd, and wraps it in a
            // list.
            int retryCount = 0;
            int retryIntervalSec = 0;
            List<NoteData> ret = new List<NoteData>();
            while (true)
            {
                // The list is reset each pass, so after a non-retried SqlCe error the caller gets
                // an empty list, which GetDataOfGetuan and GetDefaultPrintData check with Count.
                ret = new List<NoteData>();

                try
                {
                    // Only the first matching NOTE_DAT is used.
                    var noteData = dc.NOTE_DAT.FirstOrDefault(q => q.NENDO == setting.Nendo
                                                                && q.SYU_OR_TUKI == (int)NOTE_SYU_OR_TUKI_TYPE.TUKI_CD
                                                                && q.SYU_NO == setting.TukiCd);

                    // On success exactly one item is returned, with NAIYO "" when no note is
                    // stored, so the note grid always has one row.
                    NoteData data = new NoteData();
                    data.SYU_NO = setting.TukiCd;
                    data.NAIYO = noteData != null ? noteData.NAIYO : "";

                    ret.Add(data);
                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref retryIntervalSec))
                        {
                            continue;
                        }
                        else if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }
                break;
            }

            return ret;
        }

        /// <summary>
        /// 作成する授業案が編集可能かどうかを判定する
        /// </summary>
        /// <param name="expDate"></param>
        /// <returns>判定結果</returns>
        public bool validationDateOfSyuan(DateTime expDate, List<GakkiStartEndData> gakkiSettingList, CurrentSettingValues setting)
        {
            // Decides by list position, not by GAKKI_CD: for GakkiseiCd 3, entries 0 to 2 are the
            // allowed ranges; for any other value, entries 5 and 6 block first and entries 3 and 4
            // then allow.
            bool findFlg = false;

            if (setting.GakkiseiCd == 3)
            {
                // Needs at least 3 entries; a shorter list throws ArgumentOutOfRangeException.
                for (int cnt = 0; cnt < 3; cnt++)
                {
                    if (gakkiSettingList[cnt].START_DATE <= expDate &&
                             gakkiSettingList[cnt].END_DATE >= expDate)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // This check runs first, so a date inside both entry 5 and entry 3 is refused; the
                // list must have at least 7 entries.
                for (int cnt = 5; cnt < 7; cnt++)
                {
                    if (gakkiSettingList[cnt].START_DATE <= expDate &&
                             gakkiSettingList[cnt].END_DATE >= expDate)
                    {
                        return false;
                    }
                }

                for (int cnt = 3; cnt < 5; cnt++)
                {
                    if (gakkiSettingList[cnt].START_DATE <= expDate &&
                             gakkiSettingList[cnt].END_DATE >= expDate)
                    {
                        
                        return true;
                    }
                }
            }
            // A date outside every checked range is refused.
            return findFlg;
        }

        /// <summary>
        /// Fills the drop-down of every period code column in band 0 with one shared ValueList.
        /// </summary>
        public void SetColumnValueList(UltraGrid grid, List<KyokaData> kyokaData)
        {
            ValueList valueList = new ValueList();
            // The first item has a null data value shown as ---, so a period can be set back to
            // empty.
            valueList.ValueListItems.Add(null, "---");
            foreach (KyokaData item in kyokaData)
            {
                if (!string.IsNullOrEmpty(item.KYOKA_NAME))
                {
                    // Data values are KYOKA_CD strings, matching the string type of the
                    // JIGEN_KYOKA_CD_ columns; entries with a null or empty name are left out.
                    valueList.ValueListItems.Add(item.KYOKA_CD.ToString(), item.KYOKA_NAME);
                }
            }

            foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
            {
                // Contains matches the key anywhere in the name, so only band 0 columns with that
                // text get the list.
                if (column.Key.Contains("JIGEN_KYOKA_CD_"))
                {
                    column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    column.ValueList = valueList;
                }
            }
        }
	    #endregion ヘルパー系

        /// <summary>
        /// 選択行の週の開始日（月曜日）を取得する
        /// </summary>
        /// <param name="index"></param>
        /// <param name="dtSyuanGetuanData"></param>
        /// <returns></returns>
        public DateTime GetStartPastRowOfJikanwari(int index, DataTable dtSyuanGetuanData)
        {
            // The row's SYUAN_DATE goes through ToString and DateTime.Parse, both in the current
            // culture; the step back to Monday then works as in FirstDayOfThisWeek, so a Sunday
            // goes back 6 days.
            DateTime srcDate = DateTime.Parse(dtSyuanGetuanData.Rows[index]["SYUAN_DATE"].ToString());
            int daynum = 1 - (int)srcDate.DayOfWeek;
            if (daynum > 0)
                daynum -= 7;

            DateTime stDate = srcDate.AddDays(daynum);

            return stDate;
        }

        /// <summary>
        /// 時間割データを過去データへコピーする
        /// </summary>
        /// <param name="pastStDate"></param>
        /// <param name="jikanwariData"></param>
        /// <param name="dtSyuanGetuanData"></param>
        public void PastDataOfJikanwari(DateTime pastStDate, List<JIKANWARI_DAT> jikanwariData, ref DataTable dtSyuanGetuanData, CurrentSettingValues setting)
        {
            // Copies timetable entries into the JIGEN_KYOKA_CD_ cells of valid school days in
            // place; rows outside the date list or without a matching entry keep their values.
            try
            {
                var rowCount = dtSyuanGetuanData.Rows.Count;
                List<JigenData> jigenData = GetJigenData(JIGEN_DATA_TYPE.KOBETSU_TIME_TABLE);
                List<DateTime> dateList = new List<DateTime>();
                // In repeat mode the date list covers rowCount days from the first of row 0's
                // month, which is the whole grid month; otherwise it is the 7 days from
                // pastStDate.
                if (setting.CheckJikanwariIsRepeat == true)
                {
                    var row = dtSyuanGetuanData.Rows[0];
                    DateTime processDay = (DateTime)row["SYUAN_DATE"];

                    // The string has the form year/month/01, so parsing it gives day 1 of the
                    // first row's month.
                    string strTmpOfDate = string.Format("{0}/{1}/01", processDay.Year, processDay.Month);

                    var firstOfMonth = DateTime.Parse(strTmpOfDate);
                    for (int j = 0; j < rowCount; j++)
                    {
                        dateList.Add(firstOfMonth.AddDays(j));
                    }
                }
                else
                {
                    for (int i = 0; i < 7; i++)
                    {
                        dateList.Add(pastStDate.AddDays(i));
                    }
                }

                for (int cnt = 0; cnt < rowCount; cnt++)
                {
                    DataRow row = dtSyuanGetuanData.Rows[cnt];

                    DateTime processDay = (DateTime)row["SYUAN_DATE"];
                    int week = (int)processDay.DayOfWeek;
                    // Sunday (0) is moved to 7, so Monday to Sunday become 1 to 7 to match YOUBI.
                    week = (week == 0) ? 7 : week;
                    int invalidDateFlg = int.Parse(row["INVALID_DATE_FLG"].ToString());
                    int KyujitsuFlg = int.Parse(row["KYUJITU_FLG"].ToString());

                    // Days flagged invalid or holiday are never overwritten, even inside the date
                    // list.
                    if (invalidDateFlg < 1 && KyujitsuFlg < 1 && dateList.Contains(processDay))
                    {
                        foreach (JigenData jigenItem in jigenData.ToList())
                        {
                            int jigenCd = jigenItem.JIGEN_ID;
                            string strJigen = jigenCd.ToString();

                            // The first timetable entry with this period and weekday is used.
                            var jikanwariItem = jikanwariData.FirstOrDefault(q => q.JIGEN == jigenCd && q.YOUBI == week);

                            if (jikanwariItem != null)
                            {
                                row["JIGEN_KYOKA_CD_" + strJigen] = jikanwariItem.KYOKA_CD;
                            }
                        }
                    }
                }
            }
            catch { }

        }

        #region 更新系

        /// <summary>
        /// 年間行事予定のXMLデータの保存
        /// </summary>
        /// <param name="xelm"></param>
        /// <param name="dtSyuanGetuanData"></param>
        /// <returns></returns>
        public virtual bool SetYoiteDataOfMonthXML(XElement xelm, DataTable dtSyuanGetuanData, CurrentSettingValues setting)
        {
            // Replaces the month's event entries in the XML with one UserData element per grid
            // row, days with empty text included.
            bool flg = false;

            try
            {
                DateTime firstDay;
                DateTime lastDay;

                // The range is computed the same way as in GetYoteiDataOfMonthXML so the removal
                // matches what that method reads.
                int year = GetNendoByMonth(setting);
                firstDay = new DateTime(year, setting.TukiCd, 1);
                int maxDayOfMonth = DateTime.DaysInMonth(firstDay.Year, firstDay.Month);
                lastDay = new DateTime(firstDay.Year, firstDay.Month, maxDayOfMonth);

                if (xelm != null)
                {
                    // Every element in the month is removed before the new ones are added, so the
                    // new elements are never matched by this filter.
                    xelm.Elements("UserData")
                        .Where(q => (DateTime.Parse(q.Attribute("YOTEI_DAT").Value) >= firstDay)
                                && (DateTime.Parse(q.Attribute("YOTEI_DAT").Value) <= lastDay))
                        .Remove();
                }



                foreach (DataRow row in dtSyuanGetuanData.Rows)
                {
                    string kyujitu = row["KYUJITU_FLG"].ToString();
                    // The date is written with ToShortDateString and the flag as the Int16 text
                    // "0" or "1", which GetYoteiDataOfMonthXML parses back.
                    XElement newItem = new XElement("UserData"
                                        , new XAttribute("YOTEI_DAT", ((DateTime)row["SYUAN_DATE"]).ToShortDateString())
                                        , new XAttribute("NAIYO", row["GYOJI_YOTEI"].ToString())
                                        , new XAttribute("KYUJITU_FLG", kyujitu));

                    xelm.Add(newItem);
                }
            }
            catch (Exception ex)
            {
                // Parse errors in existing entries and any other failure come out as
                // ApplicationException.
                throw new ApplicationException("行事予定のXMLデータの保存に失敗しました。", ex);
            }

            return flg;
        }

        /// <summary>
        /// 授業案データへの更新・登録
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SetSyuanGetuanData(TeacherDataContext dc, DataTable dtSyuanGetuanData, CurrentSettingValues setting)
        {
            // Queues one planned SYUAN_DAT per day row and period column: an existing planned
            // record is updated, otherwise a new one is inserted. Submitting is left to the
            // caller.
            bool ret = true;

            try
            {

                DateTime firstDay;
                DateTime lastDay;

                int year = GetNendoByMonth(setting);
                firstDay = new DateTime(year, setting.TukiCd, 1);
                lastDay = new DateTime(firstDay.Year, firstDay.Month, DateTime.DaysInMonth(firstDay.Year, firstDay.Month));

                // The month's records are loaded once; each date and period pair is visited once,
                // so the new records are never looked up again and no pair is inserted twice.
                var syuanOfMonth = dc.SYUAN_DAT.Where(q => q.SYUAN_DATE >= firstDay && q.SYUAN_DATE <= lastDay).ToList();

                foreach (DataRow dr in dtSyuanGetuanData.Rows)
                {
                    foreach (DataColumn dc2 in dtSyuanGetuanData.Columns)
                    {
                        // Only the period code columns are saved; name, flag and event columns are
                        // only read.
                        if(dc2.ColumnName.StartsWith("JIGEN_KYOKA_CD_"))
                        {
                            // "JIGEN_KYOKA_CD_3" splits into JIGEN, KYOKA, CD and 3, so element 3
                            // is the JIGEN_ID.
                            string[] splitStr = dc2.ColumnName.Split('_');
                            int jigenCd = int.Parse(splitStr[3]);
                            // An empty cell, DBNull included since it prints as "", becomes a null
                            // code; a record is still written for it.
                            int? kyokaCd = dr[dc2.ColumnName].ToString()!= "" ? int.Parse(dr[dc2.ColumnName].ToString()) : (int?)null;
                            bool kyujitsu = dr["KYUJITU_FLG"].ToString() == "1";
                            DateTime currentDate = (DateTime)dr["SYUAN_DATE"];

                            // The existing record is matched on date, JIGEN_CD and planned type
                            // only.
                            var syuanDataOfMonth = syuanOfMonth.FirstOrDefault(q => q.SYUAN_DATE == (DateTime)dr["SYUAN_DATE"] && q.JIGEN_CD == jigenCd && q.YOTEI_OR_JISSEKI_CD == (int?)YOTEI_OR_JISSEKI.YOTEI);
                            if (syuanDataOfMonth != null)
                            {
                                // The chosen code goes to slot 1 and slots 2 and 3 are cleared, so
                                // a record that had several codes keeps only this one.
                                syuanDataOfMonth.KYOKA_CD_1 = kyokaCd;
                                syuanDataOfMonth.KYOKA_CD_2 = null;
                                syuanDataOfMonth.KYOKA_CD_3 = null;
                                syuanDataOfMonth.KYUJITU_FLG = kyujitsu;
                            }
                            else
                            {
                                SYUAN_DAT syuanData = new SYUAN_DAT();
                                syuanData.SYUAN_DATE = currentDate;
                                syuanData.JIGEN_CD = jigenCd;
                                syuanData.YOTEI_OR_JISSEKI_CD = (int)YOTEI_OR_JISSEKI.YOTEI;
                                syuanData.NAIYO = null;
                                syuanData.KYOKA_CD_1 = kyokaCd;
                                syuanData.KYOKA_CD_2 = null;
                                syuanData.KYOKA_CD_3 = null;
                                syuanData.KYUJITU_FLG = kyujitsu;
                                dc.SYUAN_DAT.InsertOnSubmit(syuanData);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception gives false, but changes already queued on dc stay there.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 週案備考欄の更新
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="noteData"></param>
        /// <param name="setting"></param>
        public bool SetSyuanOfNote(TeacherDataContext dc, List<NoteData> noteData, CurrentSettingValues setting)
        {
            // Replaces the month's note: all stored rows for this school year, month type and
            // TukiCd are queued for deletion, then one row per NoteData is queued for insert.
            bool ret = true;

            try
            {
                List<NOTE_DAT> noteOldData = dc.NOTE_DAT.Where(q => q.NENDO == setting.Nendo
                                                            && q.SYU_OR_TUKI == (int)NOTE_SYU_OR_TUKI_TYPE.TUKI_CD
                                                            && q.SYU_NO == setting.TukiCd).ToList();

                // Deletion is queued only when rows exist; both steps go out together when the
                // caller submits.
                if (noteOldData.Count > 0)
                {
                    dc.NOTE_DAT.DeleteAllOnSubmit(noteOldData);
                }

                // An empty list leaves the month with no note once submitted; several items
                // produce several rows, of which GetDataOfNote reads only the first.
                foreach (NoteData item in noteData.ToList())
                {
                    NOTE_DAT note = new NOTE_DAT();

                    note.NENDO = setting.Nendo;
                    note.SYU_OR_TUKI = (int)NOTE_SYU_OR_TUKI_TYPE.TUKI_CD;
                    note.SYU_NO = setting.TukiCd;
                    note.NAIYO = item.NAIYO;

                    dc.NOTE_DAT.InsertOnSubmit(note);
                }
            }
            catch (Exception)
            {
                // Any exception gives false, and whatever was queued before it stays on dc.
                ret = false;
            }
            return ret;
        }
        #endregion 更新系
    }
}
