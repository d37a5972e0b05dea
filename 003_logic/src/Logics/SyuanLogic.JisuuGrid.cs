/*
 * Builds the rows of the hour-count table per subject, in the order planned, actual, difference,
 * cumulative (yearly/term or monthly), standard and remaining, for display in a grid. Each row is
 * a JisuuDataEachOfKyoka whose per-subject values are set by property name: KYOKA_JISUU_{code}
 * holds the hour count as a string and KYOKA_VALUE_{code} holds that count times CELL_WIDTH. The
 * standard row is either loaded from JISUU_DAT, falling back to setting.JissuMasterList, or taken
 * from an already built list and rescaled. Later rows are computed from the list built so far, so
 * the order of the Add calls is part of the contract.
 */
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Enums = jalteVo.Data.Enums;

namespace jalteVo.Logic.Logics
{
    public partial class SyuanLogic : SyuanBaseLogic
    {
        #region メソッド

        /// <summary>
        /// 時数表の時数データの作成
        /// </summary>
        /// <param name="dc">Linq Database</param>
        /// <param name="syuanData">週案データ</param>
        /// <param name="ruikeiBase">累計计算参照base</param>
        /// <param name="tukiRuikeiBase">月累計計算参照base</param>
        /// <param name="setting">現在のセッティング値</param>
        /// <returns>時数データリスト</returns>
        public List<JisuuDataEachOfKyoka> GetGridDataOfJisuu(TeacherDataContext dc, List<GridDataOfSyuan> syuanData, JisuuDataEachOfKyoka ruikeiBase, JisuuDataEachOfKyoka tukiRuikeiBase, CurrentSettingValues setting)
        {
            // Rows are appended in a fixed order because the difference, cumulative and remaining
            // helpers receive this partly built list and read the earlier rows from it.
            List<JisuuDataEachOfKyoka> result = new List<JisuuDataEachOfKyoka>();

            // Any exception is swallowed, so the caller gets only the rows added before the
            // failure and cannot tell the list is short.
            try
            {
                // 予定時数
                result.Add(this.GetJisuuOfYoteiOrJisseki(syuanData, Enums.YOTEI_OR_JISSEKI.YOTEI, setting));

                // 月予定時数
                JisuuDataEachOfKyoka jisuuOfTukiYotei = this.GetJisuuOfTukiYotei(syuanData, setting);

                // 実施時数
                result.Add(this.GetJisuuOfYoteiOrJisseki(syuanData, Enums.YOTEI_OR_JISSEKI.JISSEKI, setting));

                // 差引時数
                result.Add(this.GetJisuuDiffOfYoteiAndJisseki(result));

                // 累計or月累計時数
                if (setting.IsDispTukiRuikei == Enums.BOOL_YES_NO.YES && setting.GakkiCd != 9)
                {
                    // The monthly planned row is never added to the result; it only feeds the
                    // monthly cumulative row, which is used when monthly display is on and GakkiCd
                    // is not 9 (the value GetHyojyunJisuu labels as annual).
                    result.Add(this.GetJisuuOfTukiRuikei(tukiRuikeiBase, jisuuOfTukiYotei, setting));
                }
                else
                {
                    // Otherwise the cumulative row is derived from ruikeiBase and the rows already
                    // in result.
                    result.Add(this.GetJisuuOfRuikei(ruikeiBase, result, setting));
                }

                // 標準時数
                result.Add(this.GetHyojyunJisuu(dc, setting));

                // 残時数
                result.Add(this.GetJisuuOfZansuu(result, setting));
            }
            catch
            {
            }

            // On success the list holds six rows; the monthly planned row is not among them.
            return result;
        }

