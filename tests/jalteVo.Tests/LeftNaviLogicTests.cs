/*
 * Checks the left navigation's choices against term dates inserted relative to today: six grades,
 * months starting in April, today's month index, the term names for each term system with the
 * yearly entry last, and the index of the term that today falls in.
 */
using System;
using System.Linq;
using jalteVo.Data.Enums;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 左ナビ（LeftNavi）のロジック：学年・月・学期の選択肢と、今日の学期
    /// </summary>
    public class LeftNaviLogicTests : TestDatabase
    {
        private readonly LeftNaviLogic logic = new LeftNaviLogic();

        [Theory]
        [InlineData(GAKKISEI_TYPE.GAKKI_TYPE_3, new[] { "１学期", "２学期", "３学期", "年間" }, 1)]
        [InlineData(GAKKISEI_TYPE.GAKKI_TYPE_2, new[] { "前期", "後期", "年間" }, 0)]
        public void TheTermChoicesFollowTheTermSystemAndTodaySelectsTheTermItFallsIn(GAKKISEI_TYPE gakkisei, string[] names, int todaysIndex)
        {
            DateTime today = DateTime.Today;
            using (var dc = new TeacherDataContext())
            {
                // 今日は3学期制の2学期、2学期制の前期の中
                int[][] days = { new[] { -60, -30 }, new[] { -20, 20 }, new[] { 30, 60 }, new[] { -60, 10 }, new[] { 11, 60 }, new[] { -29, -21 }, new[] { 21, 29 } };
                for (int i = 0; i < days.Length; i++)
                {
                    dc.GAKKI_SETTING_DAT.InsertOnSubmit(new GAKKI_SETTING_DAT { GAKKI_CD = i + 1, START_DATE = today.AddDays(days[i][0]), END_DATE = today.AddDays(days[i][1]) });
                }
                dc.SubmitChanges();

                Assert.Equal(6, logic.GetGakunenDataList().Count);
                Assert.Equal("４月", logic.GetTukiDataList()[0].TUKI_NAME);
                // Months count from April: April (4) gives 0, December gives 8, March gives 11.
                Assert.Equal((today.Month + 8) % 12, logic.GetNowTukiIndex());
                // Passing true adds the 年間 entry after the terms.
                var gakki = logic.GetGakkiData(gakkisei, true);
                Assert.Equal(names, gakki.Select(q => q.GAKKI_NAME));
                Assert.Equal(todaysIndex, logic.GetNowGakki(dc, (int)gakkisei));
            }
        }
    }
}
