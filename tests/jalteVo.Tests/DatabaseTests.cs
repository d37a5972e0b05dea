/*
 * Checks UpdateLogic.checkTeacherDB on a database path that does not exist yet: the call creates
 * the database from its script, reports no table needing an update and returns true. After
 * NOTE_DAT is dropped, the same check returns false and reports only that table.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using jalteVo.Data;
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
        public void CheckTeacherDBCreatesAMissingDatabaseFromTheScriptAndReportsAMissingNoteTable()
        {
            // GetRestoreDataBaseFileName gives the connection string that is used both by
            // checkTeacherDB and by a direct SqlCeConnection.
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
            // The same list is passed by ref again; it was empty after the first call, so it now
            // holds only what the second check found.
            Assert.False(new UpdateLogic().checkTeacherDB(cn, ref requireUpdate));
            Assert.Equal(new[] { "NOTE_DAT" }, requireUpdate.Select(q => q.TABLE_NAME));
        }
    }
}
