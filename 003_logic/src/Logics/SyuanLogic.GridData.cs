/*
 * Builds the grid data for one week's plan screen and its exports: a row of events and days off,
 * one row per lesson period, a lesson-count table, a one-row table for the Excel report and a
 * table for printing. GetGridDataOfGyoujiYotei produces the day row, and its KYUJITU_FLG_1..7
 * values are read back by GetGridDataOfSyuan. The outputs of both, plus the lesson-count rows,
 * then feed GetExcelData and GetDefaultPrintData. Grid objects are read and written through string
 * property names ending in a 1-based day number, so day n always means the same column in every
 * method. The two database-backed builders rebuild their whole result from scratch on each retry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using jalteVo.Data.TeacherEntities;
using jalteVo.Data.Enums;
using jalteVo.Data.Entities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;

namespace jalteVo.Logic.Logics
{
    public partial class SyuanLogic : SyuanBaseLogic
    {
        /// <summary>
        /// 行事予定配列を返します。
        /// </summary>
        /// <param name="dc">教師用基幹データベースオブジェクト</param>
        /// <param name="holidayList">休日リスト</param>
        /// <param name="syuanWeekList">対象週のリスト</param>
        /// <param name="setting">現在の設定値</param>
        /// <returns>２次元配列</returns>
        public GridDataOfYotei GetGridDataOfGyoujiYotei(TeacherDataContext dc, List<HolidayData> holidayList, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            // Declared outside the loop so that the last (possibly half-filled) object is still
            // returned when a SqlCeException is not retried.
            GridDataOfYotei dataSource = null;
            int cnt = 0;
            // cnt and sleepTime start at zero on each call and are passed by ref to
            // Util.ShareLockAndThreadSleep, so their state carries across retries within this call
            // only.
            int sleepTime = 0;
            while (true)
            {
                // A new object on every pass keeps values from a failed pass out of the retried
                // result.
                dataSource = new GridDataOfYotei();
                try
                {
                    // InvalidNoOfWeek holds 1-based day positions, compared with the loop counter
                    // i below.
                    var subIndexList = setting.InvalidNoOfWeek.ToList();
                    // The week's start comes from the selected week entry's START_DATE passed
                    // through FirstDayOfThisWeek. SelectedIndexOfWeekList must be a valid index
                    // into syuanWeekList, or the list indexer throws, and that exception is not
                    // caught here.
                    DateTime firstDateOfThisWeek = FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
                    dataSource.KOUMOKU = toMid("行事\r\n予定", 5, 2);
                    // Day i maps to the start date plus i - 1 days. For example, if the start is
                    // the 3rd of a month, i = 1 gives the 3rd and i = 7 gives the 9th.
                    for (int i = 1; i <= 7; i++)
                    {
                        string i_str = i.ToString();
                        DateTime curDate = firstDateOfThisWeek.AddDays(i - 1);
                        // Matching uses full DateTime equality, so a holiday date that carries a
                        // time part will not match.
                        HolidayData holidayData = holidayList.FirstOrDefault(q => q.HOLIDAY_DATE == curDate);
                        // One query against dc per day, seven per pass. These queries are where a
                        // SqlCeException can arise.
                        YOTEI_DAT yoteiData = dc.YOTEI_DAT.FirstOrDefault(q => q.YOTEI_DATE == curDate);
                        dataSource.SetPropertyValue("YOTEI_DATE_" + i_str, curDate);
                        dataSource.SetPropertyValue("NAIYO_" + i_str, holidayData != null ? holidayData.HOLIDAY_NAME : "");
                        // A listed holiday always counts as a day off. Any other day is a day off
                        // only if it falls on Saturday or Sunday.
                        dataSource.SetPropertyValue("KYUJITU_FLG_" + i_str, holidayData == null ? (curDate.DayOfWeek == DayOfWeek.Saturday || curDate.DayOfWeek == DayOfWeek.Sunday) : true);
                        // A stored YOTEI_DAT record overrides both the holiday name and the flag.
                        // It can therefore mark a weekend or holiday as a working day, or replace
                        // the holiday name with its own text.
                        if (yoteiData != null)
                        {
                            dataSource.SetPropertyValue("NAIYO_" + i_str, yoteiData.NAIYO);
                            dataSource.SetPropertyValue("KYUJITU_FLG_" + i_str, yoteiData.KYUJITU_FLG);
                        }
                        // An invalid day only loses its text. Its date and day-off flag are kept.
                        bool isInvalidDay = subIndexList.Contains(i);
                        if (isInvalidDay)
                        {
                            dataSource.SetPropertyValue("NAIYO_" + i_str, "");
                        }
                    }
                }
                catch (SqlCeException sqlExc)
                {
                    // Only native error 25035 leads to a retry. Other SqlCeException codes fall
                    // through to break, and exceptions of other types propagate to the caller.
                    if (sqlExc.NativeError == 25035)
                    {
                        // Util.ShareLockAndThreadSleep decides first, using the running counters.
                        // If it declines, Util.RetryMessage decides. Either one returning true
                        // restarts the whole build.
                        if (Util.ShareLockAndThreadSleep(ref cnt, ref sleepTime))
                        {
                            continue;
                        }
                        if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }
                // Reached after a full success or when no retry was chosen.
                break;
            }
            return dataSource;
        }

        /// <summary>
        /// 週案データの配列を返します。
        /// </summary>
        /// <param name="syuanDataOfWeek">当該週の週案データのリスト</param>
        /// <param name="kyokaData">教科データのリスト</param>
        /// <param name="gridDataOfYotei">指定週の時間割データを含んでいる行事予定の配列</param>
        /// <param name="setting">現在の設定値</param>
        /// <param name="isMix">教科混在が True か</param>
        /// <returns>２次元配列</returns>
        public List<GridDataOfSyuan> GetGridDataOfSyuan(List<SyuanData> syuanDataOfWeek, List<KyokaData> kyokaData, GridDataOfYotei gridDataOfYotei, CurrentSettingValues setting, bool isMix = false)
        {
            List<GridDataOfSyuan> dataSource = null;
            int cnt = 0;
            int sleepTime = 0;
            // Same retry scheme as GetGridDataOfGyoujiYotei. GetJigenData runs inside the try, so
            // its failures with error 25035 are retried too.
            while (true)
            {
                dataSource = new List<GridDataOfSyuan>();
                try
                {
                    // Width-like argument for toMid shared by all period labels.
                    int jigenColmNo = 6;
                    // The plan-row label depends on whether actuals are shown.
                    string col04Str = setting.IsDispJisseki == BOOL_YES_NO.YES ? "予\r\n定" : "内\r\n容";
                    List<JigenData> jigenData = GetJigenData(JIGEN_DATA_TYPE.OTHER);
                    // Rows follow ORDERNO, not JIGEN_ID, and each period yields exactly one
                    // GridDataOfSyuan.
                    foreach (JigenData item in jigenData.OrderBy(o => o.ORDERNO).ToList())
                    {
                        var jigenCd = item.JIGEN_ID;
                        string jigenName = toMid(item.JIGEN_NAME, jigenColmNo, 1);
                        // Codes 0, 7 and 8 get fixed labels with their own line counts. Every
                        // other code is labelled from JIGEN_NAME with toMid.
                        if (jigenCd == 0) //朝の時間(時限)が0時限だとの前提
                        {
                            jigenName = toMid("朝の\r\n時間", jigenColmNo, 2);
                        }
                        else if (jigenCd == 7)
                        {
                            jigenName = toMid("そ\r\nの\r\n他", jigenColmNo, 3);
                        }
                        else if (jigenCd == 8)
                        {
                            jigenName = toMid("帯\r\n時\r\n間", jigenColmNo, 3);
                        }
                        var syuanDataSet = new GridDataOfSyuan();
                        syuanDataSet.JIGEN_CD = jigenCd;
                        syuanDataSet.JIGEN_NAME = jigenName;
                        syuanDataSet.YOTEI_NAME = toMid(col04Str, 6, 2);
                        syuanDataSet.JISSEKI_NAME = toMid("実\r\n績", 6, 2);
                        syuanDataSet.JIGEN_CD = jigenCd;
                        // Day numbers come from positions in WeekDateList. They must line up with
                        // the KYUJITU_FLG_n properties of gridDataOfYotei and with the positions
                        // in InvalidNoOfWeek.
                        for (int i = 1; i <= setting.WeekDateList.Count; i++)
                        {
                            DateTime curDate = setting.WeekDateList[i - 1];
                            var no = i.ToString();
                            syuanDataSet.SetPropertyValue("SYUAN_DATE_" + no, curDate);

                            //指定週の当該時限の予定を取得する
                            var yotei = syuanDataOfWeek.FirstOrDefault(q => q.SYUAN_DATE == curDate && q.YOTEI_OR_JISSEKI == 1 && q.JIGEN_CD == jigenCd);
                            //指定週の当該時限の実績を取得する
                            var jisseki = syuanDataOfWeek.FirstOrDefault(q => q.SYUAN_DATE == curDate && q.YOTEI_OR_JISSEKI == 2 && q.JIGEN_CD == jigenCd);
                            // YOTEI_OR_JISSEKI 1 marks the plan and 2 the actual. If there are
                            // duplicates for the same date and period, the first one wins. An
                            // invalid day is treated as if it had no entry.
                            if (yotei != null && !setting.InvalidNoOfWeek.Contains(i))
                            {
                                KyokaData kyokaDetail = null;
                                // Collects, in slot order 1, 2, 3, the names of subject codes
                                // found in kyokaData. Codes with no match are skipped.
                                var kyokaList = new System.Collections.ArrayList();
                                syuanDataSet.SetPropertyValue("YOTEI_NAIYO_" + no, yotei.NAIYO);

                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_CD_1_" + no, yotei.KYOKA_CD_1);
                                kyokaDetail = kyokaData.FirstOrDefault(q => q.KYOKA_CD == yotei.KYOKA_CD_1);
                                // The code is stored even when it has no match, and the name is
                                // then null.
                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_NAME_1_" + no, kyokaDetail != null ? kyokaDetail.KYOKA_NAME : null);
                                if (kyokaDetail != null)
                                {
                                    kyokaList.Add(kyokaDetail.KYOKA_NAME);
                                }

                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_CD_2_" + no, yotei.KYOKA_CD_2);
                                kyokaDetail = kyokaData.FirstOrDefault(q => q.KYOKA_CD == yotei.KYOKA_CD_2);
                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_NAME_2_" + no, kyokaDetail != null ? kyokaDetail.KYOKA_NAME : null);
                                if (kyokaDetail != null)
                                {
                                    kyokaList.Add(kyokaDetail.KYOKA_NAME);
                                }

                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_CD_3_" + no, yotei.KYOKA_CD_3);
                                kyokaDetail = kyokaData.FirstOrDefault(q => q.KYOKA_CD == yotei.KYOKA_CD_3);
                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_NAME_3_" + no, kyokaDetail != null ? kyokaDetail.KYOKA_NAME : null);
                                if (kyokaDetail != null)
                                {
                                    kyokaList.Add(kyokaDetail.KYOKA_NAME);
                                }

                                // In mixed mode, NAME_1 is replaced by all resolved names joined
                                // with "/". For example, if slots 1 and 3 resolve to A and C and
                                // slot 2 has no match, NAME_1 becomes "A/C". If nothing resolves,
                                // it becomes an empty string. NAME_2 and NAME_3 keep their single
                                // names.
                                if (isMix)
                                {
                                    syuanDataSet.SetPropertyValue("YOTEI_KYOKA_NAME_1_" + no, string.Join("/", (string[])kyokaList.ToArray(typeof(string))));
                                }
                            }
                            else
                            {
                                // Explicit nulls, so every plan property is set for days with no
                                // plan and for invalid days.
                                syuanDataSet.SetPropertyValue("YOTEI_NAIYO_" + no, null);

                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_CD_1_" + no, null);
                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_NAME_1_" + no, null);

                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_CD_2_" + no, null);
                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_NAME_2_" + no, null);

                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_CD_3_" + no, null);
                                syuanDataSet.SetPropertyValue("YOTEI_KYOKA_NAME_3_" + no, null);
                            }
                            // Same handling as the plan above, applied to the actual entry.
                            if (jisseki != null && !setting.InvalidNoOfWeek.Contains(i))
                            {
                                KyokaData kyokaDetail = null;
                                var kyokaList = new System.Collections.ArrayList();
                                syuanDataSet.SetPropertyValue("JISSEKI_NAIYO_" + no, jisseki.NAIYO);

                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_CD_1_" + no, jisseki.KYOKA_CD_1);
                                kyokaDetail = kyokaData.FirstOrDefault(q => q.KYOKA_CD == jisseki.KYOKA_CD_1);
                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_NAME_1_" + no, kyokaDetail != null ? kyokaDetail.KYOKA_NAME : null);
                                if (kyokaDetail != null)
                                {
                                    kyokaList.Add(kyokaDetail.KYOKA_NAME);
                                }

                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_CD_2_" + no, jisseki.KYOKA_CD_2);
                                kyokaDetail = kyokaData.FirstOrDefault(q => q.KYOKA_CD == jisseki.KYOKA_CD_2);
                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_NAME_2_" + no, kyokaDetail != null ? kyokaDetail.KYOKA_NAME : null);
                                if (kyokaDetail != null)
                                {
                                    kyokaList.Add(kyokaDetail.KYOKA_NAME);
                                }

                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_CD_3_" + no, jisseki.KYOKA_CD_3);
                                kyokaDetail = kyokaData.FirstOrDefault(q => q.KYOKA_CD == jisseki.KYOKA_CD_3);
                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_NAME_3_" + no, kyokaDetail != null ? kyokaDetail.KYOKA_NAME : null);
                                if (kyokaDetail != null)
                                {
                                    kyokaList.Add(kyokaDetail.KYOKA_NAME);
                                }

                                // Mixed mode rewrites the actual's NAME_1 in the same way as the
                                // plan's.
                                if (isMix)
                                {
                                    syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_NAME_1_" + no, string.Join("/", (string[])kyokaList.ToArray(typeof(string))));
                                }
                            }
                            else
                            {
                                syuanDataSet.SetPropertyValue("JISSEKI_NAIYO_" + no, null);

                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_CD_1_" + no, null);
                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_NAME_1_" + no, null);

                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_CD_2_" + no, null);
                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_NAME_2_" + no, null);

                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_CD_3_" + no, null);
                                syuanDataSet.SetPropertyValue("JISSEKI_KYOKA_NAME_3_" + no, null);
                            }
                            // The day-off flag is copied from the day row with the same day
                            // number. It is false when no day row is given.
                            bool result = false;
                            if (gridDataOfYotei != null)
                            {
                                result = (bool)gridDataOfYotei.GetPropertyValue("KYUJITU_FLG_" + no);
                            }
                            syuanDataSet.SetPropertyValue("KYUJITU_FLG_" + no, result);
                        }
                        // Rows are added in ORDERNO order. GetExcelData and GetDefaultPrintData
                        // rely on this order.
                        dataSource.Add(syuanDataSet);
                    }
                }
                catch (SqlCeException sqlExc)
                {
                    // Same retry rule as above. A retry discards every row built so far.
                    if (sqlExc.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref cnt, ref sleepTime))
                        {
                            continue;
                        }
                        if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }
                break;
            }
            return dataSource;
        }

        /// <summary>
        /// 授業数用の DataTable を生成して返します。
        /// </summary>
        /// <param name="data">データ行のリスト</param>
        /// <param name="setting">現在の設定値</param>
        /// <returns>DataTable</returns>
        public DataTable CreateGridFormatOfJisuuByLayout(List<JisuuDataEachOfKyoka> data, CurrentSettingValues setting)
        {
            var dt = new DataTable();
            // The default layout copies the lesson-count rows as they are. Rows are count types
            // and columns are subject slots.
            if (setting.SYUAN_LAYOUT_MODE == SYUAN_LAYOUT_TYPE.DEFAULT)//すでに取得済みの授業数一覧から、縦方向にレイアウトするための加工
            {
                dt.Columns.Add("KOUMOKU", typeof(string));
                dt.Columns.Add("ORDER_NO", typeof(int));
                // There are 40 fixed slot pairs: a display string and an integer value. Slot 99
                // holds the display string for the total.
                for (int i = 0; i < 40; i++)
                {
                    var key = (i + 1).ToString();
                    dt.Columns.Add("KYOKA_JISUU_" + key, typeof(string));
                    dt.Columns.Add("KYOKA_VALUE_" + key, typeof(int));
                }
                dt.Columns.Add("KYOKA_JISUU_99", typeof(string));
                var gridSource = data.ToList();
                foreach (var item in gridSource)
                {
                    DataRow row = dt.NewRow();
                    row["KOUMOKU"] = item.KOUMOKU;
                    row["ORDER_NO"] = item.ORDER_NO;
                    // Each item must expose KYOKA_JISUU_1..40 and KYOKA_VALUE_1..40, because
                    // values are read by property name.
                    for (int i = 0; i < 40; i++)
                    {
                        var key = (i + 1).ToString();
                        row["KYOKA_JISUU_" + key] = item.GetPropertyValue("KYOKA_JISUU_" + key);
                        row["KYOKA_VALUE_" + key] = item.GetPropertyValue("KYOKA_VALUE_" + key);
                    }
                    row["KYOKA_JISUU_99"] = item.GetPropertyValue("KYOKA_JISUU_99");
                    dt.Rows.Add(row);
                }
            }
            else
            {
                // The type list is fetched for the month of the week's first date, so a week that
                // crosses into a new month uses the earlier month. WeekDateList must not be empty.
                DateTime start = setting.WeekDateList[0];
                var month = start.Month.ToString();
                // Types flagged as actuals are kept only when actuals are shown.
                List<JisuuData> jisuuData = setting.IsDispJisseki == BOOL_YES_NO.YES ? GetJisuuItemData(month, setting) : GetJisuuItemData(month, setting).Where(q => q.IS_JISSEKI == false).ToList();
                // TYPE_CD 4 is dropped unless the monthly cumulative setting is YES.
                jisuuData = setting.IsDispTukiRuikei == BOOL_YES_NO.YES ? jisuuData : jisuuData.Where(q => q.TYPE_CD != 4).ToList();
                dt.Columns.Add("KYOKA_CD", typeof(int));
                dt.Columns.Add("KYOKA_NAME", typeof(string));
                // The layout is turned around here: one column pair per count type, named by
                // TYPE_CD, and one row per subject.
                foreach (var item in jisuuData.ToList()) //授業数種別マスター
                {
                    string code = item.TYPE_CD.ToString();
                    dt.Columns.Add("KYOKA_JISUU_" + code, typeof(string));
                    dt.Columns.Add("KYOKA_VALUE_" + code, typeof(int));
                }
                dt.Columns.Add("KYOKA_JISUU_99", typeof(string));
                var gridSource02 = setting.KyokaSumList.ToList();
                // One row per summed subject, in KyokaSumList order.
                foreach (var item in gridSource02)
                {
                    DataRow row = dt.NewRow();
                    row["KYOKA_CD"] = item.KYOKA_CD;
                    row["KYOKA_NAME"] = item.KYOKA_NAME;
                    foreach (var jisuu in jisuuData.ToList())
                    {
                        string strType = jisuu.TYPE_CD.ToString();
                        // The source row for a type is the row whose ORDER_NO equals TYPE_CD. For
                        // example, with TYPE_CD 2 and subject code 5, KYOKA_JISUU_5 of the row
                        // with ORDER_NO 2 goes into column KYOKA_JISUU_2.
                        JisuuDataEachOfKyoka jisuuData2 = data.FirstOrDefault(q => q.ORDER_NO == jisuu.TYPE_CD);
                        if (jisuuData2 != null)
                        {
                            string key = item.KYOKA_CD.ToString();
                            row["KYOKA_JISUU_" + strType] = jisuuData2.GetPropertyValue("KYOKA_JISUU_" + key);
                            row["KYOKA_VALUE_" + strType] = jisuuData2.GetPropertyValue("KYOKA_VALUE_" + key);
                        }
                        else
                        {
                            // When no row matches the type, the cell shows zero.
                            row["KYOKA_JISUU_" + strType] = "0";
                            row["KYOKA_VALUE_" + strType] = 0;
                        }
                    }
                    dt.Rows.Add(row);
                }

                // The total row uses subject code 99 and reads each type's KYOKA_JISUU_99. Only
                // its KYOKA_JISUU columns are filled, so its KYOKA_VALUE cells stay DBNull.
                DataRow totalRow = dt.NewRow();
                totalRow["KYOKA_CD"] = 99;
                totalRow["KYOKA_NAME"] = "合計";

                foreach (var jisuu in jisuuData.ToList()) //授業数種別マスター
                {
                    string strType = jisuu.TYPE_CD.ToString();
                    JisuuDataEachOfKyoka jisuuData2 = data.FirstOrDefault(q => q.ORDER_NO == jisuu.TYPE_CD);
                    if (jisuuData2 != null)
                    {
                        totalRow["KYOKA_JISUU_" + strType] = jisuuData2.GetPropertyValue("KYOKA_JISUU_99");
                    }
                    else
                    {
                        totalRow["KYOKA_JISUU_" + strType] = "0";
                    }
                }
                dt.Rows.Add(totalRow);
            }
            return dt;
        }

        /// <summary>
        /// 週報Excelに書き出すデータ（テンプレートの項目キーを列とする１行）を返します。
        /// </summary>
        /// <param name="schemaData">テンプレートの項目キー</param>
        /// <param name="gridDataOfYotei">週の行事予定</param>
        /// <param name="gridDataOfSyuan">週案データ</param>
        /// <param name="gridDataOfJisuu">時数データ</param>
        /// <param name="noteData">備考データ</param>
        /// <param name="setting">現在の設定値</param>
        /// <returns>DataTable</returns>
        public DataTable GetExcelData(List<ExcelPlotData> schemaData, GridDataOfYotei gridDataOfYotei, List<GridDataOfSyuan> gridDataOfSyuan,
            List<JisuuDataEachOfKyoka> gridDataOfJisuu, List<NoteData> noteData, CurrentSettingValues setting)
        {
            // Every template key becomes a string column. A key that appears more than once is
            // added only once.
            var dt = new DataTable();
            foreach (ExcelPlotData item in schemaData.ToList())
            {
                if (!IsExistColumName(dt, item.DATA_COLUMN_KEY))
                {
                    dt.Columns.Add(item.DATA_COLUMN_KEY, typeof(string));
                }
            }

            // The whole week goes into this single row. Every value passes through SetData with
            // the same row by ref.
            DataRow row = dt.NewRow();
            SetData<string>("SYUAN_TEXT", setting.TextOfSelectedWeek, dt, ref row);
            string[] keys = { "YOTEI", "JISSEKI" };
            string[] names = { "予定", "実績" };
            for (int d = 1; d <= 7; d++)
            {
                string no = d.ToString();
                // Formats each date as month, day and abbreviated weekday, using the current
                // culture for the weekday. YOTEI_DATE_d must hold a DateTime, or the unboxing cast
                // throws.
                SetData<string>("WEEK_DAY_" + no, ((DateTime)gridDataOfYotei.GetPropertyValue("YOTEI_DATE_" + no)).ToString("M月d日（ddd）"), dt, ref row);
                SetData<string>("GYOJI_NAIYO_" + no, gridDataOfYotei.GetPropertyValue("NAIYO_" + no).ToNullOrString(true), dt, ref row);
            }

            // r is the 1-based position in gridDataOfSyuan, so report keys follow the row order
            // from GetGridDataOfSyuan, not JIGEN_CD.
            for (int r = 1; r <= gridDataOfSyuan.Count; r++)
            {
                GridDataOfSyuan syuan = gridDataOfSyuan[r - 1];
                SetData<string>("JIGEN_NAME_" + r, syuan.JIGEN_NAME.ToNullOrString(true).Trim(), dt, ref row);
                for (int y = 0; y < keys.Length; y++)
                {
                    // Writes the row label 予定 or 実績 for period r, e.g. YOTEI_ITEM_2 and
                    // JISSEKI_ITEM_2.
                    SetData<string>(string.Format("{0}_ITEM_{1}", keys[y], r), names[y], dt, ref row);
                    for (int d = 1; d <= 7; d++)
                    {
                        // The report key puts the period before the day. For example, r = 2, d = 3
                        // writes YOTEI_NAIYO_2_3 from the property YOTEI_NAIYO_3.
                        SetData<string>(string.Format("{0}_NAIYO_{1}_{2}", keys[y], r, d), syuan.GetPropertyValue(string.Format("{0}_NAIYO_{1}", keys[y], d)).ToNullOrString(true), dt, ref row);
                        for (int k = 1; k <= 3; k++)
                        {
                            // The index order differs between source and target. For example, r =
                            // 2, k = 1, d = 3 writes YOTEI_KYOKA_2_1_3 from the property
                            // YOTEI_KYOKA_NAME_1_3.
                            SetData<string>(string.Format("{0}_KYOKA_{1}_{2}_{3}", keys[y], r, k, d), syuan.GetPropertyValue(string.Format("{0}_KYOKA_NAME_{1}_{2}", keys[y], k, d)).ToNullOrString(true), dt, ref row);
                        }
                    }
                }
            }

            SetData<string>("NOTE_ITEM", "備考", dt, ref row);
            // Only the first note is exported. With no notes, an empty string is written.
            SetData<string>("NOTE_NAIYO", noteData.Count > 0 ? noteData[0].NAIYO.ToNullOrString(true) : "", dt, ref row);

            // Count types are ordered by ORDER_NO, and t is their 1-based position in that order.
            List<JisuuDataEachOfKyoka> jisuuList = gridDataOfJisuu.OrderBy(o => o.ORDER_NO).ToList();
            for (int t = 1; t <= jisuuList.Count; t++)
            {
                SetData<string>("JISSEKI_COUNT_ITEM_" + t, jisuuList[t - 1].KOUMOKU, dt, ref row);
            }
            // 集計教科は並び順の番号（1～）で書き出す
            for (int n = 1; n <= setting.KyokaSumList.Count; n++)
            {
                // n is the subject's position in KyokaSumList, not its code. For example, if the
                // second entry has code 7, its header goes to HEAD_KYOKA_JISUU_2.
                KyokaData kyoka = setting.KyokaSumList[n - 1];
                SetData<string>("HEAD_KYOKA_JISUU_" + n, kyoka.KYOKA_NAME.ToNullOrString(true), dt, ref row);
                for (int t = 1; t <= jisuuList.Count; t++)
                {
                    // Reads the t-th count row's column for the subject's code and writes it by
                    // position. For example, t = 1 with the code-7 subject in position 2 writes
                    // KYOKA_JISUU_1_2 from KYOKA_JISUU_7.
                    SetData<string>(string.Format("KYOKA_JISUU_{0}_{1}", t, n), jisuuList[t - 1].GetPropertyValue("KYOKA_JISUU_" + kyoka.KYOKA_CD).ToNullOrString(true), dt, ref row);
                }
            }

            // The table always holds exactly one row.
            dt.Rows.Add(row);
            return dt;
        }

        /// <summary>
        /// 週案簿の印刷データ（時限ごとに１行）を返します。
        /// </summary>
        /// <param name="gridDataOfYotei">週の行事予定</param>
        /// <param name="gridDataOfSyuan">週案データ</param>
        /// <param name="gridDataOfJisuu">時数データ</param>
        /// <param name="noteData">備考データ</param>
        /// <param name="setting">現在の設定値</param>
        /// <returns>DataTable</returns>
        public DataTable GetDefaultPrintData(GridDataOfYotei gridDataOfYotei, List<GridDataOfSyuan> gridDataOfSyuan,
            List<JisuuDataEachOfKyoka> gridDataOfJisuu, List<NoteData> noteData, CurrentSettingValues setting)
        {
            var dt = new DataTable();
            // The table has 57 columns: one label column plus 2 kinds × 7 days × (1 text + 3
            // subject names).
            dt.Columns.Add("JIGEN_NAME", typeof(string));
            foreach (string key in new[] { "YOTEI", "JISSEKI" })
            {
                for (int d = 1; d <= 7; d++)
                {
                    // Column names match the property names that GetGridDataOfSyuan sets, which
                    // lets the copy below work by name.
                    dt.Columns.Add(string.Format("{0}_NAIYO_{1}", key, d), typeof(string));
                    for (int k = 1; k <= 3; k++)
                    {
                        dt.Columns.Add(string.Format("{0}_KYOKA_NAME_{1}_{2}", key, k, d), typeof(string));
                    }
                }
            }

            // One print row per period, in the same order as gridDataOfSyuan.
            foreach (GridDataOfSyuan syuan in gridDataOfSyuan.ToList())
            {
                DataRow row = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    // Every cell, including JIGEN_NAME, is copied from the property with the same
                    // name as its column.
                    row[col] = syuan.GetPropertyValue(col.ColumnName).ToNullOrString(true);
                }
                // Overwrites the label with a trimmed copy, as in the Excel export.
                row["JIGEN_NAME"] = syuan.JIGEN_NAME.ToNullOrString(true).Trim();
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
