/*
 * Turns database file paths into connection strings, keeps them in the application settings, and
 * reads them back for other code. Setting the main file also creates a SQL Server Compact database
 * from a script in the db folder when the file does not exist yet. The main setter must therefore
 * run before GetMainDatabaseFileName has anything to parse. Each setter and getter wraps a failure
 * in an ApplicationException that carries the original as its inner exception.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.IO;
using jalteVo.Data.Properties;

namespace jalteVo.Data
{
    //------------------------------------------<データベースコネクタークラス>
    public static class DataBase
    {
        /// <summary>
        /// 現プロジェクトで使用するMDBファイルのファイル名を設定します。
        /// </summary>
        /// <param name="dbFileName">接続先のMDBファイル名</param>
        public static void SetMainDatabaseFileName(string dbFileName)
        {
            try
            {
                // GetMainDatabaseFileName recovers the path by skipping "Data Source=" and cutting
                // at the first ';', so a path containing ';' comes back truncated.
                jalteVo.Data.Properties.Settings.Default.QuatetoConnectionString = "Data Source=" + dbFileName + ";Password=\"DB_PASSWORD_PLACEHOLDER\";;mode='Exclusive'";
                // The setting is stored before creation runs, so if creation throws, the setting
                // still holds the new path.
                CreateDatabaseIfMissing(jalteVo.Data.Properties.Settings.Default.QuatetoConnectionString, "JalteVo2022.sql");
            }
            catch(Exception ex)
            {
                throw new ApplicationException("メインデータベースファイルの設定処理に失敗しました。", ex);
            }
        }
        /// <summary>
        /// Only stores the teacher connection string; unlike the main setter it never creates the
        /// file.
        /// </summary>
        public static void SetTeacherDatabaseFileName(string dbFileName)
        {
            try
            {
                jalteVo.Data.Properties.Settings.Default.TeacherConnectionString = "Data Source=" + dbFileName + ";Password=\"DB_PASSWORD_PLACEHOLDER\";;mode='Exclusive'";
            }
            catch (Exception ex)
            {
                throw new ApplicationException("先生用データベースファイルの設定処理に失敗しました。", ex);
            }
        }

        /// <summary>
        /// Returns the whole connection string, not a bare path as GetMainDatabaseFileName does.
        /// </summary>
        public static string GetTeacherDatabaseFileName()
        {
            string retValue = string.Empty;
            try
            {
                 retValue = jalteVo.Data.Properties.Settings.Default.TeacherConnectionString;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("先生用データベースファイルの取得処理に失敗しました。", ex);
            }
            return retValue;
        }
        /// <summary>
        /// リストア用のデータベースファイルへのConnectionStringを取得します。
        /// </summary>
        public static string GetRestoreDataBaseFileName(string dbFileName)
        {
            string retValue = string.Empty;
            try
            {
                // Builds the same form of string as the setters but stores nothing, leaving the
                // main and teacher settings untouched.
                retValue = "Data Source=" + dbFileName + ";Password=\"DB_PASSWORD_PLACEHOLDER\";;mode='Exclusive'";
            }
            catch (Exception ex)
            {
                throw new ApplicationException("先生用データベースファイルの取得処理に失敗しました。", ex);
            }
            return retValue;
        }
        /// <summary>
        /// クラス設定機能で選択したメインデータベースファイルへの接続文字列を設定します。
        /// </summary>
        public static void SetClassSettingDatabaseFileName(string dbFileName, string userId, string password)
        {
            try
            {
                // Each piece ends in ';', so joining with an empty separator yields one string.
                // Only the Data Source piece is formatted; the third piece is replaced whole, so
                // its {0} is never filled.
                string[] arrayList = {
                "Provider=Microsoft.Jet.OLEDB.4.0;",
                    "Data Source={0};",
                "Jet OLEDB:Database Password={0};"
            };
                arrayList[1] = string.Format(arrayList[1], dbFileName);
                arrayList[2] = "Password=\"DB_PASSWORD_PLACEHOLDER\";";
                string connectionString = string.Join("", arrayList);
                // Set through the string indexer, so the name must match a defined setting or the
                // settings class throws, which the catch below wraps.
                Settings.Default["ClassSettingConnectionString"] = connectionString;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("クラス設定用データベースファイルの設定処理に失敗しました。", ex);
            }
        }
        /// <summary>
        /// データベースファイルが無い場合、dbフォルダのスクリプトから作成します。
        /// </summary>
        /// <param name="connectionString">接続文字列</param>
        /// <param name="scriptFileName">スクリプトのファイル名</param>
        public static void CreateDatabaseIfMissing(string connectionString, string scriptFileName)
        {
            using (SqlCeConnection cn = new SqlCeConnection(connectionString))
            {
                // An existing file is left as it is; the script never runs against it.
                if (File.Exists(cn.DataSource))
                    return;

                using (SqlCeEngine engine = new SqlCeEngine(connectionString))
                    engine.CreateDatabase();

                cn.Open();
                string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", scriptFileName));
                // Splits on every ';' and runs the pieces in script order, skipping blank ones,
                // with no transaction. A ';' inside a literal would cut a statement in two. A
                // failure midway leaves a file that the check above skips next time.
                foreach (string sql in script.Split(';').Where(q => q.Trim().Length > 0))
                {
                    using (SqlCeCommand cmd = new SqlCeCommand(sql, cn))
                        cmd.ExecuteNonQuery();
                }
            }
        }
        public static string GetMainDatabaseFileName()
        {
            try
            {
                string retMainDbFileName = string.Empty;
                // Example: "Data Source=main.sdf;Password=..." skips 12 characters, then cuts at
                // the first ';' to give "main.sdf". A string of 12 characters or fewer is returned
                // unchanged, and with no ';' everything after the prefix is returned. The prefix
                // is assumed, not checked.
                int cutStartIndex = "Data Source=".Length;
                retMainDbFileName = jalteVo.Data.Properties.Settings.Default.QuatetoConnectionString;
                if (cutStartIndex < retMainDbFileName.Length)
                {
                    retMainDbFileName = retMainDbFileName.Substring(cutStartIndex);
                    int cutEndIndex = retMainDbFileName.IndexOf(';');
                    if (cutEndIndex >= 0)
                    {
                        retMainDbFileName = retMainDbFileName.Substring(0, cutEndIndex);
                    }
                }
                return retMainDbFileName;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("メインデータベースファイルの取得処理に失敗しました。", ex);
            }
        }
    }
}
