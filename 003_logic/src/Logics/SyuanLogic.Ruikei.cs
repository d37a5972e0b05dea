/*
 * Builds the summary rows of per-subject hour totals for the weekly plan grid: the
 * plan-versus-actual difference, the running total, the remaining count, and the base totals that
 * the running total is built on. Each row is a JisuuDataEachOfKyoka whose columns KYOKA_VALUE_1 to
 * KYOKA_VALUE_40 hold integers and whose KYOKA_JISUU_1 to KYOKA_JISUU_40 hold display strings,
 * read and written by property name. Rows are found in the grid list by ORDER_NO: 1 is the plan
 * row, 2 the actual row, 5 the running total and 6 the result row. GetJisuuOfRuikeiBase or
 * GetJisuuOfTukiRuikeiBase must run first, because GetJisuuOfRuikei and GetJisuuOfTukiRuikei add
 * the selected week's plan onto the base row they return.
 */
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 週予定用ロジック
    /// </summary>
    public partial class SyuanLogic : SyuanBaseLogic
    {
        /// <summary>
        /// 予実差分
        /// </summary>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuDiffOfYoteiAndJisseki(List<JisuuDataEachOfKyoka> gridDataOfJisuu)
        {
            // The result row starts empty; if a step inside the try throws, the row is returned
            // with only the columns set before the exception.
            var returnResult = new JisuuDataEachOfKyoka();

            try
            {
                returnResult.KOUMOKU = "予実差分";
                returnResult.ORDER_NO = 3;
                returnResult.TYPE_CD = (int)SYUAN_DISP_JISUU_TYPE.SABUN;

                // The plan row is the grid row with ORDER_NO 1 and the actual row is the one with
                // ORDER_NO 2; the first match wins if a number repeats.
                var baseJisuuOfYotei = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 1);
                var baseJisuuOfJisseki = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 2);
                int jisuuSum = 0;
                // Columns are numbered 1 to 40, and every pass writes both the integer column and
                // its display-string twin for that number.
                for (int i = 1; i <= 40; i++)
                {
                    string propKyokaValueName = "KYOKA_VALUE_" + i.ToString();
                    string propKyokaJisuuName = "KYOKA_JISUU_" + i.ToString();

                    int yoteiValue = (int)baseJisuuOfYotei.GetPropertyValue(propKyokaValueName);
                    int jissekiValue = (int)baseJisuuOfJisseki.GetPropertyValue(propKyokaValueName);
                    // Actual minus plan, so a positive value means more hours were taken than
                    // planned; for example actual 5 and plan 3 give 2, and actual 3 and plan 5
                    // give -2.
                    int diffValue = jissekiValue - yoteiValue;

                    jisuuSum += diffValue;

                    returnResult.SetPropertyValue(propKyokaValueName, diffValue);

                    // Only non-zero values go through GetJisuuToBunsu; a zero is written directly
                    // as the string "0".
                    if (diffValue != 0)
                    {
                        returnResult.SetPropertyValue(propKyokaJisuuName, GetJisuuToBunsu(diffValue));
                    }
                    else
                    {
                        returnResult.SetPropertyValue(propKyokaJisuuName, "0");
                    }
                }

                // Column 99 gets a display string for the sum of all 40 differences;
                // KYOKA_VALUE_99 is not set on this row.
                returnResult.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(jisuuSum));
            }
            catch
            {
                // エラーは握りつぶし
            }

            return returnResult;
        }


        /// <summary>
        /// 累計
        /// </summary>
        /// <param name="ruikeiBase"></param>
        /// <param name="gridDataOfJisuu"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfRuikei(JisuuDataEachOfKyoka ruikeiBase, List<JisuuDataEachOfKyoka> gridDataOfJisuu, CurrentSettingValues setting)
        {
            // Returned as-is, with whatever was filled so far, when anything in the try throws.
            var returnResult = new JisuuDataEachOfKyoka();

            try
            {
                // The month shown in the label comes from the first date of WeekDateList when that
                // list is present, and from TukiCd otherwise.
                var month = setting.WeekDateList == null 
                    ? setting.TukiCd.ToString() 
                    : setting.WeekDateList[0].Month.ToString();

                // The label depends on the term code and the month setting: the doukan term code
                // gives the yearly label; otherwise IsDispTukiRuikei YES gives the month label
                // (for example "4月累計" when the first week date is in April), and anything else
                // gives the term label.
                returnResult.KOUMOKU = setting.GakkiCd == (int)EDatas.eGakki.doukan
                    ? "年間累計"
                    : setting.IsDispTukiRuikei == BOOL_YES_NO.YES
                        ? string.Format("{0}月累計", month)
                        : "学期累計";
                returnResult.ORDER_NO = 5;
                returnResult.TYPE_CD = (int)SYUAN_DISP_JISUU_TYPE.RUIKEI;

                var baseJisuuOfYotei = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 1);
                int jisuuSum = 0;
                for (int i = 1; i <= 40; i++)
                {
                    string propKyokaValueName = "KYOKA_VALUE_" + i.ToString();
                    string propKyokaJisuuName = "KYOKA_JISUU_" + i.ToString();

                    int valueOfYotei = (int)baseJisuuOfYotei.GetPropertyValue(propKyokaValueName);
                    int valueOfBase = (int)ruikeiBase.GetPropertyValue(propKyokaValueName);
                    // Running total = base total for all other dates + this week's plan; for
                    // example a base of 12 and a weekly plan of 3 give 15 for that column.
                    int jisuuOfRuikei = valueOfBase + valueOfYotei;

                    jisuuSum += jisuuOfRuikei;

                    returnResult.SetPropertyValue(propKyokaValueName, jisuuOfRuikei);

                    if (jisuuOfRuikei != 0)
                    {
                        returnResult.SetPropertyValue(propKyokaJisuuName, GetJisuuToBunsu(jisuuOfRuikei));
                    }
                    else
                    {
                        returnResult.SetPropertyValue(propKyokaJisuuName, "0");
                    }
                }

                // Only the display string of column 99 is written here; its integer column is left
                // unset.
                returnResult.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(jisuuSum));
            }
            catch
            {
                // エラーは握りつぶし
            }

            return returnResult;
        }

        /// <summary>
        /// 月累計
        /// </summary>
        /// <param name="ruikeiBase"></param>
        /// <param name="jisuuOfYotei"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfTukiRuikei(JisuuDataEachOfKyoka ruikeiBase, JisuuDataEachOfKyoka jisuuOfYotei, CurrentSettingValues setting)
        {
            // Same shape as GetJisuuOfRuikei, but the plan row is passed in directly rather than
            // looked up by ORDER_NO, and the label is always the monthly one.
            var returnResult = new JisuuDataEachOfKyoka();

            try
            {

                // WeekDateList is required here; if it is null or empty the exception is caught
                // and an unlabelled row is returned.
                var month = setting.WeekDateList[0].Month.ToString();

                returnResult.KOUMOKU = string.Format("{0}月累計", month);
                returnResult.ORDER_NO = 5;
                returnResult.TYPE_CD = (int)SYUAN_DISP_JISUU_TYPE.RUIKEI;


                int jisuuSum = 0;
                for (int i = 1; i <= 40; i++)
                {
                    string propKyokaValueName = "KYOKA_VALUE_" + i.ToString();
                    string propKyokaJisuuName = "KYOKA_JISUU_" + i.ToString();

                    int valueOfYotei = (int)jisuuOfYotei.GetPropertyValue(propKyokaValueName);
                    int valueOfBase = (int)ruikeiBase.GetPropertyValue(propKyokaValueName);
                    // Monthly base for the other dates of the month plus the selected week's plan
                    // value for the same column.
                    int jisuuOfRuikei = valueOfBase + valueOfYotei;

                    jisuuSum += jisuuOfRuikei;

                    returnResult.SetPropertyValue(propKyokaValueName, jisuuOfRuikei);

                    if (jisuuOfRuikei != 0)
                    {
                        returnResult.SetPropertyValue(propKyokaJisuuName, GetJisuuToBunsu(jisuuOfRuikei));
                    }
                    else
                    {
                        returnResult.SetPropertyValue(propKyokaJisuuName, "0");
                    }
                }

                returnResult.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(jisuuSum));
            }
            catch
            {
                // エラーは握りつぶし
            }

            return returnResult;
        }

        /// <summary>
        /// 残数
        /// </summary>
        /// <param name="gridDataOfJisuu"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfZansuu(List<JisuuDataEachOfKyoka> gridDataOfJisuu, CurrentSettingValues setting)
        {
            // Filled step by step, so a failure leaves a partly filled row rather than throwing to
            // the caller.
            var returnResult = new JisuuDataEachOfKyoka();

            try
            {
                // The label follows the same rule as GetJisuuOfRuikei: yearly for the doukan term,
                // monthly when IsDispTukiRuikei is YES, and term otherwise.
                returnResult.KOUMOKU = setting.GakkiCd == (int)EDatas.eGakki.doukan
                    ? "年間残数"
                    : setting.IsDispTukiRuikei == BOOL_YES_NO.YES ? "月残数" : "学期残数";
                returnResult.ORDER_NO = 7;
                returnResult.TYPE_CD = (int)SYUAN_DISP_JISUU_TYPE.ZANSUU;

                // The running-total row (ORDER_NO 5) is the premise, and the ORDER_NO 6 row is the
                // result it is subtracted from.
                var premiseJisuu = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 5);
                var resultJisuu = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 6);


                int jisuuSum = 0;
                for (int i = 1; i <= 40; i++)
                {
                    string propKyokaValueName = "KYOKA_VALUE_" + i.ToString();
                    string propKyokaJisuuName = "KYOKA_JISUU_" + i.ToString();

                    int valueOfPremise = (int)premiseJisuu.GetPropertyValue(propKyokaValueName);
                    int valueOfResult = (int)resultJisuu.GetPropertyValue(propKyokaValueName);
                    // Remaining = result - running total; for example a result of 35 and a running
                    // total of 30 leave 5, and a negative value means the running total is higher.
                    int jisuuOfZansu = valueOfResult - valueOfPremise;

                    jisuuSum += jisuuOfZansu;

                    // 累計結果 - 累計前提
                    returnResult.SetPropertyValue(propKyokaValueName, jisuuOfZansu);

                    if (jisuuOfZansu != 0)
                    {
                        returnResult.SetPropertyValue(propKyokaJisuuName, GetJisuuToBunsu(jisuuOfZansu));
                    }
                    else
                    {
                        returnResult.SetPropertyValue(propKyokaJisuuName, "0");
                    }
                }

                // As in the other derived rows, column 99 holds only the display string of the
                // summed remainders.
                returnResult.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(jisuuSum));
            }
            catch
            {
                // エラーは握りつぶし
            }

            return returnResult;
        }

        /// <summary>
        /// 累計基本データ
        /// </summary>
        /// <param name="syuanData"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="gakkiStartEndData"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfRuikeiBase(List<SyuanData> syuanData, List<SyuanWeekData> syuanWeekList, List<GakkiStartEndData> gakkiStartEndData, CurrentSettingValues setting)
        {
            // The wait interval and the trial count are declared outside the retry loop so that
            // Util.ShareLockAndThreadSleep can carry them from one attempt to the next through
            // ref.
            int shareLockWaitIntervalMsec = 0;
            int shareLockCntOfTrial = 0;

            var returnResult = new JisuuDataEachOfKyoka();

            // Each pass rebuilds the row from scratch; a pass ends with break unless a retry is
            // chosen in the catch block.
            while (true)
            {
                returnResult = new JisuuDataEachOfKyoka();

                // スレッド間排他の精査
                var weekStartDate = syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE;
                // The selected week is taken from syuanWeekList at SelectedIndexOfWeekList; its
                // dates are left out of the base total further down.
                var weekEndDate = syuanWeekList[setting.SelectedIndexOfWeekList].END_DATE;

                try
                {
                    returnResult.KOUMOKU = "累計基本";
                    returnResult.ORDER_NO = 9;
                    // Every column starts at 0 and "0", so subjects with no matching records still
                    // show zero; only the integer columns are raised later, and the string columns
                    // stay "0".
                    for (int i = 1; i <= 40; i++)
                    {
                        string propKyokaValueName = "KYOKA_VALUE_" + i.ToString();
                        string propKyokaJisuuName = "KYOKA_JISUU_" + i.ToString();

                        returnResult.SetPropertyValue(propKyokaValueName, 0);
                        returnResult.SetPropertyValue(propKyokaJisuuName, "0");
                    }

                    returnResult.SetPropertyValue("KYOKA_VALUE_99", 0);
                    returnResult.SetPropertyValue("KYOKA_JISUU_99", "0");


                    // GetListGakkiCode gives the term codes to cover for this term system and
                    // selected term; records are collected term by term in that order.
                    int[] listGakkiCd = GetListGakkiCode(setting.GakkiseiCd, setting.GakkiCd);

                    List<SyuanData> selectedSyuanData = new List<SyuanData>();

                    foreach (var gakkiCd in listGakkiCd.ToList())
                    {
                        var gakkiData = gakkiStartEndData.FirstOrDefault(q => q.GAKKI_CD == gakkiCd);

                        var startDate = gakkiData.START_DATE;
                        // Each term's range runs from its start to its own end or the selected
                        // week's end, whichever is earlier, so no dates after the selected week
                        // are counted.
                        var endDate = gakkiData.END_DATE <= weekEndDate ? gakkiData.END_DATE : weekEndDate;

                        // Only plan records (YOTEI) on days without KYUJITU_FLG count toward the
                        // base.
                        List<SyuanData> resultList = syuanData.Where(q =>
                            q.SYUAN_DATE >= startDate
                            && q.SYUAN_DATE <= endDate
                            && q.YOTEI_OR_JISSEKI == (int)YOTEI_OR_JISSEKI.YOTEI
                            && !q.KYUJITU_FLG).ToList();

                        foreach (var item in resultList.ToList())
                        {
                            // Records are added as deep copies, so the filtering below works on
                            // copies instead of the caller's objects.
                            selectedSyuanData.Add(item.DeepCopy());
                        }

                        // With more than one term code, the loop stops at the first term that
                        // reaches the selected week, because any later terms start after it.
                        if (listGakkiCd.Count() > 1
                            && gakkiData.END_DATE >= weekEndDate)
                        {
                            break;
                        }
                    }

                    // For term system GAKKI_TYPE_2 only, records falling inside the huyuyasumi and
                    // haruyasumi ranges are removed, when those ranges are present in
                    // gakkiStartEndData; both range ends are inclusive.
                    if (setting.GakkiseiCd == (int)GAKKISEI_TYPE.GAKKI_TYPE_2)
                    {
                        var holidayData = gakkiStartEndData.FirstOrDefault(q => q.GAKKI_CD == (int)EDatas.eGakki.huyuyasumi);
                        if (holidayData != null)
                        {
                            DateTime holidayStartDate = holidayData.START_DATE;
                            DateTime holidayEndDate = holidayData.END_DATE;

                            selectedSyuanData = selectedSyuanData.Where(q =>
                                q.SYUAN_DATE < holidayStartDate
                                || q.SYUAN_DATE > holidayEndDate).ToList();
                        }

                        holidayData = gakkiStartEndData.FirstOrDefault(q => q.GAKKI_CD == (int)EDatas.eGakki.haruyasumi);
                        if (holidayData != null)
                        {
                            DateTime holidayStartDate = holidayData.START_DATE;
                            DateTime holidayEndDate = holidayData.END_DATE;

                            selectedSyuanData = selectedSyuanData.Where(q =>
                                q.SYUAN_DATE < holidayStartDate
                                || q.SYUAN_DATE > holidayEndDate).ToList();
                        }
                    }



                    // スレッド間排他処理
                    List<SyuanData> resultDataList = selectedSyuanData.Where(q => q.SYUAN_DATE < weekStartDate || q.SYUAN_DATE> weekEndDate).ToList();

                    // Records from the selected week are excluded, so this base covers only the
                    // other dates of the period, and GetJisuuOfRuikei adds the week's own plan on
                    // top.
                    if (resultDataList != null)
                    {
                        int? allSum = 0;
                        foreach (var itm in resultDataList.ToList())
                        {
                            // 単位
                            int? unit = GetUnitOfJisuu(itm);

                            // Records for which GetUnitOfJisuu returns null add nothing to any
                            // column.
                            if (unit != null)
                            {
                                // A record can carry up to three subject codes, KYOKA_CD_1 to
                                // KYOKA_CD_3, and its unit is added once for each non-null code.
                                for (int i = 1; i <= 3; i++)
                                {
                                    var str = i.ToString();
                                    int? kyokaCd = (int?)itm.GetPropertyValue("KYOKA_CD_" + str);

                                    if (kyokaCd != null)
                                    {
                                        // The record's subject code is mapped to the KYOKA_CD of
                                        // the first KyokaSumList entry whose KYOKA_SUM_CD_LIST
                                        // contains it, and that KYOKA_CD picks the column; for
                                        // example, a unit of 2 with codes in slots 1 and 3 that
                                        // map to columns 4 and 7 adds 2 to each column and 4 to
                                        // allSum.
                                        kyokaCd = setting.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;
                                        int getVal = (int)returnResult.GetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString());

                                        getVal += unit.Value;
                                        allSum += unit.Value;

                                        returnResult.SetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString(), getVal);
                                    }
                                }
                            }
                        }

                        // KYOKA_VALUE_99 holds the grand total of every unit that was added,
                        // counted once for each subject slot.
                        returnResult.SetPropertyValue("KYOKA_VALUE_99", allSum);
                    }
                }
                catch(SqlCeException ex)
                {
                    // Only a SqlCeException with native error 25035 leads to a retry; any other
                    // SqlCeException ends the loop with the row as far as it was filled, and other
                    // exception types are not caught here.
                    if (ex.NativeError == 25035)
                    {
                        // Util.ShareLockAndThreadSleep decides, from the carried counters, whether
                        // to retry at once; if it says no, Util.RetryMessage decides, and a false
                        // answer from both falls through to break.
                        if (Util.ShareLockAndThreadSleep(ref shareLockCntOfTrial, ref shareLockWaitIntervalMsec))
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

            return returnResult;
        }

        /// <summary>
        /// 月累計基本データ
        /// </summary>
        /// <param name="syuanData"></param>
        /// <param name="syuanWeekList"></param>
        /// <param name="gakkiStartEndData"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfTukiRuikeiBase(List<SyuanData> syuanData, List<SyuanWeekData> syuanWeekList, List<GakkiStartEndData> gakkiStartEndData, CurrentSettingValues setting)
        {
            // Same retry counters and retry flow as GetJisuuOfRuikeiBase, carried across passes by
            // ref.
            int shareLockWaitIntervalMsec = 0;
            int shareLockCntOfTrial = 0;

            var returnResult = new JisuuDataEachOfKyoka();
            List<SyuanData> selectedSyuanData;

            while (true)
            {
                returnResult = new JisuuDataEachOfKyoka();

                var weekStartDate = syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE;
                var weekEndDate = syuanWeekList[setting.SelectedIndexOfWeekList].END_DATE;

                // The monthly range runs from the first day to the last day of the month that
                // contains the selected week's start date; DaysInMonth handles month length and
                // leap years, so a week starting on the 29th of a 30-day month gives the 1st to
                // the 30th.
                var startDate = new DateTime(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE.Year,
                    syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE.Month, 1);

                var endDate = new DateTime(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE.Year,
                                   syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE.Month,
                                   DateTime.DaysInMonth(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE.Year,
                                   syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE.Month));

                try
                {

                    returnResult.KOUMOKU = "累計基本";
                    returnResult.ORDER_NO = 9;
                    // Columns start at zeros so that subjects with no records in the month still
                    // show 0; only the integer columns change afterwards.
                    for (int i = 1; i <= 40; i++)
                    {
                        string propKyokaValueName = "KYOKA_VALUE_" + i.ToString();
                        string propKyokaJisuuName = "KYOKA_JISUU_" + i.ToString();

                        returnResult.SetPropertyValue(propKyokaValueName, 0);
                        returnResult.SetPropertyValue(propKyokaJisuuName, "0");
                    }

                    returnResult.SetPropertyValue("KYOKA_VALUE_99", 0);
                    returnResult.SetPropertyValue("KYOKA_JISUU_99", "0");

                    selectedSyuanData = new List<SyuanData>();

                    // スレッド間排他対応
                    List<SyuanData> resultSyuanData = syuanData.Where(q => q.SYUAN_DATE >= startDate
                       && q.SYUAN_DATE <= endDate
                       && q.YOTEI_OR_JISSEKI == (int)YOTEI_OR_JISSEKI.YOTEI
                       && !q.KYUJITU_FLG).ToList();

                    // The selected week's own dates are dropped, so days of the week that fall in
                    // the next month are outside the total either way.
                    selectedSyuanData = resultSyuanData.Where(q => q.SYUAN_DATE < weekStartDate || q.SYUAN_DATE > weekEndDate).ToList();

                    if (selectedSyuanData != null)
                    {
                        int? allSum = 0;

                        foreach (var itm in selectedSyuanData.ToList())
                        {
                            // 単位
                            int? unit = GetUnitOfJisuu(itm);

                            if (unit != null)
                            {
                                // 該当日の教科の合計値
                                for (int i = 1; i <= 3; i++)
                                {
                                    var str = i.ToString();
                                    int? kyokaCd = (int?)itm.GetPropertyValue("KYOKA_CD_" + str);

                                    if (kyokaCd != null)
                                    {
                                        // Subject codes are mapped to summary columns through
                                        // KyokaSumList exactly as in GetJisuuOfRuikeiBase, and
                                        // each non-null slot adds the record's unit once.
                                        kyokaCd = setting.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;
                                        int getVal = (int)returnResult.GetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString());

                                        getVal += unit.Value;
                                        allSum += unit.Value;

                                        returnResult.SetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString(), getVal);
                                    }
                                }
                            }
                        }

                        // KYOKA_VALUE_99 receives the sum of all units added this month, apart
                        // from the selected week.
                        returnResult.SetPropertyValue("KYOKA_VALUE_99", allSum);
                    }

                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    // Native error 25035 retries the whole pass, including recomputing the date
                    // range; any other SqlCeException returns the partly filled row.
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref shareLockCntOfTrial, ref shareLockWaitIntervalMsec))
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
            return returnResult;
        }

    }
}
