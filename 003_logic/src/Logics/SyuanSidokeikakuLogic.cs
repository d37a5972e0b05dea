/*
 * Builds the lists behind a teaching-plan screen: the selectable subjects, the plan units for one
 * grade and subject taken month by month from 4 through 3, and the numbered contents of one chosen
 * unit. GetSidokeikakuData reads every SYUAN_SIDOKEIKAKU_MST row through the caller's data
 * context, keeps those whose KYOKA_CD resolves to an entry from GetKyokaData, and copies that
 * entry's name onto each row. GetTangenDataOfSidokeikaku narrows that list to the grade, subject
 * and JYUNKYO_CD held in CurrentSettingValues, one row per unit. A unit picked from that list goes
 * back with the full list to GetMokuhyoDataOfSidokeikaku, and GetIndexOfTangenByTukiCd finds where
 * a month starts in the unit list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data;
using System.Data.SqlClient;
using System.Data;
using jalteVo.Config;
using Infragistics.Win;
using jalteVo.Data.Entities;
using jalteVo.Logic.Utils;
using System.Linq.Expressions;
using jalteVo.Data.QuatetoEntities;

namespace jalteVo.Logic.Logics
{
    public class SyuanSidokeikakuLogic : jalteVo.Logic.Logics.BaseLogic
    {
        // TEST_OTHER_NAME
        public static readonly string[] TEST_OTHER_NAME = new string[]{ "テスト", "プレ", "達成" };


        #region Default value
        private const int ___GRID_TEST_TYPE_WIDTH = 60;
        private const int ___GRID_TANGEN_JYUNKYO_WIDTH = 200;
        private const int ___GRID_TANGEN_WIDTH = 200;
        private const int ___GRID_IS_USE_WIDTH = 40;
        private const int ___GRID_OMOMI_WIDTH = 60;

        private const int ___GRID_HEAD_NARROW_HEIGHT = 25;
        private const int ___GRID_HEAD_DEF_HEIGHT = 30;
        private const int ___GRID_CELL_DEF_WIDTH = 30;
        private const int ___GRID_CELL_DEF_HEIGHT = 30;

        #endregion

        // Instance of Logic  =>  For Get message 
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        #region  科目
        /// <summary>
        /// Returns fresh copies holding only KYOKA_CD and KYOKA_NAME, dropping entries whose name
        /// is null or empty. With SyuanMode 1 the copies come from the given kyokaData; in any
        /// other mode they come from GetKyokaData filtered to codes in the cached
        /// SENKA_KYOKA_LIST_CD, and kyokaData is not read. Any exception is swallowed, so the
        /// caller gets whatever was added before the failure, possibly an empty list.
        /// </summary>
        public List<jalteVo.Data.Entities.KyokaData> GetKyokaDataBySidokekaku(List<jalteVo.Data.Entities.KyokaData> kyokaData, jalteVo.Data.Entities.CurrentSettingValues setting)
        {
            List<KyokaData> result = new List<KyokaData>();
            try
            {
                /* 
                 * 2. The system displays the 科目 dropdown list contains list of 科目 which
                 * depend on 系科 setting (when 1年 is selected) or 専科 setting (when 2,3年 is 
                 * selected).
                 */

                if (setting.SyuanMode == 1) //1年
                {
                    foreach (KyokaData kyoka in kyokaData.ToList())
                    {
                        KyokaData item = new KyokaData();
                        item.KYOKA_CD = kyoka.KYOKA_CD;
                        item.KYOKA_NAME = kyoka.KYOKA_NAME;
                        if (!string.IsNullOrEmpty(kyoka.KYOKA_NAME))
                        {
                            result.Add(item);
                        }
                    }
                }
                else
                {
                    QuatetoCache cache = QuatetoCache.GetInstance();
                    // Where is deferred, so the cached code list is consulted when ToList runs in
                    // the loop below.
                    IEnumerable<KyokaData> modifiedKyokaData = GetKyokaData().
                                                             Where(q => cache.SENKA_KYOKA_LIST_CD.Contains(q.KYOKA_CD));
                    
                    foreach (KyokaData kyoka in modifiedKyokaData.ToList())
                    {
                        KyokaData item = new KyokaData();
                        item.KYOKA_CD = kyoka.KYOKA_CD;
                        item.KYOKA_NAME = kyoka.KYOKA_NAME;
                        if (!string.IsNullOrEmpty(kyoka.KYOKA_NAME))
                        {
                            result.Add(item);
                        }
                    }
                }
            }
            catch
            {
                // ignore
            }

            // return
            return result;
        }
        #endregion

        #region 指導計画
        // SYUAN_SIDOKEIKAKU_MST
        public List<SyuanSidokeikakuData> GetSidokeikakuData(jalteVo.Data.QuatetoEntities.QuatetoDataContext dc, jalteVo.Data.Entities.CurrentSettingValues setting)
        {
            // Retry counters live outside the loop and are passed by reference to the wait helper,
            // so their values carry over from one attempt to the next.
            int retryCount = 0, shortWait = 0;

            // Each pass is one full read attempt; a pass leaves by return or throw, and only the
            // lock-retry branch starts another pass.
            while (true)
            {
                // Recreated on every pass so a retried read does not append to rows collected by
                // the failed attempt; the subject list is also re-read each time.
                List<SyuanSidokeikakuData> result = new List<SyuanSidokeikakuData>();
                List<KyokaData> kyokaData = GetKyokaData();

                try
                {
                    // Ordering by ORDERNO here is what later gives the units their order within
                    // each month.
                    List<SYUAN_SIDOKEIKAKU_MST> sidokeikakuMst = dc.SYUAN_SIDOKEIKAKU_MST.OrderBy(o => o.ORDERNO).ToList();
                    SyuanSidokeikakuData syuanSidokeikakuData = null;
                    foreach (SYUAN_SIDOKEIKAKU_MST sidokeikaku in sidokeikakuMst.ToList())
                    {
                        // Rows whose KYOKA_CD has no subject entry are skipped; if a code repeats
                        // in the subject list, the first match supplies the name.
                        KyokaData kyoka = kyokaData.FirstOrDefault(q => q.KYOKA_CD == sidokeikaku.KYOKA_CD);

                        if (kyoka != null)
                        {
                            syuanSidokeikakuData = new SyuanSidokeikakuData();
                            syuanSidokeikakuData.KYOKA_CD = sidokeikaku.KYOKA_CD;
                            syuanSidokeikakuData.KYOKA_NAME = kyoka.KYOKA_NAME;
                            syuanSidokeikakuData.GAKUNEN_CD = sidokeikaku.GAKUNEN_CD;
                            syuanSidokeikakuData.JYUNKYO_CD = sidokeikaku.JYUNKYO_CD;
                            syuanSidokeikakuData.JISUU_CD = sidokeikaku.JISUU_CD;
                            syuanSidokeikakuData.TUKI_CD = sidokeikaku.TUKI_CD;
                            syuanSidokeikakuData.ORDER_NO =sidokeikaku.ORDERNO;
                            syuanSidokeikakuData.TANGEN_NAME = sidokeikaku.TANGEN_NAME;
                            syuanSidokeikakuData.NAIYO = sidokeikaku.NAIYO;

                            result.Add(syuanSidokeikakuData);
                        }
                    }
                }
                catch (SqlCeException ex)
                {
                    // Only this native error code is retried, first through the wait helper while
                    // it returns true, then by asking through RetryMessage. If both return false,
                    // or the SQL CE error has another code, the exception is dropped and the rows
                    // gathered so far are returned.
                    if (ex.NativeError == 25035)
                    {
                        if (Utils.Util.ShareLockAndThreadSleep(ref retryCount, ref shortWait)) continue;
                        else if (Utils.Util.RetryMessage()) continue;
                    }

                }
                catch (Exception ex)
                {
                    throw new ApplicationException("文例データ情報の取得処理に失敗しました。", ex);
                }

                return result;
            }
        }

        /// <summary>
        /// Builds the unit list for the grade and subject in setting. Plan units are collapsed to
        /// one row each, and each month's plan units are followed by that month's custom units from
        /// customTangenData. All month-4 entries come before month-5 ones and so on, ending with
        /// months 1 to 3. Returns an empty list when setting.KyokaCd is not in KyokaListOfShido.
        /// </summary>
        public List<SyuanSidokeikakuData> GetTangenDataOfSidokeikaku(List<SyuanSidokeikakuData> syuanSidokeikakuData, List<TangenData> customTangenData, jalteVo.Data.Entities.CurrentSettingValues setting)
        {
            List<SyuanSidokeikakuData> result = new List<SyuanSidokeikakuData>();
            try
            {
                int jyunkyoCd = 0;
                // The month sequence starts at 4 and wraps to 1 through 3; rows with a TUKI_CD
                // outside it never reach the result.
                List<int> tuki = new List<int>() { 4, 5, 6, 7, 8, 9, 10, 11, 12, 1, 2, 3 };
                var jyunkyo = setting.KyokaJyunkyoList;
                JyunkyoData dataJyunkyo = jyunkyo.FirstOrDefault(q => q.KYOKA_CD == setting.KyokaCd);
                // Without a JYUNKYO entry for the subject, jyunkyoCd stays 0, so only plan rows
                // with JYUNKYO_CD 0 match.
                if (dataJyunkyo != null)
                {
                    jyunkyoCd = dataJyunkyo.JYUNKYO_CD;
                }

                KyokaData kyokaItem = setting.KyokaListOfShido.FirstOrDefault(q => q.KYOKA_CD == setting.KyokaCd);
                if (kyokaItem != null)
                {
                    string kyokaName = kyokaItem.KYOKA_NAME;

                    // Rows are matched by subject name rather than code, so plan rows with any
                    // KYOKA_CD that carry the same name are included.
                    var shidoKeikakuBySelected = (from q in syuanSidokeikakuData 
                                                  where q.GAKUNEN_CD == setting.GakunenCd
                                                     && q.KYOKA_NAME == kyokaName 
                                                     && q.JYUNKYO_CD == jyunkyoCd 
                                                  select q);

                    // The grouping leaves out JISUU_CD and NAIYO, so the several content rows of
                    // one unit collapse into a single entry; groups keep the order in which their
                    // first row appears.
                    var groupedByExpression = 
                            from sidoKey in shidoKeikakuBySelected
                            group sidoKey by new
                            {
                                KYOKA_CD = sidoKey.KYOKA_CD,
                                GAKUNEN_CD = sidoKey.GAKUNEN_CD,
                                JYUNKYO_CD = sidoKey.JYUNKYO_CD,
                                TUKI_CD = sidoKey.TUKI_CD,
                                ORDER_NO = sidoKey.ORDER_NO,
                                TANGEN_NAME = sidoKey.TANGEN_NAME
                            } into gp

                            select new
                            {
                                KYOKA_CD = gp.Key.KYOKA_CD,
                                GAKUNEN_CD = gp.Key.GAKUNEN_CD,
                                JYUNKYO_CD = gp.Key.JYUNKYO_CD,
                                TUKI_CD = gp.Key.TUKI_CD,
                                ORDER_NO = gp.Key.ORDER_NO,
                                TANGEN_NAME = gp.Key.TANGEN_NAME
                            };

                    List<TangenData> tangenData = (from q in customTangenData 
                                                   where q.GAKUNEN_CD == setting.GakunenCd && q.KYOKA_NAME == kyokaName 
                                                   select q).ToList();


                    foreach (var selTukiCd in tuki.ToList())
                    {
                        // The grouping query is deferred and runs again for each of the twelve
                        // months, once for Count and once for ToList.
                        var groupedByData = groupedByExpression.Where(q => q.TUKI_CD == selTukiCd);

                        if (groupedByData.Count() > 0)
                        {
                            foreach (var item in groupedByData.ToList())
                            {
                                SyuanSidokeikakuData syuanSidokei = new SyuanSidokeikakuData();
                                syuanSidokei.KYOKA_CD = item.KYOKA_CD;
                                syuanSidokei.GAKUNEN_CD = item.GAKUNEN_CD;
                                syuanSidokei.JYUNKYO_CD = item.JYUNKYO_CD;
                                syuanSidokei.TUKI_CD = item.TUKI_CD;
                                syuanSidokei.ORDER_NO = item.ORDER_NO;
                                syuanSidokei.TANGEN_NAME = string.Format("{0}", item.TANGEN_NAME);
                                syuanSidokei.DISP_TANGEN_NAME = string.Format("{0}月予定　{1}", item.TUKI_CD, item.TANGEN_NAME);

                                result.Add(syuanSidokei);
                            }
                        }

                         var selectDataBy = tangenData.Where(q => q.TUKI_CD == selTukiCd);

                        foreach (var model in selectDataBy.ToList())
                        {
                            SyuanSidokeikakuData syuanSidokei = new SyuanSidokeikakuData();
                            // Custom units get -1 for KYOKA_CD, JYUNKYO_CD and ORDER_NO, so when
                            // one is passed to GetMokuhyoDataOfSidokeikaku it matches only plan
                            // rows that carry those same -1 values.
                            syuanSidokei.KYOKA_CD = -1;
                            syuanSidokei.GAKUNEN_CD = model.GAKUNEN_CD;
                            syuanSidokei.JYUNKYO_CD = -1;
                            syuanSidokei.TUKI_CD = model.TUKI_CD;
                            syuanSidokei.ORDER_NO = -1;
                            syuanSidokei.TANGEN_NAME = string.Format("{0}", model.TANGEN_NAME);
                            syuanSidokei.DISP_TANGEN_NAME = string.Format("{0}月予定　{1}", model.TUKI_CD, model.TANGEN_NAME);

                            result.Add(syuanSidokei);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("単元データ情報の取得処理に失敗しました。", ex);
            }

            return result;
        }

        /// <summary>
        /// Returns the content lines of one unit: every row sharing the unit's KYOKA_CD,
        /// GAKUNEN_CD, JYUNKYO_CD, TUKI_CD and ORDER_NO, sorted by JISUU_CD. Only ORDER_NO and
        /// NAIYO are set on each output row.
        /// </summary>
        public List<SyuanSidokeikakuData> GetMokuhyoDataOfSidokeikaku(List<SyuanSidokeikakuData> syuanSidokeikakuData, SyuanSidokeikakuData tangenItem)
        {
            List<SyuanSidokeikakuData> result = new List<SyuanSidokeikakuData>();
            try
            {
                // A null selection yields an empty list rather than an exception.
                if (tangenItem == null)
                {
                    return result;
                }

                var filteredList = (from q in syuanSidokeikakuData
                                   where q.KYOKA_CD == tangenItem.KYOKA_CD
                                   && q.GAKUNEN_CD == tangenItem.GAKUNEN_CD
                                   && q.JYUNKYO_CD == tangenItem.JYUNKYO_CD
                                   && q.TUKI_CD == tangenItem.TUKI_CD
                                   && q.ORDER_NO == tangenItem.ORDER_NO
                                   select q);

                // OrderBy is stable, so rows with equal JISUU_CD keep their input order.
                foreach (var item in filteredList.OrderBy(o=> o.JISUU_CD).ToList())
                {
                    SyuanSidokeikakuData syuanSidokei = new SyuanSidokeikakuData();
                    syuanSidokei.ORDER_NO = item.ORDER_NO;
                    // The period number leads the text: JISUU_CD 3 with NAIYO "abc" becomes "3
                    // abc".
                    syuanSidokei.NAIYO = item.JISUU_CD.ToString() + " " + item.NAIYO;

                    result.Add(syuanSidokei);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("単元データ情報の取得処理に失敗しました。", ex);
            }
            return result;
        }

        /// <summary>
        /// Returns the position of the first entry with the given month, or -1 when the list is
        /// empty or has no such month. Applied to the output of GetTangenDataOfSidokeikaku, this is
        /// where that month's block begins. A null list raises inside the try and comes out wrapped
        /// in ApplicationException.
        /// </summary>
        public int GetIndexOfTangenByTukiCd(List<SyuanSidokeikakuData> lists, int tukiCd)
        {
            int result = -1;
            try
            {
                if (lists.Count > 0)
                {
                    for (int i = 0; i < lists.Count; i++)
                    {
                        if (lists[i].TUKI_CD == tukiCd)
                        {
                            return i;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("単元データ情報の取得処理に失敗しました。", ex);
            }
            return result;
        }
        #endregion
    }
}
