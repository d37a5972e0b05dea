/*
 * Tests the class settings screen's logic: class, grade, term system, band period, term dates,
 * textbook choice and specialist subject. The first test saves changes, checks them from a new
 * context, and checks the period order once the band period is on. QuatetoCache is a single shared
 * instance, so its ConfigInfoList is reassigned before any check that reads saved configuration.
 * The last two tests check the cached specialist subject and the default two-term boundary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Logics;
using Xunit;

namespace jalteVo.Tests
{
    /// <summary>
    /// 週案の設定画面（SetteiSyuan）：学級・学期・教科書（準拠）の設定
    /// </summary>
    public class SetteiSyuanLogicTests : TestDatabase
    {
        private readonly SetteiSyuanLogic logic = new SetteiSyuanLogic();

        [Fact]
        public void SavedClassTermsAndTextbooksAreReadBackAndTheBandPeriodJoinsThePeriods()
        {
            // The main database file under dir is set before the context passed to the textbook
            // master query is opened.
            DataBase.SetMainDatabaseFileName(Path.Combine(dir, "JalteVo2022.sdf"));
            using (var hc = new QuatetoDataContext())
            using (var dc = new TeacherDataContext())
            {
                var setting = NewSetting();
                var settingData = logic.GetSettingData(dc, setting);
                // Defaults are grade 1, term system 3 and band period off.
                Assert.Equal(new[] { 1, 3, 0 }, new[] { settingData.GAKUNEN_CD, settingData.GAKKISEI_CD, settingData.IS_OBIJIKAN });
                var mst = logic.GetKyokaJyunkyoMst(hc, setting);
                var sansu = logic.GetJyunkyoListByKyoka(mst, 3);
                Assert.NotEmpty(sansu);

                settingData.CLASS_NAME = "2組";
                settingData.GAKUNEN_CD = 2;
                settingData.GAKKISEI_CD = 2;
                settingData.IS_OBIJIKAN = 1;
                // OBIJIKAN_ORDERNO 2 places the band period after period 2, as the period order
                // check expects.
                settingData.OBIJIKAN_ORDERNO = 2;
                logic.SetSettingData(dc, settingData);
                var gakkiList = logic.GetGakkiSettingList(dc);
                // GAKKI_CD 4 is the first of the two-term entries, and only its end date changes.
                gakkiList.Single(q => q.GAKKI_CD == 4).END_DATE = new DateTime(2022, 10, 10);
                logic.SetGakkiSettingData(dc, gakkiList, setting);
                logic.SetJyunkyoSettingData(dc, new List<JyunkyoData> { new JyunkyoData { KYOKA_CD = 3, JYUNKYO_CD = sansu[0].JYUNKYO_CD } }, setting);
                dc.SubmitChanges();
            }

            using (var dc = new TeacherDataContext())
            {
                var setting = NewSetting();
                var settingData = logic.GetSettingData(dc, setting);
                Assert.Equal("2組", settingData.CLASS_NAME);
                Assert.Equal(new[] { 2, 2, 1, 2 }, new[] { settingData.GAKUNEN_CD, settingData.GAKKISEI_CD, settingData.IS_OBIJIKAN, settingData.OBIJIKAN_ORDERNO });
                var gakkiList = logic.GetGakkiSettingList(dc);
                // Seven term entries come back after the switch to term system 2.
                Assert.Equal(7, gakkiList.Count);
                Assert.Equal(new DateTime(2022, 10, 10), gakkiList.Single(q => q.GAKKI_CD == 4).END_DATE);
                Assert.NotEqual(0, logic.GetJyunkyoCdByKyoka(logic.GetKyokaJyunkyoData(dc, setting), 3));

                // 保存後に画面が読み直す設定で、帯時間（時限8）が2時間目の後に入る
                QuatetoCache.GetInstance().ConfigInfoList = new ConfigInfoLogic().GetConfigInfoList();
                // Id 8 comes right after 2 because OBIJIKAN_ORDERNO was saved as 2.
                Assert.Equal(new[] { 0, 1, 2, 8, 3, 4, 5, 6, 7 }, logic.GetJigenData().Select(q => q.JIGEN_ID));
            }
        }

        [Fact]
        public void TheCachedSpecialistSubjectIsTheFirstSavedSubject()
        {
            using (var dc = new TeacherDataContext())
            {
                // 出荷時の設定は教科が一つ（'1'）
                QuatetoCache cache = QuatetoCache.GetInstance();
                cache.ConfigInfoList = new ConfigInfoLogic().GetConfigInfoList();
                Assert.Equal(1, cache.SENKA_KYOKA_CD);

                // 専科で担当教科を二つ保存すると、先頭（担当教科1）が教科コード
                var settingData = logic.GetSettingData(dc, NewSetting());
                settingData.SYUAN_MODE = 2;
                // The list order decides the cached subject, so the first entry, 3, wins over 1.
                settingData.SENKA_KYOKA_LIST_CD = new List<int> { 3, 1 };
                logic.SetSettingData(dc, settingData);
                dc.SubmitChanges();
                // The cache keeps its old value until ConfigInfoList is reassigned.
                cache.ConfigInfoList = new ConfigInfoLogic().GetConfigInfoList();
                Assert.Equal(3, cache.SENKA_KYOKA_CD);
            }
        }

        [Fact]
        public void TheDefaultTwoTermDatesDoNotOverlap()
        {
            using (var dc = new TeacherDataContext())
            {
                var gakkiList = logic.GetGakkiSettingList(dc);
                var zenki = gakkiList.Single(q => q.GAKKI_CD == 4);
                var koki = gakkiList.Single(q => q.GAKKI_CD == 5);
                // Term 4 ends the day before term 5 starts, so no date falls in both.
                Assert.Equal(koki.START_DATE.AddDays(-1), zenki.END_DATE);
            }
        }
    }
}
