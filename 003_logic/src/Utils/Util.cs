/*
 * Static helpers for database-lock retries, message boxes and trace logging, install-relative
 * paths, and file and ZIP handling. ShareLockAndThreadSleep waits and counts until its limit and
 * then returns false, which is the point where RetryMessage can ask the user whether to try again.
 * Every path helper resolves to the parent of the program folder. The copy and delete helpers
 * clear read-only attributes before overwriting or deleting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using jalteVo.Data;
using jalteVo.Data.Constants;
using jalteVo.Data.Entities;

namespace jalteVo.Logic.Utils
{
    /// <summary>
    /// 共通処理（データベースのリトライ、メッセージ、ファイル操作）
    /// </summary>
    public static class Util
    {
        #region データベース共有ロック

        /// <summary>
        /// 共有ロック時に待機し、リトライするかを戻します。
        /// </summary>
        /// <param name="retryCount">これまでのリトライ回数</param>
        /// <param name="sleepTime">これまでに待機した時間（ミリ秒）</param>
        /// <returns>リトライする場合（true）、リトライ上限の場合（false）</returns>
        public static bool ShareLockAndThreadSleep(ref int retryCount, ref int sleepTime)
        {
            // The limit is checked before sleeping, so the call that reaches the limit returns at
            // once; with a limit of 3, three calls sleep and the fourth returns false.
            if (retryCount >= Constants.SHARE_DATABASE_ERROR_RETRY_TIME)
            {
                return false;
            }

            // SHARE_DATABASE_ERROR_SLEEP_COUNT is in seconds. Thread.Sleep blocks the calling
            // thread, so on the UI thread the window stops responding during the wait.
            int wait = Constants.SHARE_DATABASE_ERROR_SLEEP_COUNT * 1000;
            Thread.Sleep(wait);
            retryCount++;
            // Both counters are ref parameters, so the caller's loop keeps the running totals
            // between calls.
            sleepTime += wait;
            return true;
        }

        /// <summary>
        /// リトライ上限後に、もう一度試すかを利用者に問い合わせます。
        /// </summary>
        /// <returns>再試行する場合（true）</returns>
        public static bool RetryMessage()
        {
            // Only the Retry button gives true; Cancel or closing the box gives false.
            return MessageBox.Show(
                "データベースが他で使用中のため処理できませんでした。\nもう一度試しますか？",
                "データベースの使用中",
                MessageBoxButtons.RetryCancel,
                MessageBoxIcon.Warning) == DialogResult.Retry;
        }

        #endregion

        #region メッセージ・ログ

        /// <summary>
        /// 処理を続けるかを問い合わせるメッセージを表示します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <returns>押されたボタン（OK／Cancel）</returns>
        public static DialogResult ShowMessageDialog(string message)
        {
            return MessageBox.Show(message, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 例外の内容をトレースログに書き出します。
        /// </summary>
        /// <typeparam name="T">例外の型</typeparam>
        /// <param name="message">処理内容のメッセージ</param>
        /// <param name="ex">例外</param>
        public static void WriteTraceLog<T>(string message, T ex) where T : Exception
        {
            // The entry is stamped with local time, and writing the exception object outputs its
            // ToString, including the stack trace and any inner exceptions.
            Trace.WriteLine(string.Format("{0:yyyy/MM/dd HH:mm:ss} {1}", DateTime.Now, message));
            Trace.WriteLine(ex);
            // Flushing pushes the entry to the trace listeners at once, so it is not lost if the
            // process ends soon after.
            Trace.Flush();
        }

        /// <summary>
        /// 保存先ファイル名をダイアログで選択させます。
        /// </summary>
        /// <param name="initialDirectory">初期フォルダ</param>
        /// <param name="fileName">初期ファイル名</param>
        /// <param name="defaultExt">既定の拡張子</param>
        /// <param name="filter">ファイルの種類</param>
        /// <returns>選択したファイル名（キャンセル時は null）</returns>
        public static string GetSaveFileName(string initialDirectory, string fileName, string defaultExt, string filter)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = initialDirectory;
                dialog.FileName = fileName;
                dialog.DefaultExt = defaultExt;
                dialog.Filter = filter;
                dialog.OverwritePrompt = true;
                // OverwritePrompt makes the dialog confirm before an existing file is chosen;
                // cancelling returns null, which callers must check.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        #endregion

        #region パス

        /// <summary>
        /// インストールフォルダの一つ上（db、reports、ユーザーデータ、backup の各フォルダを置く所）を戻します。
        /// インストールフォルダは実行中のプログラムのフォルダ（AppDomain の BaseDirectory。exe では Application.StartupPath と同じ）。
        /// </summary>
        public static string GetBaseDirectory()
        {
            // Trimming the trailing separator makes GetDirectoryName return the parent rather than
            // the folder itself; for example, C:\App\bin\ becomes C:\App\bin and then C:\App.
            string dir = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            // A separator is appended only if missing, so C:\App becomes C:\App\, while a drive
            // root such as C:\ stays as it is.
            return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// db フォルダを置くフォルダを戻します。
        /// </summary>
        public static string GetUserDbPath()
        {
            // The db, reports and user-data locations all resolve to the same base folder.
            return GetBaseDirectory();
        }

        /// <summary>
        /// reports フォルダを置くフォルダを戻します。
        /// </summary>
        public static string GetUserReportPath()
        {
            return GetBaseDirectory();
        }

        /// <summary>
        /// ユーザーデータフォルダを置くフォルダを戻します。
        /// </summary>
        public static string GetUserSettingPath()
        {
            return GetBaseDirectory();
        }

        /// <summary>
        /// 標準インストールでのデータベースファイルのフルパスを戻します。
        /// </summary>
        /// <param name="fileName">データベースのファイル名</param>
        /// <param name="dirName">データベースのフォルダ名</param>
        public static string GetEasyInstallDatabasePath(string fileName, string dirName)
        {
            // For example, base C:\App\, folder db and file main.db give C:\App\db\main.db.
            return Path.Combine(GetUserDbPath(), dirName, fileName);
        }

        /// <summary>
        /// 自動バックアップの世代数（設定情報の BACKUP_ROTATE）を戻します。未設定は null。
        /// </summary>
        public static string GetUserAutoBackupRotate()
        {
            // The config list is put into the cache by Program.Start; before that, this returns
            // null instead of failing.
            List<ConfigInfo> configList = QuatetoCache.GetInstance().ConfigInfoList;
            return configList == null ? null : new Logics.ConfigInfoLogic().GetValue("BACKUP_ROTATE", configList);
        }

        #endregion

        #region ファイル操作

        /// <summary>
        /// フォルダをサブフォルダごとコピーします。
        /// </summary>
        /// <param name="sourceDir">コピー元</param>
        /// <param name="destDir">コピー先</param>
        /// <param name="overwrite">上書きする場合 true</param>
        /// <param name="escapeList">コピーしないファイル名</param>
        public static void CopyDirectory(string sourceDir, string destDir, bool overwrite, string[] escapeList = null)
        {
            Directory.CreateDirectory(destDir);

            foreach (string file in Directory.GetFiles(sourceDir))
            {
                string name = Path.GetFileName(file);
                // Exclusion matches the bare file name at every folder level, and subfolders
                // themselves are never excluded.
                if (escapeList != null && escapeList.Contains(name)) continue;

                string dest = Path.Combine(destDir, name);
                if (File.Exists(dest))
                {
                    // Without overwrite, an existing destination file is kept unchanged.
                    if (!overwrite) continue;
                    // File.Copy cannot replace a read-only file, so the attribute is reset first.
                    File.SetAttributes(dest, FileAttributes.Normal);
                }
                File.Copy(file, dest, overwrite);
            }

            foreach (string dir in Directory.GetDirectories(sourceDir))
            {
                // Recursion mirrors each subfolder under the destination and passes on the same
                // options.
                CopyDirectory(dir, Path.Combine(destDir, Path.GetFileName(dir)), overwrite, escapeList);
            }
        }

        /// <summary>
        /// フォルダを中身ごと削除します（読み取り専用のファイルも削除）。
        /// </summary>
        /// <param name="path">削除するフォルダ</param>
        public static void DteleteDirectory(string path)
        {
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
            {
                // A recursive Directory.Delete fails on read-only files, so every file's
                // attributes are cleared first.
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(path, true);
        }

        /// <summary>
        /// ファイルを削除します（読み取り専用のファイルも削除）。
        /// </summary>
        /// <param name="path">削除するファイル</param>
        public static void DeleteFile(string path)
        {
            File.SetAttributes(path, FileAttributes.Normal);
            File.Delete(path);
        }

        /// <summary>
        /// フォルダ内のファイルサイズの合計を戻します。
        /// </summary>
        /// <param name="dir">対象フォルダ</param>
        /// <returns>バイト数</returns>
        public static long GetDirectorySize(DirectoryInfo dir)
        {
            // Counts every file in all subfolders; an empty folder gives 0.
            return dir.GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }

        /// <summary>
        /// フォルダの中身をZIPファイルに圧縮します。
        /// </summary>
        /// <param name="folderPath">圧縮するフォルダ</param>
        /// <param name="zipFilePath">作成するZIPファイル</param>
        public static void ZipCompressFolder(string folderPath, string zipFilePath)
        {
            using (ZipFile zip = new ZipFile())
            {
                // Entry names that the default code page cannot represent are stored in UTF-8, so
                // Japanese file names survive; other names keep the default encoding.
                zip.AlternateEncoding = System.Text.Encoding.UTF8;
                zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                zip.AddDirectory(folderPath);
                zip.Save(zipFilePath);
            }
        }

        /// <summary>
        /// ZIPファイルをフォルダに展開します（同名のファイルは上書き）。
        /// </summary>
        /// <param name="zipFilePath">展開するZIPファイル</param>
        /// <param name="folderPath">展開先のフォルダ</param>
        public static void ZipExtract(string zipFilePath, string folderPath)
        {
            using (ZipFile zip = ZipFile.Read(zipFilePath))
            {
                // Files already in the target with the same name are replaced without asking, and
                // other files there are left alone.
                zip.ExtractAll(folderPath, ExtractExistingFileAction.OverwriteSilently);
            }
        }

        #endregion
    }
}
