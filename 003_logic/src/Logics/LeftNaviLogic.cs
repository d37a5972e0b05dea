/*
 * Supplies term (学期) data for the left navigation: a fixed term list for each term system, the
 * current school-month index counted from April, and the current term position worked out from the
 * GAKKI_SETTING_DAT table. GetGakkiData and GetNowTukiIndex work only on constants and the system
 * clock. GetNowGakki reads the database through the passed TeacherDataContext inside a loop that
 * repeats the query while the lock handling in Util asks for another attempt. GetGakkiData returns
 * term codes 1–5 and 9, whereas GetNowGakki returns a 0-based position within the term list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Config;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;
using System.Data.SqlServerCe;
using jalteVo.Data.TeacherEntities;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 左メニュー用ロジッククラス
    /// </summary>
    public class LeftNaviLogic : BaseLogic
    { 
        /// <summary>
        /// 学期データを取得
        /// </summary>
        /// <param name="gakkiseiType">学期制タイプ</param>
        /// <param name="nenkan">年間を含む場合はtrue</param>
        /// <returns>学期データ</returns>
        public List<GakkiData> GetGakkiData(GAKKISEI_TYPE gakkiseiType, bool nenkan)
        {
            List<GakkiData> ret = new List<GakkiData>();

            // Any other GAKKISEI_TYPE value adds no terms, so the list is empty unless nenkan adds
            // the 年間 entry.
            switch (gakkiseiType)
            {
                // Months are calendar months, and a term whose end month is 3 wraps into the next
                // year; the third term, for example, runs from December to March. Neighbouring
                // terms can share months, such as July–August or December.
                case GAKKISEI_TYPE.GAKKI_TYPE_3:
                    ret.Add(new GakkiData { GAKKI_TYPE_CD = (int)gakkiseiType, GAKKI_CD = 1, GAKKI_NAME = "１学期", START_TUKI = 4, END_TUKI = 8 });
                    ret.Add(new GakkiData { GAKKI_TYPE_CD = (int)gakkiseiType, GAKKI_CD = 2, GAKKI_NAME = "２学期", START_TUKI = 7, END_TUKI = 12 });
                    ret.Add(new GakkiData { GAKKI_TYPE_CD = (int)gakkiseiType, GAKKI_CD = 3, GAKKI_NAME = "３学期", START_TUKI = 12, END_TUKI = 3 });
                    break;
                case GAKKISEI_TYPE.GAKKI_TYPE_2:
                    ret.Add(new GakkiData { GAKKI_TYPE_CD = (int)gakkiseiType, GAKKI_CD = 4, GAKKI_NAME = "前期", START_TUKI = 4, END_TUKI = 10 });
                    ret.Add(new GakkiData { GAKKI_TYPE_CD = (int)gakkiseiType, GAKKI_CD = 5, GAKKI_NAME = "後期", START_TUKI = 10, END_TUKI = 3 });
                    break;
            }

            // 年間を含める場合
            if (nenkan)
            {
                // The whole-year entry uses code 9 for either term system, spans April to March,
                // and is appended after the terms.
                ret.Add(new GakkiData { GAKKI_TYPE_CD = (int)gakkiseiType, GAKKI_CD = 9, GAKKI_NAME = "年間", START_TUKI = 4, END_TUKI = 3 });
            }

            return ret;
        }

        /// <summary>
        /// 現在月の月インデックスを取得
        /// </summary>
        /// <returns></returns>
        public int GetNowTukiIndex()
        {
            DateTime now = DateTime.Now;
            // Counts months from April as 0: April gives 0, December gives 8, January gives
            // -3+12=9 and March gives 11, so the index is always in 0..11.
            int ret = now.Month -  4;
            if (ret < 0)
            {
                ret += 12;
            }
            return ret;
        }

        /// <summary>
        /// 現在の学期を取得
        /// </summary>
        /// <returns>現在の学期</returns>
        public int GetNowGakki(TeacherDataContext dc, int gakkiseiCd)
        {
            // loopCnt and sleepTime are passed by ref to Util.ShareLockAndThreadSleep, so their
            // values carry over between retries.
            int loopCnt = 0;
            int sleepTime = 0;
            int nowGakkiCd = 0;

            while (true)
            {
                List<GakkiStartEndData> gakkiStartEndList = new List<GakkiStartEndData>();
                // Reset on each pass so that a retried read starts again from 0.
                nowGakkiCd = 0;
                DateTime thisDay = DateTime.Today;
                try
                {
                    List<GAKKI_SETTING_DAT> gakkiSettingDatas = dc.GAKKI_SETTING_DAT.OrderBy(o => o.GAKKI_CD).ToList();
                    // Exactly seven settings rows are required; with any other count no term is
                    // matched and 0 is returned. Rows are picked by position after sorting by
                    // GAKKI_CD: rows 0–2 feed the three-term system and rows 3–4 the two-term
                    // system.
                    if (gakkiSettingDatas.Count == 7)
                    {
                        // Any gakkiseiCd other than the three-term value is handled as the
                        // two-term system.
                        if (gakkiseiCd == (int)GAKKISEI_TYPE.GAKKI_TYPE_3)
                        {
                            #region 3学期
                            //1学期
                            GakkiStartEndData addData = new GakkiStartEndData();
                            addData.GAKKI_CD = 0;
                            // The first term's start is moved back 99 years and the last term's
                            // end forward 99 years, so a date before or after the configured year
                            // falls into the first or last term. Each term otherwise ends on the
                            // next term's start date.
                            addData.START_DATE = gakkiSettingDatas[0].START_DATE.AddYears(-99);
                            addData.END_DATE = gakkiSettingDatas[1].START_DATE;
                            gakkiStartEndList.Add(addData);

                            //2学期
                            addData = new GakkiStartEndData();
                            addData.GAKKI_CD = 1;
                            addData.START_DATE = gakkiSettingDatas[1].START_DATE;
                            addData.END_DATE = gakkiSettingDatas[2].START_DATE;
                            gakkiStartEndList.Add(addData);

                            //3学期
                            addData = new GakkiStartEndData();
                            addData.GAKKI_CD = 2;
                            addData.START_DATE = gakkiSettingDatas[2].START_DATE;
                            addData.END_DATE = gakkiSettingDatas[2].END_DATE.AddYears(99);
                            gakkiStartEndList.Add(addData);


                            // Intervals are half-open, with the start included and the end
                            // excluded. On the day row 1's START_DATE begins, the match is
                            // position 1, not 0.
                            var gakkiData = gakkiStartEndList.Where(q => q.START_DATE <= thisDay && q.END_DATE > thisDay).FirstOrDefault();
                            if (gakkiData != null)
                            {
                                nowGakkiCd = gakkiData.GAKKI_CD;
                            }
                            #endregion
                        }
                        else
                        {
                            #region 前後期
                            //前期
                            GakkiStartEndData addData = new GakkiStartEndData();
                            addData.GAKKI_CD = 0;
                            addData.START_DATE = gakkiSettingDatas[3].START_DATE.AddYears(-99);
                            // Here the first term ends at row 3's own END_DATE and the second
                            // begins at row 4's START_DATE. A day between those two dates matches
                            // no entry and leaves 0.
                            addData.END_DATE = gakkiSettingDatas[3].END_DATE;
                            gakkiStartEndList.Add(addData);

                            //後期
                            addData = new GakkiStartEndData();
                            addData.GAKKI_CD = 1;
                            addData.START_DATE = gakkiSettingDatas[4].START_DATE;
                            addData.END_DATE = gakkiSettingDatas[4].END_DATE.AddYears(99);
                            gakkiStartEndList.Add(addData);

                            var gakkiData = gakkiStartEndList.Where(q => q.START_DATE <= thisDay && q.END_DATE > thisDay).FirstOrDefault();
                            if (gakkiData != null)
                            {
                                nowGakkiCd = gakkiData.GAKKI_CD;
                            }
                            #endregion
                        }
                    }
                }
                catch(SqlCeException ex)
                {
                    // データベースロック時
                    if (ex.NativeError == 25035)
                    {
                        // When the lock helper asks for another pass, the query re-runs. Otherwise
                        // Util.RetryMessage decides whether to retry, and if neither retries the
                        // loop ends with nowGakkiCd still 0. Other SqlCe native errors fall
                        // through to the break and also give 0.
                        if (Util.ShareLockAndThreadSleep(ref loopCnt, ref sleepTime)) continue;
                        else if (Util.RetryMessage()) continue;
                        else break;
                    }
                }
                catch (Exception)
                {
                    // Any failure other than a SqlCeException returns 0, the same value as the
                    // first term's position.
                    return 0;
                }
                break;
            }

            return nowGakkiCd;
        }
    }
}
