/*
 * Covers the teaching-plan logic and the detailed plan for a single day. The first test points the
 * main database at a file in the test folder and picks textbook setting 1 for grade 1 arithmetic.
 * It then merges the shipped units with one unit of the teacher's own, added in XML, into a list
 * ordered by month, and reads the first unit's aims. The second test loads only Tuesday of the
 * week of 11 April, edits one period and saves, then checks the stored plans of every day.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 指導計画（SyuanSidokeikaku）と、１日分の詳細週案（SyuanDetail）
    /// </summary>
    public class SyuanSidokeikakuLogicTests : TestDatabase
    {
        [Fact]
        public void TheShippedUnitsAndTheTeachersOwnUnitsAreListedByMonthWithEachOfTheirAims()
        {
            // The main database file is set before the shipped-data context below is opened.
            DataBase.SetMainDatabaseFileName(Path.Combine(dir, "JalteVo2022.sdf"));
            using (var hc = new QuatetoDataContext())
            using (var dc = new TeacherDataContext())
            {
                SaveSubjects(dc);
                var setting = NewSetting();
                // Stores textbook setting 1 for arithmetic (code 3) and commits it before
                // GetKyokaJyunkyoData reads it back.
                new SetteiSyuanLogic().SetJyunkyoSettingData(dc, new List<JyunkyoData> { new JyunkyoData { KYOKA_CD = 3, JYUNKYO_CD = 1 } }, setting);
                dc.SubmitChanges();

                // InitializeLoadData の順に、1年算数（教科書「標準」）の単元と目標を読む
                var logic = new SyuanSidokeikakuLogic();
                var tangenLogic = new SetteiTangenLogic();
                setting.KyokaCd = 3;
                setting.KyokaJyunkyoList = new SetteiSyuanLogic().GetKyokaJyunkyoData(dc, setting);
                setting.KyokaList = logic.GetKyokaDataByNotEmpty(new SetteiSyuanKyokaLogic().GetSetteiKyokaList(dc, setting));
                setting.KyokaListOfShido = logic.GetKyokaDataBySidokekaku(setting.KyokaList, setting);
                var sidokeikaku = logic.GetSidokeikakuData(hc, setting);
                var xelm = new XElement("root");
                setting.KyokaName = "算数";
                // setting.KyokaName is set to the same subject name as the unit that is written to
                // the XML and read back.
                tangenLogic.SetTangenDataXML(xelm, new List<TangenData> { new TangenData { GAKUNEN_CD = 1, KYOKA_NAME = "算数", TUKI_CD = 5, TANGEN_NAME = "かずあそび", ORDERNO = 1 } }, setting);
                var custom = tangenLogic.GetTangenDataOfUserXML(xelm, setting);

                var tangen = logic.GetTangenDataOfSidokeikaku(sidokeikaku, custom, setting);
                // In May the shipped unit is listed before the teacher's own, and each display
                // name starts with its planned month.
                Assert.Equal(new[] { "4月予定　第1単元", "5月予定　第2単元", "5月予定　かずあそび", "6月予定　第3単元" }, tangen.Select(q => q.DISP_TANGEN_NAME));
                // Index of the first May unit in that list.
                Assert.Equal(1, logic.GetIndexOfTangenByTukiCd(tangen, 5));
                // The aims of the April unit, each shown with a number in front.
                Assert.Equal(new[] { "4 かずをかぞえる", "6 学習の見通しをもつ" }, logic.GetMokuhyoDataOfSidokeikaku(sidokeikaku, tangen[0]).Select(q => q.NAIYO));
            }
        }

        [Fact]
        public void TheDetailedDayIsSavedWithoutTouchingTheOtherDaysOfTheWeek()
        {
            using (var dc = new TeacherDataContext())
            {
                SaveTerms(dc);
                SaveSubjects(dc);
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 1, 1, 1));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 12, 1, 1, 14));
                dc.SubmitChanges();

                var logic = new SyuanDetailLogic();
                var setting = NewSetting();
                var kyokaData = new SetteiSyuanKyokaLogic().GetSetteiKyokaList(dc, setting, false);
                setting.KyokaList = logic.GetKyokaDataByNotEmpty(kyokaData);
                setting.KyokaSumList = logic.GetKyokaSumData(setting.KyokaList);
                var gakkiSettingList = logic.GetGakkiSettingList(dc);
                var weekList = logic.GetSyuanWeekList(gakkiSettingList, setting);
                var syuanDataOfAll = logic.GetSyuanDateOfAll(dc, setting);
                setting.SelectedIndexOfWeekList = 1;
                setting.WeekDateList = logic.GetDateOfWeek(weekList, setting);
                setting.InvalidNoOfWeek = logic.GetInvalidNoOfWeek(weekList, gakkiSettingList, setting);
                // selWeekNo 2 picks Tuesday, 12 April.
                setting.selWeekNo = 2;      // 火曜日の詳細
                var yotei = logic.GetGridDataOfGyoujiYoteiXML(new XElement("root"), logic.GetHolidayData(), weekList, setting);
                var grid = logic.GetGridDataOfSyuanBySel(logic.GetSyuanDateOfWeek(syuanDataOfAll, setting), kyokaData, yotei, setting);

                Assert.Equal("書写", grid.Single(q => q.JIGEN_CD == 1).YOTEI_KYOKA_NAME_1_2);
                // Only the chosen day is loaded: Monday's period 1 plan is stored, yet its column
                // stays null.
                Assert.Null(grid.Single(q => q.JIGEN_CD == 1).YOTEI_KYOKA_NAME_1_1);
                var second = grid.Single(q => q.JIGEN_CD == 2);
                second.YOTEI_KYOKA_CD_1_2 = 3;
                second.YOTEI_NAIYO_2 = "たし算の練習";
                // Saves a grid that holds only Tuesday.
                logic.SetSyuanData(dc, grid, setting);
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                var saved = dc.SYUAN_DAT.Where(q => q.YOTEI_OR_JISSEKI_CD == 1 && q.KYOKA_CD_1 != null).ToList();
                // Monday's plan survives the save, and Tuesday gains period 2 arithmetic next to
                // its calligraphy.
                Assert.Equal(new[] { "2022-04-11 1 1", "2022-04-12 1 14", "2022-04-12 2 3" },
                    saved.OrderBy(q => q.SYUAN_DATE).ThenBy(q => q.JIGEN_CD).Select(q => string.Format("{0:yyyy-MM-dd} {1} {2}", q.SYUAN_DATE, q.JIGEN_CD, q.KYOKA_CD_1)));
                Assert.Equal("たし算の練習", saved.Single(q => q.KYOKA_CD_1 == 3).NAIYO);
            }
        }
    }
}
