using System.Collections.Generic;
using System.IO;
using jalteVo.Config;
using jalteVo.Data.Entities;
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
                new ConfigInfoLogic().SetConfigInfo(dc, new List<ConfigInfo> { new ConfigInfo(0, "AUTO_UPGRADE_VERSION", currentVersion) });
                dc.SubmitChanges();
            }
            File.WriteAllText(AppConfig.AppSettings.VersionupInfoURL, "<upgrade><version value=\"" + upgradeVersion + "\" /></upgrade>");

            return new UpgradeLogic().AutoUpgrade(new ConfigInfoLogic().GetConfigInfoList());
        }

        [Fact]
        public void AnUpgradeXmlWithANewerVersionIsReported()
        {
            Assert.True(CheckAtStart("3", "4"));
        }

        [Fact]
        public void AnUpgradeXmlWithTheSameVersionIsNotNewer()
        {
            Assert.False(CheckAtStart("4", "4"));
        }
    }
}
