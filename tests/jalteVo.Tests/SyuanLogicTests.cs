/*
 * Replays the weekly plan screen's load and save steps against plans seeded for the week of 11
 * April 2022, then checks the week list, the grid and the hour totals. xUnit makes a new instance
 * for each test, so the constructor seeds the data before every test. LoadWeek fills the shared
 * fields for a chosen week and LoadGrid reads them, so each test calls LoadWeek first and may
 * change the setting in between. Hour totals are compared as formatted strings with mixed
 * fractions such as 2 1/2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 週案画面（Syuan）のロジック：画面と同じ順に呼ぶ
    /// </summary>
    public class SyuanLogicTests : TestDatabase
    {
        private readonly SyuanLogic logic = new SyuanLogic();
        /// <summary>
        /// Shared state filled by LoadWeek and read by LoadGrid and the tests.
        /// </summary>
        private CurrentSettingValues setting;
        private List<KyokaData> kyokaData;
        private List<GakkiStartEndData> gakkiSettingList;
        private List<SyuanWeekData> syuanWeekList;
        private List<SyuanData> syuanDataOfAll;
        private GridDataOfYotei gridDataOfYotei;

        public SyuanLogicTests()
        {
            using (var dc = new TeacherDataContext())
            {
                SaveTerms(dc);
                SaveSubjects(dc);
                // 8 April lies before the selected week, so it counts toward the term total but
                // not toward the week's hours.
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 8, 1, 1, 1));           // 前の週：国語
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 1, 1, 1));          // 月1：国語
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 2, 1, 3));          // 月2：算数
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 3, 1, 1, 3));       // 月3：国語と算数で半分ずつ
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 12, 1, 1, 14));         // 火1：書写（国語に集計）
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 1, 2, 1));          // 月1の実績：国語
                // This is the term total row (TUKI_CD 99) for 国語, which reads back as its term
                // standard of 34.
                dc.JISUU_DAT.InsertOnSubmit(new JISUU_DAT { GAKUNEN_CD = 1, GAKKI_CD = 1, TUKI_CD = 99, KYOKA_CD = 1, JISUU = 34 });
                dc.SubmitChanges();
            }
        }

        /// <summary>InitializeLoadData・PreLoadData・SetupGrid の順に、指定した週を選ぶ</summary>
        private void LoadWeek(TeacherDataContext dc, int weekIndex)
        {
            // Every call starts from a fresh setting, so anything a test changed on the old one is
            // dropped.
            setting = NewSetting();
            kyokaData = new SetteiSyuanKyokaLogic().GetSetteiKyokaList(dc, setting);
            // KyokaSumList is built from KyokaList, so these two lines keep this order.
            setting.KyokaList = logic.GetKyokaDataByNotEmpty(kyokaData);
            setting.KyokaSumList = logic.GetKyokaSumData(setting.KyokaList);
            gakkiSettingList = logic.GetGakkiSettingList(dc);
            syuanWeekList = logic.GetSyuanWeekList(gakkiSettingList, setting);
            setting.JissuMasterList = logic.GetJisuuMasterDataOfTuki(setting, true);
            syuanDataOfAll = logic.GetSyuanDateOfAll(dc, setting);

            // The index goes on the setting first because the next two calls receive only the list
            // and the setting.
            setting.SelectedIndexOfWeekList = weekIndex;
            setting.WeekDateList = logic.GetDateOfWeek(syuanWeekList, setting);
            setting.InvalidNoOfWeek = logic.GetInvalidNoOfWeek(syuanWeekList, gakkiSettingList, setting);
            setting.SyuNo = logic.GetSyuNo(syuanWeekList, weekIndex);
        }

        /// <summary>LoadGridData の順に、週案と時数を作る</summary>
        private List<GridDataOfSyuan> LoadGrid(TeacherDataContext dc, out List<JisuuDataEachOfKyoka> jisuu)
        {
            var week = logic.GetSyuanDateOfWeek(syuanDataOfAll, setting);
            var ruikeiBase = logic.GetJisuuOfRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
            var tukiRuikeiBase = logic.GetJisuuOfTukiRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
            // An empty root gives the grid no events.
            var yotei = gridDataOfYotei = logic.GetGridDataOfGyoujiYoteiXML(new XElement("root"), logic.GetHolidayData(), syuanWeekList, setting);
            var grid = logic.GetGridDataOfSyuan(week, kyokaData, yotei, setting, true);
            // This call takes the week grid together with both cumulative bases, so the totals
            // also cover plans from before the week.
            jisuu = logic.GetGridDataOfJisuu(dc, grid, ruikeiBase, tukiRuikeiBase, setting);
            return grid;
        }

        /// <summary>
        /// Reads KYOKA_JISUU_&lt;code&gt; from each total row in row order, so index 0 is the
        /// week's hours and the later indexes follow the rows the tests name.
        /// </summary>
        private static string[] Column(List<JisuuDataEachOfKyoka> jisuu, int kyokaCd)
        {
            return jisuu.Select(q => (string)q.GetPropertyValue("KYOKA_JISUU_" + kyokaCd)).ToArray();
        }

        [Fact]
        public void TheTermsWeekListStartsOnTheFirstSchoolDayAndHidesTheDaysBeforeIt()
        {
            using (var dc = new TeacherDataContext())
            {
                LoadWeek(dc, 0);

                // The display starts at the first school day, 6 April, while WeekDateList still
                // starts on Monday, 4 April.
                Assert.Equal("第1週 4月6日～4月10日", syuanWeekList[0].DISP_DATA);
                Assert.Equal("第2週 4月11日～4月17日", syuanWeekList[1].DISP_DATA);
                Assert.Equal("第16週 7月18日～7月20日", syuanWeekList.Last().DISP_DATA);
                Assert.Equal(new DateTime(2022, 4, 4), setting.WeekDateList[0]);
                // Days are numbered from 1 for Monday, so the Monday and Tuesday before the start
                // are blocked.
                Assert.Equal(new[] { 1, 2 }, setting.InvalidNoOfWeek);

                // 学期末の週は、終業日（7月20日水曜）の後の曜日が入力できない
                LoadWeek(dc, syuanWeekList.Count - 1);
                // The last week ends on Wednesday, 20 July, so Thursday to Sunday (days 4 to 7)
                // are blocked.
                Assert.Equal(new[] { 4, 5, 6, 7 }, setting.InvalidNoOfWeek);
            }
        }

        [Fact]
        public void TheWeeksPlansAndHourTotalsComeFromTheSavedPlans()
        {
            using (var dc = new TeacherDataContext())
            {
                LoadWeek(dc, 1);
                List<JisuuDataEachOfKyoka> jisuu;
                var grid = LoadGrid(dc, out jisuu);

                var third = grid.Single(q => q.JIGEN_CD == 3);
                // Shared periods join the subject names with a slash. The last number in the
                // property name is the day: 1 for Monday, 2 for Tuesday.
                Assert.Equal("国語/算数", third.GetPropertyValue("YOTEI_KYOKA_NAME_1_1"));
                Assert.Equal("書写", grid.Single(q => q.JIGEN_CD == 1).GetPropertyValue("YOTEI_KYOKA_NAME_1_2"));

                // 週時数・週実施数・予実差分・学期累計・学期標準時数・学期残数
                Assert.Equal(new[] { "2 1/2", "1", "-1 1/2", "3 1/2", "34", "30 1/2" }, Column(jisuu, 1));
                // For 算数: 1 + 1/2 planned and nothing actual, so the difference is the same -1
                // 1/2. The 48 comes from the master, and 48 - 1 1/2 leaves 46 1/2.
                Assert.Equal(new[] { "1 1/2", "0", "-1 1/2", "1 1/2", "48", "46 1/2" }, Column(jisuu, 3));
                // The 99 column adds the week's hours of all subjects: 2 1/2 + 1 1/2 = 4.
                Assert.Equal("4", jisuu[0].KYOKA_JISUU_99);
            }
        }

        [Fact]
        public void SavedGridWithThePlanCopiedToTheActualIsReadBackByTheNextLoad()
        {
            using (var dc = new TeacherDataContext())
            {
                LoadWeek(dc, 1);
                List<JisuuDataEachOfKyoka> jisuu;
                var grid = LoadGrid(dc, out jisuu);
                var second = grid.Single(q => q.JIGEN_CD == 2);
                // Adds 算数 to period 2 on Wednesday, 13 April, before the plan is copied to the
                // actual side.
                second.YOTEI_KYOKA_CD_1_3 = 3;
                second.YOTEI_NAIYO_3 = "かけ算";
                logic.CopyYoteiToJisseki(ref grid, setting);
                // Saving after the copy also stores actual rows, which the check below reads with
                // YOTEI_OR_JISSEKI_CD 2.
                logic.SetSyuanData(dc, grid, setting);
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                Assert.Equal("かけ算", dc.SYUAN_DAT.Single(q => q.SYUAN_DATE == new DateTime(2022, 4, 13) && q.JIGEN_CD == 2 && q.YOTEI_OR_JISSEKI_CD == 2).NAIYO);

                LoadWeek(dc, 1);
                List<JisuuDataEachOfKyoka> jisuu;
                LoadGrid(dc, out jisuu);
                // With every plan copied, actual equals planned and the difference is 0. 算数 now
                // has 1 1/2 + the new Wednesday hour = 2 1/2.
                Assert.Equal(new[] { "2 1/2", "2 1/2", "0" }, Column(jisuu, 1).Take(3));
                Assert.Equal(new[] { "2 1/2", "2 1/2", "0" }, Column(jisuu, 3).Take(3));
            }
        }

        [Fact]
        public void NotesOfTheLastWeekOfTheSecondTermAndTheFirstWeekOfTheThirdStayApart()
        {
            var texts = new[] { "終業式", "始業式の準備" };
            int[] syuNos;
            using (var dc = new TeacherDataContext())
            {
                // 学期を保存していない（既定の学期：2学期は9月1日～12月26日、3学期は1月8日から）
                dc.GAKKI_SETTING_DAT.DeleteAllOnSubmit(dc.GAKKI_SETTING_DAT.ToList());
                dc.SubmitChanges();
                setting = NewSetting();
                setting.GakkiCd = 9;                                              // 年間
                gakkiSettingList = logic.GetGakkiSettingList(dc);
                syuanWeekList = logic.GetSyuanWeekList(gakkiSettingList, setting);
                // The week ending 26 December closes term 2 and the week ending 8 January opens
                // term 3. Each index is turned into a week number.
                syuNos = new[] { new DateTime(2022, 12, 26), new DateTime(2023, 1, 8) }
                    .Select(end => logic.GetSyuNo(syuanWeekList, syuanWeekList.FindIndex(q => q.END_DATE == end))).ToArray();

                // 週ごとに、備考を読んで書き、保存する（SetupGrid・SaveData の順）
                for (int i = 0; i < syuNos.Length; i++)
                {
                    setting.SyuNo = syuNos[i];
                    var note = logic.GetDataOfNote(dc, setting);
                    note[0].NAIYO = texts[i];
                    logic.SetSyuanOfNote(dc, note, setting);
                    // Each week is committed before the next one is read, so the second note is
                    // loaded after the first is stored.
                    dc.SubmitChanges();
                }
            }

            using (var dc = new TeacherDataContext())
            {
                // SyuNo is set before each read because GetDataOfNote takes the week from the
                // setting.
                Assert.Equal(texts, syuNos.Select(syuNo => { setting.SyuNo = syuNo; return logic.GetDataOfNote(dc, setting)[0].NAIYO; }));
            }
        }

        [Fact]
        public void SharedAndMorningPeriodsCountAsFractionsOfAnHour()
        {
            using (var dc = new TeacherDataContext())
            {
                // All seeded plans are cleared so that only the three rows below count.
                dc.SYUAN_DAT.DeleteAllOnSubmit(dc.SYUAN_DAT.ToList());
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 0, 1, 1));                          // 朝の時間：1/3
                var three = Plan(2022, 4, 11, 4, 1, 1, 3);                                        // 国語・算数・書写で 1/3 ずつ
                three.KYOKA_CD_3 = 14;
                dc.SYUAN_DAT.InsertOnSubmit(three);
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 12, 5, 1, 3, 1));                       // 算数・国語で 1/2 ずつ
                dc.SubmitChanges();

                LoadWeek(dc, 1);
                List<JisuuDataEachOfKyoka> jisuu;
                LoadGrid(dc, out jisuu);

                // For 国語: 1/3 morning + 1/3 + 1/3 for 書写 + 1/2 = 1 1/2. With no actuals, the
                // difference is its negative.
                Assert.Equal(new[] { "1 1/2", "-1 1/2" }, new[] { Column(jisuu, 1)[0], Column(jisuu, 1)[2] });
                // For 算数: 1/3 + 1/2 = 5/6.
                Assert.Equal(new[] { "5/6", "-5/6" }, new[] { Column(jisuu, 3)[0], Column(jisuu, 3)[2] });
                // For all subjects: 1/3 + 1 + 1 = 2 1/3.
                Assert.Equal("2 1/3", jisuu[0].KYOKA_JISUU_99);
            }
        }

        [Fact]
        public void ASaturdayCountsOnlyAsASchoolDayOfTheEventScheduleAndAHolidayNeverCounts()
        {
            using (var dc = new TeacherDataContext())
            {
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 13, 1, 1, 3));          // 水：祝日にする
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 16, 1, 1, 3));          // 土：学校公開日
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 17, 1, 1, 3));          // 日
                dc.SubmitChanges();

                LoadWeek(dc, 1);
                var xelm = new XElement("root", new XElement("UserData",
                    new XAttribute("YOTEI_DAT", new DateTime(2022, 4, 16).ToString()), new XAttribute("NAIYO", "学校公開日"), new XAttribute("KYUJITU_FLG", "0")));
                var holidays = new List<HolidayData> { new HolidayData { HOLIDAY_DATE = new DateTime(2022, 4, 13), HOLIDAY_NAME = "開校記念日" } };
                // The holiday list puts an entry on Wednesday and the XML puts one on Saturday,
                // which become NAIYO_3 and NAIYO_6 for those days.
                var yotei = logic.GetGridDataOfGyoujiYoteiXML(xelm, holidays, syuanWeekList, setting);
                // syuanDataOfAll already holds the three new plans because LoadWeek ran after they
                // were committed.
                var grid = logic.GetGridDataOfSyuan(logic.GetSyuanDateOfWeek(syuanDataOfAll, setting), kyokaData, yotei, setting, true);

                Assert.Equal(new[] { "開校記念日", "学校公開日" }, new[] { yotei.NAIYO_3, yotei.NAIYO_6 });
                // 算数：月2・月3の 1 1/2 に、土曜の 1 を足す（祝日と日曜は数えない）
                Assert.Equal("2 1/2", logic.GetJisuuOfYoteiOrJisseki(grid, YOTEI_OR_JISSEKI.YOTEI, setting).KYOKA_JISUU_3);
            }
        }

        [Fact]
        public void InATwoTermYearTheSummerHolidayIsLeftOutOfTheWeeksAndTheCumulativeTotal()
        {
            using (var dc = new TeacherDataContext())
            {
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 7, 25, 1, 1, 1));          // 夏休み中
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 9, 1, 1, 1, 1));
                dc.SubmitChanges();

                setting = null;
                LoadWeek(dc, 0);
                // This is a two-term year. The week list is rebuilt after the change because
                // GetSyuanWeekList reads both codes from the setting.
                setting.GakkiseiCd = 2;
                setting.GakkiCd = 4;
                syuanWeekList = logic.GetSyuanWeekList(gakkiSettingList, setting);

                // 前期は 4月6日～10月7日、夏休み（7月21日～8月31日）の週は週の一覧にない
                Assert.DoesNotContain(syuanWeekList, q => q.START_DATE == new DateTime(2022, 8, 1));
                int index = syuanWeekList.FindIndex(q => q.START_DATE == new DateTime(2022, 8, 29));
                Assert.Equal("第17週 8月29日～9月4日", syuanWeekList[index].DISP_DATA);

                setting.SelectedIndexOfWeekList = index;
                setting.WeekDateList = logic.GetDateOfWeek(syuanWeekList, setting);
                setting.InvalidNoOfWeek = logic.GetInvalidNoOfWeek(syuanWeekList, gakkiSettingList, setting);
                // 29 to 31 August are the Monday to Wednesday of the holiday, so days 1 to 3 are
                // blocked and Thursday, 1 September, is the first open day.
                Assert.Equal(new[] { 1, 2, 3 }, setting.InvalidNoOfWeek);

                // 前期累計：その週より前の4月の 4 1/2 時間（夏休み中の7月25日は数えない）と、その週の9月1日
                List<JisuuDataEachOfKyoka> jisuu;
                LoadGrid(dc, out jisuu);
                // The week has 1 hour, on 1 September. The term total is April's 1 + 1 + 1/2 + 1 =
                // 3 1/2 plus that hour, giving 4 1/2.
                Assert.Equal(new[] { "1", "4 1/2" }, new[] { Column(jisuu, 1)[0], Column(jisuu, 1)[3] });
            }
        }

        [Fact]
        public void MonthlyTotalsCountOnlyTheDaysOfTheWeeksFirstMonth()
        {
            using (var dc = new TeacherDataContext())
            {
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 5, 9, 1, 1, 1));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 5, 10, 1, 1, 1));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 5, 30, 1, 1, 1));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 6, 1, 1, 1, 1));
                dc.JISUU_DAT.InsertOnSubmit(new JISUU_DAT { GAKUNEN_CD = 1, GAKKI_CD = 1, TUKI_CD = 5, KYOKA_CD = 1, JISUU = 12 });
                dc.SubmitChanges();

                // Loads the first week only to get the week list for finding the week of 30 May.
                LoadWeek(dc, 0);
                int index = syuanWeekList.FindIndex(q => q.START_DATE == new DateTime(2022, 5, 30));
                // The week of 30 May runs into June, which makes it the case for the month split.
                LoadWeek(dc, index);
                // With the month total turned on, row 3 becomes the month total, and rows 4 and 5
                // hold the month standard and what is left of it.
                setting.IsDispTukiRuikei = BOOL_YES_NO.YES;
                List<JisuuDataEachOfKyoka> jisuu;
                LoadGrid(dc, out jisuu);

                Assert.Equal("5月累計", jisuu[3].KOUMOKU);
                // 週時数は週の全日、月累計は5月9日・10日・30日、月標準時数は5月の12時間
                Assert.Equal(new[] { "2", "3", "12", "9" }, new[] { Column(jisuu, 1)[0], Column(jisuu, 1)[3], Column(jisuu, 1)[4], Column(jisuu, 1)[5] });
            }
        }

        [Fact]
        public void TheHomeBlackboardListsTodaysEventAndThePlannedSubjectsOfEachPeriod()
        {
            using (var dc = new TeacherDataContext())
            {
                DateTime today = DateTime.Today;
                // A plan for today's period 2, shared by 国語 and 書写.
                dc.SYUAN_DAT.InsertOnSubmit(Plan(today.Year, today.Month, today.Day, 2, 1, 1, 14));
                dc.SubmitChanges();
                // The content is set on the tracked entity, so the second SubmitChanges writes it
                // as an update.
                dc.SYUAN_DAT.Single(q => q.SYUAN_DATE == today).NAIYO = "音読";
                dc.SubmitChanges();

                // ホーム画面の SeDtDateToBlakBord の順
                var setting = NewSetting();
                setting.KyokaList = new SetteiSyuanKyokaLogic().GetSetteiKyokaList(dc, setting, false);
                var xelm = new XElement("root", new XElement("UserData",
                    new XAttribute("YOTEI_DAT", today.ToString()), new XAttribute("NAIYO", "避難訓練"), new XAttribute("KYUJITU_FLG", "0")));
                // The first returned line holds the event. Of the others, only the period with
                // content has text.
                var lines = logic.GetTodaySyuanString(dc, xelm, setting);

                Assert.Equal("避難訓練", lines[0].NIAYO_TEXT);
                var second = lines.Single(q => q.NIAYO_TEXT == "音読");
                // Here the names are joined with a full-width slash, unlike the grid's "/".
                Assert.Equal("国語／書写", second.KYOKA_TEXT);
                Assert.All(lines.Skip(1).Where(q => q != second), q => Assert.Equal("", q.NIAYO_TEXT));
            }
        }

        [Fact]
        public void StandardHoursWithoutSavedHoursComeFromTheMasterRowsOfTheGradeAndTerm()
        {
            using (var dc = new TeacherDataContext())
            {
                LoadWeek(dc, 1);
                // 1年1学期：国語は保存した 34、算数は1年1学期のマスタ、年間は3学期の和、月は1年4月のマスタ
                var term = logic.GetHyojyunJisuu(dc, setting);
                // 34 is the saved TUKI_CD 99 row from the constructor. 48 comes from the master
                // because 算数 has no saved row.
                Assert.Equal(new[] { "34", "48" }, new[] { term.KYOKA_JISUU_1, term.KYOKA_JISUU_3 });
                setting.GakkiCd = 9;
                // The year figure of 136 leaves 88 for terms 2 and 3 together.
                Assert.Equal("136", logic.GetHyojyunJisuu(dc, setting).KYOKA_JISUU_3);
                setting.GakkiCd = 1;
                setting.IsDispTukiRuikei = BOOL_YES_NO.YES;
                Assert.Equal("8", logic.GetHyojyunJisuu(dc, setting).KYOKA_JISUU_3);
            }
        }

        /// <summary>
        /// It has no parameterless constructor and keeps its plans behind IList, and the test shows
        /// that DeepCopy still copies both the number and the list items.
        /// </summary>
        private class PlansOfWeek
        {
            public PlansOfWeek(int weekNo) { WeekNo = weekNo; }
            public int WeekNo { get; set; }
            public IList<SyuanData> Plans { get; set; }
        }

        [Fact]
        public void ADeepCopyCopiesTheItemsOfListsAndArraysAndKeepsThemApart()
        {
            var plan = new SyuanData { SYUAN_DATE = new DateTime(2022, 4, 11), JIGEN_CD = 1, NAIYO = "かけ算" };
            List<SyuanData> listCopy = new List<SyuanData> { plan }.DeepCopy();
            SyuanData[] arrayCopy = new[] { plan }.DeepCopy();
            PlansOfWeek weekCopy = new PlansOfWeek(3) { Plans = new List<SyuanData> { plan } }.DeepCopy();
            // Changing the source after copying shows that each copy holds its own item objects,
            // not shared references.
            plan.NAIYO = "わり算";

            Assert.Equal("かけ算", listCopy.Single().NAIYO);
            Assert.Equal("かけ算", arrayCopy.Single().NAIYO);
            Assert.Equal(3, weekCopy.WeekNo);
            Assert.Equal("かけ算", weekCopy.Plans.Single().NAIYO);
        }
    }
}
