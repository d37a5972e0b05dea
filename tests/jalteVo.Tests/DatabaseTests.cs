using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using jalteVo.Data;
using jalteVo.Data.Properties;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    public class DatabaseTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "jalteVo-db-" + Guid.NewGuid().ToString("N"));

        public DatabaseTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void TeacherDataContextInsertsUpdatesAndDeletesOnTheDatabaseMadeFromTheScript()
        {
            DataBase.SetTeacherDatabaseFileName(Path.Combine(dir, "TeacherSyuan2022.sdf"));
            DataBase.CreateDatabaseIfMissing(DataBase.GetTeacherDatabaseFileName(), "TeacherSyuan2022.sql");
            DateTime curDate = new DateTime(2022, 5, 9);

            using (var dc = new TeacherDataContext())
            {
                Assert.Equal("2022", dc.CONFIG_INFO.ToList().Single(q => q.KEY_NAME == "NENDO").KEY_VALUE);
                dc.SYUAN_DAT.InsertOnSubmit(new SYUAN_DAT { SYUAN_DATE = curDate, JIGEN_CD = 2, YOTEI_OR_JISSEKI_CD = 1, KYOKA_CD_1 = 3, NAIYO = "たし算" });
                dc.YOTEI_DAT.InsertOnSubmit(new YOTEI_DAT { YOTEI_DATE = curDate, NAIYO = "遠足", KYUJITU_FLG = false });
                dc.NOTE_DAT.InsertOnSubmit(new NOTE_DAT { NENDO = 2022, SYU_NO = 6, SYU_OR_TUKI = 1, NAIYO = "メモ" });
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                SYUAN_DAT syuan = dc.SYUAN_DAT.FirstOrDefault(q => q.SYUAN_DATE == curDate && q.JIGEN_CD == 2 && q.YOTEI_OR_JISSEKI_CD == 1);
                Assert.Equal(3, syuan.KYOKA_CD_1);
                syuan.NAIYO = "ひき算";
                var yotei = dc.YOTEI_DAT.Where(q => q.YOTEI_DATE.Year == curDate.Year && q.YOTEI_DATE.Month == curDate.Month).ToList();
                Assert.Equal(false, Assert.Single(yotei).KYUJITU_FLG);
                Assert.Equal(1, dc.SYUAN_DAT.Count(q => q.SYUAN_DATE >= curDate.AddDays(-1) && q.SYUAN_DATE <= curDate));
                dc.NOTE_DAT.DeleteAllOnSubmit(dc.NOTE_DAT.Where(q => q.NENDO == 2022 && q.SYU_NO == 6 && q.SYU_OR_TUKI == 1).ToList());
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                Assert.Equal("ひき算", dc.SYUAN_DAT.Single().NAIYO);
                Assert.Empty(dc.NOTE_DAT.ToList());
            }
        }

        [Fact]
        public void QuatetoDataContextReadsTheMasterRowsOfTheScript()
        {
            DataBase.SetMainDatabaseFileName(Path.Combine(dir, "JalteVo2022.sdf"));

            using (var hc = new QuatetoDataContext())
            {
                var grade1 = hc.KYOKA_GAKUNEN_MST.Where(q => q.GAKUNEN_CD == 1).Select(q => q.KYOKA_CD).OrderBy(q => q).ToList();
                Assert.Equal(new[] { 1, 3, 5, 6, 7, 9, 10, 11, 13 }, grade1);
                Assert.NotNull(hc.KYOKA_GAKUNEN_MST.FirstOrDefault(q => q.KYOKA_CD == 8 && q.GAKUNEN_CD == 6));

                var query = from kyokaJyunkyo in hc.KYOKA_JYUNKYO_MST.ToList()
                            join jyunkyo in hc.JYUNKYO_MST.ToList() on kyokaJyunkyo.JYUNKYO_CD equals jyunkyo.JYUNKYO_CD
                            select new { kyokaJyunkyo.KYOKA_CD, jyunkyo.JYUNKYO_NAME };
                Assert.Equal(13, query.Count());

                var plan = hc.SYUAN_SIDOKEIKAKU_MST.OrderBy(o => o.ORDERNO).Where(q => q.KYOKA_CD == 3 && q.GAKUNEN_CD == 2).ToList();
                Assert.Equal(new[] { 4, 5, 6 }, plan.Select(q => q.TUKI_CD));

                hc.JYUNKYO_MST.InsertOnSubmit(new JYUNKYO_MST { JYUNKYO_CD = 2, JYUNKYO_NAME = "別の教科書" });
                hc.SubmitChanges();
                Assert.Equal("別の教科書", hc.JYUNKYO_MST.FirstOrDefault(q => q.JYUNKYO_CD == 2).JYUNKYO_NAME);
            }
        }

        [Fact]
        public void CheckTeacherDBCreatesAMissingDatabaseFromTheScriptAndReportsAMissingNoteTable()
        {
            string cn = DataBase.GetRestoreDataBaseFileName(Path.Combine(dir, "TeacherSyuan2022.sdf"));
            var requireUpdate = new List<DatabaseTableSchema>();
            Assert.True(new UpdateLogic().checkTeacherDB(cn, ref requireUpdate));
            Assert.Empty(requireUpdate);
            using (var dc = new TeacherDataContext(cn))
                Assert.Equal("1", dc.CONFIG_INFO.ToList().Single(q => q.KEY_NAME == "GAKUNEN_CD").KEY_VALUE);

            // 古い先生用データベース（NOTE_DAT が無い）はアップデート対象になる
            using (var c = new SqlCeConnection(cn))
            {
                c.Open();
                new SqlCeCommand("DROP TABLE NOTE_DAT", c).ExecuteNonQuery();
            }
            Assert.False(new UpdateLogic().checkTeacherDB(cn, ref requireUpdate));
            Assert.Equal(new[] { "NOTE_DAT" }, requireUpdate.Select(q => q.TABLE_NAME));
        }
    }
}
