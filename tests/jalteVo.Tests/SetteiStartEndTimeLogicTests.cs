/*
 * Checks that period start and end times survive a save to XML and then reach the pupils'
 * timetable print data. Time builds a period from 'HH:MM' strings. The test saves two periods and
 * reads them back, then seeds plans and one event for the week of 11 April. It builds that week
 * the way LoadContentData does, and gives the times to the print logic before asking it for the
 * table.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 開始・終了時刻の設定画面（SetteiStartEndTime）と、それを使う児童用時間割印刷（SyuanPrintOfJikanwari）
    /// </summary>
    public class SetteiStartEndTimeLogicTests : TestDatabase
    {
        /// <summary>
        /// The strings are split at fixed positions, so input must be 'HH:MM' with a two-digit
        /// hour: '09:40' gives '09' and '40'. The period number also names the period ('2時間目') and
        /// sets its order.
        /// </summary>
        private static StartEndTimeData Time(int jigen, string start, string end)
        {
            return new StartEndTimeData
            {
                JIGEN_CD = jigen, JIGEN_NAME = jigen + "時間目", ORDERNO = jigen,
                START_TIME_HOUR = start.Substring(0, 2), START_TIME_MINUTE = start.Substring(3),
                END_TIME_HOUR = end.Substring(0, 2), END_TIME_MINUTE = end.Substring(3),
            };
        }

        [Fact]
        public void SavedPeriodTimesAreReadBackAndPrintedOnThePupilsTimetable()
        {
            var logic = new SetteiStartEndTimeLogic();
            string xmlPath = Path.Combine(dir, "setting_startend_time.xml");
            var setting = NewSetting();
            var xelm = logic.GetSettingXML(xmlPath);
            logic.SetStartEndTimeDataXML(xelm, new List<StartEndTimeData> { Time(1, "08:45", "09:30"), Time(2, "09:40", "10:25") }, setting);
            xelm.Save(xmlPath);

            var times = logic.GetStartEndTimeDataXML(logic.GetSettingXML(xmlPath), setting);
            Assert.Equal(new[] { "08", "45", "10", "25" }, new[] { times[0].START_TIME_HOUR, times[0].START_TIME_MINUTE, times[1].END_TIME_HOUR, times[1].END_TIME_MINUTE });

            using (var dc = new TeacherDataContext())
            {
                SaveTerms(dc);
                SaveSubjects(dc);
                // The extra argument puts two subjects (1 and 3) in Monday period 1, which prints
                // as '国語・算数'.
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 1, 1, 1, 3));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 12, 2, 1, 3));
                // This is a non-holiday event on Wednesday 13 April, which appears as
                // GYOJI_NAIYO_3, the third weekday column.
                dc.YOTEI_DAT.InsertOnSubmit(new YOTEI_DAT { YOTEI_DATE = new System.DateTime(2022, 4, 13), NAIYO = "身体測定", KYUJITU_FLG = false });
                dc.SubmitChanges();

                // 児童用時間割印刷：LoadContentData の順に週のデータを作り、印刷データにする
                var syuanLogic = new SyuanLogic();
                var kyokaData = new SetteiSyuanKyokaLogic().GetSetteiKyokaList(dc, setting, false);
                setting.KyokaList = syuanLogic.GetKyokaDataByNotEmpty(kyokaData);
                setting.KyokaSumList = syuanLogic.GetKyokaSumData(setting.KyokaList);
                var gakkiSettingList = syuanLogic.GetGakkiSettingList(dc);
                var weekList = syuanLogic.GetSyuanWeekList(gakkiSettingList, setting);
                var syuanDataOfAll = syuanLogic.GetSyuanDateOfAll(dc, setting);
                // Index 1 selects the week of 11 April and is set before the calls that take the
                // settings.
                setting.SelectedIndexOfWeekList = 1;
                setting.WeekDateList = syuanLogic.GetDateOfWeek(weekList, setting);
                setting.InvalidNoOfWeek = syuanLogic.GetInvalidNoOfWeek(weekList, gakkiSettingList, setting);
                var yotei = syuanLogic.GetGridDataOfGyoujiYotei(dc, syuanLogic.GetHolidayData(), weekList, setting);
                var syuan = syuanLogic.GetGridDataOfSyuan(syuanLogic.GetSyuanDateOfWeek(syuanDataOfAll, setting), kyokaData, yotei, setting, false);

                var printLogic = new SyuanPrintOfJikanwariLogic();
                printLogic.SetStartEndTimeData(times);
                DataTable dt = printLogic.GetPrintOfJikanwariData(new[] { "jikanwari.rpx" }, yotei, syuan, new List<JisuuDataEachOfKyoka>(), new List<NoteData>(), setting);

                // Rows are keyed by the period number as text ('1'), not by the saved '1時間目'.
                // Column suffixes are weekdays (_1 Monday, _2 Tuesday), and the times come back
                // joined as 'HH:MM'.
                DataRow first = dt.Rows.Cast<DataRow>().Single(r => (string)r["JIGEN_NAME"] == "1");
                Assert.Equal(new object[] { "08:45", "09:30", "国語・算数", "" }, new[] { first["START_TIME"], first["END_TIME"], first["KYOKA_NAME_1"], first["KYOKA_NAME_2"] });
                Assert.Equal("身体測定", first["GYOJI_NAIYO_3"]);
                Assert.Equal("算数", dt.Rows.Cast<DataRow>().Single(r => (string)r["JIGEN_NAME"] == "2")["KYOKA_NAME_2"]);
            }
        }
    }
}
