/*
 * Checks saving units to the user XML and reading them back for the units grid. Saving replaces
 * only the units of the grade and subject in the settings, so the file collects several subjects.
 * The grid shows the current subject's units in school-year order with new order numbers. The
 * second test round-trips a unit's hours.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using jalteVo.Data.Entities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 単元設定画面（SetteiTangen）のロジック：単元はユーザーデータのXML
    /// </summary>
    public class SetteiTangenLogicTests : TestDatabase
    {
        private readonly SetteiTangenLogic logic = new SetteiTangenLogic();

        /// <summary>
        /// Every unit is for grade 1, and ORDERNO is the entered order.
        /// </summary>
        private static TangenData Unit(string kyoka, int tuki, string name, int order)
        {
            return new TangenData { GAKUNEN_CD = 1, KYOKA_NAME = kyoka, TUKI_CD = tuki, TANGEN_NAME = name, ORDERNO = order };
        }

        [Fact]
        public void SavedUnitsOfTheGradeAndSubjectAreReadBackInSchoolYearOrder()
        {
            string xmlPath = Path.Combine(dir, "Tangen.xml");
            var setting = NewSetting();

            var xelm = logic.GetSettingXML(xmlPath);
            setting.KyokaName = "国語";
            logic.SetTangenDataXML(xelm, new List<TangenData> { Unit("国語", 4, "はなのみち", 1) }, setting);
            setting.KyokaName = "算数";
            // 算数 is entered out of school-year order, with January before May.
            logic.SetTangenDataXML(xelm, new List<TangenData> { Unit("算数", 4, "なかまづくり", 1), Unit("算数", 1, "ひきざん", 2), Unit("算数", 5, "いくつといくつ", 3) }, setting);
            xelm.Save(xmlPath);

            // 保存し直すと、その学年・教科の単元だけが置き換わる
            xelm = logic.GetSettingXML(xmlPath);
            // The four 算数 units replace the three, and the 国語 unit stays.
            logic.SetTangenDataXML(xelm, new List<TangenData> { Unit("算数", 4, "なかまづくり", 1), Unit("算数", 1, "ひきざん", 2), Unit("算数", 5, "いくつといくつ", 3), Unit("算数", 6, "たしざん", 4) }, setting);
            xelm.Save(xmlPath);

            var tangenData = logic.GetTangenDataOfUserXML(logic.GetSettingXML(xmlPath), setting);
            // 5 is one 国語 unit plus four 算数 units, so this read is not limited to the current
            // subject.
            Assert.Equal(5, tangenData.Count);
            var grid = logic.GetGridDataOfTangen(tangenData, setting);
            // The grid keeps only 算数 and sorts from April to March, so January's ひきざん moves last
            // and the order numbers become 1 to 4 in that order.
            Assert.Equal(new[] { "なかまづくり", "いくつといくつ", "たしざん", "ひきざん" }, grid.Select(q => q.TANGEN_NAME));
            Assert.Equal(new[] { 1, 2, 3, 4 }, grid.Select(q => q.ORDERNO));
        }

        [Fact]
        public void TheHoursOfAUnitAreSavedAndReadBack()
        {
            string xmlPath = Path.Combine(dir, "Tangen.xml");
            var setting = NewSetting();
            setting.KyokaName = "算数";

            var xelm = logic.GetSettingXML(xmlPath);
            var unit = Unit("算数", 4, "なかまづくり", 1);
            unit.JISUU = 6;
            logic.SetTangenDataXML(xelm, new List<TangenData> { unit }, setting);
            xelm.Save(xmlPath);

            var tangenData = logic.GetTangenDataOfUserXML(logic.GetSettingXML(xmlPath), setting);
            // The unit's JISUU of 6 comes back through both the XML read and the grid.
            Assert.Equal(6, logic.GetGridDataOfTangen(tangenData, setting).Single().JISUU);
        }
    }
}