        /// <summary>
        /// 時数表の時数データの作成(標準時数用)
        /// </summary>
        /// <param name="syuanData">週案データ</param>
        /// <param name="orgGridDataOfJisuu">時数DBから生成した時数リスト</param>
        /// <param name="ruikeiBase">累計计算参照base</param>
        /// <param name="tukiRuikeiBase">月累計計算参照base</param>
        /// <param name="setting">現在のセッティング値</param>
        /// <returns>時数データリスト</returns>
        public List<JisuuDataEachOfKyoka> GetGridDataOfJisuuForHyojyun(List<GridDataOfSyuan> syuanData, List<JisuuDataEachOfKyoka> orgGridDataOfJisuu, JisuuDataEachOfKyoka ruikeiBase, JisuuDataEachOfKyoka tukiRuikeiBase, CurrentSettingValues setting)
        {
            List<JisuuDataEachOfKyoka> result = new List<JisuuDataEachOfKyoka>();

            // Same row sequence as GetGridDataOfJisuu, but the standard row is the ORDER_NO 6
            // entry of orgGridDataOfJisuu (the ORDER_NO that the database overload assigns), so no
            // database access is needed here.
            try
            {
                // 標準時数
                JisuuDataEachOfKyoka hyoujunJisuu = orgGridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 6);

                // 予定時数
                result.Add(this.GetJisuuOfYoteiOrJisseki(syuanData, Enums.YOTEI_OR_JISSEKI.YOTEI, setting));

                // 月予定時数
                JisuuDataEachOfKyoka jisuuOfTukiYotei = this.GetJisuuOfTukiYotei(syuanData, setting);

                // 実施時数
                result.Add(this.GetJisuuOfYoteiOrJisseki(syuanData, Enums.YOTEI_OR_JISSEKI.JISSEKI, setting));

                // 差引時数
                result.Add(this.GetJisuuDiffOfYoteiAndJisseki(result));

                // 累計or月累計時数
                if (setting.IsDispTukiRuikei == Enums.BOOL_YES_NO.YES && setting.GakkiCd != 9)
                {
                    // Monthly cumulative uses the monthly planned row computed above, under the
                    // same condition as in GetGridDataOfJisuu.
                    result.Add(this.GetJisuuOfTukiRuikei(tukiRuikeiBase, jisuuOfTukiYotei, setting));
                }
                else
                {
                    // Yearly or term cumulative, built from ruikeiBase and the rows in result.
                    result.Add(this.GetJisuuOfRuikei(ruikeiBase, result, setting));
                }

                // 標準時数
                result.Add(this.GetHyojyunJisuu(hyoujunJisuu, setting));

                // 残時数
                result.Add(this.GetJisuuOfZansuu(result, setting));
            }
            catch
            {
            }

            // If orgGridDataOfJisuu had no ORDER_NO 6 row, the standard entry added above is null
            // and the remaining row is built from a list containing that null.
            return result;
        }

        /// <summary>
        /// 時数表の時数データの作成(標準時数用)
        /// </summary>
        /// <param name="jisuuData">時数DBから生成した時数リスト</param>
        /// <param name="setting">現在のセッティング値</param>
        /// <returns>標準時数</returns>
        public JisuuDataEachOfKyoka GetHyojyunJisuu(JisuuDataEachOfKyoka jisuuData, CurrentSettingValues setting)
        {
            // Recomputes only the KYOKA_VALUE_ widths from the stored KYOKA_JISUU_ strings; the
            // object passed in is modified and returned, not copied.
            try
            {
                if (jisuuData != null)
                {
                    // Walks every subject in setting.KyokaList; a subject missing from jisuuData
                    // or holding a non-numeric string throws, and the empty catch then stops the
                    // loop with earlier subjects already updated.
                    foreach (KyokaData kyoka in setting.KyokaList.ToList())
                    {
                        string strKyokaCd = kyoka.KYOKA_CD.ToString();

                        // The string is parsed as a 16-bit integer, so "35" gives 35 and a value
                        // outside the Int16 range throws.
                        int? intCount = Convert.ToInt16(jisuuData.GetPropertyValue("KYOKA_JISUU_" + strKyokaCd).ToString());

                        if (intCount != null)
                        {
                            // Example: a stored count of 35 becomes a width of 35 × CELL_WIDTH.
                            jisuuData.SetPropertyValue("KYOKA_VALUE_" + strKyokaCd, intCount * CELL_WIDTH);
                        }
                    }
                }
            }
            catch
            {
            }

            // Returns the same instance, or null when null was passed in.
            return jisuuData;
        }

