/*
 * Drives the month-plan logic in the order the screen calls it, on plans seeded for grade one in
 * April and May. Load builds the month grid and the per-subject hour table from one context. The
 * tests read cells, save an edited grid through SetSyuanGetuanData, reload, and watch the totals
 * shift. Column turns one subject's hour column into its row values, so a whole row of totals is
 * compared in one assertion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 月案画面（SyuanGetuan）のロジック：画面と同じ順に呼ぶ
    /// </summary>
    public class SyuanGetuanLogicTests : TestDatabase
    {
        private readonly SyuanGetuanLogic logic = new SyuanGetuanLogic();
        private readonly SyuanLogic syuanLogic = new SyuanLogic();
        private readonly SetteiSyuanKyokaLogic kyokaLogic = new SetteiSyuanKyokaLogic();

        /// <summary>
        /// Seeds terms, subjects and standard hours. As the assertions read them, Plan's arguments
        /// are year, month, day, period, plan-or-actual code (1 plan, 2 actual) and one or two
        /// subject codes. A second subject code splits the period between the two subjects.
        /// </summary>
        public SyuanGetuanLogicTests()
        {
            using (var dc = new TeacherDataContext())
            {
                SaveTerms(dc);
                SaveSubjects(dc);
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 4, 1, 1, 1));           // 1学期の前（表示せず、累計に入らない）
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 4, 2, 1, 1));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 1, 1, 1));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 2, 1, 3));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 3, 1, 1, 3));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 12, 1, 1, 14));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 5, 9, 1, 1, 1));           // 5月（月の時数には入らない）
                SaveTermHours(dc);
                dc.SubmitChanges();
            }
        }

        /// <summary>InitializeLoadData・PreLoadData・LoadGridData の順に、4月の月案を作る</summary>
        private DataTable Load(TeacherDataContext dc, out List<JisuuDataEachOfKyoka> jisuu)
        {
            // The setting is filled step by step here (KyokaList, KyokaSumList, JissuMasterList)
            // before the calls that take it.
            var setting = NewSetting();
            var gakkiSettingList = logic.GetGakkiSettingList(dc);
            var syuanWeekList = syuanLogic.GetSyuanWeekList(gakkiSettingList, setting);
            var kyokaData = kyokaLogic.GetSetteiKyokaList(dc, setting, false);
            setting.KyokaList = kyokaLogic.GetKyokaDataByNotEmpty(kyokaData);
            setting.KyokaSumList = kyokaLogic.GetKyokaSumData(kyokaData);
            var holidayList = kyokaLogic.GetHolidayData();
            setting.JissuMasterList = syuanLogic.GetJisuuMasterDataOfTuki(setting, true);
            var syuanDataOfAll = syuanLogic.GetSyuanDateOfAll(dc, setting);

            var ruikeiBase = logic.GetJisuuOfRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
            // The event XML passed here has no entries, so no day gets an event from it.
            var yoteiOfMonth = logic.GetYoteiDataOfMonthXML(new XElement("root"), setting);
            var syuanOfMonth = logic.GetSyuanDateOfMonth(syuanDataOfAll, setting);
            var dt = logic.GetGridDataOfGetuan(dc, yoteiOfMonth, syuanOfMonth, holidayList, gakkiSettingList, setting);
            jisuu = logic.GetGridDataOfJisuu(dc, syuanDataOfAll, ruikeiBase, setting);
            return dt;
        }

        private static string[] Column(List<JisuuDataEachOfKyoka> jisuu, int kyokaCd)
        {
            // Reads the property KYOKA_JISUU_ plus the code from each row by name, e.g.
            // KYOKA_JISUU_1 for Japanese. The rows follow the order given in the test comments.
            return jisuu.Select(q => (string)q.GetPropertyValue("KYOKA_JISUU_" + kyokaCd)).ToArray();
        }

        [Fact]
        public void TheMonthsGridAndTotalsComeFromTheSavedPlansAndTheYearsStandardHours()
        {
            using (var dc = new TeacherDataContext())
            {
                List<JisuuDataEachOfKyoka> jisuu;
                DataTable dt = Load(dc, out jisuu);

                // April has 30 days, one row each; index 3 is the 4th and index 10 is the 11th.
                Assert.Equal(30, dt.Rows.Count);
                DataRow day4 = dt.Rows[3], day11 = dt.Rows[10];
                // The 4th lies before the first term, so its row is flagged invalid and shows no
                // subject, although plans are stored for it.
                Assert.Equal(1, Convert.ToInt32(day4["INVALID_DATE_FLG"]));
                Assert.Equal("", day4["JIGEN_KYOKA_NAME_1"]);
                // Period 3 on the 11th is shared by Japanese and arithmetic, yet the month grid
                // names only the first subject.
                Assert.Equal("国語", day11["JIGEN_KYOKA_NAME_3"]);
                Assert.Equal("3", day11["JIGEN_KYOKA_CD_2"]);

                // 月時数・月実施数・予実差分・年間累計・年間標準時数（3学期の合計）・年間残数
                Assert.Equal(new[] { "4 1/2", "0", "-4 1/2", "3 1/2", "96", "92 1/2" }, Column(jisuu, 1));
            }
        }

        [Fact]
        public void SavingTheMonthsGridStoresOneSubjectPerPeriod()
        {
            using (var dc = new TeacherDataContext())
            {
                List<JisuuDataEachOfKyoka> jisuu;
                DataTable dt = Load(dc, out jisuu);
                // Row 12 is 13 April; its period 2 gets arithmetic.
                dt.Rows[12]["JIGEN_KYOKA_CD_2"] = "3";
                logic.SetSyuanGetuanData(dc, dt, NewSetting());
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                List<JisuuDataEachOfKyoka> jisuu;
                Load(dc, out jisuu);
                // 1学期前の4日は空で保存され、11日3時限は国語だけになる
                Assert.Equal("3", Column(jisuu, 1)[0]);
                Assert.Equal("2", Column(jisuu, 3)[0]);
            }
        }

        [Fact]
        public void TheMonthShowsAndSavesThePlannedSubjectWhenTheActualIsStoredFirst()
        {
            using (var dc = new TeacherDataContext())
            {
                // The actual row for 13 April period 1 is stored before the plan row for the same
                // period.
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 13, 1, 2, 3));          // 実績：算数（先に保存）
                dc.SubmitChanges();
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 13, 1, 1, 1));          // 予定：国語
                dc.SubmitChanges();

                List<JisuuDataEachOfKyoka> jisuu;
                DataTable dt = Load(dc, out jisuu);
                // The grid picks the plan row's subject even though the actual row was stored
                // first.
                Assert.Equal("国語", dt.Rows[12]["JIGEN_KYOKA_NAME_1"]);
                logic.SetSyuanGetuanData(dc, dt, NewSetting());
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                // After the save, the plan row for that period still holds Japanese (code 1).
                Assert.Equal(1, dc.SYUAN_DAT.Single(q => q.SYUAN_DATE == new DateTime(2022, 4, 13) && q.JIGEN_CD == 1 && q.YOTEI_OR_JISSEKI_CD == 1).KYOKA_CD_1);
            }
        }
    }
}
