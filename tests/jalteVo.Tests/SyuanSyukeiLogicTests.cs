/*
 * Seeds a fresh teacher database with terms, subjects, a few lesson plans and 国語 term hours, then
 * runs the same logic calls the summary screen makes and checks the resulting grid. Each assertion
 * finds one row of the DataTable by its KIKAN label. It compares three formatted strings: the 国語
 * column (sum code 1), the 算数 column (sum code 3) and their total.
 */
using System.Data;
using System.Linq;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 集計画面（SyuanSyukei）のロジック：月・学期・年間の時数と標準時数・残数
    /// </summary>
    public class SyuanSyukeiLogicTests : TestDatabase
    {
        [Fact]
        public void TotalsPerMonthTermAndYearCountOnlyThePlansInTheTerms()
        {
            using (var dc = new TeacherDataContext())
            {
                SaveTerms(dc);
                SaveSubjects(dc);
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 1, 1, 1));
                // The third period is split between 国語 and 算数, so each gets half. April therefore
                // totals 1 + 1/2 = 1 1/2 for 国語 and 1/2 for 算数.
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 3, 1, 1, 3));
                // Subject 14 carries KYOKA_SUM_CD 1, so this period is counted under 国語.
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 5, 9, 1, 1, 14));
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 8, 1, 1, 1, 1));       // 夏休み（学期外）
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 9, 5, 1, 1, 3));
                SaveTermHours(dc);
                // The inserts stay pending until this call, and the logic below reads them through
                // dc.
                dc.SubmitChanges();

                // InitializeLoadData・LoadGridData の順
                var syuanLogic = new SyuanLogic();
                var kyokaLogic = new SetteiSyuanKyokaLogic();
                var setting = NewSetting();
                setting.JissuMasterList = syuanLogic.GetJisuuMasterDataOfTuki(setting, true);
                var kyokaData = kyokaLogic.GetKyokaDataByNotEmpty(kyokaLogic.GetSetteiKyokaList(dc, setting, false));
                setting.KyokaSumList = kyokaLogic.GetKyokaSumData(kyokaData);
                setting.KyokaList = kyokaData;
                var gakkiSettingList = syuanLogic.GetGakkiSettingList(dc);
                var syuanDataOfAll = syuanLogic.GetSyuanDateOfAllWithGakkiSetteing(dc, gakkiSettingList, setting);
                DataTable dt = new SyuanSyukeiLogic().GetGridDataOfShukei(dc, setting.KyokaSumList, syuanDataOfAll, setting);

                var kikan = dt.Rows.Cast<DataRow>().Select(r => (string)r["KIKAN"]).ToList();
                System.Func<string, string[]> row = name =>
                {
                    // An unknown label makes IndexOf return −1, and the row indexer then throws,
                    // failing the test.
                    DataRow r = dt.Rows[kikan.IndexOf(name)];
                    return new[] { (string)r["SYUKEI_JISUU_1"], (string)r["SYUKEI_JISUU_3"], (string)r["SYUKEI_JISUU_GOKEI"] };
                };
                Assert.Equal(18, dt.Rows.Count);
                Assert.Equal(new[] { "1 1/2", "1/2", "2" }, row("４月"));
                Assert.Equal(new[] { "0", "0", "0" }, row("８月"));
                // 国語 in term 1 is April 1 1/2 + May 1 = 2 1/2. The August plan lies outside
                // 4/6–7/20, so it adds nothing.
                Assert.Equal(new[] { "2 1/2", "1/2", "3" }, row("1学期"));
                Assert.Equal(new[] { "0", "1", "1" }, row("2学期"));
                Assert.Equal(new[] { "2 1/2", "1 1/2", "4" }, row("年間"));
                // 国語 is 31 + 32 + 33 from SaveTermHours. The 算数 figure is not saved by this test.
                Assert.Equal(new[] { "96", "136", "232" }, row("標準時数"));
                // The remainder is standard minus yearly: 96 − 2 1/2 = 93 1/2, 136 − 1 1/2 = 134
                // 1/2, and 232 − 4 = 228.
                Assert.Equal(new[] { "93 1/2", "134 1/2", "228" }, row("残数"));
            }
        }
    }
}
