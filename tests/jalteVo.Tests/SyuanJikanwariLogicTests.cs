/*
 * Saves a weekly timetable through the timetable logic and reads it back in a new context. It then
 * pastes the timetable into an empty second week of term one on the week-plan logic and counts the
 * planned hours. Setting fills the subject lists that both grid calls take from the stored subject
 * settings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 時間割の設定画面（SyuanJikanwari）と、週案画面の「時間割反映」
    /// </summary>
    public class SyuanJikanwariLogicTests : TestDatabase
    {
        private readonly SyuanJikanwariLogic logic = new SyuanJikanwariLogic();

        private CurrentSettingValues Setting(TeacherDataContext dc)
        {
            var setting = NewSetting();
            var kyokaData = new SetteiSyuanKyokaLogic().GetSetteiKyokaList(dc, setting, false);
            setting.KyokaList = logic.GetKyokaDataByNotEmpty(kyokaData);
            setting.KyokaSumList = logic.GetKyokaSumData(kyokaData);
            return setting;
        }

        [Fact]
        public void SavedTimetableIsReadBackAndPastedIntoTheWeeksPlan()
        {
            using (var dc = new TeacherDataContext())
            {
                SaveTerms(dc);
                SaveSubjects(dc);
                dc.SubmitChanges();

                var setting = Setting(dc);
                var grid = logic.GetGridDataOfJikanwari(dc, setting);
                // The timetable grid has one row for each period number from 0 to 7.
                Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, grid.Select(q => q.JIGEN));
                // YOUBI_n holds the subject code for day column n; codes 1 and 3 read back as
                // Japanese and arithmetic.
                grid.Single(q => q.JIGEN == 1).YOUBI_1 = 1;
                grid.Single(q => q.JIGEN == 2).YOUBI_1 = 3;
                grid.Single(q => q.JIGEN == 1).YOUBI_2 = 3;
                logic.SetJikanwariData(dc, grid, setting);
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                var setting = Setting(dc);
                var grid = logic.GetGridDataOfJikanwari(dc, setting);
                var first = grid.Single(q => q.JIGEN == 1);
                // Day 3 was never set, so its name reads back as an empty string rather than null.
                Assert.Equal(new[] { "国語", "算数", "" }, new[] { first.KYOKA_NAME_1, first.KYOKA_NAME_2, first.KYOKA_NAME_3 });
                // Saving the grid leaves exactly one timetable set, listed as 時間割1.
                Assert.Equal("時間割1", logic.GetJikanwariSetData(dc, setting).Single().DISP_STRING);

                // 週案画面：2週目（4月11日～）に時間割を反映する
                var syuanLogic = new SyuanLogic();
                var gakkiSettingList = syuanLogic.GetGakkiSettingList(dc);
                var weekList = syuanLogic.GetSyuanWeekList(gakkiSettingList, setting);
                setting.SelectedIndexOfWeekList = 1;
                setting.WeekDateList = syuanLogic.GetDateOfWeek(weekList, setting);
                setting.InvalidNoOfWeek = syuanLogic.GetInvalidNoOfWeek(weekList, gakkiSettingList, setting);
                var yotei = syuanLogic.GetGridDataOfGyoujiYoteiXML(new XElement("root"), syuanLogic.GetHolidayData(), weekList, setting);
                // The week grid starts from an empty plan list, so every counted hour comes from
                // the pasted timetable.
                var syuan = syuanLogic.GetGridDataOfSyuan(new List<SyuanData>(), setting.KyokaList, yotei, setting, true);
                syuanLogic.PastDataOfJikanwari(logic.GetJikanwariData(dc, setting), ref syuan, setting);

                var jisuu = syuanLogic.GetJisuuOfYoteiOrJisseki(syuan, Data.Enums.YOTEI_OR_JISSEKI.YOTEI, setting);
                // Japanese 1 (day 1 period 1) and arithmetic 2 (day 1 period 2, day 2 period 1).
                // KYOKA_JISUU_99 is the total over subjects, 3.
                Assert.Equal(new[] { "1", "2", "3" }, new[] { jisuu.KYOKA_JISUU_1, jisuu.KYOKA_JISUU_3, jisuu.KYOKA_JISUU_99 });
            }
        }
    }
}
