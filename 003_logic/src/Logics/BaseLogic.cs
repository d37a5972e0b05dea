/*
 * Supplies the shared lookup lists and helpers that the logic classes build on. These are fixed
 * code lists for grades, months, subjects, periods and terms; subject and term lists read through
 * a TeacherDataContext; standard-hour and holiday master data read from XML files beside the
 * executable; and week-count, calendar, grid-size and value-formatting helpers. The three database
 * readers share one loop: each attempt rebuilds its result, and a SqlCeException with NativeError
 * 25035 asks Util whether to run again, with retry counters kept across attempts. The XML master
 * readers load files through GetSettingXML, which turns a missing file into an empty root, so they
 * return empty lists. Failures in those readers are wrapped in ApplicationException, while the
 * calendar builders swallow errors and return what they had built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Utils;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using jalteVo.Config;
using System.Drawing;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// Every list-returning method here builds new objects on each call, so callers may change the
    /// results without affecting later calls. Subclasses can replace the default subjects, the
    /// hour-item labels and the grid scaling through the virtual members.
    /// </summary>
    public class BaseLogic
    {
        protected const int ___DOJINSYA_HAKKO_CD = 6;
        /// <summary>
        /// 年間の○学期コード
        /// </summary>
        protected const int ___NENKAN_GAKKI_CD = 9;
        /// <summary>
        /// 週時数の教科の最大件数
        /// </summary>
        public const int ___SYUAN_KYOKA_MAX = 40;
        /// <summary>
        /// 年度更新などのデータロックフラグ
        /// </summary>
        protected bool _IsDataLock = false;
        /// <summary>
        /// グリッドの表示用データ
        /// </summary>
        protected GridScaleData GridScaleData;
        /// <summary>
        /// 学年リストを戻します。
        /// </summary>
        /// <returns>学年のリスト</returns>
        public List<GakunenData> GetGakunenDataList()
        {
            // Grade codes 1 to 6, with the code matching the number shown in the name.
            GakunenData[] lstGakunen = {
                                           new GakunenData(){GAKUNEN_CD = 1,GAKUNEN_NAME = "１年生"},
                                           new GakunenData(){GAKUNEN_CD = 2,GAKUNEN_NAME = "２年生"},
                                           new GakunenData(){GAKUNEN_CD = 3,GAKUNEN_NAME = "３年生"},
                                           new GakunenData(){GAKUNEN_CD = 4,GAKUNEN_NAME = "４年生"},
                                           new GakunenData(){GAKUNEN_CD = 5,GAKUNEN_NAME = "５年生"},
                                           new GakunenData(){GAKUNEN_CD = 6,GAKUNEN_NAME = "６年生"}
                                           };
            return lstGakunen.ToList();
        }

        /// <summary>
        /// 月データリストを戻します。
        /// </summary>
        /// <returns>月データのリスト</returns>
        public List<TukiData> GetTukiDataList()
        {
            // Listed in school-year order, from April through March, so codes 1 to 3 come last
            // even though they are the smallest values.
            TukiData[] lstTuki = {
                                           new TukiData(){TUKI_CD = 4,TUKI_NAME = "４月"},
                                           new TukiData(){TUKI_CD = 5,TUKI_NAME = "５月"},
                                           new TukiData(){TUKI_CD = 6,TUKI_NAME = "６月"},
                                           new TukiData(){TUKI_CD = 7,TUKI_NAME = "７月"},
                                           new TukiData(){TUKI_CD = 8,TUKI_NAME = "８月"},
                                           new TukiData(){TUKI_CD = 9,TUKI_NAME = "９月"},
                                           new TukiData(){TUKI_CD = 10,TUKI_NAME = "１０月"},
                                           new TukiData(){TUKI_CD = 11,TUKI_NAME = "１１月"},
                                           new TukiData(){TUKI_CD = 12,TUKI_NAME = "１２月"},
                                           new TukiData(){TUKI_CD = 1,TUKI_NAME = "１月"},
                                           new TukiData(){TUKI_CD = 2,TUKI_NAME = "２月"},
                                           new TukiData(){TUKI_CD = 3,TUKI_NAME = "３月"}
                                           };
            return lstTuki.ToList();
        }

        /// <summary>
        /// 科目データリストを戻します。
        /// </summary>
        /// <returns>科目データのリスト</returns>
        public virtual List<KyokaData> GetKyokaData()
        {
            // Default subjects, used by GetSetteiKyokaList when the subject table has no rows and
            // SyuanMode is 1. ORDERNO equals KYOKA_CD for every entry, and GAKUNEN_USE_LIST holds
            // the grades the subject applies to; for example, code 5 applies only to grades 1 and
            // 2. This method is virtual, so an override changes that fallback as well.
            KyokaData[] lstKyoka = {
                                       new KyokaData(){KYOKA_CD = 1,KYOKA_NAME = "国語",KYOKA_NAME_SMALL="国",ORDERNO=1,GAKUNEN_USE_LIST = new List<int>(){1,2,3,4,5,6}},
                                       new KyokaData(){KYOKA_CD = 2,KYOKA_NAME = "社会",KYOKA_NAME_SMALL="社",ORDERNO=2,GAKUNEN_USE_LIST = new List<int>(){3,4,5,6}},
                                       new KyokaData(){KYOKA_CD = 3,KYOKA_NAME = "算数",KYOKA_NAME_SMALL="算",ORDERNO=3,GAKUNEN_USE_LIST = new List<int>(){1,2,3,4,5,6}},
                                       new KyokaData(){KYOKA_CD = 4,KYOKA_NAME = "理科",KYOKA_NAME_SMALL="理",ORDERNO=4,GAKUNEN_USE_LIST = new List<int>(){3,4,5,6}},
                                       new KyokaData(){KYOKA_CD = 5,KYOKA_NAME = "生活",KYOKA_NAME_SMALL="生",ORDERNO=5,GAKUNEN_USE_LIST = new List<int>(){1,2}},
                                       new KyokaData(){KYOKA_CD = 6,KYOKA_NAME = "音楽",KYOKA_NAME_SMALL="音",ORDERNO=6,GAKUNEN_USE_LIST = new List<int>(){1,2,3,4,5,6}},
                                       new KyokaData(){KYOKA_CD = 7,KYOKA_NAME = "図工",KYOKA_NAME_SMALL="図",ORDERNO=7,GAKUNEN_USE_LIST = new List<int>(){1,2,3,4,5,6}},
                                       new KyokaData(){KYOKA_CD = 8,KYOKA_NAME = "家庭科",KYOKA_NAME_SMALL="家",ORDERNO=8,GAKUNEN_USE_LIST = new List<int>(){5,6}},
                                       new KyokaData(){KYOKA_CD = 9,KYOKA_NAME = "体育",KYOKA_NAME_SMALL="体",ORDERNO=9,GAKUNEN_USE_LIST = new List<int>(){1,2,3,4,5,6}},
                                       new KyokaData(){KYOKA_CD = 10,KYOKA_NAME = "外国語",KYOKA_NAME_SMALL="外",ORDERNO=10,GAKUNEN_USE_LIST =new List<int>(){1,2,3,4,5,6}},
                                       new KyokaData(){KYOKA_CD = 11,KYOKA_NAME = "道徳",KYOKA_NAME_SMALL="道",ORDERNO=11,GAKUNEN_USE_LIST = new List<int>(){1,2,3,4,5,6}},
                                       new KyokaData(){KYOKA_CD = 12,KYOKA_NAME = "総合",KYOKA_NAME_SMALL="総",ORDERNO=12,GAKUNEN_USE_LIST = new List<int>(){3,4,5}},
                                       new KyokaData(){KYOKA_CD = 13,KYOKA_NAME = "特別活動",KYOKA_NAME_SMALL="特",ORDERNO=13,GAKUNEN_USE_LIST = new List<int>(){1,2,3,4,5,6}}
                                       };

            return lstKyoka.ToList();
        }

        /// <summary>
        /// 帯時間の自由時間リストを戻します。
        /// </summary>
        /// <returns>帯時間の自由時間のリスト</returns>
        public List<ItemOfObijikan> GetItemOfObijikan()
        {
            // JIGEN_INS_ID n marks the free slot that follows period n, from 1 to 6.
            ItemOfObijikan[] lstObijikan ={ 
                                             new ItemOfObijikan(){JIGEN_INS_ID=1,NAME="１時間目の後"},
                                             new ItemOfObijikan(){JIGEN_INS_ID=2,NAME="２時間目の後"},
                                             new ItemOfObijikan(){JIGEN_INS_ID=3,NAME="３時間目の後"},
                                             new ItemOfObijikan(){JIGEN_INS_ID=4,NAME="４時限目の後"},
                                             new ItemOfObijikan(){JIGEN_INS_ID=5,NAME="５時間目の後"},
                                             new ItemOfObijikan(){JIGEN_INS_ID=6,NAME="６時間目の後"}
                                          };
            return lstObijikan.ToList();
        }

        /// <summary>
        /// 学期を考慮した月のデータリストを戻します。
        /// </summary>
        /// <returns>月データのリスト</returns>
        public List<TukiData> GetItemOfTukiEachGakki()
        {
            // Terms 1 to 3 belong to the three-term system and terms 4 and 5 to the two-term
            // system, matching _gakkiList. The boundary months appear under two terms: August
            // under both 1 and 2, and October under both 4 and 5. A lookup by TUKI_CD alone can
            // therefore find two entries.
            TukiData[] lstTuki = {
                                           new TukiData(){GAKKI_CD = 1,TUKI_CD = 4,TUKI_NAME = "４月"},
                                           new TukiData(){GAKKI_CD = 1,TUKI_CD = 5,TUKI_NAME = "５月"},
                                           new TukiData(){GAKKI_CD = 1,TUKI_CD = 6,TUKI_NAME = "６月"},
                                           new TukiData(){GAKKI_CD = 1,TUKI_CD = 7,TUKI_NAME = "７月"},
                                           new TukiData(){GAKKI_CD = 1,TUKI_CD = 8,TUKI_NAME = "８月"},
                                           new TukiData(){GAKKI_CD = 2,TUKI_CD = 8,TUKI_NAME = "８月"},
                                           new TukiData(){GAKKI_CD = 2,TUKI_CD = 9,TUKI_NAME = "９月"},
                                           new TukiData(){GAKKI_CD = 2,TUKI_CD = 10,TUKI_NAME = "１０月"},
                                           new TukiData(){GAKKI_CD = 2,TUKI_CD = 11,TUKI_NAME = "１１月"},
                                           new TukiData(){GAKKI_CD = 2,TUKI_CD = 12,TUKI_NAME = "１２月"},
                                           new TukiData(){GAKKI_CD = 3,TUKI_CD = 1,TUKI_NAME = "１月"},
                                           new TukiData(){GAKKI_CD = 3,TUKI_CD = 2,TUKI_NAME = "２月"},
                                           new TukiData(){GAKKI_CD = 3,TUKI_CD = 3,TUKI_NAME = "３月"},
                                           new TukiData(){GAKKI_CD = 4,TUKI_CD = 4,TUKI_NAME = "４月"},
                                           new TukiData(){GAKKI_CD = 4,TUKI_CD = 5,TUKI_NAME = "５月"},
                                           new TukiData(){GAKKI_CD = 4,TUKI_CD = 6,TUKI_NAME = "６月"},
                                           new TukiData(){GAKKI_CD = 4,TUKI_CD = 7,TUKI_NAME = "７月"},
                                           new TukiData(){GAKKI_CD = 4,TUKI_CD = 8,TUKI_NAME = "８月"},
                                           new TukiData(){GAKKI_CD = 4,TUKI_CD = 9,TUKI_NAME = "９月"},
                                           new TukiData(){GAKKI_CD = 4,TUKI_CD = 10,TUKI_NAME = "１０月"},
                                           new TukiData(){GAKKI_CD = 5,TUKI_CD = 10,TUKI_NAME = "１０月"},
                                           new TukiData(){GAKKI_CD = 5,TUKI_CD = 11,TUKI_NAME = "１１月"},
                                           new TukiData(){GAKKI_CD = 5,TUKI_CD = 12,TUKI_NAME = "１２月"},
                                           new TukiData(){GAKKI_CD = 5,TUKI_CD = 1,TUKI_NAME = "１月"},
                                           new TukiData(){GAKKI_CD = 5,TUKI_CD = 2,TUKI_NAME = "２月"},
                                           new TukiData(){GAKKI_CD = 5,TUKI_CD = 3,TUKI_NAME = "３月"},
                                           };
            return lstTuki.ToList();
        }

        /// <summary>
        /// 時限データリストを戻します。
        /// </summary>
        /// <param name="type">呼び出しタイプ（年間予定では列にセットし、時間割では行にセットする）</param>
        /// <returns>名称のリスト</returns>
        public List<JigenData> GetJigenData(JIGEN_DATA_TYPE type=JIGEN_DATA_TYPE.YearlySchool)
        {
            List<JigenData> lstData = new List<JigenData>();

            // Both the band period's position and whether the band period exists at all come from
            // the QuatetoCache instance, so the result follows whatever values it holds at call
            // time.
            QuatetoCache quatetoCache = QuatetoCache.GetInstance();

            int obijikanOrderno = quatetoCache.OBIJIKAN_ORDERNO;
            //startOrderno初期化
            int startOrderno = obijikanOrderno + 1;
            JigenData jigenData;
            // The morning entry, JIGEN_ID 0, is given IS_USE_OF_JIKANWARI 0 and no ORDERNO.
            // Because of that flag, the SyukujitsuHenko filter at the end removes it.
            jigenData = new JigenData();
            jigenData.JIGEN_ID = 0;
            jigenData.JIGEN_NAME = "朝の時間";
            jigenData.IS_USE_OF_JIKANWARI = 0;
            lstData.Add(jigenData);

            int _ordered = 1;
            // With the band period enabled, the loop skips the ORDERNO value reserved for it.
            // Trace with startOrderno 3: periods 1 and 2 get 1 and 2, period 3 bumps the counter
            // and gets 4, periods 4 to 6 get 5 to 7, and the counter ends at 8.
            if (quatetoCache.IS_OBIJIKAN == 1)
            {
                for (int i = 1; i < 7; i++)
                {
                    if (i == startOrderno)
                    {
                        _ordered++;
                    }
                    jigenData = new JigenData();
                    jigenData.JIGEN_ID = i;
                    jigenData.JIGEN_NAME = JIGEN_DATA_TYPE.JIKANWARI == type ? i.ToString().ToUpper() : i.ToString();
                    jigenData.IS_USE_OF_JIKANWARI = 1;
                    jigenData.ORDERNO = _ordered;
                    lstData.Add(jigenData);
                    _ordered++;
                }
                // The band period uses JIGEN_ID 8, so its ID never clashes with periods 1 to 6 or
                // with the "other" entry, ID 7. Its ORDERNO is the slot the loop left free.
                jigenData = new JigenData();
                jigenData.JIGEN_ID = 8;
                jigenData.JIGEN_NAME = "帯時間";
                jigenData.IS_USE_OF_JIKANWARI = 1;
                jigenData.ORDERNO = startOrderno;
                lstData.Add(jigenData);
            }
            else
            {
                // Without the band period, periods 1 to 6 get ORDERNO 1 to 6 and the counter ends
                // at 7.
                for (int i = 1; i < 7; i++)
                {
                    jigenData = new JigenData();
                    jigenData.JIGEN_ID = i;
                    jigenData.JIGEN_NAME = i.ToString();
                    jigenData.IS_USE_OF_JIKANWARI = 1;
                    jigenData.ORDERNO = _ordered;
                    lstData.Add(jigenData);
                    _ordered++;
                }
            }
            // When the band period follows period 6, startOrderno is 7, which the loop over 1 to 6
            // never reaches. Slot 7 is still taken by the band period, so the counter moves on to
            // 8 for the "other" entry.
            if (7 == startOrderno && quatetoCache.IS_OBIJIKAN == 1)
            {
                _ordered++;
            }
            //「その他」は並び順後ろ固定
            jigenData = new JigenData();
            // The "other" entry, JIGEN_ID 7, always takes the counter's final value, so it sorts
            // after every period and after the band period.
            jigenData.JIGEN_ID = 7;
            jigenData.JIGEN_NAME = "その他";
            jigenData.IS_USE_OF_JIKANWARI = 1;
            jigenData.ORDERNO = _ordered;
            lstData.Add(jigenData);

            if (type == JIGEN_DATA_TYPE.SyukujitsuHenko)
            {
                // For the holiday-change type, entries with IS_USE_OF_JIKANWARI 0 are dropped;
                // only the morning entry has that value.
                return lstData.Where(q => (q.IS_USE_OF_JIKANWARI == 1)).OrderBy(o => o.ORDERNO).ToList();
            }
            else
            {
                // For every other type, all entries, including the morning entry, are returned
                // sorted by ORDERNO.
                return lstData.OrderBy(o => o.ORDERNO).ToList();
            }
        }

        /// <summary>
        /// 教科データリストを戻します。
        /// </summary>
        /// <param name="dc">Linqコンテキスト（接続先テーブル情報）</param>
        /// <param name="setting">現在の設定値情報</param>
        /// <param name="isAll">在籍の学年に限らない場合（True）、在籍の学年に限る場合（False）</param>
        /// <returns>科目データのリスト</returns>
        public List<KyokaData> GetSetteiKyokaList(jalteVo.Data.TeacherEntities.TeacherDataContext dc,
            CurrentSettingValues setting, bool isAll = false)
        {
            // These counters are passed by ref to Util.ShareLockAndThreadSleep, so their values
            // carry over from one attempt of the loop to the next.
            int retryCnt = 0;
            int lockStartWaitTime = 0; //初期値を指定
            List<KyokaData> lstKyoka;
            while (true)
            {
                // The list is recreated at the start of each attempt, so nothing added before a
                // failed query survives into the retry.
                lstKyoka = new List<KyokaData>();
                try
                {
                    List<jalteVo.Data.TeacherEntities.KYOKA_SYUAN_DAT> lstSyukanKyoka;
                    // With isAll set, unused rows are read too. Otherwise only rows with IS_USE 1
                    // are read, and if none of those exist, the fallback below is taken even when
                    // the table holds unused rows.
                    if (isAll)
                    {
                        lstSyukanKyoka = dc.KYOKA_SYUAN_DAT.ToList();
                    }
                    else
                    {
                        lstSyukanKyoka = dc.KYOKA_SYUAN_DAT.Where(q => q.IS_USE == (byte)(1)).ToList();
                    }

                    int kyokaCount = 0;
                    if (lstSyukanKyoka.Count > 0)
                    {
                        foreach (jalteVo.Data.TeacherEntities.KYOKA_SYUAN_DAT syukanKyokaData in lstSyukanKyoka.OrderBy(o => o.ORDERNO).ToList())
                        {
                            // The check runs before the counter goes up, so as many as
                            // ___SYUAN_KYOKA_MAX + 1 (41) subjects can be added before the loop
                            // stops.
                            if (kyokaCount > ___SYUAN_KYOKA_MAX) { break; }
                            // Only a name exactly equal to "" is skipped. A null name is not equal
                            // to "", so such a row is still added and counted.
                            if (((String)syukanKyokaData.KYOKA_NAME) != "")
                            {
                                kyokaCount++;
                                KyokaData kyokaData;
                                kyokaData = new KyokaData();
                                kyokaData.KYOKA_CD = syukanKyokaData.KYOKA_CD;
                                kyokaData.KYOKA_NAME = syukanKyokaData.KYOKA_NAME;
                                kyokaData.KYOKA_TYPE_CD = syukanKyokaData.KYOKA_TYPE_CD;
                                kyokaData.KYOKA_SUM_CD = syukanKyokaData.KYOKA_SUM_CD;
                                kyokaData.ORDERNO = syukanKyokaData.ORDERNO;
                                kyokaData.IS_USE = syukanKyokaData.IS_USE;
                                lstKyoka.Add(kyokaData);
                            }
                        }
                    }
                    else
                    {
                        //教科マスターからデータを取得し、教科リストを作成
                        if (setting.SyuanMode == 1)
                        {
                            // The fallback is built only when SyuanMode is 1. In any other mode an
                            // empty subject table yields an empty list.
                            List<KyokaData> lstDefaultKyoka = GetKyokaData().ToList().OrderBy(o => o.ORDERNO).ToList();
                            foreach (KyokaData syukanKyokaData in lstDefaultKyoka)
                            {
                                if (kyokaCount > ___SYUAN_KYOKA_MAX) { break; }
                                kyokaCount++;
                                KyokaData kyokaData;
                                kyokaData = new KyokaData();

                                kyokaData.KYOKA_CD = syukanKyokaData.KYOKA_CD;
                                kyokaData.KYOKA_NAME = syukanKyokaData.KYOKA_NAME;
                                // Each default subject is typed 1 and made its own total subject.
                                // GetKyokaSumData therefore groups it alone under its own code.
                                kyokaData.KYOKA_TYPE_CD = 1;
                                kyokaData.KYOKA_SUM_CD = syukanKyokaData.KYOKA_CD; //合計可教科としてセット
                                kyokaData.KYOKA_SUM_CD_LIST = new List<int>() { syukanKyokaData.KYOKA_CD }; //合計可教科リストにセット
                                kyokaData.ORDERNO = syukanKyokaData.ORDERNO;
                                kyokaData.IS_USE = 1;
                                lstKyoka.Add(kyokaData);
                            }
                        }
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    // Only NativeError 25035 leads to another attempt.
                    // Util.ShareLockAndThreadSleep is asked first, then Util.RetryMessage, and a
                    // true from either reruns the query. Any other SqlCeException, or two false
                    // answers, reaches the break and returns the list as it stands, which may be
                    // empty or partly filled. Exceptions of other types propagate to the caller.
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retryCnt, ref lockStartWaitTime)) { continue; }
                        if (Util.RetryMessage()) { continue; }
                    }
                }
                // 正常、リトライ上限時は抜ける
                break;
            }
            return lstKyoka;
        }

        /// <summary>
        /// 時数項目名を戻します。
        /// </summary>
        /// <param name="tuki">月</param>
        /// <param name="setting">現在の設定値情報</param>
        /// <returns>時数項目情報のリスト</returns>
        public virtual List<JisuuData> GetJisuuItemData(string tuki, CurrentSettingValues setting)
        {
            // Both branches return type codes 1, 2, 3, 5, 6 and 7 in the same order, so callers
            // can key on TYPE_CD in either mode. Only the labels of codes 5 to 7 switch between
            // term wording and month wording.
            if (setting.IsDispTukiRuikei == BOOL_YES_NO.NO)
            {
                JisuuData[] lstJisuu ={ 
                                          new JisuuData(){TYPE_CD=1,TEXT="週時数",IS_JISSEKI = false},
                                          new JisuuData(){TYPE_CD=2,TEXT="週実施数",IS_JISSEKI = true},
                                          new JisuuData(){TYPE_CD=3,TEXT="予実差分",IS_JISSEKI = true},
                                          new JisuuData(){TYPE_CD=5, TEXT="学期累計",IS_JISSEKI = false},
                                          new JisuuData(){TYPE_CD=6,TEXT="学期標準時数",IS_JISSEKI = false},
                                          new JisuuData(){TYPE_CD=7, TEXT="学期残数",IS_JISSEKI = false}
                                      };
                return lstJisuu.ToList();
            }
            else
            {
                // tuki is inserted into the cumulative label as it is; for example, "5" gives
                // "5月累計".
                JisuuData[] lstJisuu ={ 
                                          new JisuuData(){TYPE_CD=1,TEXT="週時数",IS_JISSEKI = false},
                                          new JisuuData(){TYPE_CD=2,TEXT="週実施数",IS_JISSEKI = true},
                                          new JisuuData(){TYPE_CD=3,TEXT="予実差分",IS_JISSEKI = true},
                                          new JisuuData(){TYPE_CD=5, TEXT=string.Format("{0}月累計",tuki),IS_JISSEKI = false},
                                          new JisuuData(){TYPE_CD=6,TEXT="月標準時数",IS_JISSEKI = false},
                                          new JisuuData(){TYPE_CD=7, TEXT="月残数",IS_JISSEKI = false}
                                      };
                return lstJisuu.ToList();
            }
        }

        /// <summary>
        /// 合計教科の科目データリストを戻します。
        /// </summary>
        /// <param name="kyokaData">教科データリスト</param>
        /// <returns>合計科目データのリスト</returns>
        public List<KyokaData> GetKyokaSumData(List<KyokaData> kyokaData)
        {
            // Groups subjects by total subject. A subject with KYOKA_SUM_CD 0 starts a group under
            // its own code, and any other subject joins the group of its KYOKA_SUM_CD. Example
            // input: A (code 1, sum 0), B (code 2, sum 3), C (code 3, sum 3). The result is two
            // entries: code 1 with list [1], and code 3, named after C, with list [2, 3].
            List<KyokaData> lstSumKyoka = new List<KyokaData>();

            try
            {
                KyokaData dat = null;
                int cd;
                string name;
                foreach (KyokaData kyoka in kyokaData.ToList())
                {
                    //初期化
                    dat = null;

                    if (kyoka.KYOKA_SUM_CD != 0)
                    {
                        cd = kyoka.KYOKA_SUM_CD;
                        // The group's name is taken from the subject whose code equals the sum
                        // code. If no input subject has that code, the name stays null.
                        KyokaData sumKyoka = kyokaData.Where(q => q.KYOKA_CD == kyoka.KYOKA_SUM_CD).FirstOrDefault();
                        name = (sumKyoka != null) ? sumKyoka.KYOKA_NAME : null;
                        // This looks for an existing group under the same sum code, so later
                        // members add to it instead of creating a duplicate.
                        dat = lstSumKyoka.Where(q => q.KYOKA_CD == kyoka.KYOKA_SUM_CD).FirstOrDefault();
                    }
                    else
                    {
                        // A subject without a sum code does not search lstSumKyoka, so it always
                        // gets a new entry of its own.
                        cd = kyoka.KYOKA_CD;
                        name = kyoka.KYOKA_NAME;
                    }

                    if (dat == null)
                    {
                        KyokaData addData = new KyokaData();
                        addData.KYOKA_CD = cd;
                        addData.KYOKA_NAME = name;
                        addData.KYOKA_SUM_CD_LIST = new List<int>();
                        addData.KYOKA_SUM_CD_LIST.Add(kyoka.KYOKA_CD);
                        lstSumKyoka.Add(addData);
                    }
                    else
                    {
                        dat.KYOKA_SUM_CD_LIST.Add(kyoka.KYOKA_CD);
                    }

                }
            }
            catch
            {
            }
            // The empty catch swallows any exception, such as a null list, and the groups built so
            // far are returned.
            return lstSumKyoka;
        }

        /// <summary>
        /// 教科名が設定された教科のみを戻します。
        /// </summary>
        /// <param name="kyokaData">教科データリスト</param>
        /// <returns>教科データリスト</returns>
        public List<KyokaData> GetKyokaDataByNotEmpty(List<KyokaData> kyokaData)
        {
            // Each subject with a non-empty name is copied, keeping only its code, name and sum
            // code; order, type and use flag are dropped. Input order is kept.
            List<KyokaData> lstSlideKyoka = new List<KyokaData>();

            try
            {
                KyokaData dat = null;
                foreach (KyokaData kyoka in kyokaData.ToList())
                {
                    dat = new KyokaData();
                    dat.KYOKA_CD = kyoka.KYOKA_CD;
                    dat.KYOKA_NAME = kyoka.KYOKA_NAME;
                    dat.KYOKA_SUM_CD = kyoka.KYOKA_SUM_CD;

                    if (!string.IsNullOrEmpty(kyoka.KYOKA_NAME))
                    {
                        lstSlideKyoka.Add(dat);
                    }
                }
            }
            catch
            {
            }
            return lstSlideKyoka;
        }

        /// <summary>
        /// 教科名がnullの場合も、空文字で教科を返却する。
        /// 教科ごとの並び順を乱さないようにするため、使われていない（USE=0）の教科も末尾に並べます。
        /// </summary>
        /// <param name="kyokaData">教科データリスト</param>
        /// <returns>教科データリスト</returns>
        public List<KyokaData> GetKyokaDataWithEmpty(List<KyokaData> kyokaData)
        {
            // Produces a fixed-width subject list of ___SYUAN_KYOKA_MAX entries. Named subjects
            // come first, in input order, with IS_USE 1. They are followed by empty-named
            // placeholders, IS_USE 0, in code order, for every code from 1 to 40 not taken by a
            // named subject. Example: input codes 2 (named) and 5 (empty name) give code 2 first,
            // then placeholders 1, 3, 4, 5, 6 and onward to 40.
            List<KyokaData> lstSlideKyoka = new List<KyokaData>();

            try
            {
                List<KyokaData> lstSlideKyokaAll = new List<KyokaData>();

                // Slot codes run from 1 to ___SYUAN_KYOKA_MAX. Each slot starts with IS_USE 1,
                // meaning it still needs a placeholder.
                for (int kCnt = 0; kCnt < ___SYUAN_KYOKA_MAX; kCnt++)
                {
                    KyokaData dat = new KyokaData();
                    dat.KYOKA_CD = (kCnt + 1);
                    dat.IS_USE = (byte)(1);
                    lstSlideKyokaAll.Add(dat);
                }

                KyokaData datMore = null;
                foreach (KyokaData kyoka in kyokaData.ToList())
                {
                    datMore = new KyokaData();
                    datMore.KYOKA_CD = kyoka.KYOKA_CD;
                    datMore.KYOKA_NAME = kyoka.KYOKA_NAME;
                    datMore.IS_USE = (byte)(1);
                    if (!string.IsNullOrEmpty(kyoka.KYOKA_NAME))
                    {
                        lstSlideKyoka.Add(datMore);
                        // The named subject claims its slot by code. Setting the slot's IS_USE to
                        // 0 stops the loop below from emitting a placeholder for that code.
                        KyokaData dat = lstSlideKyokaAll.Where(q => q.KYOKA_CD == kyoka.KYOKA_CD).FirstOrDefault();
                        dat.IS_USE = (byte)(0);
                    }
                }
                // A subject whose name is null or empty claims no slot, so its code reappears here
                // as a placeholder with name "".
                foreach (KyokaData kyoka in lstSlideKyokaAll.Where(q => q.IS_USE == 1).OrderBy(o => o.KYOKA_CD).ToList())
                {
                    KyokaData dat = new KyokaData();
                    dat.KYOKA_CD = kyoka.KYOKA_CD;
                    dat.KYOKA_NAME = "";
                    dat.IS_USE = (byte)(0);
                    lstSlideKyoka.Add(dat);
                }
            }
            catch
            {
            }
            return lstSlideKyoka;
        }

        /// <summary>
        /// 教科名登録件数分の教科データを戻します
        /// </summary>
        /// <returns>科目データのリスト</returns>
        public List<KyokaData> GetSetteiKyokaNameList(jalteVo.Data.TeacherEntities.TeacherDataContext dc,
            CurrentSettingValues setting)
        {
            // Unlike GetSetteiKyokaList, this reads every row regardless of IS_USE or name, leaves
            // the sum code unset and has no default fallback. An empty table gives an empty list.
            // It uses the same retry handling and the same 41-entry bound.
            int retryCnt = 0;
            int lockStartWaitTime = 0; //初期値を指定

            List<KyokaData> lstKyoka;
            while (true)
            {
                lstKyoka = new List<KyokaData>();
                try
                {

                    List<jalteVo.Data.TeacherEntities.KYOKA_SYUAN_DAT> lstSyukanKyoka = dc.KYOKA_SYUAN_DAT.ToList();
                    int kyokaCount = 0;
                    if (lstSyukanKyoka.Count > 0)
                    {
                        foreach (jalteVo.Data.TeacherEntities.KYOKA_SYUAN_DAT syukanKyokaData in lstSyukanKyoka.OrderBy(o => o.ORDERNO).ToList())
                        {
                            if (kyokaCount > ___SYUAN_KYOKA_MAX) { break; }
                            kyokaCount++;
                            KyokaData kyokaData;
                            kyokaData = new KyokaData();
                            kyokaData.KYOKA_CD = syukanKyokaData.KYOKA_CD;
                            kyokaData.KYOKA_NAME = syukanKyokaData.KYOKA_NAME;
                            kyokaData.KYOKA_TYPE_CD = syukanKyokaData.KYOKA_TYPE_CD;
                            kyokaData.ORDERNO = syukanKyokaData.ORDERNO;
                            kyokaData.IS_USE = syukanKyokaData.IS_USE;
                            lstKyoka.Add(kyokaData);
                        }
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retryCnt, ref lockStartWaitTime)) { continue; }
                        if (Util.RetryMessage()) { continue; }
                    }
                }
                // 正常、リトライ上限時は抜ける
                break;
            }
            return lstKyoka;
        }

        /// <summary>
        /// Maps a term system and a term code to the term codes to read. A single term gives just
        /// that code. The whole-year code 9 gives {1, 2, 3} for the three-term system (type 3) and
        /// {4, 5} for the two-term system (type 2). Any other system type gives an empty array,
        /// even when a term code is given.
        /// </summary>
        protected int[] GetListGakkiCode(int gakkiType, int gakkiCd)
        {
            int[] code;
            switch (gakkiType)
            {
                case 3://3学期制
                    if (gakkiCd != ___NENKAN_GAKKI_CD)
                    {
                        code = new int[] { gakkiCd };
                    }
                    else
                    {
                        code = new int[] { 1, 2, 3 };
                    }
                    break;
                case 2://2学期制
                    if (gakkiCd != ___NENKAN_GAKKI_CD)
                    {
                        code = new int[] { gakkiCd };
                    }
                    else
                    {
                        code = new int[] { 4, 5 };
                    }
                    break;
                default:
                    code = new int[0];
                    break;
            }
            return code;
        }

        /// <summary>
        /// 学期の開始終了データを戻します
        /// </summary>
        /// <returns>学期の開始終了データのリスト</returns>
        public List<GakkiStartEndData> GetGakkiSettingList(jalteVo.Data.TeacherEntities.TeacherDataContext dc)
        {
            // Reads the term start and end dates and adds each term's week count. With an empty
            // table, it builds defaults for codes 1 to 7 from the configured YearOfRelease
            // instead.
            int retryCnt = 0;
            int lockStartWaitTime = 0; //初期値を指定

            List<jalteVo.Data.TeacherEntities.GAKKI_SETTING_DAT> lstGakkiSetting;
            List<GakkiStartEndData> lstSet;
            while (true)
            {
                // Both lists are recreated on each attempt, so a retry starts from nothing.
                lstGakkiSetting = new List<jalteVo.Data.TeacherEntities.GAKKI_SETTING_DAT>();
                lstSet = new List<GakkiStartEndData>();
                TimeSpan interval = default(TimeSpan);
                try
                {
                    try
                    {
                        //開始と終了の初期date取得
                        int nextYear = int.Parse(AppConfig.AppSettings.YearOfRelease);
                        lstGakkiSetting = dc.GAKKI_SETTING_DAT.ToList();
                        if (lstGakkiSetting == null || lstGakkiSetting.Count == 0)
                        {
                            //データベースから取得できない場合はデフォルトの開始終了date
                            GakkiStartEndData dat1 = new GakkiStartEndData();
                            // Default terms 1 to 3 follow the three-term system and 4 to 5 the
                            // two-term system, in the same year. Terms 3, 5 and 7 end, or start
                            // and end, in the following year.
                            dat1.GAKKI_CD = 1;
                            dat1.START_DATE = new DateTime(nextYear, 4, 1);
                            dat1.END_DATE = new DateTime(nextYear, 7, 28);
                            interval = dat1.END_DATE - dat1.START_DATE;
                            // The interval counts the days after the start date, so it is 0 when
                            // start and end fall on the same day. GetSyuanWeekNumber adds one day
                            // to include the end date.
                            dat1.SYU_COUNT = GetSyuanWeekNumber(dat1.START_DATE,interval.Days);

                            lstSet.Add(dat1);

                            GakkiStartEndData dat2 = new GakkiStartEndData();
                            dat2.GAKKI_CD = 2;
                            dat2.START_DATE = new DateTime(nextYear, 9, 1);
                            dat2.END_DATE = new DateTime(nextYear, 12, 26);
                            interval = dat2.END_DATE - dat2.START_DATE;
                            dat2.SYU_COUNT = GetSyuanWeekNumber(dat2.START_DATE, interval.Days);
                            lstSet.Add(dat2);

                            GakkiStartEndData dat3 = new GakkiStartEndData();
                            dat3.GAKKI_CD = 3;
                            dat3.START_DATE = new DateTime(nextYear + 1, 1, 8);
                            dat3.END_DATE = new DateTime(nextYear + 1, 3, 31);
                            interval = dat3.END_DATE - dat3.START_DATE;
                            dat3.SYU_COUNT = GetSyuanWeekNumber(dat3.START_DATE, interval.Days);

                            lstSet.Add(dat3);

                            GakkiStartEndData dat4 = new GakkiStartEndData();
                            dat4.GAKKI_CD = 4;
                            dat4.START_DATE = new DateTime(nextYear, 4, 1);
                            dat4.END_DATE = new DateTime(nextYear, 10, 10);
                            interval = dat4.END_DATE - dat4.START_DATE;
                            dat4.SYU_COUNT = GetSyuanWeekNumber(dat4.START_DATE, interval.Days);
                            lstSet.Add(dat4);

                            GakkiStartEndData dat5 = new GakkiStartEndData();
                            dat5.GAKKI_CD = 5;
                            dat5.START_DATE = new DateTime(nextYear, 10, 11);
                            dat5.END_DATE = new DateTime(nextYear + 1, 3, 31);
                            interval = dat5.END_DATE - dat5.START_DATE;
                            dat5.SYU_COUNT = GetSyuanWeekNumber(dat5.START_DATE, interval.Days);
                            lstSet.Add(dat5);

                            GakkiStartEndData dat6 = new GakkiStartEndData();
                            // Codes 6 and 7 cover the spans between terms 1 and 2 and between
                            // terms 2 and 3 in the defaults. GetListGakkiCode never returns these
                            // codes.
                            dat6.GAKKI_CD = 6;
                            dat6.START_DATE = new DateTime(nextYear, 7, 29);
                            dat6.END_DATE = new DateTime(nextYear, 8, 31);
                            interval = dat6.END_DATE - dat6.START_DATE;
                            dat6.SYU_COUNT = GetSyuanWeekNumber(dat6.START_DATE, interval.Days);
                            lstSet.Add(dat6);

                            GakkiStartEndData dat7 = new GakkiStartEndData();
                            dat7.GAKKI_CD = 7;
                            dat7.START_DATE = new DateTime(nextYear, 12, 27);
                            dat7.END_DATE = new DateTime(nextYear + 1, 1, 7);
                            interval = dat7.END_DATE - dat7.START_DATE;
                            dat7.SYU_COUNT = GetSyuanWeekNumber(dat7.START_DATE, interval.Days);

                            lstSet.Add(dat7);
                        }
                        else
                        {
                            // Rows are copied in the order the context returns them, with no
                            // sorting by term code.
                            foreach (jalteVo.Data.TeacherEntities.GAKKI_SETTING_DAT sDat in lstGakkiSetting)
                            {
                                GakkiStartEndData dat = new GakkiStartEndData();
                                dat.GAKKI_CD = sDat.GAKKI_CD;
                                dat.START_DATE = sDat.START_DATE;
                                dat.END_DATE = sDat.END_DATE;
                                interval = dat.END_DATE - dat.START_DATE;
                                dat.SYU_COUNT = GetSyuanWeekNumber(dat.START_DATE, interval.Days);

                                lstSet.Add(dat);
                            }
                        }
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        if (ex.NativeError == 25035)
                        {
                            // This continue restarts the outer while loop even though it sits
                            // inside the nested try. Other exceptions reach the empty outer catch
                            // and fall through to the break.
                            if (Util.ShareLockAndThreadSleep(ref retryCnt, ref lockStartWaitTime)) { continue; }
                            if (Util.RetryMessage()) { continue; }
                        }
                    }
                }
                catch
                {
                }

                // 正常、リトライ上限時は抜ける
                break;
            }
            return lstSet;
        }

        /// <summary>
        /// 祝日のデータを取得し、戻します（他システムと共有のXMLデータ）
        /// </summary>
        /// <returns>祝日のリスト</returns>
        public List<HolidayData> GetHolidayData()
        {
            XElement xelm = null;
            List<HolidayData> lstHoliday = new List<HolidayData>();
            try
            {
                // The file is looked up next to the executable. A missing file becomes an empty
                // root in GetSettingXML, which gives an empty list rather than an error.
                string path = Path.Combine(Application.StartupPath, "master_holiday.xml");
                //xmlファイルを読み込む
                xelm = GetSettingXML(path);
                if (xelm != null && xelm.Elements("ColumnData").Count() > 0)
                {
                    IEnumerable<XElement> xelmList = xelm.Elements("ColumnData");

                    foreach (XElement x in xelmList.ToList())
                    {
                        HolidayData dat = new HolidayData();

                        // Every ColumnData element needs both attributes. A missing one raises
                        // NullReferenceException and a bad date raises FormatException, and either
                        // is wrapped in the ApplicationException below.
                        dat.HOLIDAY_DATE = DateTime.Parse(x.Attribute("HOLIDAY_DATE").Value);
                        dat.HOLIDAY_NAME = x.Attribute("HOLIDAY_NAME").Value;
                        lstHoliday.Add(dat);
                    }
                }
            }
            catch (Exception ex)
            {
                // All failures, including malformed XML from GetSettingXML, reach callers as
                // ApplicationException with the cause as inner exception.
                throw new ApplicationException("祝日のデータ取得処理に失敗しました。", ex);
            }
            return lstHoliday;
        }

        /// <summary>
        /// 時数のマスタデータを取得し、戻します
        /// </summary>
        /// <param name="setting">現在の設定値情報</param>
        /// <returns>時数マスタのリスト</returns>
        public List<JisuuData> GetJisuuMasterData(CurrentSettingValues setting)
        {
            XElement xelm = null;
            List<JisuuData> lstJisuu = new List<JisuuData>();
            try
            {
                string path = Path.Combine(Application.StartupPath, "master_jisuu.xml");
                // In SyuanMode 2 every standard hour becomes 0. Because the conditional evaluates
                // only its chosen branch, the JISUU attribute is not read at all in that mode.
                bool ignoreValue = (setting.SyuanMode == 2);
                //xmlファイルを読み込む
                xelm = GetSettingXML(path);
                if (xelm != null && xelm.Elements("ColumnData").Count() > 0)
                {
                    IEnumerable<XElement> xelmList = xelm.Elements("ColumnData");

                    foreach (XElement x in xelmList.ToList())
                    {
                        JisuuData dat = new JisuuData();
                        dat.GAKUNEN_CD = Convert.ToInt32(x.Attribute("GAKUNEN_CD").Value);
                        dat.GAKKI_CD = Convert.ToInt32(x.Attribute("GAKKI_CD").Value);
                        dat.KYOKA_CD = Convert.ToInt32(x.Attribute("KYOKA_CD").Value);

                        dat.JISUU = ignoreValue ? 0 : Convert.ToInt32(x.Attribute("JISUU").Value);
                        lstJisuu.Add(dat);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("標準時数マスタデータ取得処理に失敗しました。", ex);
            }
            return lstJisuu;
        }

        /// <summary>
        /// 月別時数のマスタデータを取得し、戻します
        /// </summary>
        /// <param name="setting">現在の設定値情報</param>
        /// <returns>時数マスタのリスト</returns>
        public List<JisuuData> GetJisuuMasterDataOfTuki(CurrentSettingValues setting, bool isTukiMergeMode = true)
        {
            XElement xelm = null;
            List<JisuuData> lstJisuu = new List<JisuuData>();
            List<JisuuData> olstJisuu = new List<JisuuData>();
            try
            {
                // GakkiseiCd is paired with the whole-year code, so every term of the current
                // system is kept. A system code other than 2 or 3 gives no codes, and the result
                // is then empty.
                int[] gakkiList = GetListGakkiCode(setting.GakkiseiCd, ___NENKAN_GAKKI_CD);
                string path = Path.Combine(Application.StartupPath, "master_jisuu_tuki.xml");
                bool ignoreValue = (setting.SyuanMode == 2);
                //xmlファイルを読み込む
                xelm = GetSettingXML(path);
                if (xelm != null && xelm.Elements("ColumnData").Count() > 0)
                {
                    // The filter needs a parseable GAKKI_CD on every element. The query is
                    // deferred until ToList in the foreach, so a parse failure surfaces there and
                    // is wrapped below.
                    IEnumerable<XElement> xelmList = xelm.Elements("ColumnData").Where(x => gakkiList.Contains(int.Parse(x.Attribute("GAKKI_CD").Value.ToString())));

                    foreach (XElement x in xelmList.ToList())
                    {
                        JisuuData dat = new JisuuData();
                        dat.GAKUNEN_CD = Convert.ToInt32(x.Attribute("GAKUNEN_CD").Value);
                        dat.GAKKI_CD = Convert.ToInt32(x.Attribute("GAKKI_CD").Value);
                        dat.TUKI_CD = Convert.ToInt32(x.Attribute("TUKI_CD").Value);
                        dat.KYOKA_CD = Convert.ToInt32(x.Attribute("KYOKA_CD").Value);

                        dat.JISUU = ignoreValue ? 0 : Convert.ToInt32(x.Attribute("JISUU").Value);
                        lstJisuu.Add(dat);
                    }

                    //月ごとの教科時数を合計
                    var lstGakkiJisuu = from j in lstJisuu
                                        group j by new { j.GAKUNEN_CD, j.KYOKA_CD, j.TUKI_CD } into g
                                        select new
                                        {
                                            // The first grouping totals each grade, subject and
                                            // month across terms. The second totals each grade,
                                            // subject and term across months. Example with grade
                                            // 1, subject 1, and rows (term 1, August, 5) and (term
                                            // 2, August, 3): the month group gives 8, and the term
                                            // groups give 5 and 3.
                                            GAKUNEN_CD = g.Key.GAKUNEN_CD,
                                            KYOKA_CD = g.Key.KYOKA_CD,
                                            TUKI_CD = g.Key.TUKI_CD,
                                            JISUU = g.Sum(p => p.JISUU)
                                        };

                    //学期ごとの教科時数合計
                    var lstKyokaJisuu = from j in lstJisuu
                                        group j by new { j.GAKUNEN_CD, j.KYOKA_CD, j.GAKKI_CD } into g
                                        select new
                                        {
                                            GAKUNEN_CD = g.Key.GAKUNEN_CD,
                                            KYOKA_CD = g.Key.KYOKA_CD,
                                            GAKKI_CD = g.Key.GAKKI_CD,
                                            JISUU = g.Sum(p => p.JISUU)
                                        };

                    //月集計結果をメンバーに追加
                    if (!isTukiMergeMode)
                    {
                        // Without merging, the raw per-term month rows are passed through
                        // unchanged instead of the month totals.
                        olstJisuu = new List<JisuuData>(lstJisuu);
                    }
                    else
                    {
                        foreach (var gData in lstGakkiJisuu.ToList())
                        {
                            JisuuData dat2 = new JisuuData();
                            dat2.GAKUNEN_CD = gData.GAKUNEN_CD;
                            // Merged month totals cover every term, so they carry GAKKI_CD -1
                            // instead of a real term code.
                            dat2.GAKKI_CD = -1;
                            dat2.TUKI_CD = gData.TUKI_CD;
                            dat2.KYOKA_CD = gData.KYOKA_CD;
                            dat2.JISUU = gData.JISUU;
                            olstJisuu.Add(dat2);
                        }
                    }
                    //教科集計結果をメンバーに追加
                    foreach (var kData in lstKyokaJisuu.ToList())
                    {
                        JisuuData dat2 = new JisuuData();
                        dat2.GAKUNEN_CD = kData.GAKUNEN_CD;
                        dat2.GAKKI_CD = kData.GAKKI_CD;
                        // Term totals span every month of the term, so they are marked with
                        // TUKI_CD 99 instead of a month. Callers can tell them apart from month
                        // rows, and in merged mode from the month totals with GAKKI_CD -1.
                        dat2.TUKI_CD = 99;
                        dat2.KYOKA_CD = kData.KYOKA_CD;
                        dat2.JISUU = kData.JISUU;
                        olstJisuu.Add(dat2);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("標準時数マスタデータ取得処理に失敗しました。", ex);
            }
            // The result is empty when the file is missing, has no ColumnData elements, or has
            // none in the selected terms.
            return olstJisuu;
        }

        /// <summary>
        /// 開始終了時間のデータを取得し、戻します
        /// </summary>
        /// <param name="xelm">設定データを保持したXelement</param>
        /// <param name="setting">現在の設定値情報</param>
        /// <returns>開始終了のリスト</returns>
        public List<StartEndTimeData> GetStartEndTimeDataXML(XElement xelm, CurrentSettingValues setting)
        {
            List<StartEndTimeData> lstTime = new List<StartEndTimeData>();
            try
            {
                // Reads the setting elements of a root the caller has already loaded, for example
                // through GetSettingXML.
                if (xelm != null && xelm.Elements("setting").Count() > 0)
                {
                    IEnumerable<XElement> xelmList = xelm.Elements("setting");

                    foreach (XElement x in xelmList.ToList())
                    {
                        StartEndTimeData dat = new StartEndTimeData();
                        // Only the time of day is kept from the parsed values. A missing attribute
                        // or unparseable time raises an error that is wrapped in
                        // ApplicationException.
                        DateTime startTime = DateTime.Parse(x.Attribute("START_TIME").Value);
                        DateTime endTime = DateTime.Parse(x.Attribute("END_TIME").Value);
                        dat.JIGEN_CD = int.Parse(x.Attribute("JIGEN_CD").Value);
                        dat.JIGEN_NAME = x.Attribute("JIGEN_NAME").Value;
                        // HH and mm give zero-padded 24-hour parts; for example, 8:05 becomes "08"
                        // and "05".
                        dat.START_TIME_HOUR = startTime.ToString("HH");
                        dat.START_TIME_MINUTE = startTime.ToString("mm");
                        dat.START_TIME_NAME = "開始";
                        dat.END_TIME_HOUR = endTime.ToString("HH");
                        dat.END_TIME_MINUTE = endTime.ToString("mm");
                        dat.END_TIME_NAME = "終了";
                        dat.ORDERNO = Convert.ToInt32(x.Attribute("ORDERNO").Value);

                        lstTime.Add(dat);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("開始終了時間のデータ取得処理に失敗しました。", ex);
            }
            return lstTime;
        }

        /// <summary>
        /// ユーザー登録データのフルパスを戻します。
        /// ユーザーデータフォルダが、インストールパスの一つ上にあるため、パスを組み立てます。
        /// </summary>
        /// <param name="fileName">取得ファイルの名前</param>
        /// <returns>パス</returns>
        public String GetXMLPathOfUserData(String fileName)
        {
            string path = String.Empty;
            string parentDir = null;

            // GetDirectoryName of the startup folder yields its parent; for example, X\bin gives
            // X. The user data folder is then combined beneath it.
            parentDir = Path.GetDirectoryName(Application.StartupPath);
            string userDataDir = Path.Combine(parentDir, AppConfig.AppSettings.UserDataFileDirName);

            // Calling this method creates the user data folder if it is missing, so callers can
            // write to the returned path at once; the file itself is not created.
            if (!Directory.Exists(userDataDir))
            {
                Directory.CreateDirectory(userDataDir);
            }

            path = Path.Combine(userDataDir, fileName);
            return path;
        }

        /// <summary>
        /// XMLファイルのデータをXElementで戻します。
        /// </summary>
        /// <returns>XElement</returns>
        public XElement GetSettingXML(string path)
        {
            XElement xelm = null;
            // A missing file yields an empty "root" element instead of an error. Callers that
            // count child elements then see zero and return empty lists.
            if (File.Exists(path))
            {
                try
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // With DtdProcessing set to Prohibit, XmlReader throws on any document that
                    // contains a DTD. With a null XmlResolver, no external resources are fetched
                    // while reading.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(path, readerSettings))
                    {
                        xelm = XElement.Load(reader);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                xelm = new XElement("root");
            }
            return xelm;
        }

        /// <summary>
        /// 設定XMLファイルのフルパスを戻します。
        /// </summary>
        /// <param name="fileName">取得ファイルの名前</param>
        /// <returns>パス</returns>
        public String GetXMLPathOfSetting(String fileName)
        {
            string path = null;
            try
            {
                // If Path.Combine throws, for example on a null fileName, the empty catch makes
                // this method return null.
                path = Path.Combine(Application.StartupPath, fileName);
            }
            catch
            {
            }
            return path;
        }

        /// <summary>
        /// intの0をnullに変換します。
        /// </summary>
        /// <param name="value">intの値</param>
        /// <returns>intのnull許容値</returns>
        protected Nullable<int> GetIntZeroToNull(Nullable<int> value)
        {
            // Both 0 and null come back as null, and any other value is returned as is. A null
            // input passes the first test as false and is returned unchanged.
            if (value != null && (value == 0 || value == null)) return null;
            return value;
        }

        /// <summary>
        /// intの0を空欄に変換します。
        /// </summary>
        /// <param name="value">intの値</param>
        /// <returns>intの0を空欄</returns>
        protected String GetIntZeroToEmptyString(Nullable<int> value)
        {
            // Example: 0 and null both give "", and 5 gives "5".
            return (GetIntZeroToNull(value) == null) ? "" : value.ToString();
        }

        /// <summary>
        /// null値を空欄に変換します。
        /// </summary>
        /// <param name="value">文字列</param>
        /// <returns>空欄の文字列</returns>
        protected String GetStrNullToEmptyString(string value)
        {
            return (value == null) ? "" : value;
        }

        /// <summary>
        /// 平均値の取得
        /// </summary>
        /// <param name="sumValue">合計値</param>
        /// <param name="count">件数</param>
        /// <param name="zero">0を含める場合（true）含めない場合(false)</param>
        /// <returns>平均値</returns>
        protected Nullable<int> GetAverage(int sumValue, int count, bool zero)
        {
            Nullable<int> ret = 0;

            if (count > 0)
            {
                // sumValue / count is integer division, so the quotient is already whole before
                // 0.005 is added. For example, 7 and 2 give 3.
                ret = (int)(sumValue / count + 0.005);
            }
            else
            {
                // With no items, the zero flag chooses between returning 0 and returning null.
                ret = zero ? ret : null;
            }
            return ret;
        }

        /// <summary>
        /// 学期の名称を戻します。
        /// </summary>
        /// <param name="gakkiCd">学期コード</param>
        /// <returns>学期名称</returns>
        public string GetGakkiNameOfValue(int gakkiCd)
        {
            string ret = "";
            try
            {
                // Only codes 1 to 5 have names. Any other code, including the whole-year 9 and the
                // default spans 6 and 7, gives "".
                switch (gakkiCd)
                {
                    case 1:
                        ret = "１学期";
                        break;
                    case 2:
                        ret = "２学期";
                        break;
                    case 3:
                        ret = "３学期";
                        break;
                    case 4:
                        ret = "前期";
                        break;
                    case 5:
                        ret = "後期";
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("学期名称の取得処理に失敗しました。", ex);
            }
            return ret;
        }

        /// <summary>
        /// Nullかbyte型に変換
        /// </summary>
        /// <param name="value">Null許可の数字</param>
        /// <returns>Nullまたはbyte値</returns>
        protected Nullable<byte> GetObjectToNullOrByte(object value)
        {
            if (Object.Equals(value, null))
            {
                return null;
            }
            else
            {
                // Unboxing to byte? works only when value is a boxed byte. A boxed int or other
                // type throws InvalidCastException.
                return (byte?)value;
            }
        }

        /// <summary>
        /// 週数の取得
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="intervalDays">開始日から終了日までの日数</param>
        /// <returns>週数</returns>
        public int GetSyuanWeekNumber(DateTime startDate, int intervalDays)
        {
            //週数格納
            int result = 0;
            //日の処理
            try
            {

                // (DayOfWeek + 6) % 7 counts the days back to the Monday of the start week (Monday
                // 0, Sunday 6), and the 1 includes the end date. Example: a Saturday start with
                // interval 2 gives 2 + 1 + 5 = 8 days.
                intervalDays += 1 + ((int)startDate.DayOfWeek + 6) % 7; //開始週の月曜日から数える
                // Any span shorter than one full week from that Monday still counts as one week,
                // for example Monday to Friday: 4 + 1 + 0 = 5.
                if (intervalDays < 7)
                {
                    result = 1;
                }
                else
                {
                    // Partial final weeks are rounded up. Example: 8 days gives 1 full week plus a
                    // remainder of 1, so 2 weeks; a Wednesday start with interval 118 gives 121
                    // days, or 17 weeks and 2 days, so 18.
                    result = intervalDays / 7;
                    bool surplus = intervalDays % 7 > 0;
                    if (surplus)
                    {
                        result++;
                    }
                }
                //週数返却
            }
            catch
            {
                throw;
            }
            return (result);
        }


        /// <summary>
        /// 行事取込み用の週数計算
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="intervalDays">開始日から終了日までの日数</param>
        /// <returns>週数</returns>
        public int GetSyuanWeekNumberByYasumi(DateTime startDate, int intervalDays)
        {
            //週数格納
            int result = 0;
            //日の処理
            try
            {
                // Starts from the count GetSyuanWeekNumber gives. The int parameter is passed by
                // value, so intervalDays below is still the raw interval from the caller.
                result = GetSyuanWeekNumber(startDate, intervalDays);
                // The flag is true when the start day formats as "1", which for DayOfWeek is
                // Monday.
                bool sunday = ((DayOfWeek)startDate.DayOfWeek).ToString("d") == "1";
                bool surplus = intervalDays % 7 > 0;
                // Intervals under 7 days give 0 weeks here, where GetSyuanWeekNumber gives 1.
                if (intervalDays < 7)
                {
                    result = 0;
                }
                else
                {
                    // Otherwise one week is taken off when the start day is not Monday, and
                    // another when the interval is not a whole number of weeks. Example: a
                    // Wednesday start with interval 20 has a base of 4 (23 days); minus 1 for the
                    // start day and 1 for the remainder of 6, the result is 2.
                    if (!sunday)
                    {
                        result--;
                    }
                    if (surplus)
                    {
                        result--;
                    }
                }
                //週数返却
            }
            catch
            {
                throw;
            }
            return (result);
        }

        /// <summary>
        /// 指定した行数分、指定した列数分の文字数のセルサイズを取得する
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="col">列の文字数</param>
        /// <param name="font">フォント</param>
        /// <returns>セルサイズ</returns>
        public System.Drawing.Size GetCellWidthAndHeightOfWinGrid(int row, int col, Font font)
        {
            SizeF size;
            char comparingChar = 'W';
            // Width is the rendered width of col copies of 'W'.
            string textOfWidth = "".PadLeft(col, comparingChar);
            float pt = font.SizeInPoints;
            //セルの幅を取得するために
            size = TextRenderer.MeasureText(textOfWidth, font);
            //セルの幅を取得した
            float w = size.Width;
            //セルの高さを取得するために
            string[] textMat = new string[row];
            // Height is measured from row lines of "W" joined by newlines, so it follows the
            // font's line height for that many rows.
            for (int i = 1; i <= row; i++)
            {
                textMat[i - 1] = comparingChar.ToString();
            }
            textOfWidth = string.Join("\n", textMat);
            size = TextRenderer.MeasureText(textOfWidth, font);
            //高さ取得した
            float h = size.Height;
            // Both sizes are truncated to whole pixels, and 4 pixels are added to the height.
            return new Size((int)w, (int)h + 4);
        }

        /// <summary>
        /// WIN用 カレンダー取得処理
        /// </summary>
        /// <returns>カレンダーリスト</returns>
        public List<CalenderData> GetCalenderYear(int selectMonth)
        {
            List<CalenderData> lstCalender = new List<CalenderData>();
            try
            {
                // GetHolidayData throws ApplicationException on bad holiday data, but the empty
                // catch below swallows it, so this method then returns an empty calendar.
                List<HolidayData> lstHoliday = GetHolidayData();
                DateTime dt = DateTime.Now;
                // With selectMonth 0, the calendar follows today's school year: in January to
                // March it starts from the previous year's April. Any other value starts from
                // YearOfRelease.
                int year = selectMonth == 0 ? dt.Year : Int32.Parse(AppConfig.AppSettings.YearOfRelease);
                if (selectMonth == 0)
                {
                    //学校用は４月から表示するため
                    if (dt.Month < 4)
                    {
                        year = dt.Year - 1;
                    }
                }
                else
                {
                    // Values above 15 move the whole calendar one year later.
                    if (selectMonth > 15)
                    {
                        year = year + 1;
                    }
                }
                // Loop values 4 to 15 cover April to March; values above 12 become months 1 to 3
                // of the following year.
                for (int i = 4; i <= 15; i++)
                {
                    int showyear = i > 12 ? year + 1 : year;
                    int showmonth = i > 12 ? i - 12 : i;
                    int dayCount = DateTime.DaysInMonth(showyear, showmonth);
                    string startTime = string.Format("{0}/{1}/01 00:00:00", showyear, showmonth);
                    DateTime date1 = DateTime.Parse(startTime);
                    for (int iday = 1; iday <= dayCount; iday++)
                    {
                        CalenderData dat = new CalenderData();
                        DateTime calDate = date1.AddDays(iday - 1);
                        dat.YOTEI_DATE = calDate;
                        dat.DAY = calDate.Day.ToString("00");
                        //DateTimeの曜日表示だと年によって、先頭の曜日が0から始まってしまうため、
                        //int型に変換して値を取り出せるように修正
                        dat.WEEK_NAME = "日月火水木金土".Substring(int.Parse(((DayOfWeek)calDate.DayOfWeek).ToString("d")), 1);
                        // Saturdays and Sundays are days off. A date found in the holiday list is
                        // also marked off and takes the holiday name as its content.
                        dat.KYUJITU_FLG = (calDate.DayOfWeek == DayOfWeek.Sunday || calDate.DayOfWeek == DayOfWeek.Saturday);
                        // The match uses exact DateTime equality against midnight dates, so a
                        // holiday entry with a time part never matches.
                        var holiday = lstHoliday.FirstOrDefault(q => q.HOLIDAY_DATE == calDate);
                        if (holiday != null)
                        {
                            dat.KYUJITU_FLG = true;
                            dat.NAIYO = holiday.HOLIDAY_NAME;
                        }
                        lstCalender.Add(dat);
                    }
                }
            }
            catch
            {
            }
            // Any failure leaves the days added so far, and the partial list is returned.
            return lstCalender;
        }

        /// <summary>
        /// WIN用 月別カレンダー取得処理
        /// </summary>
        /// <returns>カレンダーリスト</returns>
        public List<CalenderData> GetCalenderMonth(int selectMonth)
        {
            List<CalenderData> lstCalender = new List<CalenderData>();
            try
            {
                List<HolidayData> lstHoliday = GetHolidayData();
                DateTime dt = DateTime.Now;
                int nextYear = Int32.Parse(AppConfig.AppSettings.YearOfRelease);
                // With selectMonth 0, the current month of the current year is shown;
                // YearOfRelease is not used.
                if (selectMonth == 0)
                {
                    DateTime now = DateTime.Now;
                    dt = new DateTime(now.Year, System.DateTime.Now.Month, 1);
                }
                else if (13 <= selectMonth && selectMonth <= 15)
                {
                    // Values 13 to 15 map to January to March of the year after YearOfRelease. For
                    // example, 14 gives month 2.
                    dt = new DateTime(nextYear + 1, (selectMonth - 12), 1);
                } else if (24 <= selectMonth && selectMonth <= 32)
                {
                    // Values 24 to 32 map to April to December of the following year (24 gives
                    // month 4), and 33 to 35 map to January to March two years later (33 gives
                    // month 1).
                    dt = new DateTime(nextYear + 1, (selectMonth - 20), 1);
                } else if (33 <= selectMonth && selectMonth <= 35)
                {
                    dt = new DateTime(nextYear + 2, (selectMonth - 32), 1);
                } else
                {
                    // Values 1 to 12 are the month in YearOfRelease itself. Other values, such as
                    // 16 to 23 or above 35, make the DateTime constructor throw, and the empty
                    // catch then returns an empty list.
                    dt = new DateTime(nextYear, selectMonth, 1);
                }
                // One entry is built for each day of the month, with the same weekday, day-off and
                // holiday rules as GetCalenderYear.
                int dayCount = DateTime.DaysInMonth(dt.Year, dt.Month); ;
                for (int iday = 1; iday <= dayCount; iday++)
                {
                    CalenderData dat = new CalenderData();
                    DateTime calDate = dt.AddDays(iday - 1);
                    dat.YOTEI_DATE = calDate;
                    dat.DAY = calDate.Day.ToString("00");
                    //DateTimeの曜日表示だと年によって、先頭の曜日が0から始まってしまうため、
                    //int型に変換して値を取り出せるように修正
                    dat.WEEK_NAME = "日月火水木金土".Substring(int.Parse(((DayOfWeek)calDate.DayOfWeek).ToString("d")), 1);
                    dat.KYUJITU_FLG = (calDate.DayOfWeek == DayOfWeek.Sunday || calDate.DayOfWeek == DayOfWeek.Saturday);
                    var holiday = lstHoliday.FirstOrDefault(q => q.HOLIDAY_DATE == calDate);
                    if (holiday != null)
                    {
                        dat.KYUJITU_FLG = true;
                        dat.NAIYO = holiday.HOLIDAY_NAME;
                    }
                    lstCalender.Add(dat);
                }
            }
            catch
            {
            }
            return lstCalender;
        }

        /// <summary>
        /// 表示用データをグリッドに連携する
        /// </summary>
        /// <param name="setting">現在の設定値情報</param>
        public virtual void SetScaleOfGrid(CurrentSettingValues setting)
        {
        }

        /// <summary>
        /// 画面のタイトルで表示するべき年度を戻す
        /// </summary>
        /// <param name="setting">現在の設定値情報</param>
        /// <returns>画面のタイトルで表示するべき年度</returns>
        public int GetNendoByMonth(jalteVo.Data.Entities.CurrentSettingValues setting)
        {
            // January to March belong to the school year that started the previous April. For
            // those months, Nendo + 1 is the calendar year to show; for example, Nendo N with
            // TukiCd 2 gives N + 1.
            int[] logikLib_LaterYearMonth = new int[]{1,2,3};
            int no = setting.Nendo;
            return logikLib_LaterYearMonth.Contains(setting.TukiCd) ? (no + 1) : no;
        }

        /// <summary>
        /// 画面のタイトルで表示するべき年度を戻す
        /// </summary>
        /// <param name="dt">日付</param>
        /// <returns>画面のタイトルで表示するべき年度</returns>
        public int GetNendoByMonthByDateTime(DateTime dt)
        {
            int yyyy = dt.Year;
            int mm = dt.Month;
            int[] logikLib_LaterYearMonth = new int[] { 1, 2, 3 };
            // This is the reverse of GetNendoByMonth: a date in January to March of year Y belongs
            // to school year Y - 1, and any other month to Y.
            return logikLib_LaterYearMonth.Contains(mm) ? (yyyy - 1) : yyyy;
        }

        /// <summary>
        /// 学期データリスト
        /// </summary>
        protected GakkiData[] _gakkiList ={ 
                                         new GakkiData(){GAKKI_TYPE_CD =3,GAKKI_CD = 1,GAKKI_NAME = "1学期"},
                                         new GakkiData(){GAKKI_TYPE_CD =3,GAKKI_CD = 2,GAKKI_NAME = "2学期"},
                                         new GakkiData(){GAKKI_TYPE_CD =3,GAKKI_CD = 3,GAKKI_NAME = "3学期"},
                                         new GakkiData(){GAKKI_TYPE_CD =3,GAKKI_CD = 9,GAKKI_NAME = "年間"},
                                         new GakkiData(){GAKKI_TYPE_CD =2,GAKKI_CD = 4,GAKKI_NAME = "前期"},
                                         new GakkiData(){GAKKI_TYPE_CD =2,GAKKI_CD = 5,GAKKI_NAME = "後期"},
                                         new GakkiData(){GAKKI_TYPE_CD =2,GAKKI_CD = 9,GAKKI_NAME = "年間"}
                                         };
    }
}
