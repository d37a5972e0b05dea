/*
 * Tests the program's two upgrade paths against local files instead of a server. CheckAtStart
 * stores the current version in CONFIG_INFO, overwrites the XML at the configured VersionupInfoURL
 * and asks UpgradeLogic.AutoUpgrade whether the XML version is newer. The download test builds a
 * zip and a versionup XML in the test folder. It then walks DownloaderLogic through reading the
 * version info, enabling the button, downloading and extracting the updater.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using Ionic.Zip;
using jalteVo.Config;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 起動時のアップグレード確認（UpgradeLogic.AutoUpgrade）：設定 VersionupInfoURL のアップグレードXML
    /// （ここではテストが書くローカルのファイル）の version と、CONFIG_INFO の AUTO_UPGRADE_VERSION を比べる
    /// </summary>
    public class UpgradeTests : TestDatabase
    {
        /// <summary>今のバージョンを CONFIG_INFO に保存し、アップグレードXMLを書いて、起動時の確認をする</summary>
        private static bool CheckAtStart(string currentVersion, string upgradeVersion)
        {
            using (var dc = new TeacherDataContext())
            {
                // The context is submitted and disposed before AutoUpgrade runs, and that method
                // reads the config list fresh through GetConfigInfoList.
                new ConfigInfoLogic().SetConfigInfo(dc, new List<ConfigInfo> { new ConfigInfo(0, "AUTO_UPGRADE_VERSION", currentVersion) });
                dc.SubmitChanges();
            }
            File.WriteAllText(AppConfig.AppSettings.VersionupInfoURL, "<upgrade><version value=\"" + upgradeVersion + "\" /></upgrade>");

            return new UpgradeLogic().AutoUpgrade(new ConfigInfoLogic().GetConfigInfoList());
        }

        [Fact]
        public void AnUpgradeXmlWithANewerVersionIsReported()
        {
            // The stored version is 3 and the XML says 4, which is newer, so the check reports
            // true.
            Assert.True(CheckAtStart("3", "4"));
        }

        [Fact]
        public void AnUpgradeXmlWithTheSameVersionIsNotNewer()
        {
            // Equal versions do not count as an upgrade, so the check reports false.
            Assert.False(CheckAtStart("4", "4"));
        }

        /// <summary>
        /// メニューのバージョンアップ（FrmDownloaderDialog の表示とアップデートボタン）：出荷の version.xml より新しいアップデーターの
        /// ZIP（ローカルのファイル）をダウンロードして解凍し、ExcuteProgram が起動するアップデータプログラムがそこにある（起動の手前まで）
        /// </summary>
        [Fact]
        public void TheDownloadDialogUnpacksAnUpdaterNewerThanTheShippedVersion()
        {
            using (var zip = new ZipFile())
            {
                // The entry is named with the configured updater file name, so extraction produces
                // the file whose text is checked later.
                zip.AddEntry(AppConfig.AppSettings.UpdaterFileName, "updater 2023");
                zip.Save(Path.Combine(dir, "updater.zip"));
            }
            string versionupXml = Path.Combine(dir, "versionup.xml");
            // The path and filename values point back to the zip in the test folder, so the
            // download becomes a local copy.
            File.WriteAllText(versionupXml, "<versionup><release><updater><version value=\"1\" /><update value=\"20230401\" />"
                + "<path value=\"" + dir + "\" /><filename value=\"updater.zip\" /></updater></release></versionup>");

            // FrmDownloaderDialog_Load（VersionupInfoURL は設定の値の代わりに、このローカルのXML）
            var logic = new DownloaderLogic { VersionupInfoURL = versionupXml };
            AppUpdaterInfo appInfo = logic.GetInfoOfAppVersion(logic.GetAppVersionXML());
            List<AppUpdaterInfo> downloadInfo = logic.GetInfoOfUpdaterVersion(logic.GetUpdaterVersionXML(logic.VersionupInfoURL), appInfo);
            // Three slots for message text filled by the button check. Only its boolean result is
            // asserted.
            string[] message = new string[3];
            Assert.True(logic.IsEnabledOfUpdaterButton(appInfo, downloadInfo, ref message));

            // Download(VERSIONUP_TYPE.UPDATER)：ExcuteProgram の Process.Start の前まで
            AppUpdaterInfo settingInfo = logic.GetSettingInfo(downloadInfo, VERSIONUP_TYPE.UPDATER);
            try
            {
                logic.AppendWorkspaceFolder(settingInfo.SAVE_DIR);
                using (WebClient wc = new WebClient())
                {
                    // WebClient accepts a local file path here, so no network is involved.
                    wc.DownloadFile(settingInfo.DOWNLOAD_PATH, settingInfo.SAVE_FILE_PATH);
                }
                string updaterPath = logic.ExtractUpdater(settingInfo);
                Assert.Equal("updater 2023", File.ReadAllText(updaterPath));
                // 実行ファイルのフォルダの一つ上の updater の下に、新しいフォルダで
                Assert.Equal(Path.Combine(Directory.GetParent(System.Windows.Forms.Application.StartupPath).FullName, "updater"), Path.GetDirectoryName(Path.GetDirectoryName(updaterPath)));
            }
            finally
            {
                // Runs in finally, so the download folder is removed even when an assertion above
                // fails.
                Directory.Delete(settingInfo.SAVE_DIR, true);
            }
        }
    }
}
