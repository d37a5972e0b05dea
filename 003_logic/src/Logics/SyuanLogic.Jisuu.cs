/*
 * Turns SyuanLogic's weekly grid rows into per-subject period totals shown as mixed-fraction text,
 * and reads the week's note and today's schedule from the TeacherDataContext.
 * GetJisuuOfYoteiOrJisseki and GetJisuuOfTukiYotei walk every day column of every grid row. For
 * each cell they ask GetUnitOfJisuu how many width units one period is worth, add that to the
 * aggregated subject's KYOKA_VALUE_n, and finally format the totals with GetJisuuToBunsu, which
 * reduces remainders with Gcd. The database readers use one retry loop: a SqlCeException with
 * native error 25035 goes to Util.ShareLockAndThreadSleep and then Util.RetryMessage, and the loop
 * repeats while either returns true. The row at index 4 of a JisuuDataEachOfKyoka list is replaced
 * by SetHyojyunjisuuToTukiOrGakki and totalled by SetToGridDataOfSyuanDataByUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// シュアンに関わるロジッククラス
    /// </summary>
    public partial class SyuanLogic : SyuanBaseLogic
    {
        /// <summary>
        /// 予定または実施の時数を集計する
        /// </summary>
        /// <param name="gridDataOfSyuan"></param>
        /// <param name="jisuuType"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfYoteiOrJisseki(List<GridDataOfSyuan> gridDataOfSyuan, YOTEI_OR_JISSEKI jisuuType, CurrentSettingValues setting)
        {
            // Totals are kept in width units, not whole periods. A period shared by several
            // subjects splits its width among them, and only the final text turns units back into
            // periods.
            var returnJisuuData = new JisuuDataEachOfKyoka();
            var bunsuList = new List<Bunsuu>();
            try
            {
                // The prefix selects which grid columns are read, YOTEI_KYOKA_CD_a_d or
                // JISSEKI_KYOKA_CD_a_d, so planned and actual counts come from the same rows.
                var tableFix = (jisuuType == YOTEI_OR_JISSEKI.YOTEI) ? "YOTEI_" : "JISSEKI_";

                returnJisuuData.KOUMOKU = (jisuuType == YOTEI_OR_JISSEKI.YOTEI) ? "週時数" : "週実施数";
                returnJisuuData.ORDER_NO = (jisuuType == YOTEI_OR_JISSEKI.YOTEI) ? 1 : 2;
                returnJisuuData.TYPE_CD = (jisuuType == YOTEI_OR_JISSEKI.YOTEI) ? 1 : 2;

                //時数を一旦0でセットする。
                for (int i = 1; i <= 40; i++)
                {
                    var strIndex = i.ToString();
                    // Every slot must hold a value before accumulation, because the loop reads
                    // KYOKA_VALUE_n back and unboxes it with an int cast. The text slots start as
                    // "0" so subjects that never receive time still show zero.
                    returnJisuuData.SetPropertyValue("KYOKA_VALUE_" + strIndex, 0);
                    returnJisuuData.SetPropertyValue("KYOKA_JISUU_" + strIndex, "0");
                }
                // Slot 99 holds the grand total across all 40 subjects.
                returnJisuuData.SetPropertyValue("KYOKA_JISUU_" + "99", "0");

                foreach (var drSyuan in gridDataOfSyuan.ToList())
                {
                    for (int i = 1; i <= 7; i++)
                    {
                        // i is the day column, 1 to 7, inside one grid row, and each row carries a
                        // single JIGEN_CD.
                        var strWeekIndex = i.ToString();

                        //休時でないなら
                        if ((bool)drSyuan.GetPropertyValue("KYUJITU_FLG_" + strWeekIndex) == false)
                        {
                            //1時数の単位を決める
                            var unitOfJisuu = GetUnitOfJisuu(drSyuan, strWeekIndex, jisuuType);

                            // A null unit means no subject is set in that day's cell, so the cell
                            // adds nothing.
                            if (unitOfJisuu != null)
                            {
                                //科目を３つまで用意しているので、それぞれの時数を教科のカウントに足す
                                for (int a = 1; a <= 3; a++)
                                {
                                    var strProIndex = a.ToString();
                                    int? kyokaCd = (int?)drSyuan.GetPropertyValue(tableFix + "KYOKA_CD_" + strProIndex + "_" + strWeekIndex);

                                    if (kyokaCd != null)
                                    {
                                        // Raw subject codes are folded into their aggregate: the
                                        // first KyokaSumList entry whose KYOKA_SUM_CD_LIST
                                        // contains the code supplies the KYOKA_CD that is
                                        // credited. For example, two subjects in one cell each get
                                        // 15 units, possibly both on the same aggregate if both
                                        // codes map to it.
                                        kyokaCd = setting.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;
                                        int jisuu = (int)returnJisuuData.GetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString());
                                        jisuu += unitOfJisuu.Value;
                                        returnJisuuData.SetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString(), jisuu);
                                    }
                                }
                            }
                        }
                    }
                }
                {
                    // The second pass formats each non-zero subject and also sums the raw units.
                    // The grand total is therefore reduced as one fraction rather than built from
                    // formatted strings, and zero slots keep their "0" text.
                    int jisuuTotal = 0;

                    for (int i = 1; i <= 40; i++)
                    {
                        var strIndex = i.ToString();
                        var jisuuIndex = (int)returnJisuuData.GetPropertyValue("KYOKA_VALUE_" + strIndex);
                        if (jisuuIndex != 0)
                        {
                            jisuuTotal += jisuuIndex;
                            returnJisuuData.SetPropertyValue("KYOKA_JISUU_" + strIndex, GetJisuuToBunsu(jisuuIndex));
                        }
                    }
                    returnJisuuData.SetPropertyValue("KYOKA_JISUU_99", GetJisuuToBunsu(jisuuTotal));
                }
            }
            catch
            {
            }
            // Any exception inside the try is caught and discarded, so the caller receives the
            // object in whatever state it had reached.
            return returnJisuuData;
        }

        /// <summary>
        /// 月の予定を時数を集計する
        /// </summary>
        /// <param name="gridDataOfSyuan"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public JisuuDataEachOfKyoka GetJisuuOfTukiYotei(List<GridDataOfSyuan> gridDataOfSyuan, CurrentSettingValues setting)
        {
            var returnJisuuData = new JisuuDataEachOfKyoka();
            var bunsuList = new List<Bunsuu>();
            try
            {
                // The target month comes from the first date in setting.WeekDateList, so that list
                // must be non-empty. Only the month number is compared, not the year.
                var monthSyu = setting.WeekDateList[0].Month;
                var tableFix = "YOTEI_";

                returnJisuuData.KOUMOKU = "週時数（月）";
                returnJisuuData.ORDER_NO = 99; //月の時数なら固定

                //時数を一旦0でセットする。
                for (int i = 1; i <= 40; i++)
                {
                    var strIndex = i.ToString();
                    returnJisuuData.SetPropertyValue("KYOKA_VALUE_" + strIndex, 0);
                    returnJisuuData.SetPropertyValue("KYOKA_JISUU_" + strIndex, "0");
                }
                returnJisuuData.SetPropertyValue("KYOKA_JISUU_" + "99", "0");

                foreach (var drSyuan in gridDataOfSyuan.ToList())
                {
                    for (int i = 1; i <= 7; i++)
                    {
                        var strWeekIndex = i.ToString();

                        //休時でないなら
                        if ((bool)drSyuan.GetPropertyValue("KYUJITU_FLG_" + strWeekIndex) == false)
                        {
                            //月が一致するか？
                            var week = (DateTime)drSyuan.GetPropertyValue("SYUAN_DATE_" + strWeekIndex);
                            // A week can span two months. Days whose SYUAN_DATE falls in another
                            // month are left out, so this total can be smaller than the weekly
                            // YOTEI total from GetJisuuOfYoteiOrJisseki.
                            if (week.Month == monthSyu)
                            {
                                //1時数の単位を決める
                                var unitOfJisuu = GetUnitOfJisuu(drSyuan, strWeekIndex, YOTEI_OR_JISSEKI.YOTEI);

                                if (unitOfJisuu != null)
                                {
                                    //科目を３つまで用意しているので、それぞれの時数を教科のカウントに足す
                                    for (int a = 1; a <= 3; a++)
                                    {
                                        var strProIndex = a.ToString();
                                        int? kyokaCd = (int?)drSyuan.GetPropertyValue(tableFix + "KYOKA_CD_" + strProIndex + "_" + strWeekIndex);

                                        if (kyokaCd != null)
                                        {
                                            // This is the same aggregation as in
                                            // GetJisuuOfYoteiOrJisseki: the code is replaced by
                                            // the KYOKA_CD of the first KyokaSumList entry that
                                            // lists it.
                                            kyokaCd = setting.KyokaSumList.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;
                                            int jisuu = (int)returnJisuuData.GetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString());
                                            jisuu += unitOfJisuu.Value;
                                            returnJisuuData.SetPropertyValue("KYOKA_VALUE_" + kyokaCd.ToString(), jisuu);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                {
                    int jisuuTotal = 0;

                    for (int i = 1; i <= 40; i++)
                    {
                        var strIndex = i.ToString();
                        var jisuuIndex = (int)returnJisuuData.GetPropertyValue("KYOKA_VALUE_" + strIndex);
                        if (jisuuIndex != 0)
                        {
                            jisuuTotal += jisuuIndex;
                            returnJisuuData.SetPropertyValue("KYOKA_JISUU_" + strIndex, GetJisuuToBunsu(jisuuIndex));
                        }
                    }
                    // The month total is formatted once from the summed units, in the same way as
                    // the weekly total.
                    returnJisuuData.SetPropertyValue("KYOKA_JISUU_" + "99", GetJisuuToBunsu(jisuuTotal));
                }
            }
            catch
            {
            }
            return returnJisuuData;
        }

        /// <summary>
        /// 教科セルの幅を返す
        /// </summary>
        /// <param name="syuanData"></param>
        /// <param name="weekStr"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private int? GetUnitOfJisuu(GridDataOfSyuan syuanData, string weekStr, YOTEI_OR_JISSEKI type)
        {
            // This reads the same day column and prefix as the caller, so the width matches the
            // subjects about to be counted.
            var tableFix = (type == YOTEI_OR_JISSEKI.YOTEI) ? "YOTEI_" : "JISSEKI_";

            var kyokaCdNotNullCount = 0;
            int? cellwidth = null;
            for (int i = 1; i <= 3; i++)
            {
                var strProIndex = i.ToString();
                if (syuanData.GetPropertyValue(tableFix + "KYOKA_CD_" + strProIndex + "_" + weekStr) != null)
                {
                    // Filled slots are counted, not their positions, so a single subject in slot 3
                    // gives the same width as one in slot 1.
                    kyokaCdNotNullCount++;
                }
            }

            // Two subjects get 15 units each and three get 10 each. With a CELL_WIDTH of 30, a
            // period therefore adds up to 30 units however it is split, which GetJisuuToBunsu
            // turns back into one period. A cell with no subject leaves the result null.
            switch (kyokaCdNotNullCount)
            {
                case 1:
                    cellwidth = CELL_WIDTH;
                    break;
                case 2:
                    cellwidth = 15;
                    break;
                case 3:
                    cellwidth = 10;
                    break;
            }

            // A null width compares false here, so empty cells stay null. For JIGEN_CD 0 or 8, any
            // non-empty cell is forced to 10 units per subject, so a lone subject there counts 10
            // instead of CELL_WIDTH.
            if ((cellwidth > 0) && (syuanData.JIGEN_CD == 0 || syuanData.JIGEN_CD == 8))
            {
                cellwidth = 10;
            }

            return cellwidth;
        }

        /// <summary>
        /// 教科セルの幅を返す
        /// </summary>
        /// <param name="syuanData"></param>
        /// <returns></returns>
        public int? GetUnitOfJisuu(SyuanData syuanData)
        {
            // This applies the same rule as the private overload to a single SyuanData record. Its
            // subject slots are KYOKA_CD_1 to KYOKA_CD_3, with no day or plan/actual prefix.
            var kyokaCdNotNullCount = 0;
            int? cellwidth = null;
            for (int i = 1; i <= 3; i++)
            {
                var strProIndex = i.ToString();
                if (syuanData.GetPropertyValue("KYOKA_CD_" + strProIndex) != null)
                {
                    kyokaCdNotNullCount++;
                }
            }

            switch (kyokaCdNotNullCount)
            {
                case 1:
                    cellwidth = CELL_WIDTH;
                    break;
                case 2:
                    cellwidth = 15;
                    break;
                case 3:
                    cellwidth = 10;
                    break;
            }

            // The JIGEN_CD 0 and 8 override applies here too, after the count-based width.
            if ((cellwidth > 0) && (syuanData.JIGEN_CD == 0 || syuanData.JIGEN_CD == 8))
            {
                cellwidth = 10;
            }

            return cellwidth;
        }

        /// <summary>
        /// 時数の分数を返す
        /// </summary>
        /// <param name="jisuu"></param>
        /// <returns></returns>
        public string GetJisuuToBunsu(int jisuu)
        {
            //マイナスの場合はフラグを立てる
            string movingStr = jisuu >= 0 ? "" : "-";
            // The sign is held apart and only the magnitude is formatted, so the minus appears
            // once before the whole part, as in "-1 1/2".
            jisuu = Math.Abs(jisuu);

            //30を30（1）の分母とする。
            var divisor = CELL_WIDTH;

            //分母で割ったものが整数値（半分以上から）
            var q = jisuu / divisor;

            //余りを求める。
            var mod = jisuu % divisor;

            // A remainder is reduced by its GCD with the divisor. With a divisor of 30: 45 gives q
            // 1 and mod 15, Gcd(15, 30) is 15, so the text is "1 1/2". 20 gives q 0, mod 20, gcd
            // 10 and "2/3". 60 gives "2", and 0 gives "0".
            if (mod > 0)
            {
                int gcd = Gcd(mod, divisor);
                int unitDenomi = divisor / gcd;
                int unitNumera = mod / gcd;
                // The whole part and its trailing space are written only when q is above zero, so
                // values under one period show just the fraction.
                return movingStr + (q > 0 ? q.ToString() + " " : "") + unitNumera.ToString() + "/" + unitDenomi.ToString();
            }
            else
            {
                return movingStr + q.ToString();
            }
        }

        /// <summary>
        /// シュアンの時数文字列を取得
        /// </summary>
        /// <param name="dc"></param>
        /// <returns></returns>
        public List<TopSyuanSyuData> GetSyuanData(TeacherDataContext dc, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
        {
            int retryN = 0;
            int sleepTime = 0;

            // Returns a new list without reading dc, syuanWeekList or setting.
            var returnList = new List<TopSyuanSyuData>();

            return returnList;
        }

        /// <summary>
        /// 週の概要（備考）データを取得する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="setting"></param>
        public List<NoteData> GetDataOfNote(TeacherDataContext dc, CurrentSettingValues setting)
        {
            int retryN = 0;
            int sleepTime = 0;

            List<NoteData> returnList;

            while (true)
            {
                // The list is recreated at the top of each pass, so a retried attempt starts empty
                // instead of keeping rows from a failed one.
                returnList = new List<NoteData>();
                try
                {
                    // Looks up the week-type note (SYU_OR_TUKI equal to SYU_NO) for the current
                    // Nendo and SyuNo. FirstOrDefault returns null for a missing record instead of
                    // throwing.
                    NOTE_DAT note = dc.NOTE_DAT.FirstOrDefault(q => q.NENDO == setting.Nendo
                        && q.SYU_OR_TUKI == (int)NOTE_SYU_OR_TUKI_TYPE.SYU_NO
                        && q.SYU_NO == setting.SyuNo);

                    NoteData data = new NoteData();
                    data.SYU_NO = setting.SyuNo;
                    // When no note exists the row is still added with empty NAIYO, so a successful
                    // read yields exactly one entry.
                    data.NAIYO = note != null ? note.NAIYO : "";
                    returnList.Add(data);
                }
                catch (SqlCeException e)
                {
                    // Only native error 25035 is retried. ShareLockAndThreadSleep is tried first
                    // with the shared retryN and sleepTime counters, then RetryMessage. When both
                    // return false, or for any other SqlCeException, the loop breaks and returns
                    // the list as it stands, which is empty if the query failed.
                    if (e.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retryN, ref sleepTime)) continue;
                        if (Util.RetryMessage()) continue;
                    }
                }

                break;
            }

            return returnList;
        }

        /// <summary>
        /// 時数の情報を取得
        /// </summary>
        /// <param name="hdc"></param>
        /// <param name="dc"></param>
        /// <param name="syuanDataList"></param>
        /// <param name="quatetoCache"></param>
        /// <returns></returns>
        public List<TopJikanwariJikansuuData> GetJikansuuData(QuatetoDataContext hdc, TeacherDataContext dc, List<TopSyuanData> syuanDataList, QuatetoCache quatetoCache)
        {
            int retryN = 0;
            int sleepTime = 0;

            // Returns a new list without reading either data context, syuanDataList or
            // quatetoCache.
            var csvData = new List<TopJikanwariJikansuuData>();
            return csvData;
        }

        /// <summary>
        /// シュアン集計の時数を返す
        /// </summary>
        /// <param name="syuanDataList"></param>
        /// <param name="quatetoCache"></param>
        /// <returns></returns>
        public TopJikanwariJikansuuData GetSyuanJisuuSyukei(List<TopSyuanData> syuanDataList, QuatetoCache quatetoCache)
        {
            // Returns a newly constructed object without reading syuanDataList or quatetoCache.
            var syuJikansuu = new TopJikanwariJikansuuData();
            return syuJikansuu;
        }

        /// <summary>
        /// シュアンの残りの時数を返す
        /// </summary>
        /// <param name="jikansuuDataList"></param>
        /// <param name="quatetoCache"></param>
        /// <returns></returns>
        public TopJikanwariJikansuuData GetSyuanJisuuZansuu(List<TopJikanwariJikansuuData> jikansuuDataList, QuatetoCache quatetoCache)
        {
            // Returns a newly constructed object without reading jikansuuDataList or quatetoCache.
            var zansuJikansuu = new TopJikanwariJikansuuData();
            return zansuJikansuu;
        }

        /// <summary>
        /// 文中間に改行を入れる
        /// </summary>
        /// <param name="text"></param>
        /// <param name="height"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private string toMid(string text, int height, int num)
        {
            // Prepends half the spare lines as newlines to place text roughly in the vertical
            // middle. Integer division rounds down, so height 5 and num 2 give one newline.
            int spaceNum = (height - num) / 2;
            string space = new StringBuilder().Insert(0, Environment.NewLine, spaceNum).ToString();
            return space + text;
        }

        /// <summary>
        /// 最大公約数
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private int Gcd(int a, int b)
        {
            // Euclid's loop expects a >= b, so the arguments are swapped first. Gcd(15, 30)
            // becomes (30, 15); 30 % 15 is 0, a becomes 15, and 15 is returned. GetJisuuToBunsu
            // only passes mod from 1 to divisor - 1, so the smaller value is never zero there.
            if (a < b)
            {
                return Gcd(b, a);
            }

            int Rem = 0;
            do
            {
                Rem = a % b;
                a = b;
                b = Rem;
            } while (Rem != 0);
            return a;
        }

        /// <summary>
        /// 最大公約数
        /// </summary>
        /// <param name="n"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        private int Gcm(int n, int m)
        {
            // This is the subtraction form of the GCD: the larger value is reduced by the smaller
            // until both match. (4, 6) goes to (4, 2), then (2, 2), and returns 2. Lcm is its
            // caller here.
            while (n != m)
            {
                if (n > m)
                {
                    n -= m;
                }
                else
                {
                    m -= n;
                }
            }
            return n;
        }

        /// <summary>
        /// 最小公倍数
        /// </summary>
        /// <param name="n"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        private int Lcm(int n, int m)
        {
            int gcm = Gcm(n, m);
            // The product is divided by the GCD. For (4, 6) this is 24 / 2 = 12, and the product
            // is formed first in int arithmetic.
            return (n * m / gcm);
        }

        /// <summary>
        /// 本日の予定文字列を取得
        /// </summary>
        /// <param name="dc"></param>
        /// <returns></returns>
        public List<TopSyuanDataOfTody> GetTodaySyuanString(TeacherDataContext dc, XElement xelm, CurrentSettingValues setting)
        {
            var returnList = new List<TopSyuanDataOfTody>();
            int retryN = 0;
            int sleepTime = 0;

            while (true)
            {
                int truncateLength = 60; //文字列を切るポイント（本当は、textboxのスケールなどで決めたいけど・・・）
                var today = DateTime.Today;
                try
                {
                    try
                    {
                        // Period definitions come from the YOTEI type. One output row follows the
                        // header for each period in that order, whether or not a SYUAN_DAT record
                        // exists for it.
                        var jigenSetting = GetJigenData(JIGEN_DATA_TYPE.YOTEI);
                        // Today's event entry is the first UserData element whose YOTEI_DAT
                        // attribute parses to today. DateTime.Today has no time part, so the
                        // attribute must parse to midnight to match.
                        var xelmY = xelm.Elements("UserData").FirstOrDefault(q => DateTime.Parse(q.Attribute("YOTEI_DAT").Value) == today);
                        var syuanData = dc.SYUAN_DAT.Where(q => q.SYUAN_DATE == today).ToList();
                        // Subject names are looked up with KYOKA_CD as the array index, so 41
                        // slots cover codes 0 to 40.
                        var kyokaList = new String[41];
                        foreach (var kyoka in setting.KyokaList.ToList())
                        {
                            kyokaList[kyoka.KYOKA_CD] = kyoka.KYOKA_NAME;
                        }

                        //行事予定はシュアンの前に。
                        var headerDatum = new TopSyuanDataOfTody();
                        headerDatum.JIGEN_TEXT = "行事予定：";
                        headerDatum.KYOKA_TEXT = "";
                        // Line breaks in the event text become full-width commas, putting it on
                        // one line, and TruncateText then cuts it at truncateLength.
                        string yoteiStr = xelmY != null ? xelmY.Attribute("NAIYO").Value.ToNullOrString(true).Replace("\r\n", "，") : "";
                        yoteiStr = yoteiStr.TruncateText(truncateLength);
                        headerDatum.NIAYO_TEXT = yoteiStr;
                        returnList.Add(headerDatum);

                        foreach (var jigen in jigenSetting.ToList())
                        {
                            var prokyokaNameList = new List<string>();
                            var strKyoka = "";
                            var strNaiyo = "";

                            // Only the first SYUAN_DAT row for each period is used; a period
                            // without one gets empty subject and content text.
                            var jigenDay = syuanData.FirstOrDefault(q => q.JIGEN_CD == jigen.JIGEN_ID);
                            if (jigenDay != null)
                            {
                                if (jigenDay.KYOKA_CD_1 != null)
                                {
                                    prokyokaNameList.Add(kyokaList[jigenDay.KYOKA_CD_1.Value]);
                                }
                                if (jigenDay.KYOKA_CD_2 != null)
                                {
                                    prokyokaNameList.Add(kyokaList[jigenDay.KYOKA_CD_2.Value]);
                                }
                                if (jigenDay.KYOKA_CD_3 != null)
                                {
                                    prokyokaNameList.Add(kyokaList[jigenDay.KYOKA_CD_3.Value]);
                                }
                                strKyoka = String.Join("／", prokyokaNameList.ToArray());
                                // Names are joined with a full-width slash and padded with
                                // ideographic spaces to at least three characters. A single
                                // one-character name therefore becomes that name followed by two
                                // spaces.
                                strKyoka = strKyoka.PadRight(3, '　');
                                strNaiyo = jigenDay.NAIYO.ToNullOrString(true).Replace("\r\n", "，");
                                strNaiyo = strNaiyo.TruncateText(truncateLength);
                            }

                            var datum = new TopSyuanDataOfTody();
                            datum.JIGEN_TEXT = jigen.JIGEN_NAME.ToJigenNameOfHome();
                            datum.KYOKA_TEXT = strKyoka;
                            datum.NIAYO_TEXT = strNaiyo;
                            returnList.Add(datum);
                        }
                    }
                    catch (SqlCeException e)
                    {
                        // This uses the same 25035 retry rule as GetDataOfNote.
                        if (e.NativeError == 25035)
                        {
                            if (Util.ShareLockAndThreadSleep(ref retryN, ref sleepTime)) continue;
                            if (Util.RetryMessage()) continue;
                        }
                    }
                }
                catch
                {
                }

                // Any failure that is not retried, including exceptions other than SqlCeException
                // caught by the outer handler, reaches this break and returns the rows built so
                // far.
                break;
            }
            return returnList;
        }

        /// <summary>
        /// シュアンのグリッドデータからシュアンデータへ情報を変換する
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kyokaCd"></param>
        /// <param name="typeCd"></param>
        /// <param name="value"></param>
        public void SetToGridDataOfSyuanDataByUpdate(List<JisuuDataEachOfKyoka> data, int kyokaCd, int typeCd, string value)
        {
            // typeCd is used directly as an index into data, so data must hold at least typeCd + 1
            // rows. The value is stored unchanged in KYOKA_JISUU_{kyokaCd}.
            data[typeCd].SetPropertyValue(string.Format("KYOKA_JISUU_{0}", kyokaCd.ToString()), value);
            if (typeCd == 4)
            {
                // Only the row at index 4, the one SetHyojyunjisuuToTukiOrGakki fills, has its
                // KYOKA_JISUU_99 total recomputed. Every non-empty slot from 1 to 40 is read with
                // int.Parse, so that row must hold whole-number text: slots "3" and "5" with the
                // rest empty give "8".
                int jisuuTotal = 0;
                for (int i = 1; i <= 40; i++)
                {
                    var str = data[typeCd].GetPropertyValue(string.Format("KYOKA_JISUU_{0}", i.ToString())).ToNullOrString(false);
                    if (str != null && str != "")
                    {
                        int jisuu = int.Parse(str);
                        jisuuTotal += jisuu;
                    }
                }
                data[typeCd].SetPropertyValue(string.Format("KYOKA_JISUU_{0}", "99"), jisuuTotal.ToString());
            }
        }

        /// <summary>
        /// 期、月のシュアン表に標準時数を提示する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="gridDataOfJisuu"></param>
        /// <param name="setting"></param>
        public void SetHyojyunjisuuToTukiOrGakki(TeacherDataContext dc, ref List<JisuuDataEachOfKyoka> gridDataOfJisuu, CurrentSettingValues setting)
        {
            var data = gridDataOfJisuu.FirstOrDefault(q => q.ORDER_NO == 6);
            {
                // Index 4 of the caller's list is overwritten with the standard counts returned by
                // GetHyojyunJisuu, so the list must already have at least five rows.
                gridDataOfJisuu[4] = GetHyojyunJisuu(dc, setting);
            }
        }
    }
}
