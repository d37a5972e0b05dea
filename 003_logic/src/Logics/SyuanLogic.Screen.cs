/*
 * Weekly-plan screen logic that writes edited hour counts back to JISUU_DAT, shows or hides the
 * actual-result grid columns, fills the planned subject columns from timetable rows, and copies
 * planned values into actual ones. Grid rows are read and written through GetPropertyValue and
 * SetPropertyValue with names built from a prefix and a day number 1 to 7, such as
 * "YOTEI_KYOKA_CD_1_3". SetSyuanOfJisuu only changes or queues entities on the passed data
 * context, so nothing is stored until the caller submits that context. The other methods edit the
 * passed grid rows directly and return nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalteVo.Logic.Extensions;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;

using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using jalteVo.Data;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 週案画面のロジックを提供します。
    /// </summary>
    public partial class SyuanLogic : SyuanBaseLogic
    {
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>
        /// 時数マスタに編集結果を反映します。
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="gridDataOfjisuu"></param>
        /// <param name="setting"></param>
        public bool SetSyuanOfJisuu(
                TeacherDataContext dc,
                List<JisuuDataEachOfKyoka> gridDataOfjisuu,
                CurrentSettingValues setting)
        {
            // Stays false only when something in the try throws. Entities already changed or
            // queued on dc before the failure stay that way.
            bool IsSuccess = false;

            try
            {
                // For GakkiCd 9 the method reports success without reading the grid or touching
                // JISUU_DAT.
                if (setting.GakkiCd == 9) return true;

                // Only the grid row with ORDER_NO 6 is written. If no such row exists, nothing
                // changes and the method still returns true.
                JisuuDataEachOfKyoka syuanJisuuData = gridDataOfjisuu.FirstOrDefault(q => q.ORDER_NO == 6);

                if (syuanJisuuData != null)
                {
                    // Subject codes 1 to 40 map to the properties KYOKA_JISUU_1 to KYOKA_JISUU_40,
                    // one JISUU_DAT row per code.
                    for (int kyokaCd = 1; kyokaCd <= 40; kyokaCd++)
                    {
                        var kyokaCdStr = kyokaCd.ToString();

                        short? jisuuData = null;
                        // The value is converted through its string form. "5" gives 5, while text
                        // that is not a number or lies outside -32768 to 32767 throws and ends up
                        // as null, just like a missing value.
                        try
                        {
                            if (syuanJisuuData.GetPropertyValue("KYOKA_JISUU_" + kyokaCd.ToString()) != null)
                            {
                                jisuuData = Convert.ToInt16(syuanJisuuData.GetPropertyValue("KYOKA_JISUU_" + kyokaCd.ToString()).ToString());
                            }
                        }
                        catch { jisuuData = null; }


                        // 現在の科目を取得
                        var entitie = dc.JISUU_DAT
                            .FirstOrDefault(q => q.GAKUNEN_CD == setting.GakunenCd
                            && q.GAKKI_CD == setting.GakkiCd
                            && q.TUKI_CD == setting.TukiCd
                            && q.KYOKA_CD == kyokaCd);


                        // The key is grade, term, month and subject code. A matching row is
                        // updated in place; otherwise a new row with the same key is queued with
                        // InsertOnSubmit.
                        if (entitie != null)
                        {
                            // Written even when null, so an empty or unreadable grid cell clears
                            // the stored count.
                            entitie.JISUU = jisuuData;
                        }
                        else
                        {
                            var newEntity  = new JISUU_DAT();
                            newEntity.GAKUNEN_CD = setting.GakunenCd;
                            newEntity.GAKKI_CD = setting.GakkiCd;
                            newEntity.TUKI_CD = setting.TukiCd;
                            newEntity.KYOKA_CD = kyokaCd;
                            newEntity.JISUU = jisuuData;
                            dc.JISUU_DAT.InsertOnSubmit(newEntity);
                        }
                    }
                }
                // Reached only after all 40 subject codes have been processed.
                IsSuccess = true;
            }
            catch(Exception)
            {
            }
            return IsSuccess;
        }

        /// <summary>
        /// 授業データをセットします。
        /// </summary>
        /// <param name="quatetoCache"></param>
        /// <param name="jikanwariNo"></param>
        /// <param name="TopSyuanDataList"></param>
        public void SetJikanwariData(
                QuatetoCache quatetoCache,
                int jikanwariNo,
                ref List<TopSyuanData> TopSyuanDataList
            )
        {
        }

        /// <summary>
        /// Gridの表示状態を切り替えます。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="isVisible"></param>
        public void DispJissekiVisibleOrHidden(UltraGrid grid, bool isVisible)
        {
            // Column settings are shared by every row, so the same change is repeated once per
            // row. If the grid has no rows, no column is changed at all.
            foreach (UltraGridRow row in grid.Rows)
            {
                foreach (UltraGridCell cell in row.Cells)
                {
                    // Matches by key prefix, so every numbered variant of the actual-result name,
                    // subject and content columns is switched together.
                    if (cell.Column.Key.StartsWith("JISSEKI_NAME")
                        || cell.Column.Key.StartsWith("JISSEKI_KYOKA_CD")
                        || cell.Column.Key.StartsWith("JISSEKI_NAIYO")
                        )
                    {
                        if (isVisible)
                        {
                            // Shown columns are also offered in the column chooser; hidden ones
                            // are removed from it, so the user cannot bring them back from there.
                            cell.Column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                            cell.Column.Hidden = false;
                        }
                        else
                        {
                            cell.Column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                            cell.Column.Hidden = true;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 時間割のデータを予定欄に設定する。
        /// </summary>
        /// <param name="jikanwariData"></param>
        /// <param name="gridDataOfSyuan"></param>
        /// <param name="setting"></param>
        public void PastDataOfJikanwari(
            List<JIKANWARI_DAT> jikanwariData, 
            ref List<GridDataOfSyuan> gridDataOfSyuan,
            CurrentSettingValues setting)
        {
            // An exception stops the fill partway through and is swallowed, so rows handled before
            // it keep their new values.
            try
            {
                // 除外対象の曜日を取得
                var invalidNoOfWeek = setting.InvalidNoOfWeek.ToList();

                // Each grid row is one period (JIGEN_CD), and each day 1 to 7 is matched against
                // JIKANWARI_DAT.YOUBI. Days listed in InvalidNoOfWeek and days flagged as holidays
                // keep their existing planned values.
                foreach (var syuanData in gridDataOfSyuan.ToList())
                {
                    var jigenCd = syuanData.JIGEN_CD;

                    // 週案マスタの情報を編集
                    for (var i = 1; i <= 7; i++)
                    {
                        var isInvalid = invalidNoOfWeek.Contains(i);

                        if (!isInvalid)
                        {
                            // 各曜日
                            var ki = i.ToString();

                            // 休日でなければ時間割の授業を取得
                            if (syuanData.GetPropertyValue("KYUJITU_FLG_" + ki) == null
                                || (bool)syuanData.GetPropertyValue("KYUJITU_FLG_" + ki) == false)
                            {
                                // If several timetable rows share the period and day, only the
                                // first is used.
                                var jisseki = jikanwariData.FirstOrDefault(q => q.JIGEN == jigenCd && q.YOUBI == i);

                                if (jisseki != null)
                                {
                                    // The timetable subject goes into slot 1, and slots 2 and 3
                                    // are cleared so that no earlier extra subjects remain.
                                    syuanData.SetPropertyValue("YOTEI_KYOKA_CD_1_" + ki, jisseki.KYOKA_CD);
                                    syuanData.SetPropertyValue("YOTEI_KYOKA_CD_2_" + ki, null);
                                    syuanData.SetPropertyValue("YOTEI_KYOKA_CD_3_" + ki, null);
                                }
                                else
                                {
                                    // Without a timetable entry, the planned cell becomes empty
                                    // for all three slots.
                                    syuanData.SetPropertyValue("YOTEI_KYOKA_CD_1_" + ki, null);
                                    syuanData.SetPropertyValue("YOTEI_KYOKA_CD_2_" + ki, null);
                                    syuanData.SetPropertyValue("YOTEI_KYOKA_CD_3_" + ki, null);
                                }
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
        /// 予定欄に入力されている情報を実績欄へコピーします。
        /// </summary>
        /// <param name="gridDataOfSyuan"></param>
        /// <param name="setting"></param>
        public void CopyYoteiToJisseki(
            ref List<GridDataOfSyuan> gridDataOfSyuan,
                CurrentSettingValues setting)
        {

            // Unlike PastDataOfJikanwari, all seven days are copied with no holiday or
            // excluded-day check, and any exception is swallowed.
            try
            {
                foreach (var syuanData in gridDataOfSyuan.ToList())
                {
                    var jigenCd = syuanData.JIGEN_CD; ;

                    // 週案マスタの情報を編集
                    for (var i = 1; i <= 7; i++)
                    {
                        // 各曜日
                        var ki = i.ToString();

                        // 実績に現在の予定科目のデータを表示する
                        syuanData.SetPropertyValue("JISSEKI_KYOKA_CD_1_" + ki, syuanData.GetPropertyValue("YOTEI_KYOKA_CD_1_" + ki));
                        // Values are copied as they are, including null, so an empty planned slot
                        // clears the matching actual slot.
                        syuanData.SetPropertyValue("JISSEKI_KYOKA_CD_2_" + ki, syuanData.GetPropertyValue("YOTEI_KYOKA_CD_2_" + ki));
                        syuanData.SetPropertyValue("JISSEKI_KYOKA_CD_3_" + ki, syuanData.GetPropertyValue("YOTEI_KYOKA_CD_3_" + ki));

                        syuanData.SetPropertyValue("JISSEKI_KYOKA_CD_3_" + ki, syuanData.GetPropertyValue("YOTEI_KYOKA_CD_3_" + ki));
                        // Content text follows the subjects, so the actual side mirrors the plan
                        // for that day.
                        syuanData.SetPropertyValue("JISSEKI_NAIYO_" + ki, syuanData.GetPropertyValue("YOTEI_NAIYO_" + ki));
                    }
                }
            }catch
            {

            }
        }
    }
}
