/*
 * Loads the subject list, binds it to an UltraGrid in the screen's order, and edits it both
 * through the grid and by adding a row. It then saves the list and reloads it in a second context
 * to check the use flag, the summed subjects and the guard on deleting a subject that a saved plan
 * uses. The other two tests work without the database: one checks the appearance
 * AddUnboundGridColumn gives number columns, the other runs GetKyokaSumData on a list built in
 * memory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Misc;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 科目の設定画面（SetteiSyuanKyoka）のロジック
    /// </summary>
    public class SetteiSyuanKyokaLogicTests : TestDatabase
    {
        private readonly SetteiSyuanKyokaLogic logic = new SetteiSyuanKyokaLogic();

        [Fact]
        public void TheDefaultSubjectsAreSavedWithChangesAndTheSummedSubjectsFollow()
        {
            using (var dc = new TeacherDataContext())
            {
                var setting = NewSetting();
                var kyokaList = logic.GetSetteiKyokaList(dc, setting, true);
                Assert.Equal(13, kyokaList.Count);
                Assert.Equal("国語", kyokaList[0].KYOKA_NAME);

                var grid = logic.GetGridDataOfKyoka(kyokaList, setting);

                // 画面の SetupGrid・LoadGridData と同じ順で列を作り、グリッドで「社会」を利用しないに変える
                using (var ugdLeft = new UltraGrid())
                {
                    logic.SetScaleOfGrid(setting);
                    UltraGridBand band = ugdLeft.DisplayLayout.Bands[0];
                    logic.AddDataColumnOfKyoka(band, null, false, false);
                    logic.SetColumnValueList(ugdLeft);
                    ugdLeft.DataSource = new BindingSource(grid, null);
                    Assert.True(band.Columns["KYOKA_CD"].Hidden);
                    // The cell shows the name of the subject it sums into, not the code, which is
                    // the text the value list from SetColumnValueList supplies.
                    Assert.Equal("国語", ugdLeft.Rows[0].Cells["KYOKA_SUM_CD"].Text);
                    // The edit goes through the BindingSource into the grid list, which is why the
                    // save below sees 社会 switched off.
                    ugdLeft.Rows.Single(q => (string)q.Cells["KYOKA_NAME"].Value == "社会").Cells["IS_USE"].Value = (byte)0;
                }
                // Subject 14 sums into subject 1, and the plan saved next marks it as used.
                grid.Add(new GridDataOfKyoka { KYOKA_CD = 14, KYOKA_NAME = "書写", KYOKA_TYPE_CD = 1, KYOKA_SUM_CD = 1, ORDERNO = 14, IS_USE = 1 });
                logic.SetSetteiKyokaList(dc, grid, setting);
                dc.SYUAN_DAT.InsertOnSubmit(Plan(2022, 4, 11, 1, 1, 14));
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                var setting = NewSetting();
                var kyokaList = logic.GetSetteiKyokaList(dc, setting, false);
                // 13 is the 13 defaults, plus 書写, minus the switched-off 社会.
                Assert.Equal(13, kyokaList.Count);
                Assert.DoesNotContain(kyokaList, q => q.KYOKA_NAME == "社会");
                var sum = logic.GetKyokaSumData(logic.GetKyokaDataByNotEmpty(kyokaList));
                // 国語 lists itself and 書写, the subject added with KYOKA_SUM_CD 1.
                Assert.Equal(new[] { 1, 14 }, sum.Single(q => q.KYOKA_CD == 1).KYOKA_SUM_CD_LIST);

                // 使用済みの科目は削除できない
                Assert.True(logic.CheckUsedSelectKyokaCd(dc, 14));
                // Subject 6 has no saved plan, so it may be removed, and its row is gone after the
                // commit.
                Assert.False(logic.CheckUsedSelectKyokaCd(dc, 6));
                logic.RemoveDataEachOfKyoka(dc, 6, setting);
                dc.SubmitChanges();
                Assert.Null(dc.KYOKA_SYUAN_DAT.FirstOrDefault(q => q.KYOKA_CD == 6));
            }
        }

        [Fact]
        public void RightAdjustedNumberColumnsKeepTheirFontAndTheirOwnAlignment()
        {
            var rightAdjust = new Infragistics.Win.Appearance { TextHAlign = Infragistics.Win.HAlign.Right };
            using (var grid = new UltraGrid())
            {
                UltraGridBand band = grid.DisplayLayout.Bands[0];
                new FormCommonLogic().AddUnboundGridColumn(new List<AddGridColumnSetting>
                {
                    new AddGridColumnSetting { ColumnName = "JISUU", HeaderCaption = "時数", ColumnType = typeof(int), CellFontSize = 14, TextHAlign = Infragistics.Win.HAlign.Default },
                    new AddGridColumnSetting { ColumnName = "KYOKA_CD", HeaderCaption = "科目", ColumnType = typeof(int), TextHAlign = Infragistics.Win.HAlign.Default },
                }, band, rightAdjust, false, false, false);

                // コード列の左寄せは、時数の列に及ばない
                Assert.Equal(14f, band.Columns["JISUU"].CellAppearance.FontData.SizeInPoints);
                // JISUU keeps its 14-point font and takes Right from the shared appearance because
                // its own alignment is left at Default, while KYOKA_CD ends up Left.
                Assert.Equal(Infragistics.Win.HAlign.Right, band.Columns["JISUU"].CellAppearance.TextHAlign);
                Assert.Equal(Infragistics.Win.HAlign.Left, band.Columns["KYOKA_CD"].CellAppearance.TextHAlign);
            }
        }

        [Fact]
        public void ASubjectSummedIntoAnUnlistedSubjectKeepsTheSubjectsAfterIt()
        {
            // 国語の名前を消した後：書写の合計先（国語）は一覧にない
            var kyokaList = new List<KyokaData>
            {
                new KyokaData { KYOKA_CD = 14, KYOKA_NAME = "書写", KYOKA_SUM_CD = 1 },
                new KyokaData { KYOKA_CD = 3, KYOKA_NAME = "算数", KYOKA_SUM_CD = 3 },
            };
            var sum = logic.GetKyokaSumData(kyokaList);
            // The missing target 1 still gets an entry and 算数 after it is kept, so the result
            // holds 1 and 3 in that order.
            Assert.Equal(new[] { 1, 3 }, sum.Select(q => q.KYOKA_CD));
            // Unlike the saved case, where the list is 1 and 14, 国語 itself is absent here, so its
            // list holds only 14.
            Assert.Equal(new[] { 14 }, sum[0].KYOKA_SUM_CD_LIST);
        }
    }
}
