/*
 * Builds the data for printing a weekly timetable for pupils and lists the report templates
 * available for it. Templates are found as RPX files on disk. Start and end times are passed in
 * through SetStartEndTimeData and kept in a field until GetPrintOfJikanwariData uses them. That
 * method builds a table with one row per period and a group of columns for each of the seven days.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using jalteVo.Data.Entities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 児童用時間割印刷のロジック
    /// </summary>
    public class SyuanPrintOfJikanwariLogic : BaseLogic
    {
        /// <summary>
        /// 時限ごとの開始終了時刻
        /// </summary>
        private List<StartEndTimeData> _startEndTimeData = new List<StartEndTimeData>();

        /// <summary>
        /// 印刷テンプレート（reports フォルダの RPX ファイル）の一覧を戻します。
        /// </summary>
        /// <returns>印刷テンプレートのリスト</returns>
        public List<PrintInfoOfJikanwari> GetDataOfPrintInfo()
        {
            List<PrintInfoOfJikanwari> list = new List<PrintInfoOfJikanwari>();
            string dir = Path.Combine(Util.GetUserReportPath(), "reports");
            if (!Directory.Exists(dir)) return list;

            // Files are sorted by full path, so the numbering below follows file-name order within
            // the folder.
            foreach (string rpx in Directory.GetFiles(dir, "*.rpx").OrderBy(f => f))
            {
                // list.Count is read before Add, so PRINT_CD and ORDERNO run 1, 2, 3 in sorted
                // order. The preview image is expected beside the template under the same name
                // with .png, but its existence is not checked.
                list.Add(new PrintInfoOfJikanwari
                {
                    PRINT_CD = list.Count + 1,
                    RPX_PATH = rpx,
                    IMG_PATH = Path.ChangeExtension(rpx, ".png"),
                    TITLE = Path.GetFileNameWithoutExtension(rpx),
                    ORDERNO = list.Count + 1
                });
            }
            return list;
        }

        /// <summary>
        /// 時限ごとの開始終了時刻をセットします。
        /// </summary>
        /// <param name="startEndTimeData">開始終了時刻のリスト</param>
        public void SetStartEndTimeData(List<StartEndTimeData> startEndTimeData)
        {
            // Null becomes an empty list, so the per-period lookup finds nothing instead of
            // throwing.
            _startEndTimeData = startEndTimeData ?? new List<StartEndTimeData>();
        }

        /// <summary>
        /// 児童用時間割の印刷データ（時限ごとに１行）を作成します。
        /// </summary>
        /// <param name="rpxFiles">印刷するテンプレート</param>
        /// <param name="gridDataOfYotei">週の行事予定</param>
        /// <param name="gridDataOfSyuan">週の週案</param>
        /// <param name="gridDataOfJisuu">週の時数</param>
        /// <param name="noteData">週の備考</param>
        /// <param name="setting">現在の設定値情報</param>
        /// <returns>印刷データ</returns>
        public DataTable GetPrintOfJikanwariData(string[] rpxFiles, GridDataOfYotei gridDataOfYotei, List<GridDataOfSyuan> gridDataOfSyuan,
            List<JisuuDataEachOfKyoka> gridDataOfJisuu, List<NoteData> noteData, CurrentSettingValues setting)
        {
            DataTable dt = new DataTable();
            foreach (string col in new[] { "CLASS_NAME", "SYU_TEXT", "NOTE", "JIGEN_NAME", "START_TIME", "END_TIME" })
            {
                dt.Columns.Add(col, typeof(string));
            }
            // Day columns are numbered 1 to 7, matching the _n properties read below; together
            // with the six shared columns, this makes 34 columns.
            for (int i = 1; i <= 7; i++)
            {
                dt.Columns.Add("WEEK_DAY_" + i, typeof(string));
                dt.Columns.Add("GYOJI_NAIYO_" + i, typeof(string));
                dt.Columns.Add("KYOKA_NAME_" + i, typeof(string));
                dt.Columns.Add("NAIYO_" + i, typeof(string));
            }

            List<JigenData> jigenList = GetJigenData(Data.Enums.JIGEN_DATA_TYPE.JIKANWARI);
            foreach (GridDataOfSyuan syuan in gridDataOfSyuan.ToList())
            {
                DataRow row = dt.NewRow();
                row["CLASS_NAME"] = setting.ClassName;
                row["SYU_TEXT"] = setting.TextOfSelectedWeek;
                // Only the first note of the week is printed; with no notes the column is empty.
                row["NOTE"] = noteData != null && noteData.Count > 0 ? noteData[0].NAIYO : "";

                // The period name is matched by JIGEN_ID against the row's JIGEN_CD, and an
                // unknown period prints an empty name.
                JigenData jigen = jigenList.FirstOrDefault(q => q.JIGEN_ID == syuan.JIGEN_CD);
                row["JIGEN_NAME"] = jigen != null ? jigen.JIGEN_NAME : "";
                StartEndTimeData time = _startEndTimeData.FirstOrDefault(q => q.JIGEN_CD == syuan.JIGEN_CD);
                if (time != null)
                {
                    // Hour and minute are joined as stored, so 8 and 30 give 8:30; with no
                    // matching time, both columns stay DBNull.
                    row["START_TIME"] = string.Format("{0}:{1}", time.START_TIME_HOUR, time.START_TIME_MINUTE);
                    row["END_TIME"] = string.Format("{0}:{1}", time.END_TIME_HOUR, time.END_TIME_MINUTE);
                }

                for (int i = 1; i <= 7; i++)
                {
                    string no = i.ToString();
                    // The cast requires each YOTEI_DATE_n to hold a DateTime; the header uses the
                    // current culture's short day name.
                    DateTime date = (DateTime)gridDataOfYotei.GetPropertyValue("YOTEI_DATE_" + no);
                    row["WEEK_DAY_" + no] = date.ToString("M/d（ddd）");
                    row["GYOJI_NAIYO_" + no] = gridDataOfYotei.GetPropertyValue("NAIYO_" + no).ToNullOrString(true);

                    bool isKyujitu = (bool)syuan.GetPropertyValue("KYUJITU_FLG_" + no) || setting.InvalidNoOfWeek.Contains(i);
                    // The date and event columns are already filled, so a holiday, or a day in
                    // InvalidNoOfWeek, still shows its header but leaves subject and content
                    // DBNull.
                    if (isKyujitu) continue;

                    List<string> kyokaNames = new List<string>();
                    for (int k = 1; k <= 3; k++)
                    {
                        string name = syuan.GetPropertyValue(string.Format("YOTEI_KYOKA_NAME_{0}_{1}", k, no)).ToNullOrString();
                        if (!string.IsNullOrEmpty(name)) kyokaNames.Add(name);
                    }
                    // Up to three subject names are joined with empty ones skipped; for example,
                    // A, empty, B gives A・B.
                    row["KYOKA_NAME_" + no] = string.Join("・", kyokaNames.ToArray());
                    row["NAIYO_" + no] = syuan.GetPropertyValue("YOTEI_NAIYO_" + no).ToNullOrString(true);
                }
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
