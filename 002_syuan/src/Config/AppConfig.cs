/*
 * Read-only access to the appSettings entries of the application configuration file, with each
 * property reading its key by name. A missing key comes back as an empty string rather than null.
 * Two values can change at run time: AutoBackupPath, whose assigned value overrides the configured
 * one, and AutoBackUp, which is held only in memory.
 */
namespace jalteVo.Config
{
    using System.Configuration;

    /// <summary>
    /// アプリケーション構成ファイルの設定
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// appSettings の値
        /// </summary>
        public static class AppSettings
        {
            /// <summary>
            /// 製品名
            /// </summary>
            public static string ProductName { get { return Get("ProductName"); } }

            /// <summary>
            /// アプリケーションのフォルダ名
            /// </summary>
            public static string AppFolderName { get { return Get("AppFolderName"); } }

            /// <summary>
            /// リリース年度
            /// </summary>
            public static string YearOfRelease { get { return Get("YearOfRelease"); } }

            /// <summary>
            /// マスタデータベースのファイル名
            /// </summary>
            public static string MasterDBName { get { return Get("MasterDBName"); } }

            /// <summary>
            /// 先生用データベースのファイル名
            /// </summary>
            public static string TeacherDBName { get { return Get("TeacherDBName"); } }

            /// <summary>
            /// データベースファイルを置くフォルダ（実行ファイルのフォルダからの相対パス）
            /// </summary>
            public static string DataFolder { get { return Get("DataFolder"); } }

            /// <summary>
            /// ユーザーデータのフォルダ名
            /// </summary>
            public static string UserDataFileDirName { get { return Get("UserDataFileDirName"); } }

            /// <summary>
            /// 行事予定のユーザーデータファイル名
            /// </summary>
            public static string UserDataFileNameOfGyojiyotei { get { return Get("UserDataFileNameOfGyojiyotei"); } }

            /// <summary>
            /// 単元のユーザーデータファイル名
            /// </summary>
            public static string UserDataFileNameOfTangen { get { return Get("UserDataFileNameOfTangen"); } }

            /// <summary>
            /// ヘルプファイル名
            /// </summary>
            public static string HtmlHelpFileName { get { return Get("HtmlHelpFileName"); } }

            /// <summary>
            /// アップデータのファイル名
            /// </summary>
            public static string UpdaterFileName { get { return Get("UpdaterFileName"); } }

            /// <summary>
            /// バージョンアップ情報（XML）の取得先URL
            /// </summary>
            public static string VersionupInfoURL { get { return Get("VersionupInfoURL"); } }

            /// <summary>
            /// Null means no override is set, so the configured AutoBackupPath is used.
            /// </summary>
            private static string _autoBackupPath;

            /// <summary>
            /// 自動バックアップ先のフォルダ
            /// </summary>
            public static string AutoBackupPath
            {
                // Assigning null restores the configured path; an empty string counts as a real
                // override, not a reset.
                get { return _autoBackupPath ?? Get("AutoBackupPath"); }
                set { _autoBackupPath = value; }
            }

            /// <summary>
            /// 自動バックアップをするか
            /// </summary>
            public static bool AutoBackUp { get; set; }

            private static string Get(string key)
            {
                // ConfigurationManager.AppSettings gives null for an absent key, and coalescing to
                // string.Empty lets callers use every value without a null check.
                return ConfigurationManager.AppSettings[key] ?? string.Empty;
            }
        }
    }
}
