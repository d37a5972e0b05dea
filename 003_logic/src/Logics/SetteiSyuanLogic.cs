/*
 * Reads and writes the settings behind the weekly-plan screens. Per-subject ordering codes come
 * from two data contexts, and each read retries when SQL Server CE reports a lock. Configuration
 * key/value pairs are parsed into a SyuanSettingData object or a one-row DataTable. The write
 * methods only change tracked entities or queue inserts and deletes on the data context passed in.
 * None of them calls SubmitChanges, so the caller must submit for anything to reach the database.
 * The lists returned by the two ordering reads are what GetJyunkyoListByKyoka and
 * GetJyunkyoCdByKyoka filter by subject code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalteVo.Data.Entities;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Extensions;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlServerCe;
using jalteVo.Logic.Utils;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// The two column-adding methods have empty bodies, so calling them leaves the grid band
    /// unchanged.
    /// </summary>
    public class SetteiSyuanLogic : BaseLogic  
    {
        /// <summary>コンフィグ情報Logicクラスオブジェクト</summary>
        ConfigInfoLogic ConfiInfoLogic = new ConfigInfoLogic();

        #region UI生成

        #region 検索処理
        /// <summary>
        /// 項目固定部 追加処理
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        public void AddDataColumnLeft(UltraGridBand band, Appearance rightAdjust, bool isTotal, bool light)
        {
            /* 未使用 */
        }

        /// <summary>
        /// 項目固定部 追加処理
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        public void AddDataColumnRight(UltraGridBand band, Appearance rightAdjust, bool isTotal, bool light)
        {
            /* 未使用 */
        }
        #endregion

        #endregion

        #region 検索処理等
        /// <summary>
        /// 授業順序コードを教科ごとに取得
        /// </summary>
        /// <param name="hc"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public List<JyunkyoData> GetKyokaJyunkyoMst(QuatetoDataContext hc, CurrentSettingValues setting)
        {
            // These retry counters are declared outside the loop and passed by ref to
            // Util.ShareLockAndThreadSleep, so their values carry over from one attempt to the
            // next.
            int count = 0;
            int errorTime = 0;

            List<JyunkyoData> jyunkyoData = new List<JyunkyoData>();

            while (true)
            {
                // The list is recreated on every pass so that entries from a failed attempt never
                // carry into the result of the next one.
                jyunkyoData = new List<JyunkyoData>();

                try
                {

                    // Both tables are loaded in full with ToList, so the join runs in memory. As
                    // an inner join, it drops KYOKA_JYUNKYO_MST rows whose JYUNKYO_CD has no match
                    // in JYUNKYO_MST.
                    var query = from kyokaJyunkyo in hc.KYOKA_JYUNKYO_MST.ToList()
                                join jyunkyo in hc.JYUNKYO_MST.ToList()
                                    on kyokaJyunkyo.JYUNKYO_CD equals jyunkyo.JYUNKYO_CD
                                select new
                                {
                                    KYOKA_CD = kyokaJyunkyo.KYOKA_CD,
                                    JYUNKYO_CD = jyunkyo.JYUNKYO_CD,
                                    JYUNKYO_NAME = jyunkyo.JYUNKYO_NAME,
                                    ORDERNO = kyokaJyunkyo.ORDERNO
                                };

                    // The second OrderBy replaces the first as the primary key, and LINQ ordering
                    // is stable, so rows end up sorted by ORDERNO with KYOKA_CD only breaking
                    // ties. For example, (subject 2, order 1) comes before (subject 1, order 2).
                    // ORDERNO itself is not copied into JyunkyoData.
                    foreach (var item in query.OrderBy(o => o.KYOKA_CD).OrderBy(o => o.ORDERNO).ToList())
                    {
                        JyunkyoData tJyunkyo = new JyunkyoData();
                        tJyunkyo.KYOKA_CD = item.KYOKA_CD;
                        tJyunkyo.JYUNKYO_CD = item.JYUNKYO_CD;
                        tJyunkyo.JYUNKYO_NAME = item.JYUNKYO_NAME;
                        jyunkyoData.Add(tJyunkyo);
                    }

                    /* ここまでの処理でロックやデッドロックが起きなければループを抜ける */
                    break;

                }
                catch (SqlCeException sqlEx)
                {
                    //リソースに対するロックされたアクセス
                    if (sqlEx.NativeError == 25035)
                    {
                        /* 共有ロックを確認して10回まではスリープしてリトライ */
                        if (Util.ShareLockAndThreadSleep(ref count, ref errorTime))
                        {
                            // Jumps back to rebuild the list and re-run the whole query while the
                            // sleep helper still allows more attempts.
                            continue;
                        }

                        /* メッセージでリトライしますか？ */
                        if (Util.RetryMessage()) continue;
                    }
                }
                // Reached for any SqlCeException other than the lock error, or when neither the
                // sleep retry nor the user asks to go on. The table reads happen before any Add,
                // so the method then returns an empty list. Exceptions of other types are not
                // caught and propagate.
                break;
            }


            return jyunkyoData;

        }


        /// <summary>
        /// Uses the same retry loop as GetKyokaJyunkyoMst, but reads KYOKA_JYUNKYO_DAT from the
        /// teacher context without a join. JYUNKYO_NAME is therefore left unset, and rows keep the
        /// order in which the table returns them.
        /// </summary>
        public List<JyunkyoData> GetKyokaJyunkyoData(TeacherDataContext dc, CurrentSettingValues setting)
        {
            int count = 0;
            int errorTime = 0;

            List<JyunkyoData> jyunkyoData = new List<JyunkyoData>();

            while (true)
            {
                jyunkyoData = new List<JyunkyoData>();
                try
                {

                    // The whole table is loaded before the loop, so a lock error surfaces here,
                    // before anything is added to the list.
                    List<KYOKA_JYUNKYO_DAT> kyokaJyunkyoDat = dc.KYOKA_JYUNKYO_DAT.ToList();
                    foreach (var item in kyokaJyunkyoDat.ToList())
                    {
                        JyunkyoData tJyunkyo = new JyunkyoData();
                        tJyunkyo.KYOKA_CD = item.KYOKA_CD;
                        tJyunkyo.JYUNKYO_CD = item.JYUNKYO_CD;
                        jyunkyoData.Add(tJyunkyo);
                    }

                    /* ここまでの処理でロックやデッドロックが起きなければループを抜ける */
                    break;

                }
                catch (SqlCeException sqlEx)
                {
                    //リソースに対するロックされたアクセス
                    if (sqlEx.NativeError == 25035)
                    {
                        /* 共有ロックを確認して10回まではスリープしてリトライ */
                        if (Util.ShareLockAndThreadSleep(ref count, ref errorTime))
                        {
                            continue;
                        }

                        /* メッセージでリトライしますか？ */
                        if (Util.RetryMessage()) continue;
                    }
                }
                break;
            }

            return jyunkyoData;
        }

        /// <summary>
        /// 担任教科のリストを作成する。
        /// </summary>
        /// <param name="isEmpty">先頭に空行を追加するか</param> 
        /// <returns>科目の格納リスト</returns>
        public List<KyokaData> GetTantoKyokaList(bool isEmpty = false)
        {
            // The optional first entry has KYOKA_CD -1 and an empty name, giving a blank choice
            // ahead of the entries from GetKyokaData, which keep their returned order.
            List<KyokaData> kyokaList = new List<KyokaData>();

            if (isEmpty)
            {
                kyokaList.Add(new KyokaData { KYOKA_CD = -1, KYOKA_NAME = "" });
            }

            foreach (KyokaData kyokaData in GetKyokaData())
            {
                kyokaList.Add(kyokaData);
            }
            return kyokaList;
        }

        /// <summary>
        /// 教科ごとの授業順序リストを取得
        /// </summary>
        /// <param name="getKyokaJyunkyoData"></param>
        /// <param name="kyokaCd">教科コード</param>
        /// <returns></returns>
        public List<JyunkyoData> GetJyunkyoListByKyoka(List<JyunkyoData> getKyokaJyunkyoData, int kyokaCd)
        {

            List<JyunkyoData> compData = new List<JyunkyoData>();
            try
            {
                // Any exception, such as a null input list, is swallowed, and an empty list is
                // returned.
                compData = getKyokaJyunkyoData.Where(q => q.KYOKA_CD == kyokaCd).ToList();
            }
            catch
            {
            }

            return compData;
        }

        /// <summary>
        /// 教科から順序コードを取得
        /// </summary>
        /// <param name="getKyokaJyunkyoData"></param>
        /// <param name="kyokaCd"></param>
        /// <returns></returns>
        public int GetJyunkyoCdByKyoka(List<JyunkyoData> getKyokaJyunkyoData, int kyokaCd)
        {

            int jyunkyoCd = 0;
            try
            {
                // Takes the first match in list order. For a list from GetKyokaJyunkyoMst, that is
                // the subject's entry with the lowest ORDERNO. The method returns 0 when the
                // subject has no entry or the lookup throws.
                JyunkyoData setData = getKyokaJyunkyoData.Where(q => q.KYOKA_CD == kyokaCd).FirstOrDefault();
                jyunkyoCd = setData != null ? setData.JYUNKYO_CD : jyunkyoCd;

            }
            catch
            {
            }

            return jyunkyoCd;
        }


        /// <summary>
        /// 設定情報を取得する。
        /// </summary>
        /// <returns></returns>
        public SyuanSettingData GetSettingData(TeacherDataContext dc, CurrentSettingValues setting)
        {
            // Any key that is missing or has an empty value leaves the corresponding property at
            // the default that SyuanSettingData sets.
            SyuanSettingData syuanSettingData = new SyuanSettingData();

            try
            {

                // The configuration is read through ConfigInfoLogic rather than the dc parameter,
                // so this method does not query through the context it is given.
                List<ConfigInfo> configInfo = ConfiInfoLogic.GetConfigInfoList();

                if (configInfo.Count > 0)
                {

                    foreach (var item in configInfo.ToList())
                    {
                        if (item.KEY_NAME == "SYUAN_MODE")
                        {
                            // int.Parse throws on a non-numeric value. That exception is wrapped
                            // into the ApplicationException below, so one bad key stops the whole
                            // read.
                            if (!string.IsNullOrEmpty(item.KEY_VALUE)) syuanSettingData.SYUAN_MODE = int.Parse(item.KEY_VALUE);
                        }
                        else if (item.KEY_NAME == "IS_OBIJIKAN")
                        {
                            if (!string.IsNullOrEmpty(item.KEY_VALUE)) syuanSettingData.IS_OBIJIKAN = int.Parse(item.KEY_VALUE);
                        }
                        else if (item.KEY_NAME == "TEACHER_NAME")
                        {
                            if (!string.IsNullOrEmpty(item.KEY_VALUE)) syuanSettingData.TEACHER_NAME = item.KEY_VALUE;
                        }
                        else if (item.KEY_NAME == "CLASS_NAME")
                        {
                            if (!string.IsNullOrEmpty(item.KEY_VALUE)) syuanSettingData.CLASS_NAME = item.KEY_VALUE;
                        }
                        else if (item.KEY_NAME == "GAKUNEN_CD")
                        {
                            if (!string.IsNullOrEmpty(item.KEY_VALUE)) syuanSettingData.GAKUNEN_CD = int.Parse(item.KEY_VALUE);
                        }
                        else if (item.KEY_NAME == "GAKKISEI_CD")
                        {
                            if (!string.IsNullOrEmpty(item.KEY_VALUE)) syuanSettingData.GAKKISEI_CD = int.Parse(item.KEY_VALUE);
                        }
                        else if (item.KEY_NAME == "SENKA_KYOKA_CD")
                        {
                            if (!string.IsNullOrEmpty(item.KEY_VALUE))
                            {
                                //カンマ区切り
                                string[] arr = item.KEY_VALUE.Split(',');
                                //上記で分割された文字列を数値に変換
                                syuanSettingData.SENKA_KYOKA_LIST_CD = arr.ToList().ConvertAll(int.Parse);
                            }
                            else
                            {
                                // An empty value falls back to a single code of 1. If the key is
                                // absent, the property keeps its default.
                                syuanSettingData.SENKA_KYOKA_LIST_CD = new List<int> { 1 };

                            }
                        }
                        else if (item.KEY_NAME == "OBIJIKAN_ORDERNO")
                        {
                            if (!string.IsNullOrEmpty(item.KEY_VALUE)) syuanSettingData.OBIJIKAN_ORDERNO = int.Parse(item.KEY_VALUE);
                        }
                    }//foreach
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, so the caller can see which
                // parse or read failed.
                throw new ApplicationException("週案設定情報の取得処理に失敗しました。", ex);
            }

            return syuanSettingData;
        }


        /// <summary>
        /// 設定情報を取得する。
        /// </summary>
        /// <returns></returns>
        public DataTable GetGakkoSetteingData(TeacherDataContext dc, ref int gakkisei)
        {
            // The table always has the two columns, but its single row is added only when the
            // configuration list is not empty. The ref gakkisei value is written only when
            // GAKKO_GAKKISEI_CD has a value.
            DataTable dt = new DataTable();

            try
            {
                List<ConfigInfo> configInfo = ConfiInfoLogic.GetConfigInfoList();

                dt.Columns.Add("GAKKO_NAME", typeof(string));
                dt.Columns.Add("GAKKO_GAKKISEI_CD", typeof(int));
                DataRow dr = dt.NewRow();

                if (configInfo.Count > 0)
                {

                    foreach (var item in configInfo.ToList())
                    {
                        if (item.KEY_NAME == "GAKKO_NAME")
                        {
                            if (!string.IsNullOrEmpty(item.KEY_VALUE)) dr["GAKKO_NAME"] = item.KEY_VALUE;
                        }
                        else if (item.KEY_NAME == "GAKKO_GAKKISEI_CD")
                        {
                            if (!string.IsNullOrEmpty(item.KEY_VALUE))
                            {
                                // The string is stored in an int column, and the DataTable
                                // converts it when the value is set. A non-numeric value throws
                                // and ends up wrapped by the catch below.
                                dr["GAKKO_GAKKISEI_CD"] = item.KEY_VALUE;
                                gakkisei = Convert.ToInt32(item.KEY_VALUE);
                            }
                        }
                    }//foreach

                    // The row is added after all entries are scanned, so any key that is missing
                    // stays DBNull in it.
                    dt.Rows.Add(dr);

                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("設定情報の取得処理に失敗しました。", ex);
            }

            return dt;
        }


        /// <summary>
        /// 帯時間が登録済みかをチェックする
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool IsRegistedObijikanData(TeacherDataContext dc, CurrentSettingValues setting)
        {
            // If the count query throws, count stays 0 and the method reports that nothing is
            // registered.
            int count = 0;
            try
            {
                /* 週案DATに時限コードが8になるレコードが存在すれば帯時間は登録済みである */
                count = dc.SYUAN_DAT.Count(q => q.JIGEN_CD == 8);
            }
            catch
            {
            }

            return count > 0;
        }

        #endregion

        #region 更新

        /// <summary>
        /// 設定情報を更新する。
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="syuanSettingData"></param>
        /// <returns></returns>
        public bool SetSettingData(TeacherDataContext dc, SyuanSettingData syuanSettingData)
        {
            // Only existing CONFIG_INFO rows with TYPE 0 are edited, and no row is inserted for a
            // key that is missing. The new values are saved only when the caller submits the
            // context.
            bool ret = true;

            try
            {
                List<CONFIG_INFO> configInfo = dc.CONFIG_INFO.Where(q => q.TYPE == 0).ToList();

                foreach (var item in configInfo.ToList())
                {
                    if (item.KEY_NAME == "SYUAN_MODE")
                    {
                        // SYUAN_MODE, IS_OBIJIKAN, OBIJIKAN_ORDERNO, GAKUNEN_CD and GAKKISEI_CD
                        // are stored as text, which GetSettingData parses back with int.Parse.
                        item.KEY_VALUE = syuanSettingData.SYUAN_MODE.ToNullOrString(false);
                    }
                    else if (item.KEY_NAME == "IS_OBIJIKAN")
                    {
                        item.KEY_VALUE = syuanSettingData.IS_OBIJIKAN.ToNullOrString(false);
                    }
                    else if (item.KEY_NAME == "OBIJIKAN_ORDERNO")
                    {
                        item.KEY_VALUE = syuanSettingData.OBIJIKAN_ORDERNO.ToNullOrString(false);
                    }
                    else if (item.KEY_NAME == "TEACHER_NAME")
                    {
                        item.KEY_VALUE = syuanSettingData.TEACHER_NAME;
                    }
                    else if (item.KEY_NAME == "CLASS_NAME")
                    {
                        item.KEY_VALUE = syuanSettingData.CLASS_NAME;
                    }
                    else if (item.KEY_NAME == "GAKUNEN_CD")
                    {
                        item.KEY_VALUE = syuanSettingData.GAKUNEN_CD.ToNullOrString(false);
                    }
                    else if (item.KEY_NAME == "GAKKISEI_CD")
                    {
                        item.KEY_VALUE = syuanSettingData.GAKKISEI_CD.ToNullOrString(false);
                    }
                    else if (item.KEY_NAME == "SENKA_KYOKA_CD" && syuanSettingData.SYUAN_MODE == 2)
                    {
                        //カンマ区切りの文字列に変換                                        
                        item.KEY_VALUE = string.Join(",", syuanSettingData.SENKA_KYOKA_LIST_CD.ConvertAll<string>(x => x.ToString()).ToArray());
                    }
                    else if (item.KEY_NAME == "INIT_FLAG")
                    {
                        // Every successful pass over the rows marks INIT_FLAG as "1", whatever the
                        // other values are.
                        item.KEY_VALUE = "1";
                    }
                }//foreach

            }
            catch
            {
                // Returns false, but any values already assigned before the exception stay changed
                // on the tracked entities and would be saved by a later submit.
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// 学期設定情報更新処理を行う。
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="gakkiStEdList"></param>
        /// <param name="setting"></param>
        public void SetGakkiSettingData(TeacherDataContext dc,List<GakkiStartEndData> gakkiStEdList, CurrentSettingValues setting)
        {
            // Existing rows are loaded once, so each incoming GAKKI_CD either updates its row in
            // place or queues a new row. Exceptions are not caught here.
            List<GAKKI_SETTING_DAT> gakkiSettingList = dc.GAKKI_SETTING_DAT.ToList();

            foreach (var gakkiStEd in gakkiStEdList)
            {
                // Rows queued by InsertOnSubmit are not in gakkiSettingList. If a GAKKI_CD that
                // has no stored row appears twice in the input, it is queued for insert twice.
                GAKKI_SETTING_DAT tmpData = gakkiSettingList.Where(q => q.GAKKI_CD == gakkiStEd.GAKKI_CD).FirstOrDefault();

                if (tmpData != null)
                {
                    tmpData.START_DATE = gakkiStEd.START_DATE;
                    tmpData.END_DATE = gakkiStEd.END_DATE;

                }
                else
                {
                    GAKKI_SETTING_DAT newData = new GAKKI_SETTING_DAT();
                    newData.GAKKI_CD = gakkiStEd.GAKKI_CD;
                    newData.START_DATE = gakkiStEd.START_DATE;
                    newData.END_DATE = gakkiStEd.END_DATE;
                    dc.GAKKI_SETTING_DAT.InsertOnSubmit(newData);

                }
            }
        }


        /// <summary>
        /// 教科ごとの順序設定情報更新処理を行う。
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="jyunkyoData"></param>
        /// <param name="setting"></param>
        public void SetJyunkyoSettingData(TeacherDataContext dc, List<JyunkyoData> jyunkyoData, CurrentSettingValues setting)
        {           
            // Every existing row is queued for deletion and the input list is queued for
            // insertion, so after submitting, the table holds exactly the given pairs. An empty
            // input leaves the table empty.
            List<KYOKA_JYUNKYO_DAT> kyokaJyunkyoDat = dc.KYOKA_JYUNKYO_DAT.ToList();

            //全て削除して再度作成する
            if (kyokaJyunkyoDat.Count > 0)
            {
                // The deletes and inserts are both pending until the caller calls SubmitChanges,
                // so a failed submit leaves the stored rows unchanged.
                dc.KYOKA_JYUNKYO_DAT.DeleteAllOnSubmit(kyokaJyunkyoDat);
            }

            foreach (var item in jyunkyoData.ToList())
            {
                KYOKA_JYUNKYO_DAT newData = new KYOKA_JYUNKYO_DAT();
                newData.KYOKA_CD = item.KYOKA_CD;
                newData.JYUNKYO_CD = item.JYUNKYO_CD;

                dc.KYOKA_JYUNKYO_DAT.InsertOnSubmit(newData);
            }
        }
        #endregion

    }
}
