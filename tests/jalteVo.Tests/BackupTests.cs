/*
 * Tests the home screen's backup and restore and the automatic backup at startup, all against one
 * teacher database file at the path the program resolves. The constructor builds that file from
 * its creation script, and Dispose deletes it together with the test's temporary folder, so each
 * test starts from the script's content. The cached configuration list is cleared first, and each
 * test then puts in the settings it needs. CloseMessageBox runs a call that shows a modal message
 * box, closes the box from a second thread and hands back its text, so that restore refusals can
 * be asserted without blocking the test.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using jalteVo.Config;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// ホーム画面の管理メニュー（バックアップ、復元）と起動時の自動バックアップ。
    /// 先生用データベースはプログラムが使う場所（インストールフォルダの一つ上の db フォルダ）に作る。
    /// </summary>
    public class BackupTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps test runs from colliding in the shared temporary
        /// directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "jalteVo-backup-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The same database path serves every test in the class, since it is the program's own
        /// location; Dispose removes its whole folder so the next test starts again from the
        /// script.
        /// </summary>
        private readonly string dbFile = Util.GetEasyInstallDatabasePath(AppConfig.AppSettings.TeacherDBName, "db");
        private readonly AppLogic appLogic = new AppLogic();

        public BackupTests()
        {
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(Path.GetDirectoryName(dbFile));
            // The file name must be set first, because CreateDatabaseIfMissing is given the path
            // back through GetTeacherDatabaseFileName.
            DataBase.SetTeacherDatabaseFileName(dbFile);
            DataBase.CreateDatabaseIfMissing(DataBase.GetTeacherDatabaseFileName(), "TeacherSyuan2022.sql");
            // The cache is a shared instance, so configuration put in by an earlier test would
            // otherwise still be there.
            QuatetoCache.GetInstance().ConfigInfoList = null;
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
            Directory.Delete(Path.GetDirectoryName(dbFile), true);
            // Directory.Delete throws on a missing folder, so this folder beside the program is
            // deleted only when it exists.
            string work = Path.Combine(Util.GetBaseDirectory(), "backup");
            if (Directory.Exists(work)) Directory.Delete(work, true);
        }

        /// <summary>処理が出すメッセージボックスを閉じ、その本文を戻す（Mono の MessageBox は本文を msgbox_text に持つ）</summary>
        private static T CloseMessageBox<T>(Func<T> job, out string text)
        {
            string shown = null;
            // The closer polls every 100 ms for up to 300 tries (about 30 seconds) and stops once
            // it has captured the text; as a background thread it cannot keep the process alive.
            var closer = new Thread(() =>
            {
                for (int i = 0; i < 300 && shown == null; i++)
                {
                    Thread.Sleep(100);
                    // The box is found by its type name among the application's open forms.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) continue;
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    // The box runs modally on the thread that is executing job, so it is closed
                    // through Invoke on that thread rather than from the closer thread.
                    box.Invoke(new Action(box.Close));
                }
            }) { IsBackground = true };
            closer.Start();
            // If job never shows a box, Join waits out the full polling time and text comes back
            // null.
            T result = job();
            closer.Join();
            text = shown;
            return result;
        }

        /// <summary>バックアップ（db とユーザーデータのZIP）のあとで変えたデータが、そのZIPからの復元で元に戻る</summary>
        [Fact]
        public void FullBackupThenRestoreBringsBackTheDataChangedInBetween()
        {
            DateTime day = new DateTime(2022, 5, 9);
            using (var dc = new TeacherDataContext())
            {
                dc.SYUAN_DAT.InsertOnSubmit(new SYUAN_DAT { SYUAN_DATE = day, JIGEN_CD = 1, YOTEI_OR_JISSEKI_CD = 1, KYOKA_CD_1 = 3, NAIYO = "たし算" });
                dc.SubmitChanges();
            }

            // TopHome.BackupDatabase
            string zip = Path.Combine(dir, "jalteVo_fullBackup_20220509.zip");
            string[] folders = { "db", AppConfig.AppSettings.UserDataFileDirName };
            // The zip holds both the db folder and the user data folder, so the restore below can
            // put back the database file as it was at this point.
            Assert.True(appLogic.BackupDataFull(zip, dir, folders));

            using (var dc = new TeacherDataContext())
            {
                // Single also checks that the backup step did not add a second plan row.
                dc.SYUAN_DAT.Single().NAIYO = "ひき算";
                dc.YOTEI_DAT.InsertOnSubmit(new YOTEI_DAT { YOTEI_DATE = day, NAIYO = "遠足", KYUJITU_FLG = false });
                dc.SubmitChanges();
            }

            // TopHome.RestoreDatabase（.zip）
            Assert.True(appLogic.IsRestoreDataFull(zip, dir, folders, new[] { AppConfig.AppSettings.MasterDBName }));
            // The restored file must still pass the teacher database schema check.
            Assert.True(new UpdateLogic().checkTeacherDB());

            using (var dc = new TeacherDataContext())
            {
                // The content edited after the backup is back to its first value, and the event
                // row inserted afterwards is gone.
                Assert.Equal("たし算", dc.SYUAN_DAT.Single().NAIYO);
                Assert.Empty(dc.YOTEI_DAT.ToList());
            }
        }

        /// <summary>
        /// データベースファイル（.dat/.sdf）からの復元は、CONFIG_INFO の NENDO がリリース年度のファイルだけを受け付ける：
        /// バージョンアップ前の自動バックアップ（.dat、世代数を超えた古いものは消える）は受け付け、
        /// 別の年度のファイルと、データベースでないファイルは断る
        /// </summary>
        [Fact]
        public void RestoreOfADatabaseFileTakesOnlyADatabaseOfTheReleaseYear()
        {
            // バージョンアップ前の自動バックアップ（世代数 1 なので前の .dat は消える）
            QuatetoCache.GetInstance().ConfigInfoList = new List<ConfigInfo> { new ConfigInfo(9, "BACKUP_ROTATE", "1") };
            // An empty .dat with an older write time stands in for an earlier backup; with a
            // generation count of 1, AutoBackUp must leave exactly one .dat, which Assert.Single
            // checks.
            string before = Path.Combine(dir, "TeacherSyuanBackup20220401-080000.dat");
            File.WriteAllText(before, "");
            File.SetLastWriteTime(before, new DateTime(2022, 4, 1, 8, 0, 0));
            AppConfig.AppSettings.AutoBackupPath = dir;
            appLogic.AutoBackUp();
            string dat = Assert.Single(Directory.GetFiles(dir, "TeacherSyuanBackup*.dat"));
            // The backup just made of the freshly scripted database carries the release year and
            // is accepted.
            Assert.True(appLogic.IsValidRestoreDatabase(dat));

            // A copy of that backup has NENDO set to 2021 directly through SQL CE, so the file is
            // a valid database but of another year.
            string lastYear = Path.Combine(dir, "TeacherSyuan2021.sdf");
            File.Copy(dat, lastYear);
            using (var cn = new SqlCeConnection(DataBase.GetRestoreDataBaseFileName(lastYear)))
            using (var cmd = new SqlCeCommand("UPDATE CONFIG_INFO SET KEY_VALUE = '2021' WHERE KEY_NAME = 'NENDO'", cn))
            {
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            string message;
            // The refusal shows a message box; its text is captured to tell the year mismatch
            // apart from the read failure below.
            Assert.False(CloseMessageBox(() => appLogic.IsValidRestoreDatabase(lastYear), out message));
            Assert.StartsWith("選択したファイルではリストアすることはできませんでした。", message);

            // A text file with a .dat extension is not a database and is refused with a different
            // message.
            string notDb = Path.Combine(dir, "memo.dat");
            File.WriteAllText(notDb, "週案のメモ");
            Assert.False(CloseMessageBox(() => appLogic.IsValidRestoreDatabase(notDb), out message));
            Assert.StartsWith("選択したファイルの読み込みに失敗しました。", message);
        }

        /// <summary>
        /// 起動時の自動バックアップ：自動バックアップの設定（保存先、する／しない）と世代数を CONFIG_INFO から読み、
        /// 保存先に db のZIPを作って、世代数を超えた古いZIPを消す
        /// </summary>
        [Fact]
        public void AutoBackupAtStartZipsTheDatabaseIntoTheChosenFolderAndKeepsTheGenerations()
        {
            // A separate subfolder is used so that only auto backup zips are counted in it.
            string backupDir = Path.Combine(dir, "auto");
            Directory.CreateDirectory(backupDir);
            using (var dc = new TeacherDataContext())
            {
                // 自動バックアップの設定ダイアログが保存する値（TopHome.SetteiAutoBackup）と世代数
                new ConfigInfoLogic().SetConfigInfo(dc, new List<ConfigInfo>
                {
                    new ConfigInfo(9, "BACKUP_PATH", backupDir),
                    new ConfigInfo(9, "BACKUP_AUTO_MODE", "1"),
                    new ConfigInfo(9, "BACKUP_ROTATE", "2"),
                });
                // The settings dialog's values and the generation count of 2 are committed before
                // startup reads them back.
                dc.SubmitChanges();
            }
            // Two existing zips dated April 1 and April 2; once a new zip is added, keeping 2
            // generations should delete the April 1 one and keep April 2 and the new zip.
            string older = Path.Combine(backupDir, "jalteVo_autoBackup_20220401-080000.zip");
            string old = Path.Combine(backupDir, "jalteVo_autoBackup_20220402-080000.zip");
            File.WriteAllText(older, "");
            File.SetLastWriteTime(older, new DateTime(2022, 4, 1, 8, 0, 0));
            File.WriteAllText(old, "");
            File.SetLastWriteTime(old, new DateTime(2022, 4, 2, 8, 0, 0));

            // 起動時
            QuatetoCache.GetInstance().ConfigInfoList = new ConfigInfoLogic().GetConfigInfoList();
            // InitAutoBackUp copies the save folder and the on/off setting from the cached
            // configuration into AppSettings, so the cache must be loaded first.
            appLogic.InitAutoBackUp();
            Assert.Equal(backupDir, AppConfig.AppSettings.AutoBackupPath);
            Assert.True(AppConfig.AppSettings.AutoBackUp);
            appLogic.AutoBackUpByZip();

            // Three zips minus the oldest leaves two: the April 2 file and the one just created.
            string[] zips = Directory.GetFiles(backupDir, "jalteVo_autoBackup_*.zip");
            Assert.Equal(2, zips.Length);
            Assert.Contains(old, zips);
            // The zip that is not the April 2 file is the new one, and it must hold the teacher
            // database under db/.
            using (ZipFile zip = ZipFile.Read(zips.Single(q => q != old)))
            {
                Assert.Contains("db/" + AppConfig.AppSettings.TeacherDBName, zip.EntryFileNames);
            }
        }
    }
}
