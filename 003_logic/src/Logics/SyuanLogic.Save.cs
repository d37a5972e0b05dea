/*
 * Stages weekly-plan edits in a LINQ to SQL TeacherDataContext, or in an XElement, from grid
 * objects that hold one value per weekday. Each grid value is read by name through
 * GetPropertyValue, using a day number from 1 to 7 as the suffix. Days listed in
 * setting.InvalidNoOfWeek are left out of the database writes. Changes are only queued with
 * InsertOnSubmit or DeleteAllOnSubmit, and nothing here calls SubmitChanges, so the caller must
 * submit. Most methods catch any exception and report it as a false return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalteVo.Data.TeacherEntities;
using jalteVo.Data.Entities;
using jalteVo.Logic.Extensions;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Data.Linq;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 週案のビジネスロジック
    /// </summary>
    public partial class SyuanLogic : SyuanBaseLogic
    {
        /// <summary>
        /// 週案データ(実績／予定)をテーブルに登録
        /// </summary>
        /// <param name="gridDataOfSyuan">週案グリッドのデータ</param>
        /// <returns>処理結果</returns>
        /// <remarks>テーブルに更新処理は呼び出し元で行うこと</remarks>
        public bool SetSyuanData(TeacherDataContext dc, List<GridDataOfSyuan> gridDataOfSyuan, CurrentSettingValues setting)
        {
            //実績予定(1:予定/2:実績)
            const int YOTEI = 1;
            // Every date and period pair gets two SYUAN_DAT records, told apart by
            // YOTEI_OR_JISSEKI_CD: 1 holds the planned values and 2 holds the actual ones.
            const int JISSEKI = 2;
            bool isResult = true;

            #region
            //週案データを登録
            try
            {
                // Each grid row stands for one period (JIGEN_CD). A row with every day valid
                // yields 14 upserts, 7 days times 2 record kinds. An empty list queues nothing and
                // returns true.
                foreach (var syuanData in gridDataOfSyuan.ToList())
                {
                    var noInputList = setting.InvalidNoOfWeek.ToList();

                    //次の曜日データを取得
                    for (int noOfWeek = 1; noOfWeek <= 7; noOfWeek++)
                    {
                        //データ取得日を取得
                        DateTime curDate;
                        // If the day number is in InvalidNoOfWeek, the whole day is skipped: no
                        // record is read, updated or created for it.
                        var res = noInputList.Contains(noOfWeek);
                        if (!res)
                        {
                            var nwd = noOfWeek.ToString();
                            // The names are built from the day number, so day 3 reads
                            // "SYUAN_DATE_3", "YOTEI_NAIYO_3", "JISSEKI_KYOKA_CD_1_3" and so on.
                            // If the value is not a DateTime, the cast throws, the method returns
                            // false, and anything already queued stays pending in dc.
                            curDate = (DateTime)syuanData.GetPropertyValue("SYUAN_DATE_" + nwd);

                            //週案データ―の検索
                            SYUAN_DAT s_ret = dc.SYUAN_DAT.FirstOrDefault(
                                q => q.SYUAN_DATE == curDate &&
                                q.JIGEN_CD == syuanData.JIGEN_CD &&
                                q.YOTEI_OR_JISSEKI_CD == YOTEI);
                            //情報設定
                            if (s_ret != null)
                            {
                                // Unboxing the object to int? turns null into null and throws
                                // InvalidCastException for a boxed value of any type other than
                                // int.
                                s_ret.NAIYO = (res) ? null
                                    : syuanData.GetPropertyValue("YOTEI_NAIYO_" + nwd).ToNullOrString();
                                s_ret.KYOKA_CD_1 = (res) ? (int?)null
                                    : (int?)syuanData.GetPropertyValue("YOTEI_KYOKA_CD_1_" + nwd);
                                s_ret.KYOKA_CD_2 = (res) ? (int?)null
                                    : (int?)syuanData.GetPropertyValue("YOTEI_KYOKA_CD_2_" + nwd);
                                s_ret.KYOKA_CD_3 = (res) ? (int?)null
                                    : (int?)syuanData.GetPropertyValue("YOTEI_KYOKA_CD_3_" + nwd);
                                // The planned and actual records both take their holiday flag from
                                // the same "KYUJITU_FLG_n" property.
                                s_ret.KYUJITU_FLG = (bool)syuanData.GetPropertyValue("KYUJITU_FLG_" + nwd);
                            }
                            else
                            {
                                SYUAN_DAT s_ins = new SYUAN_DAT();
                                s_ins.SYUAN_DATE = curDate;
                                s_ins.JIGEN_CD = syuanData.JIGEN_CD;
                                s_ins.YOTEI_OR_JISSEKI_CD = YOTEI;
                                s_ins.NAIYO = (res) ? null
                                    : syuanData.GetPropertyValue("YOTEI_NAIYO_" + nwd).ToNullOrString();
                                s_ins.KYOKA_CD_1 = (res) ? (int?)null
                                    : (int?)syuanData.GetPropertyValue("YOTEI_KYOKA_CD_1_" + nwd);
                                s_ins.KYOKA_CD_2 = (res) ? (int?)null
                                    : (int?)syuanData.GetPropertyValue("YOTEI_KYOKA_CD_2_" + nwd);
                                s_ins.KYOKA_CD_3 = (res) ? (int?)null
                                    : (int?)syuanData.GetPropertyValue("YOTEI_KYOKA_CD_3_" + nwd);
                                s_ins.KYUJITU_FLG = (bool)syuanData.GetPropertyValue("KYUJITU_FLG_" + nwd);
                                // The FirstOrDefault lookups query the database, and rows queued
                                // with InsertOnSubmit don't show up there until they are
                                // submitted. So if two grid rows share a JIGEN_CD on a date that
                                // is not yet stored, two inserts are queued for that date and
                                // period.
                                dc.SYUAN_DAT.InsertOnSubmit(s_ins);
                            }
                            //週案データ―の検索
                            SYUAN_DAT j_ret = dc.SYUAN_DAT.FirstOrDefault(
                                q => q.SYUAN_DATE == curDate &&
                                q.JIGEN_CD == syuanData.JIGEN_CD &&
                                q.YOTEI_OR_JISSEKI_CD == JISSEKI);
                            //情報設定
                            if (j_ret != null)
                            {
                                // This is the same upsert as the planned record above, but it uses
                                // code 2 and the "JISSEKI_" properties.
                                j_ret.NAIYO = (res) ? null
                                    : syuanData.GetPropertyValue("JISSEKI_NAIYO_" + nwd).ToNullOrString();
                                j_ret.KYOKA_CD_1 = (res) ? null
                                    : (int?)syuanData.GetPropertyValue("JISSEKI_KYOKA_CD_1_" + nwd);
                                j_ret.KYOKA_CD_2 = (res) ? null
                                    : (int?)syuanData.GetPropertyValue("JISSEKI_KYOKA_CD_2_" + nwd);
                                j_ret.KYOKA_CD_3 = (res) ? null
                                    : (int?)syuanData.GetPropertyValue("JISSEKI_KYOKA_CD_3_" + nwd);
                                j_ret.KYUJITU_FLG = (bool)syuanData.GetPropertyValue("KYUJITU_FLG_" + nwd);
                            }
                            else
                            {
                                SYUAN_DAT j_ins = new SYUAN_DAT();
                                j_ins.SYUAN_DATE = curDate;
                                j_ins.JIGEN_CD = syuanData.JIGEN_CD;
                                j_ins.YOTEI_OR_JISSEKI_CD = JISSEKI;
                                j_ins.NAIYO = (res) ? null
                                    : syuanData.GetPropertyValue("JISSEKI_NAIYO_" + nwd).ToNullOrString();
                                j_ins.KYOKA_CD_1 = (res) ? null
                                    : (int?)syuanData.GetPropertyValue("JISSEKI_KYOKA_CD_1_" + nwd);
                                j_ins.KYOKA_CD_2 = (res) ? null
                                    : (int?)syuanData.GetPropertyValue("JISSEKI_KYOKA_CD_2_" + nwd);
                                j_ins.KYOKA_CD_3 = (res) ? null
                                    : (int?)syuanData.GetPropertyValue("JISSEKI_KYOKA_CD_3_" + nwd);
                                j_ins.KYUJITU_FLG = (bool)syuanData.GetPropertyValue("KYUJITU_FLG_" + nwd);
                                dc.SYUAN_DAT.InsertOnSubmit(j_ins);
                            }
                        }
                    }
                }

            }
            catch (Exception ex) { isResult = false; }
            #endregion

            // The result is true unless some exception was caught. A false result does not undo
            // the changes already queued in dc.
            return isResult;
        }

        /// <summary>
        /// Replaces the week's notes: it queues deletion of every NOTE_DAT row with NENDO =
        /// setting.Nendo, SYU_OR_TUKI = 1 and SYU_NO = setting.SyuNo, then queues one insert for
        /// each item in noteData.
        /// </summary>
        public bool SetSyuanOfNote(TeacherDataContext dc, List<NoteData> noteData, CurrentSettingValues setting)
        {
            bool isResult = true;
            
            try
            {
                // ToList runs the query now, so the list handed to DeleteAllOnSubmit is a fixed
                // set of rows.
                var noteDats = dc.NOTE_DAT.Where(q =>
                    q.NENDO == setting.Nendo &&
                    q.SYU_OR_TUKI == 1 &&
                    q.SYU_NO == setting.SyuNo
                ).ToList();

                if (noteDats.Count > 0) dc.NOTE_DAT.DeleteAllOnSubmit(noteDats);
                
                // If noteData is empty, the week's notes are only deleted.
                foreach (var data in noteData.ToList())
                {
                    NOTE_DAT nt_ins = new NOTE_DAT();
                    nt_ins.NENDO = setting.Nendo;
                    nt_ins.SYU_OR_TUKI = 1;
                    // SYU_NO comes from each item, not from setting.SyuNo. Only items whose SYU_NO
                    // equals setting.SyuNo fall inside the set that a later call deletes.
                    nt_ins.SYU_NO = data.SYU_NO;
                    nt_ins.NAIYO = data.NAIYO;
                    dc.NOTE_DAT.InsertOnSubmit(nt_ins);
                }

            }
            catch (Exception ex)
            {
                // Returns false on any exception. Deletions queued before the failure stay
                // pending.
                isResult = false;
            }

            return isResult;

        }

        /// <summary>
        /// 週案初期表示
        /// </summary>
        public void SetInitSyuanData(TeacherDataContext dc)
        {
            // Queues deletion of every row in SYUAN_DAT, JISUU_DAT, KYOKA_SYUAN_DAT and NOTE_DAT,
            // across all dates and years. Exceptions are swallowed, and nothing tells the caller
            // whether it worked.
            try
            {
                //週案データ取得
                List<SYUAN_DAT> s_ret = dc.SYUAN_DAT.ToList();
                // Each table is read in full into memory before its rows are marked for deletion.
                dc.SYUAN_DAT.DeleteAllOnSubmit(s_ret);

                //時限数取得
                List<JISUU_DAT> j_ret = dc.JISUU_DAT.ToList();
                dc.JISUU_DAT.DeleteAllOnSubmit(j_ret);

                //教科週案データ取得
                List<KYOKA_SYUAN_DAT> k_ret = dc.KYOKA_SYUAN_DAT.ToList();
                dc.KYOKA_SYUAN_DAT.DeleteAllOnSubmit(k_ret);


                List<NOTE_DAT> nt_ret = dc.NOTE_DAT.ToList();
                dc.NOTE_DAT.DeleteAllOnSubmit(nt_ret);
            }
            catch
            {
            }
        }

        public void SetRemoveObijikanOfSyuanData(TeacherDataContext dc)
        {
            // Removes the period-8 rows for every date, for both the planned and the actual
            // records.
            List<SYUAN_DAT> s_ret = dc.SYUAN_DAT.Where(q => q.JIGEN_CD == 8).ToList();
            dc.SYUAN_DAT.DeleteAllOnSubmit(s_ret);
        }


        /// <summary>
        /// Does in XML what SetSyuanOfYotei does in the database. For each of days 1 to 7 it
        /// removes the UserData children whose YOTEI_DAT date matches, then appends one new
        /// element. Unlike the database version, invalid days are still written, with an empty
        /// NAIYO.
        /// </summary>
        public bool SetSyuanOfYoteiXML(XElement xelm, GridDataOfYotei gridDataOfYotei, CurrentSettingValues setting)
        {
            // Starts as false and becomes true only when the try block ends normally. A null xelm
            // also gives true, with nothing changed.
            bool isResult = false;

            try
            {
                if (xelm != null)
                {
                    var noInputList = setting.InvalidNoOfWeek.ToList();

                    //次の曜日データを取得
                    for (int noOfWeek = 1; noOfWeek <= 7; noOfWeek++)
                    {
                        var res = noInputList.Contains(noOfWeek);
                        var nwd = noOfWeek.ToString();
                        // The stored date is written with DateTime.ToString() and read back with
                        // DateTime.Parse, both in the current culture. If an existing UserData
                        // element has no YOTEI_DAT attribute, or a value that can't be parsed, an
                        // exception is thrown and the method returns false.
                        DateTime yoteiDate = (DateTime)gridDataOfYotei.GetPropertyValue("YOTEI_DATE_" + nwd);

                        //同じ日付の既存データを削除
                        xelm.Elements("UserData")
                            .Where(q => DateTime.Parse(q.Attribute("YOTEI_DAT").Value) == yoteiDate)
                            .Remove();

                        //まずは新しいやつを作る
                        XElement newElm =
                        new XElement("UserData",
                            new XAttribute("YOTEI_DAT", yoteiDate.ToString()),
                            new XAttribute("NAIYO", (res) ? "" : gridDataOfYotei.GetPropertyValue("NAIYO_" + nwd).ToNullOrString(true)),
                            new XAttribute("KYUJITU_FLG", ((bool)gridDataOfYotei.GetPropertyValue("KYUJITU_FLG_" + nwd)) ? "1" : "0")
                        );

                        // The new element goes at the end of xelm, so after a call the week's
                        // seven elements follow the old ones in day order. KYUJITU_FLG is written
                        // as "1" or "0".
                        xelm.Add(newElm);
                    }
                }
                isResult = true;
            }
            catch (Exception ex)
            {
                // The message is kept only in a local, so the caller sees nothing but false.
                string msg = ex.Message;
            }
            return isResult;

        }

        /// <summary>
        /// Upserts one YOTEI_DAT row for each valid day, keyed on the date alone, with NAIYO and
        /// KYUJITU_FLG read from "NAIYO_n" and "KYUJITU_FLG_n".
        /// </summary>
        public bool SetSyuanOfYotei(TeacherDataContext dc, GridDataOfYotei gridDataOfYotei, CurrentSettingValues setting)
        {
            bool isResult = true;

            try
            {
                var noInputList = setting.InvalidNoOfWeek.ToList();

                //次の曜日データを取得
                for (int noOfWeek = 1; noOfWeek <= 7; noOfWeek++)
                {
                    //データ取得日を取得
                    DateTime yoteiDate;
                    var res = noInputList.Contains(noOfWeek);
                    if (!res)
                    {
                        var nwd = noOfWeek.ToString();
                        yoteiDate = (DateTime)gridDataOfYotei.GetPropertyValue("YOTEI_DATE_" + nwd);

                        //予定データの検索
                        YOTEI_DAT y_ret = dc.YOTEI_DAT.FirstOrDefault(q => q.YOTEI_DATE == yoteiDate);

                        //情報設定
                        if (y_ret != null)
                        {
                            // An existing row for that date is overwritten in place, so editing
                            // the same week again updates the row instead of adding another.
                            y_ret.NAIYO = (res) ? null : gridDataOfYotei.GetPropertyValue("NAIYO_" + nwd).ToNullOrString();
                            y_ret.KYUJITU_FLG = (bool)gridDataOfYotei.GetPropertyValue("KYUJITU_FLG_" + nwd);
                        }
                        else
                        {
                            // If no row exists for the date, a new one is queued. As with
                            // SYUAN_DAT, the lookup can't see a row that is queued but not yet
                            // submitted.
                            YOTEI_DAT y_ins = new YOTEI_DAT();
                            y_ins.YOTEI_DATE = yoteiDate;
                            y_ins.NAIYO = (res) ? null : gridDataOfYotei.GetPropertyValue("NAIYO_" + nwd).ToNullOrString();
                            y_ins.KYUJITU_FLG = (bool)gridDataOfYotei.GetPropertyValue("KYUJITU_FLG_" + nwd);
                            dc.YOTEI_DAT.InsertOnSubmit(y_ins);
                        }
                    }
                }

            }
            catch
            {
                // Any exception, such as a failed DateTime or bool cast, makes the result false.
                // Inserts already queued stay pending in dc.
                isResult = false;
            }
            return isResult;


        }
    }
}
