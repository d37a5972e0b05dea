/*
 * Round-trips the event schedule through an XML file in the test folder and through the plan
 * table. A May grid is built from the file, the 16th gets an event and the 17th becomes a
 * substitute holiday. The grid is written into the XML and saved to disk, and
 * SetSyuanDataOfKyujitu marks the stored plans that fall on holiday days. A second context then
 * rebuilds the month view and the year view from the saved file.
 */
using System;
using System.IO;
using System.Linq;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 行事予定表画面（SyuanGyojiYotei）のロジック：行事予定はユーザーデータのXML
    /// </summary>
    public class SyuanGyojiYoteiLogicTests : TestDatabase
    {
        private readonly SyuanGyojiYoteiLogic logic = new SyuanGyojiYoteiLogic();

        [Fact]
        public void SavedEventsAndDaysOffAreReadBackForTheMonthAndTheYearAndMarkThePlans()
        {
            string xmlPath = Path.Combine(dir, "GyojiYotei.xml");
            using (var dc = new TeacherDataContext())
            {
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 5, 17, 1, 1, 1));
                dc.SubmitChanges();

                // LoadGridData（5月）→ 入力 → SaveData
                var setting = NewSetting();
                var xelm = logic.GetSettingXML(xmlPath);
                var calendar = logic.GetCalenderMonth(5);
                // TukiCd is taken from the calendar's first date, so the month code matches the
                // dates built for May.
                setting.TukiCd = calendar[0].YOTEI_DATE.Month;
                var grid = logic.GetGridDataOfGyojiYotei(logic.GetYoteiDataOfMonthXML(xelm, calendar, setting), calendar, setting);
                grid.Single(q => q.YOTEI_DATE.Day == 16).NAIYO = "運動会";
                var furikae = grid.Single(q => q.YOTEI_DATE.Day == 17);
                furikae.NAIYO = "振替休日";
                furikae.KYUJITU_FLG = true;
                logic.SetYoteiDataXML(xelm, grid, setting);
                xelm.Save(xmlPath);
                logic.SetSyuanDataOfKyujitu(dc, grid, setting);
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                // The only stored plan is dated 17 May, now a holiday, so its KYUJITU_FLG is set.
                Assert.True(dc.SYUAN_DAT.Single().KYUJITU_FLG);

                var setting = NewSetting();
                var xelm = logic.GetSettingXML(xmlPath);
                var calendar = logic.GetCalenderMonth(5);
                setting.TukiCd = 5;
                var grid = logic.GetGridDataOfGyojiYotei(logic.GetYoteiDataOfMonthXML(xelm, calendar, setting), calendar, setting);
                Assert.Equal(31, grid.Count);
                Assert.Equal("運動会", grid[15].NAIYO);
                // 14日（土）・17日（振替休日）は休日
                Assert.Equal(new[] { true, false, true, false }, new[] { 13, 15, 16, 17 }.Select(i => grid[i].KYUJITU_FLG));

                // 年間の行事予定表（4月始まりの年度、列は月）
                var year = logic.GetCalenderYear(5);
                // The year table has one row per day of the month and one column set per month,
                // suffixed with the month number; row 15 is the 16th.
                var table = logic.GetGridDataOfGyojiYoteiOfYear(logic.GetYoteiDataOfYearXML(xelm, year, setting), year, setting);
                Assert.Equal(new DateTime(2022, 4, 1), year[0].YOTEI_DATE);
                Assert.Equal("運動会", table.Rows[15]["GYOJI_YOTEI_5"]);
                // The holiday flag in the year table is the text "True", not a boolean.
                Assert.Equal("True", table.Rows[16]["KYUJITU_FLG_5"]);
                // June has no 31st, so row 30 marks its June cell as unused.
                Assert.Equal(false, table.Rows[30]["IS_USE_6"]);
            }
        }
    }
}
