/*
 * Gives each test its own teacher database. The constructor creates a uniquely named temp folder,
 * points the program's teacher database file there and builds it from the SQL script, and Dispose
 * deletes the folder. xUnit builds a new instance per test and disposes it afterwards, so no data
 * survives between tests. The protected helpers only queue rows on the given data context, and the
 * caller must call SubmitChanges before any logic reads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Data.TeacherEntities;
using Xunit;

// 接続文字列と QuatetoCache はプロセスで一つのため、テストを並行させない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace jalteVo.Tests
{
    /// <summary>
    /// 出荷スクリプトから作った先生用データベース（テストごとに新規）
    /// </summary>
    public abstract class TestDatabase : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the folders of successive tests apart. Derived tests also
        /// write their own files here, so Dispose removes those too.
        /// </summary>
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "jalteVo-logic-" + Guid.NewGuid().ToString("N"));

        protected TestDatabase()
        {
            // 曜日名などは、プログラムが動く日本語の環境で書式化する
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ja-JP");
            Directory.CreateDirectory(dir);
            DataBase.SetTeacherDatabaseFileName(Path.Combine(dir, "TeacherSyuan2022.sdf"));
            DataBase.CreateDatabaseIfMissing(DataBase.GetTeacherDatabaseFileName(), "TeacherSyuan2022.sql");
            // Clears the config list held in the process-wide cache, so nothing an earlier test
            // cached is carried into this one.
            QuatetoCache.GetInstance().ConfigInfoList = null;
        }

        public void Dispose()
        {
            // The delete is recursive, so the database file and anything a test added go with the
            // folder.
            Directory.Delete(dir, true);
        }

        /// <summary>学期設定画面が保存する学期（3学期制・2学期制と休み）</summary>
        protected void SaveTerms(TeacherDataContext dc)
        {
            // Codes 1–3 form the three-term year, 4–5 the two-term year and 6–7 the breaks.
            // 2022-08-01 lies inside none of codes 1–3.
            var terms = new[]
            {
                new { Cd = 1, Start = new DateTime(2022, 4, 6), End = new DateTime(2022, 7, 20) },
                new { Cd = 2, Start = new DateTime(2022, 9, 1), End = new DateTime(2022, 12, 23) },
                new { Cd = 3, Start = new DateTime(2023, 1, 10), End = new DateTime(2023, 3, 24) },
                new { Cd = 4, Start = new DateTime(2022, 4, 6), End = new DateTime(2022, 10, 7) },
                new { Cd = 5, Start = new DateTime(2022, 10, 11), End = new DateTime(2023, 3, 24) },
                new { Cd = 6, Start = new DateTime(2022, 7, 21), End = new DateTime(2022, 8, 31) },
                new { Cd = 7, Start = new DateTime(2022, 12, 24), End = new DateTime(2023, 1, 9) },
            };
            foreach (var t in terms)
            {
                dc.GAKKI_SETTING_DAT.InsertOnSubmit(new GAKKI_SETTING_DAT { GAKKI_CD = t.Cd, START_DATE = t.Start, END_DATE = t.End });
            }
        }

        /// <summary>科目設定画面が保存する科目（書写は国語に集計）</summary>
        protected void SaveSubjects(TeacherDataContext dc)
        {
            dc.KYOKA_SYUAN_DAT.InsertOnSubmit(new KYOKA_SYUAN_DAT { KYOKA_CD = 1, KYOKA_NAME = "国語", KYOKA_TYPE_CD = 1, KYOKA_SUM_CD = 1, ORDERNO = 1, IS_USE = 1 });
            dc.KYOKA_SYUAN_DAT.InsertOnSubmit(new KYOKA_SYUAN_DAT { KYOKA_CD = 3, KYOKA_NAME = "算数", KYOKA_TYPE_CD = 1, KYOKA_SUM_CD = 3, ORDERNO = 2, IS_USE = 1 });
            // KYOKA_SUM_CD 1 makes code 14 add into the 国語 totals.
            dc.KYOKA_SYUAN_DAT.InsertOnSubmit(new KYOKA_SYUAN_DAT { KYOKA_CD = 14, KYOKA_NAME = "書写", KYOKA_TYPE_CD = 1, KYOKA_SUM_CD = 1, ORDERNO = 3, IS_USE = 1 });
        }

        /// <summary>標準時数の設定画面が保存する1年国語の学期の時数（31・32・33、学期の合計は TUKI_CD 99）</summary>
        protected void SaveTermHours(TeacherDataContext dc)
        {
            for (int gakki = 1; gakki <= 3; gakki++)
            {
                // Inserts grade 1, subject 1 rows for terms 1–3 with JISUU 31, 32 and 33. Their
                // sum, 96, is the 国語 standard checked in the summary test.
                dc.JISUU_DAT.InsertOnSubmit(new JISUU_DAT { GAKUNEN_CD = 1, GAKKI_CD = gakki, TUKI_CD = 99, KYOKA_CD = 1, JISUU = 30 + gakki });
            }
        }

        /// <summary>週案の１コマ</summary>
        protected static SYUAN_DAT Plan(int y, int m, int d, int jigen, int yoteiOrJisseki, int? kyoka1, int? kyoka2 = null)
        {
            // KYOKA_CD_2 stays null for a single-subject period. Giving it a value shares the
            // period between two subjects.
            return new SYUAN_DAT { SYUAN_DATE = new DateTime(y, m, d), JIGEN_CD = jigen, YOTEI_OR_JISSEKI_CD = yoteiOrJisseki, KYOKA_CD_1 = kyoka1, KYOKA_CD_2 = kyoka2, KYUJITU_FLG = false };
        }

        /// <summary>起動時に画面が作る現在の設定値（1年、3学期制の1学期）</summary>
        protected static CurrentSettingValues NewSetting()
        {
            // Year 2022 and term 1 line up with the dates SaveTerms stores. InvalidNoOfWeek starts
            // as an empty list rather than null.
            return new CurrentSettingValues
            {
                Nendo = 2022,
                GakkiseiCd = 3,
                GakkiCd = 1,
                GakunenCd = 1,
                TukiCd = 4,
                SyuanMode = 1,
                AppRecodeData = new AppRecodeData(),
                IsDispJisseki = BOOL_YES_NO.YES,
                IsDispTukiRuikei = BOOL_YES_NO.NO,
                IsDispWeekend = BOOL_YES_NO.NO,
                InvalidNoOfWeek = new List<int>(),
            };
        }
    }
}
