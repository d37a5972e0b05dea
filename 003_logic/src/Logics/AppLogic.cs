/*
 * Backs up and restores the application's user data. Backup copies selected folders from the base
 * and user directories into a GUID-named staging folder and zips it. Restore unzips an archive and
 * copies its folders back to the same roots. Before a restore, IsValidRestoreDatabase opens a SQL
 * Server Compact file and compares its CONFIG_INFO year row with the configured release year,
 * retrying when the file is locked. InitAutoBackUp reads the backup path and mode from config rows
 * into AppConfig.AppSettings, and AutoBackUpByZip and AutoBackUp rely on that path when they write
 * a timestamped copy and prune older copies by last write time. Most failures become message
 * boxes, an ApplicationException or a swallowed exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;

using jalteVo.Config;
using jalteVo.Logic.Utils;
using static jalteVo.Logic.Utils.Win32API;

using jalteVo.Data;
using jalteVo.Data.TeacherEntities;
using jalteVo.Data.Entities;
using jalteVo.Logic.Extensions;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// システム共通のロジック　
    /// </summary>
    public class AppLogic
    {
        #region 定数
        /// <summary>
        /// Db読み込み時エラーメッセージ
        /// </summary>
        private const string __READ_DB_ERR ="選択したファイルの読み込みに失敗しました。\nファイルをもう一度お確かめください。";

        /// <summary>
        /// Db有効性エラーメッセージ
        /// </summary>
        private const string __VALID_DB_ERR = "選択したファイルではリストアすることはできませんでした。\nファイルをもう一度お確かめください。";

        /// <summary>
        /// Db有効性エラーメッセージ
        /// </summary>
        private const string __OLD_DB_ERR = "選択したバックアップファイルは古いバージョンのためリストアするこはできませんでした。\nファイルをもう一度お確かめください。";

        /// <summary>
        /// ディスク容量超エラー
        /// </summary>
        private const string __DISK_ERR = "選択したバックアップファイル書き出しの先のドライブの空き容量が足りません。書き出し先をもう一度お確かめください。";
        #endregion


        #region Setter
        /// <summary>
        /// リストア対象のデータベースが有効か確認する
        /// </summary>
        /// <param name="dbFileName"></param>
        public bool IsValidRestoreDatabase(string dbFileName)
        {
            // reTime and dormanceTime are passed by ref to Util.ShareLockAndThreadSleep on each
            // locked attempt, so the retry count and wait time carry across loop passes instead of
            // restarting.
            int reTime = 0;
            int dormanceTime = 0;
            bool isValid = false;

            // One pass is one attempt. Only the sharing-violation branch uses continue, and every
            // other path reaches the break at the bottom and returns isValid.
            while (true)
            { 
                // Reset on every attempt so a value from an earlier failed pass cannot survive
                // into a retry.
                isValid = false;
                try
                {
                    // The value returned for the chosen file is used directly as the connection
                    // string for the database being checked.
                    string connectionString = DataBase.GetRestoreDataBaseFileName(dbFileName);

                    using (SqlCeConnection con = new SqlCeConnection())
                    {
                        con.ConnectionString = connectionString;

                        con.Open();
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = con;
                        // Only the NENDO key is read. The file counts as valid when that value
                        // equals AppConfig.AppSettings.YearOfRelease.
                        cmd.CommandText = "SELECT KEY_VALUE FROM CONFIG_INFO WHERE KEY_NAME = 'NENDO'";

                        using (var reader = cmd.ExecuteReader())
                        {
                            string nendo = null;
                            // Each non-matching row shows the error box and reading continues. The
                            // first matching row sets isValid and stops the loop. If there are no
                            // rows, no box appears and isValid stays false.
                            while (reader.Read())
                            {
                                nendo = reader["KEY_VALUE"].ToNullOrString();
                                if (nendo != null && nendo == AppConfig.AppSettings.YearOfRelease)
                                {
                                    isValid = true;
                                    break;
                                }
                                else
                                {
                                    MessageBox.Show(__VALID_DB_ERR,
                                    "ファイル読み込みの失敗",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                }
                            }
                            reader.Close();
                        }
                        con.Close();
                    }
                }
                catch (SqlCeException ex)
                {
                    // For native error 25035 (a sharing violation, per the inline note),
                    // Util.ShareLockAndThreadSleep first decides whether to wait and retry. Once
                    // it declines, Util.RetryMessage lets the user ask for another attempt. If
                    // both decline, control falls through to the break.
                    if (ex.NativeError == 25035)//共有違反なら時間をおいてリトライ
                    {
                        if (Util.ShareLockAndThreadSleep(ref reTime, ref dormanceTime))
                        {
                            continue;
                        }
                        else if(Util.RetryMessage()) //MessageBoxを過ぎてリトライ;
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // Any other SQL CE error reports a read failure, and the method ends after
                        // the break.
                        MessageBox.Show(__READ_DB_ERR,
                                        "ファイル読み込みの失敗",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error); 
                    }
                }
                catch (Exception)
                {
                    // A non-SQL exception shows the same read-failure box. isValid keeps whatever
                    // value it had when the throw happened.
                    MessageBox.Show(__READ_DB_ERR,
                                    "ファイル読み込みの失敗",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }                                    
                break;
            }
            return isValid;
        }
        #endregion




        /// <summary>
        /// 基本情報一覧を取得する
        /// </summary>
        /// <param name="dc"></param>
        /// <returns></returns>
        public List<CONFIG_INFO> GetConfigInfoList(TeacherDataContext dc)
        {

            // Loads every CONFIG_INFO row into memory through the caller-owned context.
            return dc.CONFIG_INFO.ToList();
        }

        /// <summary>
        /// 基本情報一覧を登録する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="configInfoList"></param>
        /// <returns></returns>
        public bool SetConfigInfoList(TeacherDataContext dc, List<CONFIG_INFO> configInfoList)
        {
            bool ret = false;
            try
            {
                // Existing rows are loaded once and then matched in memory on the TYPE and
                // KEY_NAME pair.
                List<CONFIG_INFO> srcConfigList = dc.CONFIG_INFO.ToList();
                foreach (CONFIG_INFO configdetail in configInfoList)
                {
                    // Matching runs only against rows loaded before the loop, so an item inserted
                    // earlier in this loop is not found again by a later item with the same pair.
                    CONFIG_INFO configData = srcConfigList.FirstOrDefault(q => q.TYPE == configdetail.TYPE && q.KEY_NAME == configdetail.KEY_NAME);
                    if (configData != null)
                    {
                        // A matched row changes only KEY_VALUE. Nothing is submitted here, so
                        // updates and inserts reach the database only when the caller calls
                        // SubmitChanges on dc.
                        configData.KEY_VALUE = configdetail.KEY_VALUE;
                    }
                    else
                    {
                        dc.CONFIG_INFO.InsertOnSubmit(configdetail);
                    }
                }
                // true means the changes were staged without an exception. It says nothing about
                // the later database write.
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// データベースのマスターデータをバックアップする
        /// </summary>
        /// <param name="backUpPath"></param>
        /// <returns></returns>
        public bool BackupTeacherDB(string backUpPath)
        {
            bool ret = false;
            try
            {
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// データベースのマスターデータをリストアする。
        /// </summary>
        /// <param name="restoreFilename"></param>
        /// <returns></returns>
        public bool RestoreTeacherDB(string restoreFilename)
        {
            bool ret = false;
            try
            {
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 全体バックアップ実行ロジック
        /// </summary>
        /// <param name="saveFilePath"></param>
        /// <param name="workSpacePath"></param>
        /// <param name="backupList"></param>
        /// <returns></returns>
        public bool BackupDataFull(string saveFilePath, string workSpacePath, string[] backupList)
        {
            bool ret = true;

            // Source roots are chosen per item: "db" comes from the user db path, the item named
            // UserDataFileDirName from the user setting path, and anything else from the base
            // directory.
            string baseDir = Util.GetBaseDirectory();
            string dbDir = Util.GetUserDbPath();
            string reportsDir = Util.GetUserReportPath();
            string BackupSettingDir = Util.GetUserSettingPath();
            string backDir = AppConfig.AppSettings.UserDataFileDirName;

            Guid g = Guid.NewGuid();
            // The "N" format gives 32 hex digits with no hyphens, so each run stages in its own
            // fresh folder under workSpacePath, which the finally block removes.
            string tempPath = Path.Combine(workSpacePath, g.ToString("N"));
            try
            {
                //ここでバックアップ用フォルダ以下に設定ファイル、帳票、バックアップ（ここがあったら）を集めて圧縮
                Directory.CreateDirectory(tempPath);

                string backUpDir;
                //取り扱うディレクトリだけ作成
                foreach (string item in backupList.ToList())
                {
                    // The source path is built with plain string concatenation, so each root needs
                    // a trailing separator for backUpDir + item to name the subfolder. For
                    // example, item "db" becomes dbDir + "db".
                    backUpDir = (item == "db" ? dbDir :
                                 item == backDir ? BackupSettingDir : baseDir);
                    // A null root from the Util getters falls back to the base directory.
                    if (backUpDir == null) backUpDir = baseDir;

                    // Missing source folders are skipped without notice, so the archive holds only
                    // the folders that exist.
                    if (Directory.Exists(backUpDir + item))
                    {
                        Util.CopyDirectory(backUpDir + item, Path.Combine(tempPath, item), true);
                    }
                }

                // Space is checked after staging, by comparing the staged size with free space on
                // the target's drive. On a shortfall the method returns false, and the finally
                // block still deletes the staging folder.
                if (!IsBackupDiskSpace(tempPath, saveFilePath))
                {
                    MessageBox.Show(__DISK_ERR,
                                    "ファイル書き出しの失敗",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }

                //既に登録があれば削除
                if (Directory.Exists(saveFilePath))
                {
                    Util.DteleteDirectory(saveFilePath);
                }
                if (File.Exists(saveFilePath))
                {
                    Util.DeleteFile(saveFilePath);
                }
                // IsRestoreDataFull accepts archives whose folders sit either at the root or one
                // folder down.
                Util.ZipCompressFolder(tempPath, saveFilePath);
            }
            catch (AccessViolationException)
            {
                //キャンセルボタンが押されたらここに
            }
            catch (Exception ex)
            {
                // Other failures are rethrown as ApplicationException carrying only the message,
                // not the inner exception. The AccessViolationException caught above (the cancel
                // path, per its note) is swallowed, and the method then returns true.
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                // Runs on success, on the early disk-space return and on exceptions, so no staging
                // data is left under workSpacePath.
                if (Directory.Exists(tempPath))
                {
                    Util.DteleteDirectory(tempPath);
                }
            }
            // ret is never set to false. The only false result is the disk-space return.
            return ret;
        }

        /// <summary>
        /// 自動バックアップ実行ロジック
        /// </summary>
        /// <param name="saveFilePath"></param>
        /// <param name="workSpacePath"></param>
        /// <param name="backupList"></param>
        /// <returns></returns>
        public bool BackupDataAuto(string saveFilePath, string workSpacePath, string[] backupList)
        {
            bool ret = true;

            string baseDir = Util.GetBaseDirectory();
            string dbDir = Util.GetUserDbPath();
            string reportsDir = Util.GetUserReportPath();
            string BackupSettingDir = Util.GetUserSettingPath();
            string backDir = AppConfig.AppSettings.UserDataFileDirName;

            Guid g = Guid.NewGuid();
            string tempPath = Path.Combine(workSpacePath, g.ToString("N"));
            try
            {
                //ここでバックアップ用フォルダ以下に設定ファイル、帳票、バックアップ（ここがあったら）を集めて圧縮
                Directory.CreateDirectory(tempPath);
                
                string backUpDir;
                string BackFileName;
                string backTempFilePath;
                //取り扱うディレクトリだけ作成
                foreach (string item in backupList.ToList())
                {
                    backUpDir = (item == "db" ? dbDir :
                                 item == backDir ? BackupSettingDir : baseDir);
                    if (backUpDir == null) backUpDir = baseDir;
                    // Unlike BackupDataFull, "db" copies only the single file named TeacherDBName
                    // from the db folder. If that file is absent, an empty db folder is still
                    // staged.
                    if (item == "db")
                    {
                        // This branch joins with Path.Combine, so it works whether or not the root
                        // ends in a separator.
                        BackFileName = Path.Combine(Path.Combine(backUpDir, "db"), AppConfig.AppSettings.TeacherDBName);
                        backTempFilePath = Path.Combine(tempPath, "db");
                        Directory.CreateDirectory(backTempFilePath);
                        if (File.Exists(BackFileName))
                        {
                            File.Copy(BackFileName, Path.Combine(backTempFilePath, AppConfig.AppSettings.TeacherDBName), true);
                        }
                    }
                    else if (Directory.Exists(backUpDir + item))
                    {
                        // Every other item copies the whole folder by concatenation, as in the
                        // full backup.
                        Util.CopyDirectory(backUpDir + item, Path.Combine(tempPath, item), true);
                    }
                }

                // Same space check and early false return as BackupDataFull. The finally block
                // still clears staging.
                if (!IsBackupDiskSpace(tempPath, saveFilePath))
                {
                    MessageBox.Show(__DISK_ERR,
                                    "ファイル書き出しの失敗",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }

                //既に登録があれば削除
                if (Directory.Exists(saveFilePath))
                {
                    Util.DteleteDirectory(saveFilePath);
                }
                if (File.Exists(saveFilePath))
                {
                    Util.DeleteFile(saveFilePath);
                }
                // The archive replaces any file or folder previously at saveFilePath.
                Util.ZipCompressFolder(tempPath, saveFilePath);
            }
            catch (AccessViolationException)
            {
                //キャンセルボタンが押されたらここに
            }
            catch (Exception ex)
            {
                // Errors reach AutoBackUpByZip as ApplicationException with only the message.
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (Directory.Exists(tempPath))
                {
                    // Cleanup runs on every exit path, including the early disk-space return.
                    Util.DteleteDirectory(tempPath);
                }
            }
            return ret;
        }



        /// <summary>
        /// バックアップ時の出力先のディスク容量をチェック
        /// </summary>
        /// <param name="srcPath">Bakup元</param>
        /// <param name="distPath">バックアップ先(含ファイル名）</param>
        /// <returns></returns>
        public bool IsBackupDiskSpace(string srcPath, string distPath)
        {
            bool result = true;
            try
            {
                // The staged folder's size comes from Util.GetDirectorySize and is compared with
                // the uncompressed total.
                DirectoryInfo di = new DirectoryInfo(srcPath);
                long dirSize = Util.GetDirectorySize(di);

                long drvSize = 0;
                try
                {
                    // The target is a file path, so only its root selects the drive. For example,
                    // "D:\backup\x.zip" gives "D:\".
                    string dpath = Path.GetPathRoot(distPath);//バックアップファイル名だからということでルートパスを取得
                    DriveInfo driveInfo = new DriveInfo(dpath);
                    drvSize = driveInfo.AvailableFreeSpace;
                }
                catch
                {
                    // If the root cannot be resolved or the drive queried, the check passes
                    // instead of blocking the backup.
                    return true;
                }

                // The comparison is strict, so equal sizes pass. For example, 500 MB staged
                // against 400 MB free gives false.
                if (dirSize > drvSize)
                {
                    result =false;
                }

            }
            catch
            { 

            }

            // A failure while sizing the source is swallowed and leaves result true.
            return result;

           
        }

        /// <summary>
        /// 全体リストア実行ロジック
        /// </summary>
        /// <param name="backupFilePath"></param>
        /// <param name="workSpacePath"></param>
        /// <param name="restoreList"></param>
        /// <param name="escapeList"></param>
        /// <returns></returns>
        public bool IsRestoreDataFull(string backupFilePath, string workSpacePath, string[] restoreList, string[] escapeList)
        {
            // ret never changes. Success returns true, the old-version case returns false, and
            // errors throw.
            bool ret = true;

            string baseDir = Util.GetBaseDirectory();
            string dbDir = Util.GetUserDbPath();
            string reportsDir = Util.GetUserReportPath();
            string BackupSettingDir = Util.GetUserSettingPath();
            Guid g = Guid.NewGuid();
            string tempPath = Path.Combine(workSpacePath, g.ToString("N"));

            try
            {
                // The archive is expanded into a new GUID-named folder under workSpacePath.
                Util.ZipExtract(backupFilePath, tempPath);

                // Guards against the extractor leaving no folder behind.
                if (!Directory.Exists(tempPath))
                {
                    string m = "展開したディレクトリが見つかりませんでした。";
                    throw new ApplicationException(m);
                }

                
                //フォルダ以下の最上位階層だけを取得する
                if (!Directory.Exists(Path.Combine(tempPath, "db")) && !Directory.Exists(Path.Combine(tempPath, AppConfig.AppSettings.UserDataFileDirName)))
                {
                    // When neither db nor the user-data folder is at the top, the archive is taken
                    // to wrap everything in one folder, and the first subfolder becomes the
                    // restore root.
                    string[] dirs = Directory.GetDirectories(tempPath);
                    if (dirs.Length > 0)
                    {
                        tempPath = dirs[0];
                    }
                }

                // A db folder without the TeacherDBName file marks an older archive layout. The
                // user sees the old-version box, and nothing is copied.
                if (Directory.Exists(Path.Combine(tempPath, "db")) && !File.Exists(Path.Combine(tempPath, "db", AppConfig.AppSettings.TeacherDBName)))
                {
                    //バージョンが古く帳票フォルダからのリストアになったため
                    MessageBox.Show(__OLD_DB_ERR,
                                    "ファイル読み込みの失敗",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }


                string restoreDir;
                foreach (string item in restoreList.ToList())
                {
                    // Uses the same item-to-root mapping as backup, so each folder returns to the
                    // root it was taken from.
                    restoreDir = (item == "db" ? dbDir :
                                        item == AppConfig.AppSettings.UserDataFileDirName ? BackupSettingDir : baseDir);
                    if (restoreDir == null) restoreDir = baseDir;

                    if (Directory.Exists(Path.Combine(tempPath, item)))
                    {
                        // escapeList goes to Util.CopyDirectory as the exclusion list. Items
                        // absent from the archive are skipped.
                        Util.CopyDirectory(Path.Combine(tempPath, item), restoreDir + item, true, escapeList); //除外リストを渡す
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the missing-folder check above, surfaces as
                // ApplicationException with only the message.
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                // Deletes whatever tempPath points at when the method exits.
                if (Directory.Exists(tempPath))
                {
                    Util.DteleteDirectory(tempPath);
                }
            }
            return ret;
        }

        /// <summary>
        /// データベースファイルを自動バックアップする
        /// </summary>
        public void AutoBackUp()
        {
            try
            {
                // Only the part of TeacherDBName before its first dot is used, as the stem of the
                // backup name.
                string sourceFullName = AppConfig.AppSettings.TeacherDBName;
                string[] fileNames = sourceFullName.Split('.');
                // The live database file is located under the "db" folder by
                // Util.GetEasyInstallDatabasePath.
                string sourcePath = Util.GetEasyInstallDatabasePath(AppConfig.AppSettings.TeacherDBName, "db");
                // Adds a trailing separator when missing so a file name can be appended directly.
                string backupPath = (AppConfig.AppSettings.AutoBackupPath.Right(1) == Path.DirectorySeparatorChar.ToString() ? AppConfig.AppSettings.AutoBackupPath : AppConfig.AppSettings.AutoBackupPath + Path.DirectorySeparatorChar);
                //ファイル名変更
                for (int i = 1; i < 1000; i++)
                {
                    // The name is the stem with YearOfRelease text replaced by "Backup", then
                    // yyyyMMdd, "-", HHmmss and ".dat". This is the shape DeleteBackUpFile
                    // searches for.
                    backupPath += fileNames[0].Replace(AppConfig.AppSettings.YearOfRelease, "Backup") + DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("HHmmss")
                                + ".dat";
                    if (!File.Exists(backupPath)) break;
                }
                // Overwrites an existing file with the same name, then prunes old .dat copies. Any
                // failure is swallowed, so callers get no signal.
                File.Copy(sourcePath, backupPath, true);
                DeleteBackUpFile(AppConfig.AppSettings.AutoBackupPath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// ZIP形式で自動バックアップする
        /// </summary>
        public void AutoBackUpByZip()
        {
            string backupPath = (AppConfig.AppSettings.AutoBackupPath.Right(1) == "\\" ? AppConfig.AppSettings.AutoBackupPath : AppConfig.AppSettings.AutoBackupPath + "\\");
            string filename = "{0}_autoBackup_{1}-{2}.zip";

            // Produces "{AppFolderName}_autoBackup_{yyyyMMdd}-{HHmmss}.zip". DeleteBackUpFileZip
            // searches for this same pattern, so the two must change together.
            filename = string.Format(filename, AppConfig.AppSettings.AppFolderName.Trim(), DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.ToString("HHmmss"));

            // Exactly two items are archived: the db folder's database file and the user-data
            // folder.
            string[] restoreLists = new string[] { "db", AppConfig.AppSettings.UserDataFileDirName };//MD フォルダ名を変えた時のため
            // Staging happens under the base directory's backup folder, not under the target
            // folder.
            string savePath = Path.Combine(Util.GetBaseDirectory(), "backup");

            // Pruning happens only after a true result, so a disk-space failure keeps every old
            // archive. An ApplicationException from BackupDataAuto propagates to the caller.
            if (BackupDataAuto(Path.Combine(AppConfig.AppSettings.AutoBackupPath, filename), savePath, restoreLists))
            { 
                //世代数を超えた分を削除
                DeleteBackUpFileZip(AppConfig.AppSettings.AutoBackupPath);
            }
        }

        /// <summary>
        /// 古いZIPバックアップファイルを削除する
        /// </summary>
        /// <param name="backUpPath"></param>
        public void DeleteBackUpFileZip(string backUpPath)
        {
            try
            {
                List<DeleteFileData> files = new List<DeleteFileData>();
                //世代数を取得
                int gennerations = 20;

                // A numeric rotate setting overrides the default of 20. An int.Parse failure, such
                // as overflow, keeps the default. A setting of 0 lets every matching archive be
                // deleted.
                string genStr = Util.GetUserAutoBackupRotate();
                if (genStr != null && genStr.IsNumeric())
                {
                    try
                    {
                        gennerations = int.Parse(genStr);
                    }
                    catch
                    {
                    }
                }

                List<DeleteFileData> deleteFiles = new List<DeleteFileData>();

                string sourceFullName = AppConfig.AppSettings.AppFolderName.Trim();
                // Matches only the archives named by AutoBackUpByZip for the current
                // AppFolderName.
                string searchFile = string.Format("{0}_autoBackup_*.zip", sourceFullName);

                // Searches only the top level of backUpPath.
                string[] saveFiles = System.IO.Directory.GetFiles(backUpPath, searchFile);

                DeleteFileData data;
                foreach (string item in saveFiles)
                {
                    data = new DeleteFileData();
                    data.FileNmae = item;
                    // A file's age is its last write time, not the time encoded in its name.
                    data.TimeStamp = File.GetLastWriteTime(item);
                    files.Add(data);
                }
                //世代交代のフォルダを除く
                if (files.Count() > gennerations)
                {
                    // Newest first, so indexes from gennerations upward are the oldest beyond the
                    // limit. For example, with 23 files and 20 kept, indexes 20 to 22 are deleted.
                    deleteFiles = files.OrderByDescending(q => q.TimeStamp).ToList();
                    for (int i = gennerations; i < deleteFiles.Count(); i++)
                    {
                        // A failed delete ends the pass through the outer catch, leaving the
                        // remaining old files in place.
                        File.Delete(deleteFiles[i].FileNmae);
                    }
                }
            }
            catch
            { 
            
            }

        }

        /// <summary>
        /// 古いバックアップファイルを削除する
        /// </summary>
        /// <param name="backUpPath"></param>
        public void DeleteBackUpFile(string backUpPath)
        {
            try
            {
                List<DeleteFileData> files = new List<DeleteFileData>();
                //世代数を取得
                int gennerations = 10;
                
                // Same rotate setting as the zip pruning, but the default here is 10 generations.
                string genStr = Util.GetUserAutoBackupRotate();
                if (genStr != null && genStr.IsNumeric())
                {
                    try
                    {
                        gennerations = int.Parse(genStr);
                    }
                    catch 
                    {
                    }
                }

                List<DeleteFileData> deleteFiles = new List<DeleteFileData>();

                string sourceFullName = AppConfig.AppSettings.TeacherDBName;
                string[] fileNames = sourceFullName.Split('.');
                // Builds the stem used by AutoBackUp plus "*.dat", so only those copies are
                // considered.
                string searchFile = fileNames[0].Replace(AppConfig.AppSettings.YearOfRelease, "Backup") + "*.dat";

                string[] saveFiles = System.IO.Directory.GetFiles(backUpPath, searchFile);

                DeleteFileData data;
                foreach (string item in saveFiles)
                {
                    data = new DeleteFileData();
                    data.FileNmae = item;
                    data.TimeStamp = File.GetLastWriteTime(item);
                    files.Add(data);
                }
                //世代交代のフォルダを除く
                if (files.Count() > gennerations)
                {
                    // Newest first. Files past index gennerations - 1 are removed.
                    deleteFiles = files.OrderByDescending(q => q.TimeStamp).ToList();
                    for (int i = gennerations; i < deleteFiles.Count(); i++)
                    {
                        File.Delete(deleteFiles[i].FileNmae);
                    }
                }
            }
            catch
            {

            }

        }



        /// <summary>
        /// Reads the BACKUP_PATH and BACKUP_AUTO_MODE config rows through ConfigInfoLogic and
        /// stores them in AppConfig.AppSettings. AutoBackUp and AutoBackUpByZip read
        /// AutoBackupPath, so this must run before them. Exceptions are swallowed, leaving any
        /// setting not yet assigned unchanged.
        /// </summary>
        public void InitAutoBackUp()
        {
            try
            {
                ConfigInfoLogic ciLogic = new ConfigInfoLogic();
                List<jalteVo.Data.Entities.ConfigInfo> ciDatas = ciLogic.GetConfigInfoList();
                jalteVo.Data.Entities.ConfigInfo ciData = ciDatas.FirstOrDefault(q => q.KEY_NAME == "BACKUP_PATH");

                string fullPath = Path.Combine(Util.GetBaseDirectory(), "backup");
                // A missing row, or a null or nonexistent path, falls back to the base directory's
                // backup folder, which is created if needed.
                string backupPath = (ciData != null ? ciData.KEY_VALUE : fullPath);
                if (!System.IO.Directory.Exists(backupPath))
                {
                    backupPath = fullPath;
                }

                if (!System.IO.Directory.Exists(backupPath))
                {
                    System.IO.Directory.CreateDirectory(backupPath);
                }


                AppConfig.AppSettings.AutoBackupPath = backupPath;

                ciData = ciDatas.FirstOrDefault(q => q.KEY_NAME == "BACKUP_AUTO_MODE");
                // Only the exact value "1" enables automatic backup. A missing row or any other
                // value disables it.
                AppConfig.AppSettings.AutoBackUp = (ciData != null && ciData.KEY_VALUE == "1");
            }
            catch
            { 
                
            }


        }
    }

    /// <summary>
    /// 削除対象ファイル情報
    /// </summary>
    public class DeleteFileData
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileNmae { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime TimeStamp { get; set; }
    }
}
