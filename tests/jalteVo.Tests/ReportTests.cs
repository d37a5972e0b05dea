/*
 * Renders each screen's printed reports from a seeded database and checks the text lines read back
 * from the PDF. Every test rebuilds the data by calling the logic classes in the order the screen
 * does before PreviewPrint. It then hands the resulting tables and settings to the matching report
 * class. xUnit constructs the class once per test, so the constructor's seed of terms, subjects,
 * four plans and term hours is written before each test runs. Setting and SelectWeek are shared
 * first steps, and the settings object they fill is passed on to, and extended by, most later
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using GrapeCity.ActiveReports.Document.Section;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using jalteVo.Win.Reports;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 各画面の印刷：画面の PreviewPrint と同じ順にデータと帳票を作り、PDF に出力する
    /// </summary>
    public class ReportTests : ReportTestBase
    {
        private readonly SyuanLogic syuanLogic = new SyuanLogic();
        private readonly SetteiSyuanKyokaLogic kyokaLogic = new SetteiSyuanKyokaLogic();

        public ReportTests()
        {
            using (var dc = new TeacherDataContext())
            {
                SaveTerms(dc);
                SaveSubjects(dc);
                // Plan's first three arguments are the date and the fourth is the period, with the
                // subject code last (1 国語, 3 算数, 14 書写, per the comments beside each insert). The
                // Monday period-1 plan also gets a content text that the weekly report prints.
                var ondoku = Plan(2022, 4, 11, 1, 1, 1);
                ondoku.NAIYO = "音読";
                dc.SYUAN_DAT.InsertOnSubmit(ondoku);                              // 月1：国語
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 2, 1, 3));          // 月2：算数
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 12, 1, 1, 14));         // 火1：書写（国語に集計）
                // The September plan falls outside the first term, so it adds to the 9月 and yearly
                // totals but not to the term-1 figures the weekly and monthly tests assert.
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 9, 5, 1, 1, 3));           // 2学期：算数
                SaveTermHours(dc);
                // One SubmitChanges writes the whole seed, and each test opens its own context to
                // read it back.
                dc.SubmitChanges();
            }
        }

        /// <summary>画面の SetCurrentSettingValues と InitializeLoadData が作る設定値</summary>
        private CurrentSettingValues Setting(TeacherDataContext dc, out List<KyokaData> kyokaData)
        {
            // Class and teacher names end up in report headers such as '1年2組 山田'. kyokaData keeps
            // the full subject list, KyokaList keeps the non-empty entries, and KyokaSumList folds
            // summed subjects such as 書写 into their target, which is why 国語 and 算数 are the only
            // total columns.
            var setting = NewSetting();
            setting.ClassName = "2";
            setting.TeacherName = "山田";
            kyokaData = kyokaLogic.GetSetteiKyokaList(dc, setting, false);
            setting.KyokaList = kyokaLogic.GetKyokaDataByNotEmpty(kyokaData);
            setting.KyokaSumList = kyokaLogic.GetKyokaSumData(setting.KyokaList);
            return setting;
        }

        /// <summary>週案の週を選ぶ（SetupGrid）</summary>
        private List<SyuanWeekData> SelectWeek(TeacherDataContext dc, CurrentSettingValues setting, int index, out List<GakkiStartEndData> gakkiSettingList)
        {
            // The week list needs the term settings, and the index is stored on the settings
            // before the date, invalid-week and week-number calls that take those settings, as the
            // screen does. Index 1 is the second week, 11–17 April 2022 in the seed, printed as
            // 第2週.
            gakkiSettingList = syuanLogic.GetGakkiSettingList(dc);
            var syuanWeekList = syuanLogic.GetSyuanWeekList(gakkiSettingList, setting);
            setting.SelectedIndexOfWeekList = index;
            setting.WeekDateList = syuanLogic.GetDateOfWeek(syuanWeekList, setting);
            setting.InvalidNoOfWeek = syuanLogic.GetInvalidNoOfWeek(syuanWeekList, gakkiSettingList, setting);
            setting.SyuNo = syuanLogic.GetSyuNo(syuanWeekList, index);
            return syuanWeekList;
        }

        [Fact]
        public void WeeklyPlanPrintsTheWeekChosenItsPlansNoteAndHourTotals()
        {
            using (var dc = new TeacherDataContext())
            {
                // Syuan：InitializeLoadData・PreLoadData・SetupGrid・LoadGridData
                List<KyokaData> kyokaData;
                var setting = Setting(dc, out kyokaData);
                List<GakkiStartEndData> gakkiSettingList;
                var syuanWeekList = SelectWeek(dc, setting, 1, out gakkiSettingList);
                // The note is keyed by the week number SelectWeek just computed, so it is inserted
                // after that call and submitted before GetDataOfNote reads it.
                dc.NOTE_DAT.InsertOnSubmit(new NOTE_DAT { NENDO = 2022, SYU_NO = setting.SyuNo, SYU_OR_TUKI = (int)NOTE_SYU_OR_TUKI_TYPE.SYU_NO, NAIYO = "遠足の準備" });
                dc.SubmitChanges();
                // The month-based master list must be on the settings before the plan and
                // cumulative queries run. The two cumulative bases computed next feed both
                // hour-grid passes.
                setting.JissuMasterList = syuanLogic.GetJisuuMasterDataOfTuki(setting, true);
                var syuanDataOfAll = syuanLogic.GetSyuanDateOfAll(dc, setting);
                var ruikeiBase = syuanLogic.GetJisuuOfRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
                var tukiRuikeiBase = syuanLogic.GetJisuuOfTukiRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
                // An empty XML root means no user events from a file are added, only what
                // GetHolidayData and the week list supply.
                var yotei = syuanLogic.GetGridDataOfGyoujiYoteiXML(new XElement("root"), syuanLogic.GetHolidayData(), syuanWeekList, setting);
                var syuan = syuanLogic.GetGridDataOfSyuan(syuanLogic.GetSyuanDateOfWeek(syuanDataOfAll, setting), kyokaData, yotei, setting, true);
                var jisuu = syuanLogic.GetGridDataOfJisuu(dc, syuan, ruikeiBase, tukiRuikeiBase, setting);
                var note = syuanLogic.GetDataOfNote(dc, setting);
                // The second pass over jisuu adds the standard and remaining hours on top of the
                // grid built above, after the note has been read, following the screen's order.
                jisuu = syuanLogic.GetGridDataOfJisuuForHyojyun(syuan, jisuu, ruikeiBase, tukiRuikeiBase, setting);

                // PreviewPrint（週リストの選択中の文字）
                setting.SelectedTextOfWeekList = syuanWeekList[1].DISP_DATA;
                DataTable data = syuanLogic.GetDefaultPrintData(yotei, syuan, jisuu, note, setting);
                var report = new RptSyuan2();
                report.CreateReportObject(yotei, jisuu, note, setting);
                var lines = Print(report, data, "週案");

                Assert.Contains("1年2組 山田 検印", lines);
                Assert.Contains("第2週 4月11日～4月17日", lines);
                Assert.Contains("4月11日（月） 4月12日（火） 4月13日（水） 4月14日（木） 4月15日（金）", lines);
                Assert.Contains("国語 書写", lines);
                Assert.Contains("算数", lines);
                Assert.Contains("音読", lines);
                Assert.Contains("遠足の準備", lines);
                // 教科は教科コードの列（国語・算数）に、書写は国語に集計
                Assert.Contains("国語 算数", lines);
                // Worked totals: 国語 counts the Monday 音読 plan and the Tuesday 書写 plan (2), and 算数
                // counts the Monday period-2 plan (1). The remainders are standard minus
                // cumulative: 31 − 2 = 29 and 48 − 1 = 47.
                Assert.Contains("週時数 2 1", lines);
                Assert.Contains("学期累計 2 1", lines);
                Assert.Contains("学期標準時数 31 48", lines);
                Assert.Contains("学期残数 29 47", lines);
            }
        }

        [Fact]
        public void MonthlyPlanPrintsTheMonthsPeriodsWithTheHourTotalsOnTheFirstPage()
        {
            using (var dc = new TeacherDataContext())
            {
                // SyuanGetuan：InitializeLoadData・PreLoadData・LoadGridData
                var logic = new SyuanGetuanLogic();
                List<KyokaData> kyokaData;
                var setting = Setting(dc, out kyokaData);
                setting.TukiName = "4月";
                setting.IsDispGyojiyotei = BOOL_YES_NO.YES;
                // The monthly screen's own logic supplies the term list, cumulative base, events,
                // grid, note and hours. The week list and plan data still come from SyuanLogic.
                var gakkiSettingList = logic.GetGakkiSettingList(dc);
                var syuanWeekList = syuanLogic.GetSyuanWeekList(gakkiSettingList, setting);
                setting.JissuMasterList = syuanLogic.GetJisuuMasterDataOfTuki(setting, true);
                var syuanDataOfAll = syuanLogic.GetSyuanDateOfAll(dc, setting);
                var ruikeiBase = logic.GetJisuuOfRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
                var yoteiOfMonth = logic.GetYoteiDataOfMonthXML(new XElement("root"), setting);
                var syuanOfMonth = logic.GetSyuanDateOfMonth(syuanDataOfAll, setting);
                DataTable getuan = logic.GetGridDataOfGetuan(dc, yoteiOfMonth, syuanOfMonth, kyokaLogic.GetHolidayData(), gakkiSettingList, setting);
                var note = logic.GetDataOfNote(dc, setting);
                var jisuu = logic.GetGridDataOfJisuu(dc, syuanDataOfAll, ruikeiBase, setting);

                // PrintOutPutSelect（時数集計表を表示する）・PreviewPrint
                setting.IsDispJisuu = BOOL_YES_NO.YES;
                // The totals report is built and run first so that it has a page to clone when the
                // monthly report is finished.
                var rptJisuu = new RptSyuanGetuanJisuu();
                DataTable dtJisuu = logic.GetDefaultPrintData(getuan, jisuu, note, setting);
                rptJisuu.CreateReport(setting);
                rptJisuu.DataSource = dtJisuu;
                rptJisuu.Run(false);
                var rpt = new RptSyuanGetuanOutput();
                // note[0] assumes GetDataOfNote returns at least one entry, and its text becomes
                // the monthly memo.
                rpt.GetuanMemo = note[0].NAIYO;
                rpt.CreateReportObject(setting);
                rpt.DataSource = getuan;
                rpt.Run();
                // The totals page is overlaid on the first monthly page only, so no later page
                // carries the totals.
                rpt.Document.Pages[0].Overlay((Page)rptJisuu.Document.Pages[0].Clone());
                var lines = PdfLines(rpt.Document, "月案");

                Assert.Equal(PageOrientation.Landscape, rpt.Document.Pages[0].Orientation);
                // 検印欄と見出しの行に時数集計表は重ならない。表はその下から始まり、同じ高さの月案の行と並んで読まれる
                Assert.Contains("検印", lines);
                Assert.Contains("1年2組 4月の時間割", lines);
                Assert.Contains("日付 曜日 1 2 3 4 5 6 行事予定 月間時 月間実 予実差 年間累 年間標 年間残", lines);
                // Because the overlay shares the page, each extracted line joins a monthly row
                // with the totals row at the same height. 国語 reads 2 0 −2, the third being 0 − 2,
                // and a year cumulative of 2 against 96 leaves 94. 算数's year cumulative of 2
                // includes the September plan, so 136 − 2 = 134.
                Assert.Contains("1日 金曜日 国語 2 0 -2 2 96 94", lines);
                Assert.Contains("算数 1 0 -1 2 136 134", lines);
                Assert.Contains("11日 月曜日 国語 算数", lines);
                Assert.Contains("12日 火曜日 書写", lines);
                Assert.Contains("30日 土曜日", lines);
            }
        }

        [Fact]
        public void HourTotalsPrintTheMonthsTermsAndYear()
        {
            using (var dc = new TeacherDataContext())
            {
                // SyuanSyukei：SetupGrid・LoadGridData・PreviewPrint
                List<KyokaData> kyokaData;
                var setting = Setting(dc, out kyokaData);
                setting.JissuMasterList = syuanLogic.GetJisuuMasterDataOfTuki(setting, true);
                var gakkiSettingList = syuanLogic.GetGakkiSettingList(dc);
                // This variant of the all-plans query takes the term list, unlike the call the
                // weekly screen makes.
                var syuanDataOfAll = syuanLogic.GetSyuanDateOfAllWithGakkiSetteing(dc, gakkiSettingList, setting);
                DataTable syukei = new SyuanSyukeiLogic().GetGridDataOfShukei(dc, setting.KyokaSumList, syuanDataOfAll, setting);
                var report = new RptSyuanSyukei();
                report.CreateReportObject(setting.KyokaSumList, setting);
                // Landscape is set after CreateReportObject, just before printing.
                report.PageSettings.Orientation = PageOrientation.Landscape;
                var lines = Print(report, syukei, "集計");

                Assert.Contains("週案集計表 1年2組 山田", lines);
                Assert.Contains("国語 算数 合計", lines);
                // Worked rows: April has 2 + 1 = 3, September has 0 + 1 = 1 and the year 2 + 2 =
                // 4. The standard row adds 96 + 136 = 232, and the remaining row is 232 − 4 = 228.
                Assert.Contains("４月 2 1 3", lines);
                Assert.Contains("９月 0 1 1", lines);
                Assert.Contains("1学期 2 1 3", lines);
                Assert.Contains("年間 2 2 4", lines);
                Assert.Contains("標準時数 96 136 232", lines);
                Assert.Contains("残数 94 134 228", lines);
            }
        }

        [Fact]
        public void EventsPrintOnTheYearsAndTheMonthsSchedule()
        {
            // SyuanGyojiYotei：LoadGridData（5月）・入力・SaveData
            var logic = new SyuanGyojiYoteiLogic();
            // This test works on the events XML file under dir, not on the database.
            string xmlPath = Path.Combine(dir, "GyojiYotei.xml");
            var setting = NewSetting();
            var xelm = logic.GetSettingXML(xmlPath);
            // Month 5 is May. month[0] is its first date, whose month sets TukiCd and whose date
            // decides the school year printed as 2022年度.
            var month = logic.GetCalenderMonth(5);
            var year = logic.GetCalenderYear(5);
            setting.TukiCd = month[0].YOTEI_DATE.Month;
            var grid = logic.GetGridDataOfGyojiYotei(logic.GetYoteiDataOfMonthXML(xelm, month, setting), month, setting);
            // Entering the event in the grid and then calling SetYoteiDataXML mirrors the screen's
            // save. The file is saved and re-read, so the yearly report shows what was stored.
            grid.Single(q => q.YOTEI_DATE.Day == 16).NAIYO = "運動会";
            logic.SetYoteiDataXML(xelm, grid, setting);
            xelm.Save(xmlPath);
            string nendo = logic.GetNendoByMonthByDateTime(month[0].YOTEI_DATE).ToString();

            // PreviewPrint（年間：A3 横）
            xelm = logic.GetSettingXML(xmlPath);
            var tb = logic.GetGridDataOfGyojiYoteiOfYear(logic.GetYoteiDataOfYearXML(xelm, year, setting), year, setting);
            var rptYear = new RptGyojiYoteiOfYear();
            rptYear.CreateReportObject(nendo, setting);
            rptYear.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A3;
            rptYear.PageSettings.Orientation = PageOrientation.Landscape;
            var lines = Print(rptYear, tb, "年間行事予定表");

            Assert.Contains(lines, l => l.StartsWith("2022年度 年 間 行 事 予 定 表"));
            Assert.Contains("日付 ４月 5月 ６月 ７月 ８月 ９月 日付 １０月 １１月 １２月 １月 ２月 ３月 日付", lines);
            // The day-16 row lists each month's weekday from April to March, with 運動会 after May's
            // 月 and the day number at both ends.
            Assert.Contains("16 土 月 運動会 木 土 火 金 16 日 水 金 月 木 木 16", lines);

            // PreviewPrint（月）
            var rptMonth = new RptGyojiYoteiOfMonth();
            rptMonth.CreateReportObject(nendo, setting);
            rptMonth.PageSettings.Orientation = PageOrientation.Default;
            lines = Print(rptMonth, grid, "月行事予定表");

            Assert.Contains("2022年度 5 月 行 事 予 定 表", lines);
            Assert.Contains("16 月 運動会", lines);
            Assert.Contains("31 火", lines);
        }

        [Fact]
        public void SpecialistsTimetablePrintsTheSavedTimetableUnderTheirSubjects()
        {
            using (var dc = new TeacherDataContext())
            {
                // SyuanJikanwari（専科）：入力・SaveData・LoadGridData・PreviewPrint
                var logic = new SyuanJikanwariLogic();
                List<KyokaData> kyokaData;
                var setting = Setting(dc, out kyokaData);
                // Mode 2 is the specialist timetable. Single below relies on the grid having
                // exactly one row for each period used.
                setting.SyuanMode = 2;
                var grid = logic.GetGridDataOfJikanwari(dc, setting);
                // YOUBI_n holds a subject code for weekday n. Period 1 gets 国語 (1) on Monday and
                // 算数 (3) on Tuesday, and period 2 gets 算数 on Monday, which matches the printed
                // rows.
                grid.Single(q => q.JIGEN == 1).YOUBI_1 = 1;
                grid.Single(q => q.JIGEN == 1).YOUBI_2 = 3;
                grid.Single(q => q.JIGEN == 2).YOUBI_1 = 3;
                logic.SetJikanwariData(dc, grid, setting);
                dc.SubmitChanges();
                // Re-reading after SubmitChanges makes the print use what was stored rather than
                // the edited objects.
                grid = logic.GetGridDataOfJikanwari(dc, setting);

                // Exactly one timetable set is expected, and its display string becomes the
                // caption '時間割1'.
                setting.SelectedTextOfWeekList = logic.GetJikanwariSetData(dc, setting).Single().DISP_STRING;
                var rpt = new RptSyuanJikanwari();
                rpt.CreateReportObject(setting);
                rpt.PageSettings.Margins.Top = 0.5f;
                rpt.PageSettings.Margins.Bottom = 0.25f;
                var lines = Print(rpt, grid, "時間割");

                Assert.Contains("国語 専科 山田", lines);
                Assert.Contains("時間割1", lines);
                Assert.Contains("時間 月 火 水 木 金", lines);
                Assert.Contains("1 国語 算数", lines);
                Assert.Contains("2 算数", lines);
            }
        }

        [Fact]
        public void PupilsTimetablePrintsTheWeekThroughTheShippedTemplate()
        {
            // 開始・終了時刻の設定（SetteiStartEndTime）
            var timeLogic = new SetteiStartEndTimeLogic();
            string xmlPath = Path.Combine(dir, "setting_startend_time.xml");
            var xelm = timeLogic.GetSettingXML(xmlPath);
            // Only period 1 gets times, which is why period 2 prints without a start time.
            timeLogic.SetStartEndTimeDataXML(xelm, new List<StartEndTimeData>
            {
                new StartEndTimeData { JIGEN_CD = 1, JIGEN_NAME = "1時間目", ORDERNO = 1, START_TIME_HOUR = "08", START_TIME_MINUTE = "45", END_TIME_HOUR = "09", END_TIME_MINUTE = "30" },
            }, NewSetting());
            xelm.Save(xmlPath);

            using (var dc = new TeacherDataContext())
            {
                // SyuanPrintOfJikanwari：InitializeLoadData・PreLoadData・SetupContent・LoadContentData
                List<KyokaData> kyokaData;
                var setting = Setting(dc, out kyokaData);
                // The times are read back from the saved file, the same route the print screen
                // takes.
                var times = timeLogic.GetStartEndTimeDataXML(timeLogic.GetSettingXML(xmlPath), setting);
                List<GakkiStartEndData> gakkiSettingList;
                var syuanWeekList = SelectWeek(dc, setting, 1, out gakkiSettingList);
                // This screen uses GetJisuuMasterData, not the month-based master list used by the
                // weekly test.
                setting.JissuMasterList = syuanLogic.GetJisuuMasterData(setting);
                var syuanDataOfAll = syuanLogic.GetSyuanDateOfAll(dc, setting);
                var ruikeiBase = syuanLogic.GetJisuuOfRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
                var yotei = syuanLogic.GetGridDataOfGyoujiYotei(dc, syuanLogic.GetHolidayData(), syuanWeekList, setting);
                var syuan = syuanLogic.GetGridDataOfSyuan(syuanLogic.GetSyuanDateOfWeek(syuanDataOfAll, setting), kyokaData, yotei, setting, false);
                // The same base is passed for both cumulative arguments, unlike the weekly test,
                // which passes a separate month base.
                var jisuu = syuanLogic.GetGridDataOfJisuu(dc, syuan, ruikeiBase, ruikeiBase, setting);
                var note = syuanLogic.GetDataOfNote(dc, setting);

                // テンプレートの一覧（reports フォルダ）から選び、UpdatePreview で印刷データを流す
                var printLogic = new SyuanPrintOfJikanwariLogic();
                // Exactly one template is expected. Its path is both passed to the data builder
                // and loaded as the report layout.
                string rpx = printLogic.GetDataOfPrintInfo().Single().RPX_PATH;
                setting.TextOfSelectedWeek = syuanWeekList[1].DISP_DATA;
                // The times are given to the print logic before the data is built, and the start
                // time printed for period 1 comes from them.
                printLogic.SetStartEndTimeData(times);
                DataTable data = printLogic.GetPrintOfJikanwariData(new[] { rpx }, yotei, syuan, jisuu, note, setting);
                var rpt = new RptPrintBase();
                using (var reader = new XmlTextReader(rpx))
                {
                    rpt.LoadLayout(reader);
                    rpt.PageSettings.Margins.Top = 0.15f;
                    rpt.PageSettings.Margins.Bottom = 0.00f;
                }
                var lines = Print(rpt, data, "児童用時間割印刷");

                Assert.Contains("じかんわり", lines);
                Assert.Contains("2 第2週 4月11日～4月17日", lines);
                Assert.Contains("4/11（月） 4/12（火） 4/13（水） 4/14（木） 4/15（金）", lines);
                // Period 1 shows its start time with Monday's 国語 and Tuesday's 書写. Here 書写 keeps
                // its own name rather than being summed into 国語.
                Assert.Contains("1 08:45 国語 書写", lines);
                Assert.Contains("2 算数", lines);
            }
        }
    }
}
