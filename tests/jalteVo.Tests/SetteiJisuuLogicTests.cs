/*
 * Builds the standard-hours grid the way the screen does, edits month cells of one subject, saves
 * them with SetSetteiJisuuData and reads them back through a second TeacherDataContext, so the
 * checks see stored rows rather than objects the first context still tracks. Each test commits the
 * subjects from SaveSubjects before loading, because Load reads the subject list from the
 * database.
 */
using System.Data;
using System.Linq;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 標準時数の設定画面（SetteiJisuu）のロジック
    /// </summary>
    public class SetteiJisuuLogicTests : TestDatabase
    {
        private readonly SetteiJisuuLogic logic = new SetteiJisuuLogic();

        /// <summary>
        /// The month master list is put on the setting before the grid call, which receives that
        /// setting. The subject list is filtered by GetKyokaDataByNotEmpty and then grouped by the
        /// subject each one sums into.
        /// </summary>
        private DataTable Load(TeacherDataContext dc)
        {
            var setting = NewSetting();
            setting.JissuMasterList = logic.GetJisuuMasterDataOfTuki(setting, false);
            var kyokaData = logic.GetKyokaDataByNotEmpty(new SetteiSyuanKyokaLogic().GetSetteiKyokaList(dc, setting, false));
            kyokaData = logic.GetKyokaSumData(kyokaData);
            return logic.GetGridDataOfJisuu(dc, kyokaData, setting);
        }

        [Fact]
        public void MonthlyStandardHoursAreSavedWithTheTermTotalsAndReadBack()
        {
            using (var dc = new TeacherDataContext())
            {
                SaveSubjects(dc);
                dc.SubmitChanges();

                DataTable dt = Load(dc);
                // There is one row per subject in order, with the total row last.
                Assert.Equal(new object[] { "国語", "算数", "合計" }, dt.Rows.Cast<DataRow>().Select(r => r["KYOKA_NAME"]));
                DataRow kokugo = dt.Rows[0];
                // Column names carry the term and the month: 1_4 and 1_5 are April and May of term
                // 1, and 2_9 is September of term 2.
                kokugo["JISUU_TUKI_1_4"] = "10";
                kokugo["JISUU_TUKI_1_5"] = "12";
                kokugo["JISUU_TUKI_2_9"] = "14";
                logic.SetSetteiJisuuData(dc, dt, NewSetting());
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                // 学期の合計は TUKI_CD 99 で保存され、週案・月案の標準時数になる（6月・7月は master_jisuu_tuki.xml の 36・22）
                Assert.Equal(80, dc.JISUU_DAT.Single(q => q.GAKUNEN_CD == 1 && q.GAKKI_CD == 1 && q.TUKI_CD == 99 && q.KYOKA_CD == 1).JISUU);

                DataTable dt = Load(dc);
                DataRow kokugo = dt.Rows[0], total = dt.Rows[2];
                // 80 is 10 + 12 from the edited cells plus 36 and 22 from the master. Every value
                // comes back as a string.
                Assert.Equal(new object[] { "10", "80", "104", "260" }, new[] { kokugo["JISUU_TUKI_1_4"], kokugo["JISUU_GAKKI_1"], kokugo["JISUU_GAKKI_2"], kokugo["JISUU_GOKEI"] });
                Assert.Equal("396", total["JISUU_GOKEI"]);
            }
        }

        [Fact]
        public void SavingTheHoursOfOneGradeKeepsTheSavedHoursOfTheOtherGrades()
        {
            using (var dc = new TeacherDataContext())
            {
                SaveSubjects(dc);
                dc.JISUU_DAT.InsertOnSubmit(new JISUU_DAT { GAKUNEN_CD = 2, GAKKI_CD = 1, TUKI_CD = 4, KYOKA_CD = 1, JISUU = 20 });
                dc.SubmitChanges();

                // 1年の時数を保存する
                logic.SetSetteiJisuuData(dc, Load(dc), NewSetting());
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                Assert.Equal(20, dc.JISUU_DAT.Single(q => q.GAKUNEN_CD == 2).JISUU);
            }
        }

        [Fact]
        public void AnEmptyMonthCellStopsTheSave()
        {
            using (var dc = new TeacherDataContext())
            {
                SaveSubjects(dc);
                dc.SubmitChanges();

                // 算数の5月を空にすると、国語までの登録で止まらずに保存を止める
                DataTable dt = Load(dc);
                dt.Rows[1]["JISUU_TUKI_1_5"] = "";
                // SubmitChanges is never reached here, so nothing of this edit is committed.
                Assert.Throws<System.FormatException>(() => logic.SetSetteiJisuuData(dc, dt, NewSetting()));
            }
        }
    }
}
