/*
 * Starts the application twice on an empty data folder and checks what each start leaves behind.
 * It checks the two database files, the shipped subject rows and the values the shared cache reads
 * from the teacher database's configuration. Before the second start the configuration rows are
 * edited, so that start runs on files that already exist.
 */
using System;
using System.IO;
using System.Linq;
using jalteVo.Data;
using jalteVo.Data.TeacherEntities;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Win;
using Xunit;

namespace jalteVo.Tests
{
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Each instance gets its own folder under the temp path, and Dispose deletes it
        /// recursively, so no run sees another's database files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "jalteVo-start-" + Guid.NewGuid().ToString("N"));

        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void StartCreatesBothDatabasesFromTheSchemaAndLoadsTheCacheFromTheTeachersData()
        {
            string dataFolder = Path.Combine(dir, "db");

            Assert.True(Program.Start(dataFolder));

            Assert.True(File.Exists(Path.Combine(dataFolder, "TeacherSyuan2022.sdf")));
            Assert.True(File.Exists(Path.Combine(dataFolder, "JalteVo2022.sdf")));
            using (var dc = new QuatetoDataContext())
            {
                Assert.Contains(dc.KYOKA_GAKUNEN_MST.Where(q => q.GAKUNEN_CD == 1).ToList(), q => q.KYOKA_CD == 1);
            }
            QuatetoCache cache = QuatetoCache.GetInstance();
            Assert.Equal("2022", cache.ConfigInfoList.Single(q => q.KEY_NAME == "NENDO").KEY_VALUE);
            Assert.Equal(2022, cache.NENDO);
            Assert.Equal(1, cache.GAKUNEN_CD);
            Assert.Equal(3, cache.GAKKISEI_CD);
            Assert.Empty(cache.AppRecodeData.MyBookmarkPage);

            // 次の起動：作成済みのデータベースを使い、保存した学年・クラスをキャッシュに読む
            using (var dc = new TeacherDataContext())
            {
                dc.CONFIG_INFO.Single(q => q.KEY_NAME == "GAKUNEN_CD").KEY_VALUE = "4";
                dc.CONFIG_INFO.Single(q => q.KEY_NAME == "CLASS_NAME").KEY_VALUE = "4年2組";
                dc.SubmitChanges();
            }

            // The cache reference taken earlier is checked again after this call, so Start must
            // refresh that same instance in place.
            Assert.True(Program.Start(dataFolder));

            Assert.Equal(4, cache.GAKUNEN_CD);
            Assert.Equal("4年2組", cache.CLASS_NAME);
        }
    }
}
