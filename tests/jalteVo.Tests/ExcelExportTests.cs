/*
 * Exports the weekly, family and monthly plans to .xls from the templates, in the order the
 * screens call the logic, and reads the files back to check cells. xUnit builds a new instance for
 * each test, so the constructor saves the April 11 week (terms, subjects, one period's plan and
 * actual, an event and a note) before every test. Each test then reloads that week in a fresh
 * context through LoadWeek. The fields hold what a screen keeps between loading and exporting.
 * Events are kept only in the in-memory yoteiXml, so they reach the export only because the same
 * instance wrote and reads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Infragistics.Documents.Excel;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// Excel出力：週案画面（Syuan）と月案画面（SyuanGetuan）が呼ぶ順に、テンプレートから .xls を書き、読み戻す
    /// </summary>
    public class ExcelExportTests : TestDatabase
    {
        private readonly SyuanLogic logic = new SyuanLogic();
        /// <summary>
        /// In-memory root that SetSyuanOfYoteiXML writes the event plan into and
        /// GetGridDataOfGyoujiYoteiXML reads it from.
        /// </summary>
        private readonly XElement yoteiXml = new XElement("root");
        private CurrentSettingValues setting;
        private List<SyuanWeekData> syuanWeekList;
        private GridDataOfYotei yotei;
        private List<GridDataOfSyuan> grid;
        private List<JisuuDataEachOfKyoka> jisuu;
        private List<NoteData> note;

        /// <summary>週案画面の保存（SaveData）で、4月11日の週の予定・実績・行事・備考を保存する</summary>
        public ExcelExportTests()
        {
            // Terms and subjects are committed in their own context before the week is loaded,
            // because LoadWeek reads both from the database.
            using (var dc = new TeacherDataContext())
            {
                SaveTerms(dc);
                SaveSubjects(dc);
                dc.SubmitChanges();
            }
            using (var dc = new TeacherDataContext())
            {
                LoadWeek(dc);
                // Period 1 gets plan subject 1 with content and actual subject 3; the exports
                // below show these as 国語 and 算数.
                var first = grid.Single(q => q.JIGEN_CD == 1);
                first.YOTEI_KYOKA_CD_1_1 = 1;
                first.YOTEI_NAIYO_1 = "ひらがな";
                first.JISSEKI_KYOKA_CD_1_1 = 3;
                yotei.NAIYO_1 = "始業式";
                note[0].NAIYO = "持ち物：体操服";
                // The events go into the XML, and the grid and note go into the context; one
                // SubmitChanges commits both of the latter.
                logic.SetSyuanOfYoteiXML(yoteiXml, yotei, setting);
                logic.SetSyuanData(dc, grid, setting);
                logic.SetSyuanOfNote(dc, note, setting);
                dc.SubmitChanges();
            }
        }

        /// <summary>InitializeLoadData・PreLoadData・SetupGrid・LoadGridData の順に、4月11日の週を読む</summary>
        private void LoadWeek(TeacherDataContext dc)
        {
            setting = NewSetting();
            var kyokaData = new SetteiSyuanKyokaLogic().GetSetteiKyokaList(dc, setting);
            // KyokaList must be set before KyokaSumList, which is derived from it.
            setting.KyokaList = logic.GetKyokaDataByNotEmpty(kyokaData);
            setting.KyokaSumList = logic.GetKyokaSumData(setting.KyokaList);
            var gakkiSettingList = logic.GetGakkiSettingList(dc);
            syuanWeekList = logic.GetSyuanWeekList(gakkiSettingList, setting);
            setting.JissuMasterList = logic.GetJisuuMasterDataOfTuki(setting, true);
            var syuanDataOfAll = logic.GetSyuanDateOfAll(dc, setting);
            // Index 1 selects the second week (the April 11 week, printed as 第2週); WeekDateList,
            // InvalidNoOfWeek and SyuNo are all derived from this selection, so it must be set
            // first.
            setting.SelectedIndexOfWeekList = 1;
            setting.WeekDateList = logic.GetDateOfWeek(syuanWeekList, setting);
            setting.InvalidNoOfWeek = logic.GetInvalidNoOfWeek(syuanWeekList, gakkiSettingList, setting);
            setting.SyuNo = logic.GetSyuNo(syuanWeekList, 1);

            // The week's grids are built only after the week settings above, because they read the
            // selected dates from setting.
            var week = logic.GetSyuanDateOfWeek(syuanDataOfAll, setting);
            var ruikeiBase = logic.GetJisuuOfRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
            var tukiRuikeiBase = logic.GetJisuuOfTukiRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
            yotei = logic.GetGridDataOfGyoujiYoteiXML(yoteiXml, logic.GetHolidayData(), syuanWeekList, setting);
            grid = logic.GetGridDataOfSyuan(week, kyokaData, yotei, setting, true);
            jisuu = logic.GetGridDataOfJisuu(dc, grid, ruikeiBase, tukiRuikeiBase, setting);
            logic.CreateGridFormatOfJisuuByLayout(jisuu, setting);
            note = logic.GetDataOfNote(dc, setting);
        }

        /// <summary>出力フォルダに置かれたテンプレート（画面ではApplication.StartupPathと結合される名前）</summary>
        private static string Template(string name)
        {
            // Templates are resolved against the test assembly's base directory, where they are
            // copied.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        /// <summary>書いたファイルを読み戻す：シートは名前を変えた１枚だけで、$キーは残らない</summary>
        private static Worksheet ReadBack(string path, string sheetName)
        {
            var book = Workbook.Load(path);
            Assert.Equal(1, book.Worksheets.Count);
            var sheet = book.Worksheets[0];
            Assert.Equal(sheetName, sheet.Name);
            // Any cell text still starting with $ would be a template key left unfilled.
            Assert.DoesNotContain(sheet.Rows.SelectMany(r => r.Cells), c => (c.Value as string ?? "").StartsWith("$"));
            return sheet;
        }

        private static object Cell(Worksheet sheet, int row, int col)
        {
            return sheet.Rows[row].Cells[col].Value;
        }

        /// <summary>週案画面の ExcelOutPutToDefault の順に出力する</summary>
        private bool ExportWeekly(string fileName, out string sheetName, ExportExcelLogic export)
        {
            // For the April 11 week this gives 週案_4月11日～4月17日, which ReadBack checks.
            sheetName = string.Format("週案_{0}", logic.ToSyuanWeekKikan(yotei));
            setting.TextOfSelectedWeek = syuanWeekList[1].DISP_DATA;
            // More than 20 subject total columns switches to the extended template.
            export.TEMPLATE_FILE_NAME = Template(setting.KyokaSumList.Count > 20 ? "週報テンプレート拡張.xls" : "週報テンプレート.xls");
            export.ACTIVE_SHEET_NAME = export.GetActiveSheetNameByStatus(setting);
            export.SHEET_RENAME = sheetName;
            // The book must be loaded before GetSchemaData, because the data source is built from
            // the loaded template's schema.
            Assert.True(export.LoadExcelBook());
            export.SetDataSource(logic.GetExcelData(export.GetSchemaData(), yotei, grid, jisuu, note, setting));
            return export.ExportExcel(fileName, setting);
        }

        [Fact]
        public void WeeklyExportWritesTheSavedWeekPlanActualAndHoursIntoTheTemplate()
        {
            using (var dc = new TeacherDataContext())
            {
                LoadWeek(dc);
                string path = Path.Combine(dir, "weekly.xls"), sheetName;
                Assert.True(ExportWeekly(path, out sheetName, new ExportExcelLogic()));

                // 横レイアウト・実績あり：TMP_L_1_1_0（時限ごとに予定・内容・実績・内容の４行）
                var sheet = ReadBack(path, "週案_4月11日～4月17日");
                // Rows 0 to 2 hold the title, dates and events; then each period takes 4 rows from
                // row 3. For example, period 1 at grid index 0 gives r = 3, with plan content at 4
                // and actual at 5.
                int r = 3 + 4 * grid.FindIndex(q => q.JIGEN_CD == 1);
                Assert.Equal("第2週 4月11日～4月17日", Cell(sheet, 0, 0));
                // Each day takes 3 columns from column 2, so the seventh day, April 17, starts at
                // 2 + 6 × 3 = 20.
                Assert.StartsWith("4月11日", (string)Cell(sheet, 1, 2));
                Assert.StartsWith("4月17日", (string)Cell(sheet, 1, 20));
                Assert.Equal("始業式", Cell(sheet, 2, 2));
                Assert.Equal("国語", Cell(sheet, r, 2));
                Assert.Equal("ひらがな", Cell(sheet, r + 1, 2));
                Assert.Equal("算数", Cell(sheet, r + 2, 2));
                // The note row and the hours table below sit at fixed rows of this template.
                Assert.Equal("持ち物：体操服", Cell(sheet, 35, 2));
                // 時数表：国語・算数の週時数と週実施数
                Assert.Equal(new object[] { "国語", "算数", "" }, new[] { Cell(sheet, 36, 2), Cell(sheet, 36, 3), Cell(sheet, 36, 4) });
                Assert.Equal(jisuu.OrderBy(q => q.ORDER_NO).First().KOUMOKU, Cell(sheet, 37, 0));
                // Rows 37 and 38 hold the weekly hours and the hours done: 国語 was planned once
                // with no actual (1, 0), and 算数 was done once without a plan (0, 1).
                Assert.Equal(new object[] { "1", "0", "0", "1" }, new[] { Cell(sheet, 37, 2), Cell(sheet, 38, 2), Cell(sheet, 37, 3), Cell(sheet, 38, 3) });
            }
        }

        [Fact]
        public void FamilyExportWritesThePlanWithoutActualOrHours()
        {
            using (var dc = new TeacherDataContext())
            {
                LoadWeek(dc);
                // 週案画面の ExcelOutPutToHogosya の順に出力する
                var export = new ExportExcelHogosyaLogic();
                string sheetName = string.Format("週案_{0}", logic.ToSyuanWeekKikan(yotei));
                setting.TextOfSelectedWeek = syuanWeekList[1].DISP_DATA;
                export.TEMPLATE_FILE_NAME = Template("週案テンプレート家庭用.xls");
                export.ACTIVE_SHEET_NAME = export.GetActiveSheetNameByStatus(setting);
                export.SHEET_RENAME = sheetName;
                Assert.True(export.LoadExcelBook());
                export.SetDataSource(logic.GetExcelData(export.GetSchemaData(), yotei, grid, jisuu, note, setting));
                string path = Path.Combine(dir, "family.xls");
                Assert.True(export.ExportExcel(path, setting));

                // 横レイアウト・土日なし：TMP_L_0（平日５日、時限ごとに予定・内容の２行）
                var sheet = ReadBack(path, sheetName);
                // This layout has 2 rows per period (plan and content), starting at row 3.
                int r = 3 + 2 * grid.FindIndex(q => q.JIGEN_CD == 1);
                // Weekdays only: Friday the 15th starts at column 2 + 4 × 3 = 14, and nothing
                // follows at 17.
                Assert.StartsWith("4月15日", (string)Cell(sheet, 1, 14));
                Assert.Null(Cell(sheet, 1, 17));
                Assert.Equal("始業式", Cell(sheet, 2, 2));
                Assert.Equal("国語", Cell(sheet, r, 2));
                Assert.Equal("ひらがな", Cell(sheet, r + 1, 2));
                // The note row comes right after the periods in this shorter layout.
                Assert.Equal("持ち物：体操服", Cell(sheet, 19, 2));
            }
        }

        [Fact]
        public void MonthlyExportWritesTheMonthsDaysEventsMemoAndHours()
        {
            var getuanLogic = new SyuanGetuanLogic();
            var kyokaLogic = new SetteiSyuanKyokaLogic();
            using (var dc = new TeacherDataContext())
            {
                // 月案画面の保存でメモを保存する
                setting = NewSetting();
                // The memo is saved in its own context, so the export below reads it back from the
                // database.
                var memo = getuanLogic.GetDataOfNote(dc, setting);
                memo[0].NAIYO = "家庭訪問";
                getuanLogic.SetSyuanOfNote(dc, memo, setting);
                dc.SubmitChanges();
            }
            using (var dc = new TeacherDataContext())
            {
                // InitializeLoadData・PreLoadData・LoadGridData の順に４月を読む
                setting = NewSetting();
                setting.TukiName = "4月";
                var gakkiSettingList = getuanLogic.GetGakkiSettingList(dc);
                syuanWeekList = logic.GetSyuanWeekList(gakkiSettingList, setting);
                var kyokaData = kyokaLogic.GetSetteiKyokaList(dc, setting, false);
                setting.KyokaList = kyokaLogic.GetKyokaDataByNotEmpty(kyokaData);
                // Unlike the weekly path, the monthly totals come from the unfiltered subject
                // list.
                setting.KyokaSumList = kyokaLogic.GetKyokaSumData(kyokaData);
                setting.JissuMasterList = logic.GetJisuuMasterDataOfTuki(setting, true);
                var syuanDataOfAll = logic.GetSyuanDateOfAll(dc, setting);
                var ruikeiBase = getuanLogic.GetJisuuOfRuikeiBase(syuanDataOfAll, syuanWeekList, gakkiSettingList, setting);
                var yoteiOfMonth = getuanLogic.GetYoteiDataOfMonthXML(yoteiXml, setting);
                var syuanOfMonth = getuanLogic.GetSyuanDateOfMonth(syuanDataOfAll, setting);
                var dtGetuan = getuanLogic.GetGridDataOfGetuan(dc, yoteiOfMonth, syuanOfMonth, kyokaLogic.GetHolidayData(), gakkiSettingList, setting);
                var noteOfMonth = getuanLogic.GetDataOfNote(dc, setting);
                var jisuuOfMonth = getuanLogic.GetGridDataOfJisuu(dc, syuanDataOfAll, ruikeiBase, setting);

                // ExcelOutPutSelect（時数集計表を表示する）・ExcelOutPutToDefault の順に出力する
                setting.IsDispJisuu = BOOL_YES_NO.YES;
                var export = new ExportExcelGetuanLogic();
                // The sheet becomes 月案【4月】, built from TukiName.
                string sheetName = string.Format("月案【{0}】", setting.TukiName);
                export.TEMPLATE_FILE_NAME = Template("月報テンプレート.xls");
                export.ACTIVE_SHEET_NAME = export.GetActiveSheetNameByStatus(setting);
                export.SHEET_RENAME = sheetName;
                Assert.True(export.LoadExcelBook());
                export.SetDataSource(getuanLogic.GetExcelData(export.GetSchemaData(), dtGetuan, jisuuOfMonth, noteOfMonth, setting));
                string path = Path.Combine(dir, "monthly.xls");
                Assert.True(export.ExportExcel(path, setting));

                // TMP_L_1_0：日ごとに１行（２行目から）、時限は３列目から、行事予定は11列目
                var sheet = ReadBack(path, sheetName);
                Assert.Equal("4月", Cell(sheet, 0, 0));
                // One row per day from row 2, so day 11 is at row 2 + 10 = 12; period 1 is in
                // column 3 and the event in column 10.
                Assert.Equal("11日", Cell(sheet, 12, 0));
                Assert.Equal("国語", Cell(sheet, 12, 3));
                Assert.Equal("始業式", Cell(sheet, 12, 10));
                Assert.Equal("家庭訪問", Cell(sheet, 33, 1));
                Assert.Equal(new object[] { "国語", "算数", "合計" }, new[] { Cell(sheet, 34, 1), Cell(sheet, 34, 2), Cell(sheet, 34, 21) });
                // The month's hours count the plans only: 国語 1, 算数 0, and a total of 1 in column
                // 21.
                Assert.Equal(new object[] { "月間時数", "1", "0", "1" }, new[] { Cell(sheet, 35, 0), Cell(sheet, 35, 1), Cell(sheet, 35, 2), Cell(sheet, 35, 21) });
            }
        }

        [Fact]
        public void ExportToAFolderThatCannotBeWrittenReturnsTheMessageAndWritesNothing()
        {
            using (var dc = new TeacherDataContext())
            {
                LoadWeek(dc);
                var export = new ExportExcelLogic();
                // The missing subfolder is never created, so the save cannot succeed.
                string path = Path.Combine(dir, "missing", "weekly.xls"), sheetName;

                Assert.False(ExportWeekly(path, out sheetName, export));
                Assert.Equal("Excelファイルとして保存できませんでした。\n同名のファイルが既に開かれている可能性があります。", export.GetResultMessage());
                // On failure the result message is set and no partial file is left at the path.
                Assert.False(File.Exists(path));
            }
        }
    }
}
