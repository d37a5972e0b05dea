/*
 * Checks for and launches application updates. GetAppVersionXML and GetInfoOfAppVersion read the
 * installed version from version.xml. GetUpdaterVersionXML and GetInfoOfUpdaterVersion read the
 * server's updater and installer entries, keeping only those for the installed debug or release
 * mode. IsEnabledOfUpdaterButton and IsEnabledOfInstallerButton compare dates and free disk space
 * to decide what may be offered. GetSettingInfo derives the paths for the chosen entry, and
 * ExcuteProgram extracts the downloaded archive and starts the program inside it. Errors meant for
 * the user are raised as MyException carrying the Japanese texts below.
 */
namespace jalteVo.Logic.Logics
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Data.Enums;
    using Config;
    using Utils;
    using System.Diagnostics;
    using System.Text;

    public class DownloaderLogic
    {
        /// <summary>
        /// Read from the application's startup folder by GetAppVersionXML.
        /// </summary>
        public const string __VERSION_XML_FILE_NAME = "version.xml";
        /// <summary>
        /// The {0} placeholder receives AppConfig.AppSettings.ProductName; used when the local
        /// version file is missing or the server XML cannot be parsed.
        /// </summary>
        private const string MESSAGE_ERR_CANNOT_CURRENT_VERSIONFILE = "「{0}」にバージョン用設定ファイルが見つかりませんでした。\nそのためバージョンアップ機能を利用することができません。";
        private const string MESSAGE_ERR_CANNOT_CONNECT_WEBSITE = "バージョンアップ用のサイトに接続できませんでした。\n接続先がダウンしているか、または外部へのインターネットが利用できない可能性があります。";
        private const string MESSAGE_ERR_CANNOT_GET_VERSIONFILE = "現在，バージョンアップ機能はご利用いただけません。\nしばらく時間をあけてから，再度実行してください。";
        private const string MESSAGE_ERR_NOT_ENOUGH_DISKSIZE_OF_UPDATER = "バージョンアップのための必要なディスク容量が不足しております。";
        private const string MESSAGE_ERR_NOT_ENOUGH_DISKSIZE_OF_INSTALLER = "「はなまる週案2024」をインストールのための必要なディスク容量がが不足しております。";
        private const string MESSAGE_NOT_NECESSARY_VERSIONUP = "現在ご利用のバージョンは最新版です。\nバージョンアップの必要はございません。";
        private const string MESSAGE_EMPTY_VERSIONFILE = "{0}ファイルが見つかりませんでした。\nバージョンアップ機能についての詳しい情報は，「はなまるサポート」でご確認ください。";
        private const string MESSAGE_ENABLED_VERSIONFILE = "現在バージョンアップファイル ver{0} がご利用可能です。下のアップデートボタンからダウンロードできます。";
        private const string MESSAGE_ENABLED_INSTALLFILE = "「はなまる週案2024」をインストール可能です。下のインストールボタンからダウンロードできます。";
        /// <summary>
        /// Name of the one subfolder that RemoveWorkspaceFolder keeps when clearing a workspace.
        /// </summary>
        public string DebugVersionUpFolder { get; set; }

        public string VersionupInfoURL { get; set; }

        public string FileNameOfUpdater { get; set; }
        public string VersionOfUpdater { get; set; }

        public string FileNameOfInstaller { get; set; }
        public string ProductNameOfInstaller { get; set; }


        public string DownloadPathOfUpdater { get; set; }

        public string DownloadPathOfInstaller { get; set; }

        public long FileSizeOfInstaller { get; set; }

        /// <summary>
        /// 通信環境が良い悪い
        /// </summary>
        /// <returns></returns>
        public bool IsCanUseNetwork(ref string strMsg)
        {
            bool retVal = false;
            // strMsg is set in both outcomes, but the result only tells whether a local network
            // interface is up; whether the update site answers is found out later by
            // GetUpdaterVersionXML.
            try
            {
                // 通信環境の良い悪い
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    strMsg = "「はなまるサポート」に接続し，最新のアップデートファイルをダウンロードします。";
                    return true;
                }

                strMsg = "現在ご利用されている環境では，バージョンアップ機能をご利用いただくことができません。\n手動でのアップデート方法につきましては，「はなまるサポート」でご確認ください。";
            }
            catch
            {

            }
            // Reached when no interface is up, or when the check throws, in which case strMsg
            // keeps its incoming value.
            return retVal;
        }

        /// <summary>
        /// アップデータ及びインスーラーファイルのダウンロードパスを取得する
        /// </summary>
        /// <returns></returns>
        public string GetSaveToPathOfDownload(VERSIONUP_TYPE type)
        {
            string retVal = null;
            try
            {
                retVal = System.IO.Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "updater"));
                if (type == VERSIONUP_TYPE.INSTALLER)
                {
                    // Installers go two levels up, e.g. C:\App\bin gives C:\tmp.
                    retVal = System.IO.Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "..", "tmp"));
                }
            }
            catch
            {

            }
            // Null when a path step throws.
            return retVal;
        }

        /// <summary>
        /// Maps the children of the local version.xml root to USE_DEBUG_MODE, VERSION and
        /// UPDATE_DATE by element name, ignoring other names; a missing child leaves the defaults
        /// false, null and -1 set here. The result is the appInfo later passed to
        /// GetInfoOfUpdaterVersion and the button checks.
        /// </summary>
        public AppUpdaterInfo GetInfoOfAppVersion(XElement appVersionXml)
        {
            var retVal = new AppUpdaterInfo();
            retVal.USE_DEBUG_MODE = false;
            retVal.VERSION = null;
            retVal.UPDATE_DATE = -1;

            try
            {

                // DefaultIfEmpty turns a root without children into a single null item, on which
                // elm.Name throws NullReferenceException; the catch below passes it on to the
                // caller.
                var bottomElms = appVersionXml.Elements().DefaultIfEmpty();

                if (bottomElms != null)
                {
                    foreach (var elm in bottomElms)
                    {
                        if (elm.Name == "debugmode")
                        {
                            // A debugmode element without a value attribute throws
                            // NullReferenceException; Boolean.Parse accepts true or false in any
                            // letter case and throws on other text.
                            retVal.USE_DEBUG_MODE = elm.Attribute("value").Value != null ? Boolean.Parse(elm.Attribute("value").Value) : false;
                        }
                        else if (elm.Name == "version")
                        {
                            retVal.VERSION = elm.Attribute("value").Value != null ? elm.Attribute("value").Value : null;
                        }
                        else if (elm.Name == "update")
                        {
                            // Non-numeric text throws FormatException; the number is later
                            // compared with server dates, e.g. local 20240401 against a server
                            // updater's 20240415.
                            retVal.UPDATE_DATE = elm.Attribute("value").Value != null ? int.Parse(elm.Attribute("value").Value) : -1;
                        }
                    }
                }
                else
                {
                    throw new MyException(String.Format(MESSAGE_ERR_CANNOT_CURRENT_VERSIONFILE, AppConfig.AppSettings.ProductName));
                }
            }
            catch (MyException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retVal;
        }

        /// <summary>
        /// Gathers updater and installer entries from every release and debug child of the server
        /// XML through SetXElementToData, then keeps only those whose mode matches
        /// appInfo.USE_DEBUG_MODE.
        /// </summary>
        public List<AppUpdaterInfo> GetInfoOfUpdaterVersion(XElement xElm, AppUpdaterInfo appInfo)
        {
            var retVal = new List<AppUpdaterInfo>();
            try
            {
                var bottomElms = xElm.Elements().DefaultIfEmpty();

                foreach (var elm in bottomElms)
                {
                    if (new string[] { "release", "debug" }.Contains(elm.Name.ToString()))
                    {
                        // Entries are appended to retVal by reference; SetXElementToData swallows
                        // its own errors, so a malformed block adds fewer entries instead of
                        // throwing.
                        this.SetXElementToData(elm, elm.Name.ToString(), ref retVal);
                    }
                }
            }
            catch (MyException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // USE_DEBUG_MODE false selects entries read from release blocks, true selects those
            // from debug blocks.
            var condMode = appInfo.USE_DEBUG_MODE == false ? "release" : "debug";

            // Counted before filtering, so an XML that only has entries for the other mode returns
            // an empty list rather than raising MyException.
            if (retVal.Count == 0)
            {
                throw new MyException(MESSAGE_ERR_CANNOT_GET_VERSIONFILE);
            }

            return retVal.Where(q => q.MODE == condMode).ToList();
        }

        /// <summary>
        /// Builds one AppUpdaterInfo per updater or installer child of a release or debug block,
        /// tagged with that block's mode. Fields come from the value attributes of its version,
        /// update, path and filename children.
        /// </summary>
        private void SetXElementToData(XElement xml, string mode, ref List<AppUpdaterInfo> updaterData)
        {
            try
            {
                if (xml != null)
                {

                    var xmlElements = xml.Elements().DefaultIfEmpty();

                    if(xmlElements != null)
                    {
                        foreach (var elm in xmlElements)
                        {
                            if (new string[] { "updater", "installer" }.Contains(elm.Name.ToString()))
                            {
                                var vupd = new AppUpdaterInfo()
                                {
                                    MODE = mode,
                                    UPDATER_TYPE = elm.Name.ToString(),
                                    VERSIONUP_TYPE = elm.Name.ToString() == "updater" ? VERSIONUP_TYPE.UPDATER : VERSIONUP_TYPE.INSTALLER
                                };
                                // An updater or installer element with no children yields a single
                                // null here, on which felm.Name throws; the catch at the end
                                // swallows that, so neither this entry nor any later sibling in
                                // the block is added.
                                var formatElements = elm.Elements().DefaultIfEmpty();
                                foreach (var felm in formatElements)
                                {
                                    if (felm.Name.ToString() == "version")
                                    {
                                        vupd.VERSION = felm.Attribute("value").Value;
                                    }
                                    else if (felm.Name.ToString() == "update")
                                    {
                                        // A missing value attribute or non-numeric text throws,
                                        // which also ends processing of this block.
                                        vupd.UPDATE_DATE = felm.Attribute("value").Value != null ? int.Parse(felm.Attribute("value").Value) : -1;
                                    }
                                    else if (felm.Name.ToString() == "path")
                                    {
                                        vupd.PATH = felm.Attribute("value").Value;
                                    }
                                    else if (felm.Name.ToString() == "filename")
                                    {
                                        vupd.FILE_NAME = felm.Attribute("value").Value;
                                        // With no usable size attribute SIZE becomes -1, which
                                        // IsFreeDiskSpace treats as fitting into any free space.
                                        vupd.SIZE = felm.Attribute("size") != null && felm.Attribute("size").Value != "" ? int.Parse(felm.Attribute("size").Value) : -1;
                                    }
                                }
                                // An entry is added only after all of its children have been read
                                // without error.
                                updaterData.Add(vupd);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Takes the first entry of the requested type and fills in its display name and paths. If
        /// no entry matches, result is null, the next line throws, and null is returned; a null
        /// PATH or FILE_NAME throws partway through and returns the entry with only the fields set
        /// before that point.
        /// </summary>
        public AppUpdaterInfo GetSettingInfo(List<AppUpdaterInfo> updaterData, VERSIONUP_TYPE type)
        {
            AppUpdaterInfo result = new AppUpdaterInfo();
            try
            {
                result = updaterData.FirstOrDefault(q => q.VERSIONUP_TYPE == type);
                result.UPDATER_TYPE_NAME = type == VERSIONUP_TYPE.UPDATER ? "アップデーター" : "インストーラー";
                // Only the file-name part of FILE_NAME is joined to PATH, so a FILE_NAME of
                // dir/upd.zip contributes upd.zip.
                result.DOWNLOAD_PATH = Path.Combine(result.PATH, Path.GetFileName(result.FILE_NAME));
                result.SAVE_DIR = this.GetSaveToPathOfDownload(type);
                result.SAVE_FILE_PATH = Path.Combine(result.SAVE_DIR, Path.GetFileName(result.FILE_NAME));
                // Parent of the startup folder, passed in quotes to the launched program by
                // ExcuteProgram.
                result.EXCUTE_APP_PATH = System.IO.Path.GetFullPath(Path.Combine(Application.StartupPath, ".."));
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Offers the updater only when the server updater's UPDATE_DATE is greater than the
        /// installed one, e.g. 20240415 over 20240401; an equal or earlier date writes the
        /// up-to-date text instead. Messages go to message[0]. With no updater entry, message is
        /// left untouched and false is returned; a null or empty message array ends in the catch
        /// and also returns false.
        /// </summary>
        public bool IsEnabledOfUpdaterButton(AppUpdaterInfo appInfo, List<AppUpdaterInfo> downloadInfo, ref string[] message)
        {
            var retVal = false;
            try
            {
                var appUpd = downloadInfo.FirstOrDefault(q => q.VERSIONUP_TYPE == VERSIONUP_TYPE.UPDATER);
                if (appUpd != null)
                {
                    if (appUpd.UPDATE_DATE > appInfo.UPDATE_DATE)
                    {
                        //バージョンアップ用ファイルが存在する
                        if (!this.IsFreeDiskSpace(appUpd.SIZE, Application.StartupPath))
                        {
                            message[0] = MESSAGE_ERR_NOT_ENOUGH_DISKSIZE_OF_UPDATER;
                            return retVal = false;

                        }

                        message[0] = string.Format(MESSAGE_ENABLED_VERSIONFILE, appUpd.VERSION);
                        return retVal = true;
                    }
                    else
                    {
                        message[0] = MESSAGE_NOT_NECESSARY_VERSIONUP;
                    }
                }
            }
            catch
            {

            }
            return retVal;
        }

        /// <summary>
        /// Offers the installer by calendar rather than by version: its UPDATE_DATE must be on or
        /// before today as a yyyyMMdd number, e.g. 20240401 &lt;= 20240415. Messages go to
        /// message[2], so the array needs at least three elements; otherwise the
        /// IndexOutOfRangeException is swallowed and false is returned. A future date, or no
        /// installer entry, leaves message unchanged.
        /// </summary>
        public bool IsEnabledOfInstallerButton(AppUpdaterInfo appInfo, List<AppUpdaterInfo> downloadInfo, ref string[] message)
        {
            var retVal = false;
            try
            {
                int toDayInt = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
                var appInstall = downloadInfo.FirstOrDefault(q => q.VERSIONUP_TYPE == VERSIONUP_TYPE.INSTALLER);
                if (appInstall != null && appInstall.UPDATE_DATE <= toDayInt)
                {
                    if (!this.IsFreeDiskSpace(appInstall.SIZE, Application.StartupPath))
                    {
                        message[2] = MESSAGE_ERR_NOT_ENOUGH_DISKSIZE_OF_INSTALLER;
                        return retVal = false;

                    }

                    message[2] = MESSAGE_ENABLED_INSTALLFILE;
                    return retVal = true;
                }
            }
            catch
            {

            }
            return retVal;
        }

        /// <summary>
        /// Downloads the text at url, decodes it as UTF-8 and parses it as XML. Each failure
        /// becomes a MyException: an error response, no connection, an empty body, or invalid XML.
        /// </summary>
        public XElement GetUpdaterVersionXML(string url)
        {
            XElement retXElm = null;

            WebClient wc = new WebClient();
            Stream st;
            try
            {
                st = wc.OpenRead(url);
            }
            catch (WebException wex)
            {
                // A WebException with a Response means the server answered with an error status;
                // without one, no response arrived at all, so the connection text is shown.
                if (wex.Response != null)
                {
                    throw new MyException(MESSAGE_ERR_CANNOT_GET_VERSIONFILE);
                }
                else
                {
                    throw new MyException(MESSAGE_ERR_CANNOT_CONNECT_WEBSITE);
                }

            }
            catch (Exception ex)
            {
                // Any other failure keeps its own message but is rethrown as MyException, so
                // callers only need to catch one type.
                throw new MyException(ex.Message);
            }

            Encoding enc = Encoding.UTF8;
            StreamReader sr = new StreamReader(st, enc);
            string strData = sr.ReadToEnd();

            // An empty body counts as unavailable rather than being handed to the XML parser.
            if (strData == "")
            {
                throw new MyException(MESSAGE_ERR_CANNOT_GET_VERSIONFILE);
            }

            try
            {
                retXElm = XElement.Parse(strData);
            }
            catch (Exception)
            {
                // A body that is not well-formed XML reuses the missing-version-file text with the
                // product name.
                throw new MyException(String.Format(MESSAGE_ERR_CANNOT_CURRENT_VERSIONFILE, AppConfig.AppSettings.ProductName));
            }

            return retXElm;
        }

        /// <summary>
        /// Loads version.xml from the startup folder. A missing file raises MyException with the
        /// product name, while a load or parse error propagates as the original exception.
        /// </summary>
        public XElement GetAppVersionXML()
        {
            XElement retXElm = null;
            var versionFilePath = Path.Combine(Application.StartupPath, __VERSION_XML_FILE_NAME);
            if (File.Exists(versionFilePath))
            {
                try
                {
                    retXElm = XElement.Load(versionFilePath);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                throw new MyException(String.Format(MESSAGE_ERR_CANNOT_CURRENT_VERSIONFILE, AppConfig.AppSettings.ProductName));
            }
            return retXElm;
        }

        /// <summary>
        /// ダウンロードしたファイルを解凍し、解凍先のアップデータプログラムのパスを戻す
        /// </summary>
        public string ExtractUpdater(AppUpdaterInfo settingInfo)
        {
            // The archive is unpacked into a new GUID-named folder beside the downloaded file, so
            // each call gets a fresh folder; RemoveWorkspaceFolder later deletes such subfolders.
            var dirPath = Path.GetDirectoryName(settingInfo.SAVE_FILE_PATH);
            var backDirPath = Path.Combine(dirPath, Guid.NewGuid().ToString());
            //解凍先をGuidで一時フォルダ形式へ変更
            Util.ZipExtract(settingInfo.SAVE_FILE_PATH, backDirPath);

            // The returned path is only composed from AppConfig.AppSettings.UpdaterFileName; this
            // method does not check that the archive contained that file.
            return Path.Combine(backDirPath, AppConfig.AppSettings.UpdaterFileName);
        }

        /// <summary>
        /// Runs three steps in order: extract the archive, optionally back up the application data
        /// through AppLogic.AutoBackUp, then start the extracted program. A backup failure
        /// propagates before the launch, so the program is never started after a requested backup
        /// has failed.
        /// </summary>
        public void ExcuteProgram(AppUpdaterInfo settingInfo, bool autoBackup)
        {
            try
            {
                //解凍先のディレクトリ下にあるアップデータプログラムを起動

                var updaterPath = this.ExtractUpdater(settingInfo);

                //自動バックアップ処理を利用する場合
                if (autoBackup)
                {
                    try
                    {
                        //アプリケーションのデータベースをバックアップ
                        AppLogic appLogic = new AppLogic();
                        appLogic.AutoBackUp();
                    }
                    catch (System.Exception ex)
                    {
                        throw ex;
                    }
                }

                ProcessStartInfo psi = new ProcessStartInfo();
                try
                {
                    // The launched program receives the quoted application folder and a type flag,
                    // e.g. "C:\App" 1 for the installer and "C:\App" 0 for the updater; the quotes
                    // keep a path with spaces as one argument.
                    var updateType = settingInfo.VERSIONUP_TYPE == VERSIONUP_TYPE.INSTALLER ? "1" : "0";
                    psi.FileName = updaterPath;
                    psi.Arguments = "\"" + settingInfo.EXCUTE_APP_PATH + "\" "+ updateType;
                    // Process.Start returns once the process is launched; this method does not
                    // wait for it to finish.
                    Process.Start(psi);
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void RemoveDownloadFiles(string saveFilePath)
        {
            try
            {
                // A null path or a file that no longer exists is skipped without error.
                if (saveFilePath != null && File.Exists(saveFilePath))
                {
                    Util.DeleteFile(saveFilePath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every immediate subfolder of workspacePath except one named
        /// DebugVersionUpFolder; files directly inside workspacePath stay, and a missing folder
        /// does nothing. With DebugVersionUpFolder null no name matches, so all subfolders go.
        /// </summary>
        public void RemoveWorkspaceFolder(string workspacePath)
        {
            try
            {
                if (Directory.Exists(workspacePath))
                {
                    var deleteFolder = Directory.GetDirectories(workspacePath);
                    foreach (var dir in deleteFolder)
                    {
                        if (Path.GetFileName(dir) != DebugVersionUpFolder)
                        {
                            Util.DteleteDirectory(dir);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates the folder, including any missing parent folders, only when it does not exist
        /// yet.
        /// </summary>
        public void AppendWorkspaceFolder(string workspacePath)
        {
            try
            {
                if (!Directory.Exists(workspacePath))
                {
                    Directory.CreateDirectory(workspacePath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 空きディスク容量チェックを行う
        /// </summary>
        /// <param name="totalFileSize">ダウンロードするファイルサイズ（KByte）</param>
        /// <param name="distPath">ディスク情報取得パス</param>
        /// <returns>true:空きディスク容量が取得できないか必要サイズ以上ある場合 false:空きディスク容量が不足している</returns>
        public bool IsFreeDiskSpace(long totalFileSize, string distPath)
        {
            // Starting at true means that any failure to read the drive reports enough space.
            bool retVal = true;

            try
            {
                long lngFreeKbSize = 0;  //空き容量（KByte）
                int intSizeType = 1;  //サイズ種別

                string strDrive;  //ドライブ名
                System.IO.DriveInfo di;  //ドライブ情報

                //ドライブ名を取得
                strDrive = Path.GetPathRoot(distPath);

                try
                {
                    //ドライブ情報(DriveInfoクラス)であれば空き容量(long型)で取得できます。
                    di = new System.IO.DriveInfo(strDrive);

                    // intSizeType 1 gives a divisor of 1024^1 = 1024, turning bytes into
                    // kilobytes: 10,485,760 free bytes become 10240 KB, so a file size of 12000
                    // returns false and 8000 returns true.
                    var tmp = Math.Pow(1024, intSizeType);
                    //空きサイズを取得
                    lngFreeKbSize = (long)(di.AvailableFreeSpace / (double)tmp);

                }
                catch
                {
                    //取得できない場合は問題ないものとして扱う
                    return retVal;
                }

                //空き容量を比較
                if (totalFileSize > lngFreeKbSize)
                {
                    //空き容量不足
                    retVal = false;
                }

            }
            catch
            {
                //処理を継続する
            }

            return retVal;

        } //IsFreeDiskSpace

    }
}
