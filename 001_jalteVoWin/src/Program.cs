/*
 * Application entry point that prepares the data folder and databases, then runs an optional
 * automatic backup and an update check before opening the main window. Start must run first: it
 * sets the database file names, creates or upgrades the teacher database and fills QuatetoCache,
 * whose config list the update check reads. Start is internal and visible to the test assembly, so
 * startup can be exercised against any folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using jalteVo.Config;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Logic.Logics;
using jalteVo.Win.Forms;

[assembly: InternalsVisibleTo("jalteVo.Tests")]

namespace jalteVo.Win
{
    /// <summary>
    /// アプリケーションのメイン クラス
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // データフォルダは実行ファイルのフォルダからの相対パス（構成ファイルの DataFolder）
            if (!Start(Path.Combine(Application.StartupPath, AppConfig.AppSettings.DataFolder)))
            {
                // Start returns false when the teacher database check fails, and the application
                // then exits before any window appears.
                return;
            }

            // 自動バックアップ
            AppLogic appLogic = new AppLogic();
            appLogic.InitAutoBackUp();
            // AutoBackUp is an in-memory flag rather than a config value; it is read here only
            // after InitAutoBackUp has run.
            if (AppConfig.AppSettings.AutoBackUp)
            {
                appLogic.AutoBackUpByZip();
            }

            // 自動アップグレード（更新の確認）：新しい版があればダウンロード画面を出す。取得先が読めない時は起動を続ける
            try
            {
                // Any exception from the check or from the download dialog is logged, and startup
                // still goes on to the main window.
                if (new UpgradeLogic().AutoUpgrade(QuatetoCache.GetInstance().ConfigInfoList))
                {
                    new FrmDownloaderDialog().ShowDialog();
                }
            }
            catch (Exception ex)
            {
                jalteVo.Logic.Utils.Util.WriteTraceLog("更新の確認に失敗しました。[Program::Main]", ex);
            }

            RunMainWindow();
        }

        /// <summary>
        /// メイン画面を表示する（WPF部品を持つ画面の型は、ここで初めて読み込まれる）
        /// </summary>
        static void RunMainWindow()
        {
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// 起動処理（画面を出す前の処理）：データベースの設定・作成・更新とキャッシュの読み込み
        /// </summary>
        /// <param name="dataFolder">データベースファイルを置くフォルダ</param>
        /// <returns>起動を続ける場合はtrue（データベースの更新を断った場合はfalse）</returns>
        internal static bool Start(string dataFolder)
        {
            // CreateDirectory does nothing when the folder already exists, so repeated starts
            // reuse it.
            Directory.CreateDirectory(dataFolder);
            DataBase.SetMainDatabaseFileName(Path.Combine(dataFolder, AppConfig.AppSettings.MasterDBName));
            DataBase.SetTeacherDatabaseFileName(Path.Combine(dataFolder, AppConfig.AppSettings.TeacherDBName));

            //教員DBの作成とバージョンチェック
            if (!new UpdateLogic().checkTeacherDB())
            {
                return false;
            }

            QuatetoCache cache = QuatetoCache.GetInstance();
            cache.ConfigInfoList = new ConfigInfoLogic().GetConfigInfoList();
            cache.AppRecodeData = new AppRecodeData { IsInitLargeFontChange = true, MyBookmarkPage = new List<BookmarkPage>() };
            return true;
        }

        /// <summary>
        /// Visual Studio のデザイナ上で動作しているかどうか
        /// </summary>
        public static bool IsInDesignMode
        {
            get
            {
                // Either the designer licence context or running inside the devenv process counts
                // as design mode.
                return LicenseManager.UsageMode == LicenseUsageMode.Designtime
                    || Process.GetCurrentProcess().ProcessName == "devenv";
            }
        }
    }
}
