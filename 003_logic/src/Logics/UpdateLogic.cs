/*
 * Checks the teacher SQL Server Compact database for schema changes the application needs, and
 * applies them after asking the user. checkTeacherDB() gets the database file name, and its
 * overload opens the database, reads INFORMATION_SCHEMA.COLUMNS through GetTableSchema and hands
 * the rows to checkUpdateTable, which records missing tables in the requireUpdateTable list passed
 * by ref. If anything is recorded, processes with a fixed name are killed and checkUpdateStatus
 * asks for confirmation, then UpdateTable runs the matching DDL for each entry on one shared
 * command. Both database loops retry on native error 25035 and log other SqlCe failures. The file
 * also runs ngen.exe against the running executable and defines the schema row type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Security.Permissions;

using jalteVo.Logic.Utils;

using System.Data.SqlServerCe;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// Holds only constants, no instance state; each method works on the path, connection string or
    /// command it is given.
    /// </summary>
    public class UpdateLogic
    {
        #region メッセージ定義

        const string __MSG = "アップデートのためデータベースの更新が必要になります。\n「はい」をクリックした場合には自動的にデータベースを更新します。";

        const string __ErrMsg = "データベースのアップデートが失敗しました。\nアップデート作業を中止いたいます。";
        
        #endregion

        #region テーブル定義

        /// <summary>
        /// Table names that UpdateTable compares with the TABLE_NAME of each update-list entry to
        /// choose which statement to run.
        /// </summary>
        const string ___TABLE_CUSTOM_TUUTI_KOMOKU_DAT = "CUSTOM_TUUTI_KOMOKU_DAT";

        const string ___TABLE_GAIKOKUGO_KATUDO_2013_DAT = "GAIKOKUGO_KATUDO_2013_DAT";

        const string ___TABLE_SOGO_GAKUSYU_JIKAN_2013_DAT = "SOGO_GAKUSYU_JIKAN_2013_DAT";

        const string ___TABLE_SOGO_SYOKEN_DAT = "SOGO_SYOKEN_DAT";
        
        const string ___TABLE_NOTE_DAT = "NOTE_DAT";

        #endregion

        #region ＡＲＴＳＱＬ定義

        /// <summary>
        /// Each statement is run once through createTable; the ALTER statements set a new nvarchar
        /// length on one text column, and NOTE_DAT is created with a composite primary key of
        /// NENDO, SYU_NO and SYU_OR_TUKI.
        /// </summary>
        const string ___SQL_ALTER_CUSTOM_TUUTI_KOMOKU_DAT =
            "ALTER TABLE CUSTOM_TUUTI_KOMOKU_DAT "
            + "ALTER COLUMN NAIYO_CUSTOM nvarchar(4000);";

        const string ___SQL_ALTER_GAIKOKUGO_KATUDO_2013_DAT =
            "ALTER TABLE GAIKOKUGO_KATUDO_2013_DAT "
            + "ALTER COLUMN NAIYO nvarchar(1024);";

        const string ___SQL_ALTER_SOGO_GAKUSYU_JIKAN_2013_DAT =
            "ALTER TABLE SOGO_GAKUSYU_JIKAN_2013_DAT "
            + "ALTER COLUMN NAIYO nvarchar(1024);";

        const string ___SQL_ALTER_SOGO_SYOKEN_DAT =
            "ALTER TABLE SOGO_SYOKEN_DAT "
            + "ALTER COLUMN NAIYO nvarchar(1024);";

        const string ___SQL_CREATE_NOTE_DAT =
            "CREATE TABLE NOTE_DAT (NENDO int NOT NULL,SYU_NO int NOT NULL,SYU_OR_TUKI int NOT NULL,NAIYO nvarchar (3000),"
            + "CONSTRAINT PK_NOTE_DAT PRIMARY KEY NONCLUSTERED (NENDO, SYU_NO, SYU_OR_TUKI));";

        #endregion
        
        #region テーブル判定

        /// <summary>
        /// Returns true when no update is needed or when an exception escapes the check; otherwise
        /// it returns the result of checkUpdateStatus, so false means an update was needed and was
        /// then declined or failed.
        /// </summary>
        public bool checkTeacherDB()
        {
            try
            {
                string path = Data.DataBase.GetTeacherDatabaseFileName();
                List<DatabaseTableSchema> requireUpdateTable = new List<DatabaseTableSchema>();

                if (this.checkTeacherDB(path, ref requireUpdateTable) == false)
                {
                    // Every process with this fixed name is killed before the user is asked; a
                    // failure on one process is swallowed so the rest are still tried.
                    System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(@"はなまる週案");

                    foreach (System.Diagnostics.Process p in ps)
                    {
                        try
                        {
                            p.Kill();
                            p.Close();
                            p.Dispose();
                        }
                        catch
                        {
                        }
                    }

                    return this.checkUpdateStatus(path, ref requireUpdateTable);
                }
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Returns false only when checkUpdateTable found something to add; a SqlCe error that is
        /// not retried is logged and still gives true, and other exception types go up to the
        /// caller.
        /// </summary>
        public bool checkTeacherDB(string cnStr, ref List<DatabaseTableSchema> requireUpdateTable)
        {
            int cnt = 0;
            int sleepTime = 0;

            // One pass normally returns at once; only a retried SqlCeException reaches continue,
            // which restarts the whole check with a new connection.
            while (true)
            {
                bool ret = true;
                List<DatabaseTableSchema> tableSchema = new List<DatabaseTableSchema>();
                try
                {
                    // 先生用データベースが無い場合はスクリプトから作成する
                    Data.DataBase.CreateDatabaseIfMissing(cnStr, "TeacherSyuan2022.sql");

                    using (SqlCeConnection cn = new SqlCeConnection())
                    {
                        cn.ConnectionString = cnStr;
                        cn.Open();

                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = cn;

                        tableSchema = this.GetTableSchema(cmd);

                        // An empty schema, which GetTableSchema also returns after a logged
                        // failure, skips the table check and leaves ret true.
                        if (tableSchema.Count > 0)
                            ret = this.checkUpdateTable(cmd, tableSchema, ref requireUpdateTable);

                        cn.Close();
                    }
                }
                catch (SqlCeException ex)
                {
                    // Only native error 25035 is retried: Util.ShareLockAndThreadSleep is asked
                    // first, with cnt and sleepTime kept across attempts, then Util.RetryMessage;
                    // if both return false the error falls through to the log.
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref cnt, ref sleepTime) == true)
                            continue;
                        else if (Util.RetryMessage() == true)
                            continue;
                    }

                    Util.WriteTraceLog("ＤＢアップデート／TeacherDBのチェック処理に失敗しました。[UpdateLogic::checkTeacherDB]", ex);
                }

                return ret;
            }
        }        

        /// <summary>
        /// Answering No returns false without opening the database. On Yes, a wait form is shown
        /// while UpdateTable applies the listed changes, and the finally block closes it on every
        /// exit, including the early return after a failed update.
        /// </summary>
        public bool checkUpdateStatus(string cnStr, ref List<DatabaseTableSchema> requireUpdateTable)
        {
            bool ret = true;
            // Button2 is the default, so pressing Enter declines the update.
            if (MessageBox.Show(UpdateLogic.__MSG, "アップデート情報", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Form frm = null;

                try
                {
                    frm = new Utils.FrmPleaseWait();
                    frm.Show();
                    // Refresh paints the form at once, since the update runs on this same thread
                    // and would otherwise hold off painting until it ends.
                    frm.Refresh();

                    int cnt = 0;
                    int sleepTime = 0;

                    while (true)
                    {
                        List<DatabaseTableSchema> tableSchema = new List<DatabaseTableSchema>();
                        try
                        {
                            using (SqlCeConnection cn = new SqlCeConnection())
                            {
                                cn.ConnectionString = cnStr;
                                cn.Open();

                                SqlCeCommand cmd = new SqlCeCommand();
                                cmd.Connection = cn;

                                // A false result shows the error box and returns false
                                // immediately; the using block still disposes the connection even
                                // though Close is skipped.
                                bool upResult =this.UpdateTable(cmd, requireUpdateTable);
                                if(upResult == false)
                                {
                                    System.Windows.Forms.MessageBox.Show(__ErrMsg, "アップデートの失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                cn.Close();
                            }

                            // A successful pass leaves the retry loop with ret still true.
                            break;
                        }
                        catch (SqlCeException ex)
                        {
                            if (ex.NativeError == 25035)
                            {
                                if (Util.ShareLockAndThreadSleep(ref cnt, ref sleepTime) == true)
                                    continue;
                                else if (Util.RetryMessage() == true)
                                    continue;
                            }

                            Util.WriteTraceLog("ＤＢアップデート／テーブルのアップデート処理に失敗しました。[UpdateLogic::checkUpdateStatus]", ex);
                            // A failure that is not retried sets false and leaves the loop, so the
                            // finally block then closes the wait form.
                            ret = false;

                            break;
                        }
                    }
                }
                finally
                {
                    if (frm != null)
                    {
                        try
                        {
                            frm.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Reads one row per column of every table. COLUMN_LENGTH is -1 when
        /// CHARACTER_MAXIMUM_LENGTH is null, as for non-character columns. Any exception is logged
        /// and the rows read so far are returned, so a failure looks the same as a short or empty
        /// result to callers.
        /// </summary>
        public List<DatabaseTableSchema> GetTableSchema(SqlCeCommand cmd)
        {
            List<DatabaseTableSchema> tableSchema = new List<DatabaseTableSchema>();

            try
            {
                cmd.CommandText = "SELECT TABLE_NAME, COLUMN_NAME, CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS";

                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    int ord_TABLE_NAME = reader.GetOrdinal("TABLE_NAME");
                    int ord_COLUMN_NAME = reader.GetOrdinal("COLUMN_NAME");
                    int ord_CHARACTER_MAXIMUM_LENGTH = reader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH");

                    while (reader.Read())
                    {
                        DatabaseTableSchema model = new DatabaseTableSchema();
                        model.TABLE_NAME = reader.GetString(ord_TABLE_NAME);
                        model.COLUMN_NAME = reader.GetString(ord_COLUMN_NAME);

                        if (!reader.IsDBNull(ord_CHARACTER_MAXIMUM_LENGTH))
                        {
                            model.COLUMN_LENGTH = reader.GetInt32(ord_CHARACTER_MAXIMUM_LENGTH);
                        }
                        else
                        {
                            model.COLUMN_LENGTH = -1;
                        }

                        tableSchema.Add(model);
                    }

                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                Util.WriteTraceLog("ＤＢアップデート／テーブルのスキーム取得処理に失敗しました。[UpdateLogic::GetTableSchema]", ex);
            }

            return tableSchema;
        }

        /// <summary>
        /// Only NOTE_DAT is checked. If no schema row names that table, an entry with IS_TABLE
        /// false is appended to updateList and false is returned. Example: rows only for
        /// SOGO_SYOKEN_DAT give a count of 0, so NOTE_DAT is queued for creation.
        /// </summary>
        private bool checkUpdateTable(SqlCeCommand cmd, List<DatabaseTableSchema> tabldSchema, ref List<DatabaseTableSchema> updateList)
        {
            bool ret = true;
            try
            {

                #region NOTE_DATの存在をチェックする

                int cnt = 0;
                cnt = tabldSchema.Count(q => q.TABLE_NAME == ___TABLE_NOTE_DAT);

                if (cnt == 0)
                {
                    updateList.Add(new DatabaseTableSchema { TABLE_NAME = ___TABLE_NOTE_DAT, IS_TABLE = false });
                    ret = false;
                }
                #endregion
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Sends each entry to its update method by TABLE_NAME and skips names that match none. The
        /// first update that fails returns false at once, so later entries are not applied, and
        /// statements already run stay applied because no transaction is opened here. An exception
        /// thrown inside the loop is swallowed and the method reports true.
        /// </summary>
        private bool UpdateTable(SqlCeCommand cmd, List<DatabaseTableSchema> updateList)
        {
            bool ret = true;

            try
            {
                foreach (DatabaseTableSchema tableSchema in updateList.ToList())
                {
                    if (tableSchema.TABLE_NAME == ___TABLE_CUSTOM_TUUTI_KOMOKU_DAT)
                    {
                        if (this.UpdateTableCustomTuutiKomokuDat(cmd, tableSchema.IS_TABLE) == false)
                            return false;
                        continue;
                    }

                    if (tableSchema.TABLE_NAME == ___TABLE_GAIKOKUGO_KATUDO_2013_DAT)
                    {
                        if (this.UpdateTableGaikokugoKatudo2013Dat(cmd, tableSchema.IS_TABLE) == false)
                            return false;
                        continue;
                    }

                    if (tableSchema.TABLE_NAME == ___TABLE_SOGO_GAKUSYU_JIKAN_2013_DAT)
                    {
                        if (this.UpdateTableSogoGakusyuJikan2013Dat(cmd, tableSchema.IS_TABLE) == false)
                            return false;
                        continue;
                    }

                    if (tableSchema.TABLE_NAME == ___TABLE_SOGO_SYOKEN_DAT)
                    {
                        if (this.UpdateTableSogoSyokenDat(cmd, tableSchema.IS_TABLE) == false)
                            return false;
                        continue;
                    }

                    if (tableSchema.TABLE_NAME == ___TABLE_NOTE_DAT)
                    {
                        if (this.UpdateTableNoteDat(cmd, tableSchema.IS_TABLE) == false)
                            return false;
                        continue;
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        #endregion



        #region アップデート

        /// <summary>
        /// Runs the CUSTOM_TUUTI_KOMOKU_DAT ALTER statement through createTable and returns its
        /// result; the catch turns any exception into false.
        /// </summary>
        private bool UpdateTableCustomTuutiKomokuDat(SqlCeCommand cmd, bool isTable)
        {
            bool ret = false;
            try
            {
                    ret = this.createTable(cmd, UpdateLogic.___SQL_ALTER_CUSTOM_TUUTI_KOMOKU_DAT);                
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same pattern for the GAIKOKUGO_KATUDO_2013_DAT ALTER statement.
        /// </summary>
        private bool UpdateTableGaikokugoKatudo2013Dat(SqlCeCommand cmd, bool isTable)
        {
            bool ret = false;
            try
            {
                ret = this.createTable(cmd, UpdateLogic.___SQL_ALTER_GAIKOKUGO_KATUDO_2013_DAT);                
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same pattern for the SOGO_GAKUSYU_JIKAN_2013_DAT ALTER statement.
        /// </summary>
        private bool UpdateTableSogoGakusyuJikan2013Dat(SqlCeCommand cmd, bool isTable)
        {
            bool ret = false;
            try
            {
                    ret = this.createTable(cmd, UpdateLogic.___SQL_ALTER_SOGO_GAKUSYU_JIKAN_2013_DAT);                
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same pattern for the SOGO_SYOKEN_DAT ALTER statement.
        /// </summary>
        private bool UpdateTableSogoSyokenDat(SqlCeCommand cmd, bool isTable)
        {
            bool ret = false;
            try
            {
                    ret = this.createTable(cmd, UpdateLogic.___SQL_ALTER_SOGO_SYOKEN_DAT);                
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Creates NOTE_DAT; if the table already exists the statement fails inside createTable and
        /// this returns false.
        /// </summary>
        private bool UpdateTableNoteDat(SqlCeCommand cmd, bool isTable)
        {
            bool ret = false;

            try
            {
                ret = this.createTable(cmd, UpdateLogic.___SQL_CREATE_NOTE_DAT);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }      

        /// <summary>
        /// Runs any single non-query statement on the shared command and overwrites its
        /// CommandText, so callers must not rely on the earlier text; errors during execution
        /// become false rather than an exception.
        /// </summary>
        private bool createTable(SqlCeCommand cmd, string sql)
        {
            bool ret = true;

            cmd.CommandText = sql;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Wraps the name in brackets and doubles any closing bracket so it cannot end the
        /// identifier early; a null name becomes empty. Example: a]b gives DROP TABLE [a]]b];
        /// </summary>
        private bool dropTable(SqlCeCommand cmd, string tableName)
        {
            bool ret = true;

            string sql = string.Format("DROP TABLE [{0}];", (tableName ?? string.Empty).Replace("]", "]]"));

            cmd.CommandText = sql;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        #endregion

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
        /// Runs ngen.exe from the running CLR's directory with the given arguments, followed by
        /// this executable's quoted path, hidden and without shell execute, and waits for it to
        /// exit. Returns true whenever it started and exited, whatever its exit code; a failure to
        /// start returns false.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand)]
        public bool ExcuteNagen(string ngenCommand)
        {
            try
            {
                string sPath = System.Windows.Forms.Application.ExecutablePath;
                string runtimeDir =
                System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();

                // Example: ngenCommand install and a path containing spaces give install followed
                // by the quoted path; the quotes keep the whole path as one argument.
                string arg = ngenCommand + " \"" + sPath + "\"";

                ProcessStartInfo psInfo = new ProcessStartInfo(
                System.IO.Path.Combine(runtimeDir, "ngen.exe"), arg);
                psInfo.CreateNoWindow = true;
                psInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Ngenを実行する
                try
                {
                    psInfo.UseShellExecute = false;
                    Process p = Process.Start(psInfo);
                    p.WaitForExit();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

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
    }
}

/// <summary>
/// One INFORMATION_SCHEMA.COLUMNS row as read by GetTableSchema; checkUpdateTable also uses it as
/// an update-list entry with only TABLE_NAME and IS_TABLE set.
/// </summary>
public class DatabaseTableSchema
{
    public string TABLE_NAME
    { get; set; }

    public string COLUMN_NAME
    { get; set; }

    /// <summary>
    /// Maximum character length, or -1 when the schema reports none.
    /// </summary>
    public int COLUMN_LENGTH
    { get; set; }

    public int ORDINAL_POSITION
    {
        get;
        set;
    }

    /// <summary>
    /// trueはTableが等しいことを示す
    /// falseはTableが同じでないことを表す
    /// </summary>
    public bool IS_TABLE
    {
        get;
        set;
    }
}
