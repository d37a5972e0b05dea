/*
 * Backs up and restores application data by staging folders in a uniquely named temporary
 * workspace, then either zipping that workspace into a chosen file or unzipping a chosen archive
 * and copying its folders back into place. Each backup or restore entry name selects a base path:
 * "db" maps to the user database path, "reports" to the user report path, and any other name, or a
 * null user path, to the folder above the startup directory. Before a restore, a database file can
 * be checked by opening it and comparing its NENDO config value with the configured release year.
 * The workspace is deleted in a finally block on success, early return or exception.
 */
using jalteVo.Config;
using jalteVo.Data;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;
using static jalteVo.Logic.Utils.Win32API;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;

using System.IO;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// Has no instance fields, so every method works only from its arguments, application settings
    /// and Util helpers.
    /// </summary>
    public class BackupLogic
    {
        const string __READ_DB_ERR = "選択したファイルの読み込みに失敗しました。\nファイルをもう一度お確かめください。";
        const string __VALID_DB_ERR = "選択したファイルではリストアすることはできませんでした。\nファイルをもう一度お確かめください。";
        /// <summary>
        /// Shown by IsRestoreDataFull when the extracted archive lacks the db folder file with the
        /// configured teacher database name, which the code treats as an older backup.
        /// </summary>
        const string __OLD_DB_ERR = "選択したバックアップファイルは古いバージョンのためリストアするこはできませんでした。\nファイルをもう一度お確かめください。";
        /// <summary>
        /// Shown by BackupDataFull when IsBackupDiskSpace reports that the staged data exceeds the
        /// free space on the target drive.
        /// </summary>
        const string __DISK_ERR = "選択したバックアップファイル書き出しの先のドライブの空き容量が足りません。書き出し先をもう一度お確かめください。";

        /// <summary>
        /// 選択したデータベースファイルが有効かどうか判定する
        /// 
        /// 指定したファイルのデータベース接続文字列に接続して、config_info から
        /// 「NENDO」の値を取り出す。
        /// しかし、その取り出した値に含まれる文字列が、
        /// 出力したいバージョンの文字列と
        /// 完全一致しなければ falseを返す。
        /// </summary>
        /// <param name="dbFileName">リストアするデータベースファイル名</param>
        /// <returns></returns>
        public bool IsValidRestoreDatabase(string dbFileName)
        {
            System.Data.SqlServerCe.SqlCeCommand command;
            // Reset to false at the top of every pass so that a retry starts from a failed state;
            // only a matching NENDO row sets it to true.
            bool isValid = false;

            // Passed by ref to Util.ShareLockAndThreadSleep, so these counters keep their values
            // across retries of the loop.
            int loopcnt = 0;
            int sleepTime = 0;
            while (true)
            {
                isValid = false;
                try
                {
                    // The connection string is built from the chosen file, not from the
                    // application's own database.
                    string connectionString = jalteVo.Data.DataBase.GetRestoreDataBaseFileName(dbFileName);

                    using (SqlCeConnection con = new SqlCeConnection())
                    {
                        con.ConnectionString = connectionString;
                        con.Open();
                        command = new SqlCeCommand();
                        command.Connection = con;
                        // If no row has KEY_NAME NENDO, the read loop never runs and the method
                        // returns false without showing a message.
                        command.CommandText = "SELECT KEY_VALUE FROM CONFIG_INFO WHERE KEY_NAME = 'NENDO'";

                        using (SqlCeDataReader dr = command.ExecuteReader())
                        {

                            string nendo = null;
                            while (dr.Read())
                            {
                                nendo = dr["KEY_VALUE"].ToNullOrString();
                                // Uses exact ordinal string equality, so a value with extra
                                // whitespace or different case does not match.
                                if (nendo != null && nendo == AppConfig.AppSettings.YearOfRelease)
                                {
                                    isValid = true;
                                    break;
                                }
                                MessageBox.Show(__VALID_DB_ERR, "ファイル読み込みの失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            dr.Close();
                        }
                        con.Close();
                    }

                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    // For native error 25035, the helper decides whether to wait and retry; while
                    // it returns true, the loop reopens the file from scratch.
                    if (ex.NativeError == 25035 && Util.ShareLockAndThreadSleep(ref loopcnt, ref sleepTime))
                    {
                        continue;
                    }
                    else if (ex.NativeError == 25035)
                    {
                        // When automatic retries are used up, the user chooses through
                        // Util.RetryMessage, and declining falls through to the break with false.
                        if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                    else
                    {
                        MessageBox.Show(__READ_DB_ERR, "ファイル読み込みの失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                catch (System.Exception)
                {
                    MessageBox.Show(__READ_DB_ERR, "ファイル読み込みの失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                // Every path that does not continue reaches this break, so the loop repeats only
                // in the 25035 retry cases.
                break; // 無限ループを抜ける
            }

            return isValid;
        }


        /// <summary>
        /// config_infoの中身を取得する
        /// </summary>
        /// <returns></returns>
        public List<CONFIG_INFO> GetConfigInfoList(TeacherDataContext dc)
        {
            // Reads the whole CONFIG_INFO table of the given context in one query, with no
            // filtering.
            return dc.CONFIG_INFO.ToList<CONFIG_INFO>();
        }

        /// <summary>
        /// config_infoの中身を設定する
        /// </summary>
        /// <returns></returns>
        public bool SetConfigInfoList(TeacherDataContext dc, List<CONFIG_INFO> configInfoList)
        {
            bool ret = false;

            try
            {
                // Existing rows are loaded once and then matched in memory, so the lookup below
                // runs no query per entry.
                List<CONFIG_INFO> configInfoOld = dc.CONFIG_INFO.ToList<CONFIG_INFO>();

                //テーブルデータを書き換える
                foreach (var config in configInfoList)
                {
                    // A row is identified by the TYPE and KEY_NAME pair; if duplicates exist, only
                    // the first one found is updated.
                    CONFIG_INFO configOrg = configInfoOld.FirstOrDefault(q => q.TYPE == config.TYPE && q.KEY_NAME == config.KEY_NAME);

                    // Updates change the loaded entity and inserts are queued with InsertOnSubmit;
                    // this method never calls SubmitChanges, so nothing reaches the database until
                    // the caller submits dc.
                    if (configOrg != null)
                    {
                        //キーが存在する場合は更新
                        configOrg.KEY_VALUE = config.KEY_VALUE;
                    }
                    else
                    {
                        //キーが存在しない場合は追加
                        dc.CONFIG_INFO.InsertOnSubmit(config);
                    }
                }

                // True means the changes were staged without an exception, not that they were
                // saved.
                ret = true;

            }
            catch
            {
                // Any exception is reported only as false; entries handled before the failure stay
                // changed in the context.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// バックアップを行う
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
        /// リストアを行う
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
        /// バックアップを行う
        /// </summary>
        /// <param name="saveFilePath"></param>
        /// <param name="workSpacePath"></param>
        /// <param name="backupList"></param>
        /// <returns></returns>
        public bool BackupDataFull(string saveFilePath, string workSpacePath, string[] backupList)
        {
            bool ret = true;

            // GetFullPath resolves the parent of the startup folder and keeps the trailing
            // separator, so startup C:\App\bin gives C:\App\, and the entry "templates" then
            // becomes C:\App\templates.
            string exePath = System.IO.Path.GetFullPath(System.Windows.Forms.Application.StartupPath + @"\..\");
            string dbPath = Util.GetUserDbPath();
            string reportsPath = Util.GetUserReportPath();

            Guid guid = Guid.NewGuid();
            // The GUID in "N" format is 32 hex digits appended directly to workSpacePath, so
            // workSpacePath needs its own trailing separator for the folder to be created inside
            // it.
            string localWorkSpace = workSpacePath + guid.ToString("N"); //ローカル作業フォルダ

            try
            {
                //ローカル作業フォルダを作成
                System.IO.Directory.CreateDirectory(localWorkSpace);

                //指定したフォルダを作業フォルダにコピー
                foreach (string srcRootDirPath in backupList.ToList<string>())
                {
                    string fromPath = (srcRootDirPath == "db") ? dbPath : (srcRootDirPath == "reports") ? reportsPath : exePath;
                    if (fromPath == null)
                    {
                        fromPath = exePath;
                    }
                    // Entries whose source folder does not exist are skipped without failing the
                    // backup.
                    if (System.IO.Directory.Exists(fromPath + srcRootDirPath))
                    {

                        // Each entry becomes a top-level folder of the same name in the zip;
                        // IsRestoreDataFull relies on this layout when it looks for db under the
                        // extracted root.
                        Util.CopyDirectory(fromPath + srcRootDirPath, localWorkSpace + @"\" + srcRootDirPath, true);

                    }

                }


                //ディスク空き容量チェック
                if (!IsBackupDiskSpace(localWorkSpace, saveFilePath))
                {
                    // Returning here still runs the finally block, so the staged copies are
                    // deleted.
                    MessageBox.Show(__DISK_ERR, "ファイル書き出しの失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //ファイルまたは、ディレクトリの削除を行う
                if (System.IO.Directory.Exists(saveFilePath)) //ディレクトリが存在したら削除
                {
                    // Any existing folder or file at the target is removed first, so the archive
                    // replaces what was there instead of merging with it.
                    Util.DteleteDirectory(saveFilePath);
                }

                if (System.IO.File.Exists(saveFilePath)) //ファイルが存在したら削除
                {
                    Util.DeleteFile(saveFilePath);
                }

                //指定ファイルに作成したファイルをZIP圧縮する
                ZipLib.fnCompressFolder(localWorkSpace + @"\*", saveFilePath);


            }
            catch (System.AccessViolationException)
            {
                //do nothing
            }
            catch (System.Exception ex)
            {
                // Other failures are rethrown as an ApplicationException that carries only the
                // message, so callers get an exception rather than false.
                throw new System.ApplicationException(ex.Message);
            }
            finally
            {
                //ローカル作業フォルダを削除
                if (System.IO.Directory.Exists(localWorkSpace)) //ディレクトリが存在したら削除
                {
                    Util.DteleteDirectory(localWorkSpace);
                }

            }

            // The only path that returns false is the disk-space check; otherwise the method
            // returns true or throws.
            return ret;
        }

        /// <summary>
        /// バックアップするのに、ディスクエリアがあるかチェックする
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="distPath"></param>
        /// <returns></returns>
        public bool IsBackupDiskSpace(string srcPath, string distPath)
        {
            bool ret = true;
            try
            {

                DirectoryInfo dir = new DirectoryInfo(srcPath);
                // The staged, uncompressed size is compared: 500 MB staged against 400 MB free
                // gives false, while equal sizes pass.
                long backupSize = jalteVo.Logic.Utils.Util.GetDirectorySize(dir);

                long diskSize = 0;

                try
                {
                    //dist情報からドライブ情報を取得
                    string driveLetter = Path.GetPathRoot(distPath);
                    // If distPath has no root or the drive cannot be queried, the inner catch
                    // returns true and the backup proceeds without a check.
                    DriveInfo driveInfo = new DriveInfo(driveLetter);

                    // 現在のドライブの使用可能なサイズ
                    diskSize = driveInfo.AvailableFreeSpace;
                }
                catch
                {
                    //Drive情報が取得できなかったら無視する
                    return true;
                }

                //ドライブ容量よりバックアップ容量の方が大きかったらリターン
                if (backupSize > diskSize)
                {
                    // A failure while measuring the source is caught below and leaves the result
                    // true.
                    ret = false;
                }


            }
            catch
            {
                //エラーになったとしてもリターンする
            }

            return ret;

        }


        /// <summary>
        /// リストアを行う
        /// </summary>
        /// <param name="backupFilePath"></param>
        /// <param name="workSpacePath"></param>
        /// <param name="restoreList"></param>
        /// <param name="escapeList"></param>
        /// <returns></returns>
        public bool IsRestoreDataFull(string backupFilePath, string workSpacePath, string[] restoreList, string[] escapeList)
        {
            // Never changed, so the method returns true after copying, returns false only in the
            // old-format case, and otherwise throws.
            bool ret = true;

            string exePath = System.IO.Path.GetFullPath(System.Windows.Forms.Application.StartupPath + @"\..\");
            string dbPath = Util.GetUserDbPath();
            string reportsPath = Util.GetUserReportPath();

            Guid guid = Guid.NewGuid();
            string localWorkSpace = workSpacePath + guid.ToString("N"); //ローカル作業フォルダ


            try
            {

                //ZIPファイル（対象ファイルパス）を指定したフォルダー（出力先）に展開
                ZipLib.fnExtract(backupFilePath, localWorkSpace);

                // An extraction that produced no folder becomes an exception, which the catch
                // below wraps again.
                if (!System.IO.Directory.Exists(localWorkSpace))
                {
                    string errTitle = "展開したディレクトリが見つかりませんでした。";
                    throw new ApplicationException(errTitle);
                }

                // Without db\ plus the configured teacher database name at the archive root,
                // nothing is copied.
                if (!System.IO.File.Exists(localWorkSpace + @"\db\" + AppConfig.AppSettings.TeacherDBName))
                {
                    //旧バージョンの可能性あるので、リストアできないと見なす
                    MessageBox.Show(__OLD_DB_ERR, "ファイル読み込みの失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The finally block still deletes the extracted workspace on this early
                    // return.
                    return false;
                }




                //作業フォルダから指定したフォルダへコピー
                foreach (string destRootDirPath in restoreList.ToList<string>())
                {
                    // Entry names map to target bases exactly as BackupDataFull maps them to
                    // sources, so a round trip puts each folder back where it came from.
                    string toPath = (destRootDirPath == "db") ? dbPath : (destRootDirPath == "reports") ? reportsPath : exePath;
                    if (toPath == null)
                    {
                        toPath = exePath;
                    }
                    // Entries missing from the archive are skipped, so a restore list longer than
                    // the backed-up set does not fail.
                    if (System.IO.Directory.Exists(localWorkSpace + @"\" + destRootDirPath))
                    {

                        // escapeList is passed unchanged to Util.CopyDirectory for every entry.
                        Util.CopyDirectory(localWorkSpace + @"\" + destRootDirPath, toPath + destRootDirPath, true, escapeList);

                    }
                }


            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message);
            }
            finally
            {
                //ローカル作業フォルダを削除
                if (System.IO.Directory.Exists(localWorkSpace)) //ディレクトリが存在したら削除
                {
                    // Runs even when the old-format check returns early or an exception is
                    // rethrown.
                    Util.DteleteDirectory(localWorkSpace);
                }

            }

            return ret;
        }

    }
}
