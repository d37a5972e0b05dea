/*
 * Holds compile-time constants for database connection fragments, the teacher database's
 * application name and version, a class settings file name and a printer name to skip; as const
 * fields, their values are copied into each calling assembly when it is compiled.
 */
using System.Runtime.ExceptionServices;

namespace jalteVo.Data.Constants {
    #region データベース
    public struct DATABASE {
        public const string PROVIDER = "Provider=Microsoft.Jet.OLEDB.4.0;";                         //データベースプロバイダー
        public const string PASSWORD = "Password=\"<DATABASE_PASSWORD>\";";                         //データベースパスワード
        /// <summary>
        /// Both connection strings consist of PROVIDER alone; PASSWORD is a separate fragment and
        /// is not joined into either of them.
        /// </summary>
        public const string MAIN_CONNECTION_STRING = PROVIDER;                       //メインデータベース
        public const string TEACHER_CONNECTION_STRING = PROVIDER;                                   //教師用ソフトデータベース
        public const string TEACHER_DATABASE_APP_NAME = "JalteVo2021";                        //教師用ソフト アプリケーション名
        public const int TEACHER_DATABASE_APP_VERSION = 6;                                          //教師用ソフトデータベース バージョン
        public const string CLASS_SETTING_FILE_NAME = "ClassSetting.mdb";                           //クラス用設定DB
    }
    #endregion

    #region 無視プリンター
    public struct IGNORE_PRINTER {
        public const string XPS_PRT_NAME = "Microsoft XPS Document Writer";              //Microsoft XPS Document Writer
    }
    #endregion

}
