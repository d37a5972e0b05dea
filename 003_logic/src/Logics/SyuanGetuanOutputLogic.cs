/*
 * Builds the monthly plan view: a column layout for an Infragistics grid and a DataTable with one
 * row per day of the selected month, filled from planned records in SYUAN_DAT, events in YOTEI_DAT
 * and a holiday list. Data flows in three steps: GetSyuanDateOfAll loads every planned record,
 * GetSyuanDateOfMonth narrows them to the month, and GetGridDataOfGetuan turns them into rows.
 * SetScaleOfGrid must run before AddDataColumnOfGetuan, which reads GridScaleData. The column
 * names in AddDataColumnOfGetuan and GetGridDataOfGetuan must match. Both builders derive the
 * period columns from _jigenLists. The database methods retry when SQL Server Compact reports a
 * lock error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Misc;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using jalteVo.Logic.Utils;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 旬の計画出力画面のロジック
    /// </summary>
    public class SyuanGetuanOutputLogic : SyuanBaseLogic
    {

        /// <summary>
        /// Shared helper that turns the column settings built in AddDataColumnOfGetuan into unbound
        /// columns on the band.
        /// </summary>
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>時限ラベル</summary>
        private string[] _jigenLists = new string[] { "朝の時間", "１", "２", "３", "４", "５", "６", "その他" };

        /// <summary>列項目の幅の定数</summary>
        private const int CELL_WIDTH = 30;

        /// <summary>旬計欄の幅の定数</summary>
        private const int KANTEN_GOUKEI_WIDTH = 35;

        /// <summary>列項目の幅の定数</summary>
        private const int G_CELL_WIDTH = 90;

        /// <summary>行項目の高さの大きい方の定数 </summary>
        private const int G_ROW_HEIGHT = 50;

        /// <summary>行項目の高さの小さい方の定数 </summary>
        private const int ROW_HEIGHT = 40;

        /// <summary>旬分表の旬の数</summary>
        private const int KANTEN_COUNT = 6;

        /// <summary>旬分表の表示する列の数</summary>
        private const int KANTEN_DISP_COLS = 4;

        /// <summary>列項目の幅の定数</summary>
        private const int B_CELL_WIDTH = 50;

        /// <summary>行項目の高さの定数</summary>
        private const int B_ROW_HEIGHT = 35;

        /// <summary>人員欄 時限の広さ</summary>
        private const int JIGEN_VERTICAL_LENGTH = 6;

        /// <summary>SQL Server Compact のロックエラー番号</summary>
        private const int LOCK_ERROR_CODE = 25035;

        /// <summary>科目コードの最大数</summary>
        private const int MAX_KYOKA_CD_COUNT = 3;


        /// <summary>
        /// グリッドの各列の幅や文字サイズの設定
        /// </summary>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // A fresh GridScaleData is created on every call, so a change to IsLargeFontMode takes
            // effect on the next call. Columns already added keep the sizes they were built with.
            this.GridScaleData = new GridScaleData();

            this.GridScaleData.DUMMY_WIDTH = 1;
            // Large-font mode widens or enlarges each value; for example, DEFAULT_WIDTH becomes 42
            // instead of CELL_WIDTH (30), and that widens every column sized from it.
            this.GridScaleData.SYUSSEKIBANGO_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 45 : CELL_WIDTH;
            this.GridScaleData.JIDO_NAME_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 180 : 120;
            this.GridScaleData.DEFAULT_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 42 : CELL_WIDTH;
            this.GridScaleData.DEFAULT_HEIGHT = setting.AppRecodeData.IsLargeFontMode ? 37 : 32;
            // NARROW_HEIGHT is 21 in both modes.
            this.GridScaleData.NARROW_HEIGHT = 21;
            this.GridScaleData.FONT_SIZE_JIDO_NAME = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            this.GridScaleData.FONT_SIZE_SYUKKETU_BANGO = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            this.GridScaleData.FONT_SIZE_CAPTION = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            this.GridScaleData.FONT_SIZE_SCORE = setting.AppRecodeData.IsLargeFontMode ? 16 : 11;
        }

        /// <summary>
        /// 授業記録部分の列の追加
        /// </summary>
        /// <param name="band">対象グリッドのバンド</param>
        /// <param name="rightAdjust">右寄せ表示用Appearance</param>
        /// <param name="isTotal">旬計一覧の場合(true:表示する）</param>
        /// <param name="light">初期表示３行処理結果を表示する場合 = true</param>
        public void AddDataColumnOfGetuan(UltraGridBand band, Infragistics.Win.Appearance rightAdjust
            , bool isTotal, bool light, CurrentSettingValues setting)
        {
            List<AddGridColumnSetting> columnSet = new List<AddGridColumnSetting>();

            // colY is the running horizontal position passed as the first OriginXY value: 0 for
            // the date, 1 for the weekday, 2 to 9 for the eight periods and 10 for 行事予定.
            int colY = 0;
            // KYUJITU_FLG has no caption or position, only InnerFlg. It matches the flag column
            // that GetGridDataOfGetuan fills for each day.
            AddGridColumnSetting g = new AddGridColumnSetting { ColumnName = "KYUJITU_FLG", InnerFlg = true };
            columnSet.Add(g);
            // Date, weekday and period columns are each twice DEFAULT_WIDTH: 60 in normal mode and
            // 84 in large-font mode.
            g = new AddGridColumnSetting
            {
                ColumnName = "GETUAN_DATE",
                HeaderCaption = "日付",
                OriginXY = new int[] { colY, 0 },
                SpanXY = new int[] { 1, 1 },
                PreferredLabelSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * 2), GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * 2), GridScaleData.DEFAULT_HEIGHT),
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                IsReadOnly = true,
                BackColor = Color.White,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_JISUU
            };
            columnSet.Add(g);
            colY += 1;
            // P2214曜日の追加
            g = new AddGridColumnSetting
            {
                ColumnName = "GETUAN_YOBI",
                HeaderCaption = "曜日",
                OriginXY = new int[] { colY, 0 },
                SpanXY = new int[] { 1, 1 },
                PreferredLabelSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * 2), GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * 2), GridScaleData.DEFAULT_HEIGHT),
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                IsReadOnly = true,
                BackColor = Color.White,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_JISUU
            };
            columnSet.Add(g);
            colY += 1;
            // 時限の数だけ実施科目(人時、中項目）を作る
            int jigenCd = 0;
            // One column per entry of _jigenLists, named JIGEN_KYOKA_NAME_0 through
            // JIGEN_KYOKA_NAME_7. These are the same names GetGridDataOfGetuan fills.
            foreach (string jigenName in _jigenLists.ToList())
            {
                var jigenCd2 = jigenCd.ToString();

                bool isInner;
                // Only code 0 (朝の時間) and code 7 (その他) can get InnerFlg, each through its own
                // setting. Codes 1 to 6 always get false.
                if((setting.IsDispAsanojikan == BOOL_YES_NO.NO && jigenCd == 0) || (setting.IsDispSonotajikan == BOOL_YES_NO.NO && jigenCd == 7))
                {
                    isInner = true;
                }
                else
                {
                    isInner = false;
                }

                columnSet.Add(new AddGridColumnSetting
                {
                    InnerFlg = isInner,
                    ColumnName = "JIGEN_KYOKA_NAME_" + jigenCd2,
                    HeaderCaption = jigenName,
                    OriginXY = new int[] { colY, 0 },
                    SpanXY = new int[] { 1, 1 },
                    PreferredLabelSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * 2), GridScaleData.DEFAULT_HEIGHT),
                    PreferredCellSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * 2), GridScaleData.DEFAULT_HEIGHT),
                    HeaderTextHAlign = HAlign.Center,
                    TextHAlign = HAlign.Center,
                    IsReadOnly = true,
                    BackColor = Color.White,
                    HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                    CellFontSize = GridScaleData.FONT_SIZE_JISUU
                });
                colY += 1;
                jigenCd++;
            }
            // 「行事予定」の表示/非表示設定

            bool jDispFlg = false;
            // The flag is inverted: InnerFlg is false when IsDispGyojiyotei is YES, and true
            // otherwise.
            if (setting.IsDispGyojiyotei == BOOL_YES_NO.YES)
            {
                jDispFlg = false;
            }
            else
            {
                jDispFlg = true;
            }
            // 行事予定 is JIGEN_VERTICAL_LENGTH (6) times DEFAULT_WIDTH wide: 180 in normal mode or
            // 252 in large-font mode. It is left-aligned and multi-line to hold longer event text.
            columnSet.Add(new AddGridColumnSetting
            {
                InnerFlg = jDispFlg,
                ColumnName = "GYOJI_YOTEI",
                HeaderCaption = "行事予定",
                OriginXY = new int[] { colY, 0 },
                SpanXY = new int[] { 1, 1 },
                PreferredLabelSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * JIGEN_VERTICAL_LENGTH), GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size((int)(GridScaleData.DEFAULT_WIDTH * JIGEN_VERTICAL_LENGTH), GridScaleData.DEFAULT_HEIGHT),
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Left,
                CellMultiLine = DefaultableBoolean.True,
                IsReadOnly = true,
                BackColor = Color.White,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_JISUU
            });

            // The boolean arguments are derived from light and isTotal and passed straight
            // through. The whole list is handed over at once, after every column is defined.
            FormCommonLogic.AddUnboundGridColumn(columnSet, band, rightAdjust, !light, isTotal, light);
            // The default row height is set after the columns are added and follows the same
            // DEFAULT_HEIGHT as the cells: 32, or 37 in large-font mode.
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT;

        }

        /// <summary>
        /// 指定した日付の週初（月曜日）の日付を返す
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public DateTime FirstDayOfThisWeek(DateTime d)
        {
            // DayOfWeek numbers Sunday as 0 and Monday as 1, so n is the offset back to Monday.
            // Wednesday (3) gives -2, and Monday gives 0, returning the same date.
            int n = 1 - (int)d.DayOfWeek;
            // Only Sunday makes n positive (1). Subtracting 7 gives -6, so a Sunday maps to the
            // Monday before it, not the one after.
            if (n > 0)
            {
                n -= 7;
            }

            return d.AddDays(n);
        }

        /// <summary>
        /// 週NOを取得
        /// </summary>
        /// <param name="syuanWeekList"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public int GetSyuNo(List<SyuanWeekData> syuanWeekList, int index)
        {
            int syuNo = -1;
            try
            {
                // An index at or past the end leaves syuNo at -1. A negative index or a null list
                // throws, and the empty catch also turns that into -1.
                if (syuanWeekList.Count > index)
                {
                    syuNo = syuanWeekList[index].SYU_NO;
                }
            }
            catch { }
            return syuNo;
        }

        /// <summary>
        /// 旬の計画データ項目を全て取得
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="setting"></param>
        public List<SyuanData> GetSyuanDateOfAll(TeacherDataContext dc, CurrentSettingValues setting)
        {
            int retryCount = 0;
            int sleeptime = 0;
            List<SyuanData> returnList = new List<SyuanData>();

            // Each pass rebuilds returnList from scratch, so a retried attempt does not append to
            // rows read by a failed one.
            while (true)
            {
                returnList = new List<SyuanData>();
                try
                {
                    // YOTEI_OR_JISSEKI = 予定を取得のみ						
                    var tblAll = dc.SYUAN_DAT.Where(q => q.YOTEI_OR_JISSEKI_CD == 1).ToList();

                    foreach (var data in tblAll.ToList())
                    {
                        SyuanData sectionData = new SyuanData();
                        sectionData.SYUAN_DATE = data.SYUAN_DATE;
                        sectionData.JIGEN_CD = data.JIGEN_CD;
                        sectionData.YOTEI_OR_JISSEKI = data.YOTEI_OR_JISSEKI_CD;
                        sectionData.KYOKA_CD_1 = data.KYOKA_CD_1;
                        sectionData.KYOKA_CD_2 = data.KYOKA_CD_2;
                        sectionData.KYOKA_CD_3 = data.KYOKA_CD_3;
                        sectionData.NAIYO = data.NAIYO;
                        // .Value requires KYUJITU_FLG to be set. A null there throws
                        // InvalidOperationException, which the SqlCeException catch does not
                        // handle, so it reaches the caller.
                        sectionData.KYUJITU_FLG = data.KYUJITU_FLG.Value;
                        returnList.Add(sectionData);
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException ee)
                {
                    // Only the lock error number leads to a retry. Any other SqlCeException falls
                    // through to break, and the list built so far is returned.
                    if (ee.NativeError == LOCK_ERROR_CODE)
                    {
                        // Add Share Lock and thread Sleep 
                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref sleeptime))
                        {
                            continue;
                        }
                        else
                        {
                            // When the automatic retry returns false, Util.RetryMessage decides:
                            // true loops again, false falls to break with whatever was read.
                            if (Util.RetryMessage())
                            {
                                continue;
                            }
                        }
                    }
                }
                break;
            }
            return returnList;
        }

        /// <summary>
        /// 取得した旬の計画データ項目の中から月単位に旬の計画データを抽出
        /// </summary>
        /// <param name="syuanData"></param>
        /// <returns></returns>
        public List<SyuanData> GetSyuanDateOfMonth(List<SyuanData> syuanData, CurrentSettingValues setting)
        {
            int retryCount = 0;
            int sleeptime = 0;
            List<SyuanData> returnList = new List<SyuanData>();

            while (true)
            {
                returnList = new List<SyuanData>();
                try
                {
                    // 表示月から検索期間を計算する
                    int nendo = GetNendoByMonth(setting);
                    // The month's year comes from GetNendoByMonth, so months 1 to 3 use Nendo + 1.
                    // For example, TukiCd 2 searches month 2 of Nendo + 1.
                    DateTime firstDay = new DateTime(nendo, setting.TukiCd, 1);

                    int lastDayCnt = DateTime.DaysInMonth(firstDay.Year, firstDay.Month);
                    DateTime lastDay = new DateTime(firstDay.Year, firstDay.Month, lastDayCnt);

                    // Both bounds are inclusive, from day 1 to the last day given by DaysInMonth
                    // (28 to 31). Each match is copied into a new SyuanData rather than reusing
                    // the source object.
                    var syuanDay = syuanData.Where(q => q.SYUAN_DATE >= firstDay && q.SYUAN_DATE <= lastDay).ToList();
                    foreach (var data in syuanDay.ToList())
                    {
                        SyuanData sectionData = new SyuanData();
                        sectionData.SYUAN_DATE = data.SYUAN_DATE;
                        sectionData.JIGEN_CD = data.JIGEN_CD;
                        sectionData.YOTEI_OR_JISSEKI = data.YOTEI_OR_JISSEKI;
                        sectionData.KYOKA_CD_1 = data.KYOKA_CD_1;
                        sectionData.KYOKA_CD_2 = data.KYOKA_CD_2;
                        sectionData.KYOKA_CD_3 = data.KYOKA_CD_3;
                        sectionData.NAIYO = data.NAIYO;
                        sectionData.KYUJITU_FLG = data.KYUJITU_FLG;
                        returnList.Add(sectionData);
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException ee)
                {
                    if (ee.NativeError == LOCK_ERROR_CODE)
                    {
                        // Add Share Lock and thread Sleep 
                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref sleeptime))
                        {
                            continue;
                        }
                        else
                        {
                            if (Util.RetryMessage())
                            {
                                continue;
                            }
                        }
                    }
                }
                break;
            }
            return returnList;
        }

        /// <summary>
        /// グリッドに表示するデータの作成
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="syuanDataOfMonth"></param>
        /// <param name="holidayList"></param>
        /// <returns></returns>
        public DataTable GetGridDataOfGetuan(TeacherDataContext dc, List<SyuanData> syuanDataOfMonth, List<HolidayData> holidayList, CurrentSettingValues setting)
        {
            int retryCount = 0;
            int sleeptime = 0;
            DataTable retTable = new DataTable();

            while (true)
            {
                retTable = new DataTable();
                try
                {
                    // Uses the same year rule as GetSyuanDateOfMonth, so the rows line up with the
                    // filtered records passed in as syuanDataOfMonth.
                    int nendo = GetNendoByMonth(setting);
                    DateTime firstDay = new DateTime(nendo, setting.TukiCd, 1);

                    int lastDayCnt = DateTime.DaysInMonth(firstDay.Year, firstDay.Month);
                    //表の列数を決定する
                    retTable.Columns.Add("GETUAN_DATE", typeof(String));
                    retTable.Columns.Add("GETUAN_YOBI", typeof(String));
                    retTable.Columns.Add("GYOJI_YOTEI", typeof(String));
                    // The holiday flag is stored as Int16 with 1 for a day off and 0 for a working
                    // day.
                    retTable.Columns.Add("KYUJITU_FLG", typeof(Int16));

                    int jigenCd = 0;
                    foreach (string jigenName in _jigenLists.ToList())
                    {
                        var jigenCd2 = jigenCd.ToString();
                        retTable.Columns.Add("JIGEN_KYOKA_NAME_" + jigenCd2, typeof(String));
                        jigenCd++;
                    }

                    // 授業記録行をカレンダー分作る                        
                    for (int i = 0; i < lastDayCnt; i++)
                    {
                        DataRow dr = retTable.NewRow();

                        // One row per calendar day, from day 1 up to lastDayCnt (28 to 31 rows).
                        DateTime cDate = new DateTime(nendo, setting.TukiCd, i + 1);

                        // Holidays are matched on the exact DateTime, so a holiday entry with a
                        // time part would not match.
                        HolidayData holiday = holidayList.FirstOrDefault(q => q.HOLIDAY_DATE == cDate);

                        // 予定行事の取得
                        YOTEI_DAT yotei = dc.YOTEI_DAT.FirstOrDefault(q => q.YOTEI_DATE == cDate);

                        // The "d日" format gives the day number followed by 日, so the 5th becomes
                        // "5日". "dddd" below gives the full weekday name in the current culture.
                        dr["GETUAN_DATE"] = cDate.ToString("d日");
                        // P2214曜日の追加
                        dr["GETUAN_YOBI"] = cDate.ToString("dddd");

                        //日付に対応する予定行事を見つけ行事予定に表示する
                        dr["GYOJI_YOTEI"] = (yotei != null ? yotei.NAIYO
                            : ((holiday != null) ? holiday.HOLIDAY_NAME : ""));

                        // An event's own KYUJITU_FLG overrides everything, so a weekend event
                        // marked as not a day off still gets 0.
                        if (yotei != null)
                        {
                            dr["KYUJITU_FLG"] = (yotei.KYUJITU_FLG == true) ? 1 : 0;
                        }
                        else
                        {
                            // Without an event, a holiday gives 1. Otherwise only Saturday and
                            // Sunday give 1, and every other day gives 0.
                            if (holiday == null)
                            {
                                if ((cDate.DayOfWeek != DayOfWeek.Saturday)
                                    && cDate.DayOfWeek != DayOfWeek.Sunday)
                                {
                                    dr["KYUJITU_FLG"] = 0;
                                }
                                else
                                {
                                    dr["KYUJITU_FLG"] = 1;
                                }
                            }
                            else
                            {
                                dr["KYUJITU_FLG"] = 1;
                            }
                        }

                        // jigenCd must be reset for every row, because the column loop above left
                        // it at 8.
                        jigenCd = 0;
                        foreach (string jigenName in _jigenLists.ToList())
                        {
                            var jigenCd2 = jigenCd.ToString();
                            // 人員表用のlistsから、該当する日、該当する時限を持つデータを持ってくる。
                            // そのデータのKYOKA_CD_X(X=1..3）から授業科目名を取得して表示する
                            SyuanData data = syuanDataOfMonth.FirstOrDefault(q => (q.SYUAN_DATE == cDate) && (q.JIGEN_CD == jigenCd));

                            string gyojicDspDatas = "";
                            if(data != null)
                            {
                                gyojicDspDatas = GetSyuanDataToJigenKyokaName(data, setting);
                            }

                            // A slot with no record, or whose subject codes match nothing in
                            // KyokaList, is written as an empty string.
                            dr["JIGEN_KYOKA_NAME_" + jigenCd2] = gyojicDspDatas;

                            jigenCd++;
                        }

                        retTable.Rows.Add(dr);

                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException ee)
                {
                    if (ee.NativeError == LOCK_ERROR_CODE)
                    {
                        // Add Share Lock and thread Sleep 
                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref sleeptime))
                        {
                            continue;
                        }
                        else
                        {
                            if (Util.RetryMessage())
                            {
                                continue;
                            }
                        }
                    }
                }
                break;
            }
            return retTable;
        }

        public List<TopSyuanSyuData> GetSyuanData(TeacherDataContext dc, List<SyuanWeekData> syuanWeekList,
            CurrentSettingValues setting)
        {
            List<TopSyuanSyuData> sTopSyuanSyuData = new List<TopSyuanSyuData>();

            return sTopSyuanSyuData;
        }

        /// <summary>
        /// 時限ラベルのリスト
        /// </summary>
        /// <returns></returns>
        public string[] GetJigenLabelList()
        {
            // Returns the field itself, not a copy, so a change to this array by a caller also
            // changes the columns built by both grid methods.
            return _jigenLists;
        }


        private string GetSyuanDataToJigenKyokaName(SyuanData data, CurrentSettingValues setting)
        {
            List<string> retList = new List<string>();

            // Reads KYOKA_CD_1 to KYOKA_CD_3 by property name. MAX_KYOKA_CD_COUNT must equal the
            // number of those properties.
            for(int ii = 0; ii < MAX_KYOKA_CD_COUNT; ii++)
            {
                var cdName = (ii + 1).ToString();
                int? cd = (int?)data.GetPropertyValue("KYOKA_CD_" + cdName);
                if (cd != null)
                {
                    // Codes with no entry in setting.KyokaList are skipped, not shown as a code.
                    KyokaData kyokaRecode = setting.KyokaList.FirstOrDefault(q => q.KYOKA_CD == cd);
                    if (kyokaRecode != null)
                    {
                        retList.Add(kyokaRecode.KYOKA_NAME);
                    }
                }
            }

            // Only the first name found is shown. For example, with KYOKA_CD_1 null and KYOKA_CD_2
            // found in KyokaList, the cell shows the name for KYOKA_CD_2, and any third subject is
            // dropped.
            return (retList.Count > 0 ? retList[0] : "");
        }

        private int GetNendoByMonth(CurrentSettingValues setting)
        {
            // Setting.Nendo names the year that contains months 4 to 12. Months 1, 2 and 3 come
            // after those months and fall in the next calendar year.
            int[] monthList = new int[] { 1, 2, 3 };

            int nendo = setting.Nendo;

            // TukiCd 3 returns Nendo + 1, while TukiCd 4 returns Nendo unchanged.
            if (monthList.Contains(setting.TukiCd))
            {
                return(nendo + 1);
            }

            return nendo;
        }
    }

}
