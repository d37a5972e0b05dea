/*
 * Keeps one process-wide instance of shared application state: busy, login and validation flags,
 * the chosen printer index, user settings, navigation info, term data and a list of key–value
 * configuration entries. Most typed properties are worked out on every read by searching
 * ConfigInfoList for a fixed KEY_NAME and converting its KEY_VALUE. They therefore reflect
 * whichever list was last assigned, and while the list is null they return fixed defaults. NENDO
 * alone reads the application settings instead of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;

namespace jalteVo.Data
{
    public class QuatetoCache
    {
        /// <summary>
        /// The static initializer creates this instance before the class is first used, so
        /// GetInstance never returns null and every caller shares the one object.
        /// </summary>
        private static readonly QuatetoCache _instance = new QuatetoCache();

        private QuatetoCache()
        {
        }

        /// <summary>
        /// The constructor is private, so outside the class this is the only way to reach the
        /// instance.
        /// </summary>
        public static QuatetoCache GetInstance()
        {
            return _instance;
        }

        public bool IsBusy = false;

        public bool IsLogin = false;

        public int? AppSelectPrinterIndex = null;

        public bool IsValidate = true;

        public string ClassObjectName { get; set; }

        /// <summary>
        /// This property is not initialized here and stays null until assigned; AppRecodeData's own
        /// constructor supplies its display defaults.
        /// </summary>
        public AppRecodeData AppRecodeData { get; set; }

        public List<ConfigInfo> ConfigInfoList { get; set; }

        public LeftNaviInfo LeftNaviInfo { get; set; }

        public RightNaviInfo RightNaviInfo { get; set; }

        public List<GakkiData> GakkiList { get; set; }

        /// <summary>
        /// クラス名
        /// </summary>
        public string CLASS_NAME
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return null;
                }

                // FirstOrDefault takes the first entry whose KEY_NAME matches exactly, so a
                // duplicated key resolves to whichever entry comes first in the list.
                var item = ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "CLASS_NAME");

                if (item == null)
                {
                    return null;
                }

                return item.KEY_VALUE;
            }
        }

        /// <summary>
        /// 学校名
        /// </summary>
        public string GAKKO_NAME
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return null;
                }

                var item = ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "GAKKO_NAME");

                if (item == null)
                {
                    return null;
                }

                return item.KEY_VALUE;
            }
        }

        /// <summary>
        /// 担当教員名
        /// </summary>
        public string TEACHER_NAME
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return null;
                }

                var item = ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "TEACHER_NAME");

                if (item == null)
                {
                    return null;
                }

                return item.KEY_VALUE;
            }
        }

        /// <summary>
        /// 学年コード
        /// </summary>
        public int? GAKUNEN_CD
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return null;
                }

                var item = ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "GAKUNEN_CD");

                if (item == null)
                {
                    return null;
                }

                // A present entry must hold an integer string: "3" yields 3, while a non-numeric
                // value makes int.Parse throw instead of returning null.
                return int.Parse(item.KEY_VALUE);
            }
        }

        /// <summary>
        /// 学期コード
        /// </summary>
        public int? GAKKISEI_CD
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return null;
                }

                var item = ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "GAKKISEI_CD");

                if (item == null)
                {
                    return null;
                }

                return int.Parse(item.KEY_VALUE);
            }
        }

        /// <summary>
        /// 年度
        /// </summary>
        public int? NENDO
        {
            get
            {
                return int.Parse(Config.AppConfig.AppSettings.YearOfRelease);
            }
        }

        /// <summary>
        /// 他アプリ連携情報を取得情報
        /// </summary>
        public int INIT_FLAG
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return 0;
                }

                // Unlike the nullable getters above, this getter assumes the INIT_FLAG entry
                // exists once the list is loaded. With no such entry, FirstOrDefault yields null
                // and the KEY_VALUE access throws. The same precondition holds for SYUAN_MODE,
                // SENKA_KYOKA_CD, SENKA_KYOKA_LIST_CD, IS_OBIJIKAN and OBIJIKAN_ORDERNO.
                return int.Parse(ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "INIT_FLAG").KEY_VALUE);
            }
        }

        /// <summary>
        /// 予定実績取得情報
        /// </summary>
        public int SYUAN_MODE
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return 1;
                }

                return int.Parse(ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "SYUAN_MODE").KEY_VALUE);
            }
        }

        /// <summary>
        /// 今日の計算画面表示教科コード
        /// </summary>
        public int SENKA_KYOKA_CD
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return 1;
                }

                // The value is a comma-separated list, and only its first element is used: "3,5,7"
                // gives 3.
                string[] resultCd = ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "SENKA_KYOKA_CD").KEY_VALUE.Split(',');

                if (resultCd.Count() <= 0)
                {
                    return 1;
                }

                return int.Parse(resultCd[0]);
            }
        }

        /// <summary>
        /// 今日の計算画面表示教科コードのリスト
        /// </summary>
        public List<int> SENKA_KYOKA_LIST_CD
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return new List<int>(1) { 1 };
                }

                string[] resultCd = ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "SENKA_KYOKA_CD").KEY_VALUE.Split(',');

                // Every element is converted, so "3,5,7" becomes [3, 5, 7]. Each element must
                // parse as an integer, since a blank element such as the one in "3,,5" makes
                // int.Parse throw.
                return resultCd.ToList().ConvertAll<int>(int.Parse);
            }
        }

        /// <summary>
        /// 帯時間を表示するかフラグ
        /// </summary>
        public int IS_OBIJIKAN
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    return 0;
                }

                return int.Parse(ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "IS_OBIJIKAN").KEY_VALUE);
            }
        }

        /// <summary>
        /// 時間割を帯時間にした場合に表示対象とする予定表IDリスト
        /// </summary>
        public int OBIJIKAN_ORDERNO
        {
            get
            {
                if (ConfigInfoList == null)
                {
                    // With no configuration list this returns 4, just as SENKA_KYOKA_CD falls back
                    // to 1 and INIT_FLAG to 0.
                    return 4;
                }

                return int.Parse(ConfigInfoList.FirstOrDefault(q => q.KEY_NAME == "OBIJIKAN_ORDERNO").KEY_VALUE);
            }
        }

        public SYUAN_EXCEL_OUTPUT_TYPE CACHE_OF_SYUAN_EXCEL_OUTPUT_TYPE { get; set; }
    }
}