        /// <summary>
        /// 時数表の時数データの作成(標準時数用)
        /// </summary>
        /// <param name="dc">Linq Database</param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetHyojyunJisuu(TeacherDataContext dc, CurrentSettingValues setting)
        {
            // count and totalTime live outside the loop so the lock-wait helper can track attempts
            // and elapsed wait across retries.
            int count = 0;
            int totalTime = 0;

            JisuuDataEachOfKyoka result = null;

            // Retry loop: each pass rebuilds the row from scratch, and only a SqlCeException with
            // native error 25035 can cause another pass.
            while (true)
            {
                // A fresh object per pass discards values set by a pass that failed partway.
                result = new JisuuDataEachOfKyoka();
                // The label follows the same split used below: GakkiCd 9 gives the annual label,
                // otherwise monthly display gives the monthly label and the rest the term label.
                result.KOUMOKU = setting.GakkiCd == 9 ? "年間標準時数" : (setting.IsDispTukiRuikei == Enums.BOOL_YES_NO.YES ? "月標準時数" : "学期標準時数");
                result.ORDER_NO = 6;
                result.TYPE_CD = 6;

                // 初期値
                int selectedTukiCd = setting.IsDispTukiRuikei == Enums.BOOL_YES_NO.YES && setting.GakkiCd != 9 ? setting.WeekDateList[0].Month : 99;
                // selectedTukiCd is the month of the first date in WeekDateList in monthly mode,
                // else 99; selectedGakunenCd is the selected grade when SyuanMode is 1, else 9.
                // Both values are used as keys in the queries below.
                int selectedGakunenCd = setting.SyuanMode == 1 ? setting.GakunenCd : 9;

                try
                {
                    // Working list of detached JISUU_DAT objects; they are not attached to dc and
                    // are only used to gather per-subject hours.
                    List<JISUU_DAT> jisuuMaster = new List<JISUU_DAT>();

                    // Term or annual branch: standard hours are summed over every term code that
                    // GetListGakkiCode returns for the selected term system and term.
                    if ((setting.GakkiCd == 9 || setting.IsDispTukiRuikei == Enums.BOOL_YES_NO.NO))
                    {
                        // 年間または半年を選択した場合、選択した学期の標準時数(合計)を表示する
                        List<int> gakkiList = this.GetListGakkiCode(setting.GakkiseiCd, setting.GakkiCd).ToList();

                        // One database query per term code, reading only rows with TUKI_CD 99.
                        foreach (int gakkiCd in gakkiList.ToList())
                        {
                            List<JISUU_DAT> jisuuList = dc.JISUU_DAT.Where(q => q.GAKUNEN_CD == selectedGakunenCd && q.GAKKI_CD == gakkiCd && q.TUKI_CD == 99).ToList();

                            foreach (KyokaData kyoka in setting.KyokaList.OrderBy(o => o.KYOKA_CD).ToList())
                            {
                                // For each subject, a database row takes priority over the master
                                // list entry for the same grade, term and subject; if neither
                                // exists the subject contributes nothing for that term.
                                JISUU_DAT jisuu = jisuuList.FirstOrDefault(q => q.KYOKA_CD == kyoka.KYOKA_CD);

                                JisuuData masterData = setting.JissuMasterList.FirstOrDefault(q => q.GAKUNEN_CD == selectedGakunenCd && q.GAKKI_CD == gakkiCd && q.KYOKA_CD == kyoka.KYOKA_CD);

                                if (jisuu != null)
                                {
                                    // Copies the values into a new object so nothing loaded
                                    // through dc is modified.
                                    var dataNew = new JISUU_DAT();
                                    dataNew.GAKUNEN_CD = jisuu.GAKUNEN_CD;
                                    dataNew.GAKKI_CD = jisuu.GAKKI_CD;
                                    dataNew.TUKI_CD = 99;
                                    dataNew.KYOKA_CD = jisuu.KYOKA_CD;
                                    dataNew.JISUU = jisuu.JISUU;

                                    jisuuMaster.Add(dataNew);
                                }
                                else if (masterData != null)
                                {
                                    // Fallback copy from the in-memory master list, again forced
                                    // to TUKI_CD 99.
                                    var dataNew = new JISUU_DAT();
                                    dataNew.GAKUNEN_CD = masterData.GAKUNEN_CD;
                                    dataNew.GAKKI_CD = masterData.GAKKI_CD;
                                    dataNew.TUKI_CD = 99;
                                    dataNew.KYOKA_CD = masterData.KYOKA_CD;
                                    dataNew.JISUU = masterData.JISUU;

                                    jisuuMaster.Add(dataNew);
                                }
                            }
                        }

                        // 選択した学年のデータを表示するため、skyokaCdで纏めする
                        // JISUU_DATで纏めるには「KYOKA_CD」キー以外、値が同じではないため、anonymousTypeでで纏めます
                        var jisuuGroupingByGakunenKyokaCd = jisuuMaster.GroupBy(x => new { x.GAKUNEN_CD, x.KYOKA_CD }).Select(x => new { Cd1 = x.Key.GAKUNEN_CD, Cd2 = x.Key.KYOKA_CD, Cd3 = selectedTukiCd, JISUU = x.Sum(m => m.JISUU) });

                        // Every gathered entry already has the selected grade, so this test only
                        // checks whether anything was gathered at all.
                        var dateValueForSelectedGakunen = jisuuMaster.FirstOrDefault(q => q.GAKUNEN_CD == selectedGakunenCd);

                        int sumJisuu = 0;

                        // Example: a subject with 30 hours in term 1 and 35 in term 2 yields a
                        // grouped JISUU of 65; the same number is then written as "65" and as 65 ×
                        // CELL_WIDTH.
                        if (dateValueForSelectedGakunen != null)
                        {
                            foreach (KyokaData kyoka in setting.KyokaList.ToList())
                            {
                                string strKyokaCd = kyoka.KYOKA_CD.ToString();

                                // 選択した学年のデータを表示する
                                var dateValue = jisuuGroupingByGakunenKyokaCd.FirstOrDefault(q => q.Cd2 == kyoka.KYOKA_CD);

                                int data = 0;

                                if (dateValue != null)
                                {
                                    data = dateValue.JISUU.HasValue ? dateValue.JISUU.Value : 0;
                                }

                                sumJisuu += data;

                                // The count is stored as a string, matching the Convert.ToInt16
                                // parse in the other overload.
                                result.SetPropertyValue("KYOKA_JISUU_" + strKyokaCd, data.ToString());
                                result.SetPropertyValue("KYOKA_VALUE_" + strKyokaCd, data * CELL_WIDTH);
                            }
                        }
                        else
                        {
                            // 初期値設定
                            foreach (KyokaData kyoka in setting.KyokaList.ToList())
                            {
                                string strKyokaCd = kyoka.KYOKA_CD.ToString();
                                result.SetPropertyValue("KYOKA_JISUU_" + strKyokaCd, "0");
                                result.SetPropertyValue("KYOKA_VALUE_" + strKyokaCd, 0);
                            }
                        }

                        // KYOKA_JISUU_99 holds the total over all subjects; it is left at 0 when
                        // no data was found.
                        result.SetPropertyValue("KYOKA_JISUU_99", sumJisuu.ToString());
                    }
                    else
                    {
                        // Monthly branch: all twelve months are gathered with one query each,
                        // although only selectedTukiCd is read afterwards.
                        for (int curTukiCd = 1; curTukiCd <= 12; curTukiCd++)
                        {
                            // Rows for every term of the selected grade and month are included,
                            // since the query does not filter on GAKKI_CD.
                            List<JISUU_DAT> jisuuList = dc.JISUU_DAT.Where(q => q.GAKUNEN_CD == selectedGakunenCd && q.TUKI_CD == curTukiCd).ToList();

                            foreach (KyokaData kyoka in setting.KyokaList.OrderBy(o => o.KYOKA_CD).ToList())
                            {
                                // Database rows for the subject and month are summed; only if
                                // there are none are the master list entries summed instead.
                                IEnumerable<JISUU_DAT> jisuu = jisuuList.Where(q => q.KYOKA_CD == kyoka.KYOKA_CD);
                                IEnumerable<JisuuData> masterData = setting.JissuMasterList.Where(q => q.GAKUNEN_CD == selectedGakunenCd && q.TUKI_CD == curTukiCd && q.KYOKA_CD == kyoka.KYOKA_CD);

                                // Stays 0 when neither source has data, and an entry is still
                                // added, so every month and subject pair is present in
                                // jisuuMaster.
                                int data = 0;

                                // 選択した月の時数マスター(JISUU_DAT)は設定がある場合、JISUU_DAT(マスター)有無データを表示する。
                                if (jisuu.ToList().Count > 0)
                                {
                                    // JISUU is read with .Value, so a database row with a null
                                    // JISUU throws here.
                                    foreach (JISUU_DAT d in jisuu)
                                    {
                                        data += d.JISUU.Value;
                                    }
                                }
                                else
                                {
                                    foreach (JisuuData d in masterData)
                                    {
                                        data += d.JISUU;
                                    }
                                }

                                // Monthly entries use GAKKI_CD 99, the counterpart of TUKI_CD 99
                                // in the term branch.
                                var dataNew = new JISUU_DAT();
                                dataNew.GAKUNEN_CD = selectedGakunenCd;
                                dataNew.GAKKI_CD = 99;
                                dataNew.TUKI_CD = curTukiCd;
                                dataNew.KYOKA_CD = kyoka.KYOKA_CD;
                                dataNew.JISUU = data;

                                jisuuMaster.Add(dataNew);
                            }
                        }

                        // 選択した学年かつ月のデータを取得する
                        var jisuuFilterByGakunenTukiCd = jisuuMaster.FirstOrDefault(q => q.GAKUNEN_CD == selectedGakunenCd && q.TUKI_CD == selectedTukiCd);

                        int sumJisuu = 0;

                        // This is non-null whenever selectedTukiCd is between 1 and 12 and at
                        // least one subject exists; otherwise every subject is set to zero.
                        if (jisuuFilterByGakunenTukiCd != null)
                        {
                            foreach (KyokaData kyoka in setting.KyokaList.ToList())
                            {
                                string strKyoka = kyoka.KYOKA_CD.ToString();

                                // Example: a first week in June gives selectedTukiCd 6, so only
                                // the month-6 entry of each subject is shown.
                                var dataValue = jisuuMaster.FirstOrDefault(q => q.KYOKA_CD == kyoka.KYOKA_CD && q.TUKI_CD == selectedTukiCd);

                                int data = 0;

                                if (dataValue != null)
                                {
                                    data = dataValue.JISUU.HasValue ? dataValue.JISUU.Value : 0;
                                }

                                sumJisuu += data;

                                result.SetPropertyValue("KYOKA_JISUU_" + strKyoka, data.ToString());
                                result.SetPropertyValue("KYOKA_VALUE_" + strKyoka, data * CELL_WIDTH);
                            }
                        }
                        else
                        {
                            // 初期値設定
                            foreach (KyokaData kyoka in setting.KyokaList.ToList())
                            {
                                string strKyokaCd = kyoka.KYOKA_CD.ToString();
                                result.SetPropertyValue("KYOKA_JISUU_" + strKyokaCd, "0");
                                result.SetPropertyValue("KYOKA_VALUE_" + strKyokaCd, 0);
                            }
                        }

                        // Total over all subjects for the selected month, written to the same
                        // KYOKA_JISUU_99 slot as in the term branch.
                        result.SetPropertyValue("KYOKA_JISUU_99", sumJisuu.ToString());
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    // ロック解除後に処理したいため、待ち処理を行う
                    if (ex.NativeError == 25035)
                    {
                        // Lock conflict: wait through the shared helper and retry while it allows
                        // it, carrying count and totalTime across passes.
                        if (Util.ShareLockAndThreadSleep(ref count, ref totalTime))
                        {
                            continue;
                        }

                        // When the helper gives up, the user is asked whether to retry; a no falls
                        // through to break and returns the partly built row.
                        if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }

                // Reached after success, after any other SqlCeException, or after the retry is
                // declined; other exception types leave the method uncaught.
                break;
            }

            // The row has ORDER_NO 6, which GetGridDataOfJisuuForHyojyun uses to find this row
            // again.
            return result;
        }
        #endregion
    }
}
