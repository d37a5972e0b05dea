/*
 * Decides whether an upgrade is available by comparing a version number read from a remote UTF-8
 * XML document with the AUTO_UPGRADE_VERSION entry of the configuration list. It also checks that
 * a restore database belongs to the configured release year, and backs up or restores chosen
 * directories under the parent of the startup folder through a zip archive built in a uniquely
 * named work directory. ConfigInfoLogic loads CONFIG_INFO rows into ConfigInfo objects, looks
 * values up by key and stages updates; UpgradeLogic takes those lists as input. Database reads in
 * both classes retry when SqlCeException reports native error 25035. The write methods only stage
 * inserts and edits on the data context passed in, so the caller must submit it for them to be
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Net;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;

using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;
using static jalteVo.Logic.Utils.Win32API;
using jalteVo.Config;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// アップグレードロジッククラスです
    /// </summary>    
    public class UpgradeLogic
    {
        //メッセージ定義
        private const string __READ_DB_ERR = "選択したファイルの読み込みに失敗しました。\nファイルをもう一度お確かめください。";
        private const string __VALID_DB_ERR = "選択したファイルではリストアすることはできませんでした。\nファイルをもう一度お確かめください。";


        /// <summary>
        /// 現在使用しているソフトのバージョンを取得する
        /// </summary>
        /// <returns></returns>
        public int GetCurrentSoftVersion(List<ConfigInfo> cfgInfo)
        {
            int CHECK_VER;

            // Takes the first entry whose KEY_NAME is AUTO_UPGRADE_VERSION; any later duplicates
            // are ignored.
            ConfigInfo keyEle = (from q in cfgInfo
                                 where q.KEY_NAME == "AUTO_UPGRADE_VERSION"
                                 select q).FirstOrDefault();

            if (keyEle != null)
            {
                try
                {
                    CHECK_VER = int.Parse(keyEle.KEY_VALUE);
                }
                catch
                {
                    // A value that is not an integer, such as "1.2" or an empty string, counts as
                    // version 0, the same as a missing key, so any positive remote version will
                    // compare as newer.
                    CHECK_VER = 0;
                }
            }
            else
            {
                return 0;
            }
            return CHECK_VER;
        }

        /// <summary>
        /// アップグレード後のソフトのバージョンをXMLから取得する
        /// </summary>
        /// <returns></returns>
        public int GetUpgradeSoftVersion(XElement xelm)
        {
            int UPGRADE_VER;

            //バージョンの文字コード
            XElement elm = (from q in xelm.Elements("version")
                            where (String)q.Attribute("Name") != "value"
                            select q).FirstOrDefault();

            // The query picks the first version child whose Name attribute is not "value"; an
            // element with no Name attribute also qualifies, because the cast then yields null.
            if (elm != null)
            {
                try
                {
                    // Reads the element's first attribute whatever its name, so attribute order
                    // matters: if Name comes first, its text is what gets parsed and int.Parse
                    // fails unless it is numeric.
                    string ver = elm.FirstAttribute.Value;
                    //バージョンの数値
                    UPGRADE_VER = int.Parse(ver);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                // Unlike the current version, a missing remote version is an error rather than 0,
                // so AutoUpgrade fails instead of reporting no upgrade.
                throw new ApplicationException("アップグレードのバージョン情報が取得できませんでした");
            }
            return UPGRADE_VER;
        }

        /// <summary>
        /// ダウンロードの進捗を通知するイベント
        /// </summary>
        public event DownloadProgressChangedEventHandler DownloadProgressChanged;

        /// <summary>
        /// 非同期でファイルをダウンロードする
        /// </summary>
        /// <param name="url"></param>
        public void DownLoadFileInBackground(string url)
        {
            WebClient webCliant = new WebClient();

            try
            {
                webCliant.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCallback);
                webCliant.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressCallback);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 非同期でダウンロード完了時に通知を受け取る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void DownloadFileCallback(object sender, AsyncCompletedEventArgs e)
        {
        }

        /// <summary>
        /// アップロードの進捗状況
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void UploadProgressCallback(object sender, UploadProgressChangedEventArgs e)
        {
            // UserState is the token given when the async operation started; it is cast to string,
            // so a token of any other type would throw here.
            Console.WriteLine( "{0}    uploaded {1} of {2} bytes. {3} % complete...", (string)e.UserState, e.BytesSent, e.TotalBytesToSend, e.ProgressPercentage);
        }

        /// <summary>
        /// ダウンロードの進捗状況
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
            Console.WriteLine( "{0}    downloaded {1} of {2} bytes. {3} % complete...", (string)e.UserState, e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
        }

        /// <summary>
        /// 自動アップグレードを行う
        /// 設定（VersionupInfoURL）のアップグレードXMLのバージョンが、設定情報（AUTO_UPGRADE_VERSION）より新しいかを確認する
        /// </summary>
        /// <returns>新しいバージョンがある場合は true</returns>
        public bool AutoUpgrade(List<ConfigInfo> cfgInfo)
        {
            // Returns true only when the remote version is strictly greater: remote 12 against
            // local 11 gives true, and 12 against 12 gives false. Network, parse and
            // missing-version errors from the remote side reach the caller, while a bad local
            // value is treated as 0.
            return GetUpgradeSoftVersion(GetUpgradeXML(AppConfig.AppSettings.VersionupInfoURL)) > GetCurrentSoftVersion(cfgInfo);
        }

        /// <summary>
        /// アップグレードXMLの取得
        /// </summary>
        /// <returns></returns>
        public XElement GetUpgradeXML(string url)
        {
            XElement xelm = null;

            WebClient wc = new WebClient();

            //要求リソースの入力ストリーム取得
            try
            {
                using Stream stream = wc.OpenRead(url);
                //文字コードは固定
                System.Text.Encoding enc = System.Text.Encoding.UTF8;
                using StreamReader reader = new StreamReader(stream, enc);
                //XMLデータの読み込み
                string strElm = reader.ReadToEnd();
                // An empty body is rejected with its own message before parsing; malformed
                // non-empty text fails inside XElement.Parse instead.
                if (strElm == "")
                {
                    throw new ApplicationException("設定ファイルの内容が取得できませんでした。");
                }
                xelm = XElement.Parse(strElm);
            }
            catch (Exception ex)
            {
                // Every failure, including the ApplicationException above, reaches the caller of
                // GetUpgradeXML.
                throw ex;
            }

            return xelm;
        }

        /// <summary>
        /// 指定したURLデータを返す
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns></returns>
        private string GetWebResonse(string url)
        {
            string strElm = null;
            //文字コードは固定
            System.Text.Encoding enc = System.Text.Encoding.UTF8;

            //要求リソースの入力ストリーム取得
            WebClient wc = new WebClient();
            try
            {
                using Stream stream = wc.OpenRead(url);
                using StreamReader reader = new StreamReader(stream, enc);
                //XMLデータの読み込み
                strElm = reader.ReadToEnd();

                // Parsing here only checks that the body is well-formed XML; the parsed element is
                // discarded and the raw string is returned.
                XElement elm = XElement.Parse(strElm);
            }
            catch (WebException ex)
            {
                // Only WebException is caught here, so an XmlException from the parse above also
                // reaches the caller unchanged.
                throw ex;
            }
            return strElm;
        }

        /// <summary>
        /// バックアップファイルのチェック
        /// </summary>
        /// <returns></returns>
        public bool IsValidRestoreDatabase(string dbFileName)
        {
            // These counters are passed by ref to Util.ShareLockAndThreadSleep, so its retry state
            // carries across loop passes.
            int waitTime = 0;
            int retriCount = 0;
            Boolean retVal = false;

            // The loop runs again only through the continue statements in the 25035 branch; every
            // other path reaches the break below.
            while (true)
            {
                try
                {
                    string connectString = DataBase.GetRestoreDataBaseFileName(dbFileName);

                    using (var cn = new System.Data.SqlServerCe.SqlCeConnection())
                    {
                        cn.ConnectionString = connectString;
                        cn.Open();

                        var cmd = new System.Data.SqlServerCe.SqlCeCommand();

                        cmd.Connection = cn;
                        // A database without a NENDO row returns no rows, so no message is shown
                        // and the method returns false.
                        cmd.CommandText = "SELECT KEY_VALUE FROM CONFIG_INFO WHERE KEY_NAME = 'NENDO'";

                        /* select実行 */
                        using (var list = cmd.ExecuteReader())
                        {
                            /* resultの値がnullでなければレコードを読み込む */
                            string _yearOfRelease = null;
                            while (list.Read()) {

                                _yearOfRelease = list["KEY_VALUE"].ToNullOrString();

                                /* レコードを読み出して復元可能なDBかを判定する */
                                if ((_yearOfRelease != null) && (_yearOfRelease == AppConfig.AppSettings.YearOfRelease))
                                {
                                    // The file is accepted only when a NENDO value equals
                                    // AppConfig.AppSettings.YearOfRelease; the first match stops
                                    // the reading.
                                    retVal = true;
                                    break;
                                }
                                else {
                                    // Each non-matching NENDO row shows its own error box before
                                    // the next row is read.
                                    MessageBox.Show(__VALID_DB_ERR, @"ファイル読み込みの失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                
                            }

                            /* リーダを閉じる */
                            list.Close();
                        }
                        cn.Close();
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException sqlCeEx)
                {
                    // For native error 25035 the method first retries through
                    // ShareLockAndThreadSleep until that returns false, then asks through
                    // RetryMessage. If the user declines, it falls through to the break and
                    // returns false without showing the read-error message.
                    if (sqlCeEx.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retriCount, ref waitTime))
                            continue;

                        if (Util.RetryMessage())
                            continue;
                    }
                    else {
                        // Any other SQL CE error, such as a missing or unreadable file, shows the
                        // read-failure message and yields false.
                        MessageBox.Show(__READ_DB_ERR, @"ファイル読み込みの失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception)
                {
                    /* エラーの場合は未対応 */
                    MessageBox.Show(__READ_DB_ERR, @"ファイル読み込みの失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                break;
            }
            return retVal;
        }



        #region データベース初期情報取得メソッド

        /// <summary>
        /// 現設定情報の取得処理
        /// </summary>
        /// <returns></returns>
        public List<CONFIG_INFO> GetConfigInfoList(TeacherDataContext dc)
        {

            // The rows come back tracked by dc, so edits made to them are saved when that context
            // is submitted.
            return dc.CONFIG_INFO.ToList();

        }

        /// <summary>
        /// 設定情報の登録/更新を行う
        /// </summary>
        /// <param name="configInfoList"></param>
        /// <returns></returns>
        public bool SetConfigInfoList(TeacherDataContext dc, List<CONFIG_INFO> configInfoList)
        {
            bool result = false;
 
            try
            {
                //現設定情報取得
                List<CONFIG_INFO> configList = dc.CONFIG_INFO.ToList();

                // Entries are matched on both TYPE and KEY_NAME. A match has its value copied in;
                // otherwise the incoming object itself is attached for insertion.
                foreach (CONFIG_INFO config in configInfoList)
                {
                    //キーースを電算管理情報に設定
                    CONFIG_INFO keyEle = (from q in configList
                                          where q.TYPE == config.TYPE &&
                                                q.KEY_NAME == config.KEY_NAME
                                          select q).FirstOrDefault();

                    //レコードが見つかったら
                    if (keyEle != null)
                    {
                        keyEle.KEY_VALUE = config.KEY_VALUE;
                    }
                    else
                    {
                        //レコードが見つからなかった場合は追加
                        dc.CONFIG_INFO.InsertOnSubmit(config);
                    }
                }
                // True means only that the changes were staged on dc; nothing is written until the
                // caller submits.
                result = true;
            }
            catch
            {
                // Any exception, including one from the initial table read, is reduced to false
                // with no detail kept.
                result = false;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// データベースのバックアップ
        /// </summary>
        /// <returns></returns>
        public bool BackupTeacherDB(string backUpPath)
        {
            bool result = false;

            try
            {
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// データベースのリストア
        /// </summary>
        /// <returns></returns>
        public bool RestoreTeacherDB(string restoreFilename)
        {
            bool result = false;

            try
            {
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }


        /// <summary>
        /// ソフト一式のバックアップ
        /// </summary>
        /// <returns></returns>
        public void BackupDataFull(string saveFilePath, string workSpacePath, string[] backupList)
        {
            
            // The base is the parent of the startup directory, ending in a separator, and list
            // entries are relative to it: with StartupPath …\app\bin and entry "data", the source
            // is …\app\data.
            string basePath = Path.GetFullPath(Application.StartupPath + @"\..\");

            Guid guid = System.Guid.NewGuid();
            // The "N" format gives 32 hex digits with no hyphens, appended directly to
            // workSpacePath, so that path must already end with a separator.
            string work = workSpacePath + guid.ToString("N");

            try
            {
                //一時ディレクトリの作成
                Directory.CreateDirectory(work);

                foreach (String path in backupList)
                {
                    // Entries that do not exist under the base path are skipped without notice, so
                    // the archive holds only the directories actually found.
                    if (Directory.Exists(basePath + path))
                    {
                        //ディレクトリのコピー
                        Util.CopyDirectory(basePath + path, work + "\\" + path, true);
                    }
                }
                //指定したディレクトリの圧縮 
                ZipLib.fnCompressFolder(work + "\\*", saveFilePath);
            }
            catch(Exception ex)
            {
                // The wrapper carries only the original message text, not the original exception.
                throw new ApplicationException(ex.Message);            
            }
            finally
            {
                // Runs on success and failure alike, so the work directory never outlives the
                // call.
                if (Directory.Exists(work))
                {
                    //一時ディレクトリの削除
                    Util.DteleteDirectory(work);
                }
            }
        }

        /// <summary>
        /// ソフト一式のリストア
        /// </summary>
        /// <returns></returns>
        public void RestoreDataFull(string backupFilePath, string workSpacePath, string[] restoreList)
        {

            string basePath = Path.GetFullPath(Application.StartupPath + @"\..\");

            Guid guid = System.Guid.NewGuid();
            // Extraction goes to a fresh GUID-named folder, so leftovers from an earlier run
            // cannot mix with this archive's contents.
            string work = workSpacePath + guid.ToString("N");

            try
            {
                //圧縮された一時データの解凍
                ZipLib.fnExtract(backupFilePath, work);
                //解凍されたデータが無かったら終了
                if (!Directory.Exists(work))
                {
                    // A missing work directory after extraction is treated as a failed or empty
                    // extraction and aborts before anything under the base path is touched.
                    string message = "展開したディレクトリが見つかりませんでした。";
                    throw new ApplicationException(message);
                }

                foreach (String path in restoreList)
                {
                    // Only entries present in the archive are copied back over the installation;
                    // listed entries absent from it leave their current directories as they are.
                    if (Directory.Exists(work + "\\" + path))
                    {
                        //ディレクトリのコピー
                        Util.CopyDirectory(work + "\\" + path, basePath + path, true);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (Directory.Exists(work))
                {
                    //一時ディレクトリの削除
                    Util.DteleteDirectory(work);
                }
            }
        }
    }


    /// <summary>
    /// Loads, queries and stages updates for configuration entries held as ConfigInfo lists.
    /// </summary>
    public class ConfigInfoLogic
    {
        private List<ConfigInfo> _configInfoList;

        /// <summary>
        /// 設定情報の取得処理
        /// </summary>
        /// <returns></returns>
        public List<ConfigInfo> GetConfigInfoList()
        {
            // Retry state is kept by ref across loop passes, as in IsValidRestoreDatabase.
            int waitTime = 0;
            int retriCount = 0;

            List<ConfigInfo> configInfoList = new List<ConfigInfo>();

            while (true)
            {
                try
                {
                    using (var dc = new TeacherDataContext())
                    {
                        //電算管理テーブル取得
                        List<CONFIG_INFO> configList = dc.CONFIG_INFO.ToList();

                        //設定情報の再格納
                        foreach (CONFIG_INFO config in configList)
                        {
                            // Only KEY_NAME and KEY_VALUE are copied; TYPE is not, so the returned
                            // entries keep their default TYPE.
                            ConfigInfo ci = new ConfigInfo();
                            ci.KEY_NAME = config.KEY_NAME;
                            ci.KEY_VALUE = config.KEY_VALUE;

                            configInfoList.Add(ci);
                        }
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException sqlCeEx)
                {
                    if (sqlCeEx.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retriCount, ref waitTime))
                            continue;
                        
                        if (Util.RetryMessage())
                            continue;
                    }

                    // When retries are exhausted or declined, or for any other SQL CE error, the
                    // failure is only logged, and the method returns the list gathered so far,
                    // which may be empty.
                    Util.WriteTraceLog<System.Data.SqlServerCe.SqlCeException>("設定情報の取得処理に失敗しました。[ConfigInfoLogic::GetConfigInfoList]", sqlCeEx);
                }
                catch (Exception ex)
                {
                    Util.WriteTraceLog<Exception>("初期設定情報の取得処理に失敗しました。[ConfigInfoLogic::GetConfigInfoList]", ex);
                    // Non-SQL CE failures are logged and then raised as ApplicationException with
                    // the original as the inner exception.
                    throw new ApplicationException("設定情報の取得処理に失敗しました。", ex);
                }
            break;
            }
            return configInfoList;
        }

        /// <summary>
        /// 設定情報に値が設定されているかどうかをチェック
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public bool IsConfigInfoValue(List<ConfigInfo> configList, string keyName)
        {
            bool retVal = false;

            try
            {
                // True only when the key exists and its value is non-null; an empty string counts
                // as set. If configList is null, the failure is logged and raised as
                // ApplicationException.
                retVal = (configList.FirstOrDefault(q => q.KEY_NAME == keyName)?.KEY_VALUE != null);
            }
            catch (Exception ex)
            {
                Util.WriteTraceLog<Exception>("任意ｷ-の取得処理に失敗しました。[ConfigInfoLogic::IsConfigInfoValue]", ex);
                throw new ApplicationException("任意ｷ-の取得処理に失敗しました。", ex);
            }
            return retVal;
        }

        /// <summary>
        /// 設定情報の任意キーの値を取得
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public string GetValue(string keyName, List<ConfigInfo> configList)
        {
            try
            {
                ConfigInfo configInfo = configList.FirstOrDefault(q => q.KEY_NAME == keyName);

                // A missing key and a stored null both return null, so IsConfigInfoValue cannot
                // tell them apart either.
                return (configInfo != null) ? configInfo.KEY_VALUE : null;
            }
            catch (Exception ex)
            {
                Util.WriteTraceLog<Exception>("設定情報の任意ｷｰの値を取得処理に失敗しました。[ConfigInfoLogic::GetValue]", ex);
                throw new ApplicationException("設定情報の取得処理に失敗しました。GetValue()", ex);
            }
        }

        /// <summary>
        /// 設定情報の登録を行う
        /// </summary>
        /// <param name="configInfoList"></param>
        /// <returns></returns>
        public bool SetConfigInfo(TeacherDataContext dc, List<ConfigInfo> configInfoList)
        {
            bool result = false;

            try
            {
                //現設定情報取得
                List<CONFIG_INFO> configList = dc.CONFIG_INFO.ToList();

                // Unlike SetConfigInfoList, matching uses KEY_NAME alone, so the first row with
                // that name is updated whatever its TYPE.
                foreach (ConfigInfo config in configInfoList)
                {

                    //キーースを電算管理情報に設定
                    CONFIG_INFO keyEle = null;
                    if (configList != null)
                    {
                        keyEle = (from q in configList
                                      where q.KEY_NAME == config.KEY_NAME
                                      select q).FirstOrDefault();
                    }

                    //レコードが見つかったら
                    if (keyEle != null)
                    {
                        // 学校情報は空データは更新しない
                        if ((((config.KEY_NAME != "GAKKO_NAME") || 
                              (config.KEY_VALUE != null))) && 
                            (((config.KEY_NAME != "GAKKO_GAKKISEI_CD") || 
                              (config.KEY_VALUE != null)))) 
                        {
                            // A null value for GAKKO_NAME or GAKKO_GAKKISEI_CD leaves the stored
                            // value unchanged, while any other key can be set to null; for
                            // example, GAKKO_NAME with a null value skips this line.
                            keyEle.KEY_VALUE = config.KEY_VALUE;
                        }
                    }
                    else
                    {
                        //レコードが見つからなかった場合は追加
                        CONFIG_INFO ci = new CONFIG_INFO();
                        // A new entity is built from the entry's fields rather than attaching the
                        // ConfigInfo itself, and the change is only staged on dc.
                        ci.TYPE = config.TYPE;
                        ci.KEY_NAME = config.KEY_NAME;
                        ci.KEY_VALUE = config.KEY_VALUE;
                        dc.CONFIG_INFO.InsertOnSubmit(ci);

                    }
                }
                result = true;
            }
            catch
            {
            }
            // Exceptions are swallowed, so false is the only sign of failure, and changes staged
            // before the failure remain on dc.
            return result;
        }
    }
}
