/*
 * Holds one row of a weekly grid: one period, named by JIGEN_CD and JIGEN_NAME, across seven day
 * columns dated SYUAN_DATE_1 to SYUAN_DATE_7. For each column it carries up to three subject codes
 * and three subject names on the 予定 side, the same again on the 実績 side, one content text per side
 * and a holiday flag. The class has no behaviour. Every cell is a separate property whose suffix
 * encodes its position, so code that fills or reads the grid must address each property by name,
 * and another column or slot would need a full new set of properties.
 */
namespace jalteVo.Data.Entities
{
    using System;

    /// <summary>
    /// A date column that is never set holds DateTime.MinValue, and a code that is never set holds
    /// null, so a consumer can tell an empty cell from one assigned the code 0.
    /// </summary>
    public class GridDataOfSyuan
    {
        /// <summary>
        /// 年度
        /// </summary>
        public int NENDO { get; set; }

        /// <summary>
        /// 時限コード
        /// </summary>
        public int JIGEN_CD { get; set; }

        /// <summary>
        /// 時限名
        /// </summary>
        public string JIGEN_NAME { get; set; }

        /// <summary>
        /// 予定草案名(ハナマルA)
        /// </summary>
        public string YOTEI_NAME { get; set; }

        /// <summary>
        /// 予定本案名(ハナマルA)
        /// </summary>
        public string JISSEKI_NAME { get; set; }

        /// <summary>
        /// Grid表示日付１
        /// </summary>
        public DateTime SYUAN_DATE_1 { get; set; }

        /// <summary>
        /// Grid表示日付２
        /// </summary>
        public DateTime SYUAN_DATE_2 { get; set; }

        /// <summary>
        /// Grid表示日付３
        /// </summary>
        public DateTime SYUAN_DATE_3 { get; set; }

        /// <summary>
        /// Grid表示日付４
        /// </summary>
        public DateTime SYUAN_DATE_4 { get; set; }

        /// <summary>
        /// Grid表示日付５
        /// </summary>
        public DateTime SYUAN_DATE_5 { get; set; }

        /// <summary>
        /// Grid表示日付６
        /// </summary>
        public DateTime SYUAN_DATE_6 { get; set; }

        /// <summary>
        /// Grid表示日付7
        /// </summary>
        public DateTime SYUAN_DATE_7 { get; set; }

        /// <summary>
        /// Date1の予定教科コード１～3
        /// </summary>
        public int? YOTEI_KYOKA_CD_1_1 { get; set; }
        /// <summary>
        /// Suffixes read slot, then column: YOTEI_KYOKA_CD_2_1 is the second subject code of the
        /// day in SYUAN_DATE_1, and YOTEI_KYOKA_CD_3_7 is the third subject code of SYUAN_DATE_7.
        /// </summary>
        public int? YOTEI_KYOKA_CD_2_1 { get; set; }
        /// <summary>
        /// Each slot in a column is set on its own, and nothing here requires slot 1 to be filled
        /// before slot 3.
        /// </summary>
        public int? YOTEI_KYOKA_CD_3_1 { get; set; }

        /// <summary>
        /// Date2の予定教科コード１～3
        /// </summary>
        public int? YOTEI_KYOKA_CD_1_2 { get; set; }
        public int? YOTEI_KYOKA_CD_2_2 { get; set; }
        public int? YOTEI_KYOKA_CD_3_2 { get; set; }

        /// <summary>
        /// Date3の予定教科コード１～3
        /// </summary>
        public int? YOTEI_KYOKA_CD_1_3 { get; set; }
        public int? YOTEI_KYOKA_CD_2_3 { get; set; }
        public int? YOTEI_KYOKA_CD_3_3 { get; set; }

        /// <summary>
        /// Date4の予定教科コード１～3
        /// </summary>
        public int? YOTEI_KYOKA_CD_1_4 { get; set; }
        public int? YOTEI_KYOKA_CD_2_4 { get; set; }
        public int? YOTEI_KYOKA_CD_3_4 { get; set; }

        /// <summary>
        /// Date5の予定教科コード１～3
        /// </summary>
        public int? YOTEI_KYOKA_CD_1_5 { get; set; }
        public int? YOTEI_KYOKA_CD_2_5 { get; set; }
        public int? YOTEI_KYOKA_CD_3_5 { get; set; }

        /// <summary>
        /// Date6の予定教科コード１～3
        /// </summary>
        public int? YOTEI_KYOKA_CD_1_6 { get; set; }
        public int? YOTEI_KYOKA_CD_2_6 { get; set; }
        public int? YOTEI_KYOKA_CD_3_6 { get; set; }

        /// <summary>
        /// Date7の予定教科コード１～3
        /// </summary>
        public int? YOTEI_KYOKA_CD_1_7 { get; set; }
        public int? YOTEI_KYOKA_CD_2_7 { get; set; }
        /// <summary>
        /// The 予定 code block ends here with 21 properties, three slots times seven columns.
        /// </summary>
        public int? YOTEI_KYOKA_CD_3_7 { get; set; }

        /// <summary>
        /// Date1の実績教科コード１～3
        /// </summary>
        public int? JISSEKI_KYOKA_CD_1_1 { get; set; }
        /// <summary>
        /// Uses the same slot-then-column scheme as the 予定 codes, so JISSEKI_KYOKA_CD_2_1 is the
        /// second 実績 code for SYUAN_DATE_1. The two sides are separate properties, so a cell can
        /// hold a 予定 code with no 実績 code, or the reverse.
        /// </summary>
        public int? JISSEKI_KYOKA_CD_2_1 { get; set; }
        public int? JISSEKI_KYOKA_CD_3_1 { get; set; }

        /// <summary>
        /// Date2の実績教科コード１～3
        /// </summary>
        public int? JISSEKI_KYOKA_CD_1_2 { get; set; }
        public int? JISSEKI_KYOKA_CD_2_2 { get; set; }
        public int? JISSEKI_KYOKA_CD_3_2 { get; set; }

        /// <summary>
        /// Date3の実績教科コード１～3
        /// </summary>
        public int? JISSEKI_KYOKA_CD_1_3 { get; set; }
        public int? JISSEKI_KYOKA_CD_2_3 { get; set; }
        public int? JISSEKI_KYOKA_CD_3_3 { get; set; }

        /// <summary>
        /// Date4の実績教科コード１～3
        /// </summary>
        public int? JISSEKI_KYOKA_CD_1_4 { get; set; }
        public int? JISSEKI_KYOKA_CD_2_4 { get; set; }
        public int? JISSEKI_KYOKA_CD_3_4 { get; set; }

        /// <summary>
        /// Date5の実績教科コード１～3
        /// </summary>
        public int? JISSEKI_KYOKA_CD_1_5 { get; set; }
        public int? JISSEKI_KYOKA_CD_2_5 { get; set; }
        public int? JISSEKI_KYOKA_CD_3_5 { get; set; }

        /// <summary>
        /// Date6の実績教科コード１～3
        /// </summary>
        public int? JISSEKI_KYOKA_CD_1_6 { get; set; }
        public int? JISSEKI_KYOKA_CD_2_6 { get; set; }
        public int? JISSEKI_KYOKA_CD_3_6 { get; set; }

        /// <summary>
        /// Date7の実績教科コード１～3
        /// </summary>
        public int? JISSEKI_KYOKA_CD_1_7 { get; set; }
        public int? JISSEKI_KYOKA_CD_2_7 { get; set; }
        /// <summary>
        /// This is the last 実績 code, third slot of column 7. Across these properties the index pair
        /// stays within 1–3 for the slot and 1–7 for the column.
        /// </summary>
        public int? JISSEKI_KYOKA_CD_3_7 { get; set; }

        /// <summary>
        /// 教科コード表示位置１に存在する教科(１教科目)の予定教科名称(ハナマルA)
        /// </summary>
        public string YOTEI_KYOKA_NAME_1_1 { get; set; }

        /// <summary>
        /// Name properties follow the same slot-then-column suffix as the codes, so
        /// YOTEI_KYOKA_NAME_2_1 belongs beside YOTEI_KYOKA_CD_2_1. Code and name are stored apart,
        /// and nothing in this class keeps them consistent when one of them changes.
        /// </summary>
        public string YOTEI_KYOKA_NAME_2_1 { get; set; }

        public string YOTEI_KYOKA_NAME_3_1 { get; set; }

        public string YOTEI_KYOKA_NAME_1_2{ get; set; }

        public string YOTEI_KYOKA_NAME_2_2 { get; set; }

        public string YOTEI_KYOKA_NAME_3_2 { get; set; }

        public string YOTEI_KYOKA_NAME_1_3{ get; set; }

        public string YOTEI_KYOKA_NAME_2_3 { get; set; }

        public string YOTEI_KYOKA_NAME_3_3 { get; set; }

        public string YOTEI_KYOKA_NAME_1_4{ get; set; }

        public string YOTEI_KYOKA_NAME_2_4 { get; set; }

        public string YOTEI_KYOKA_NAME_3_4{ get; set; }

        public string YOTEI_KYOKA_NAME_1_5{ get; set; }

        public string YOTEI_KYOKA_NAME_2_5 { get; set; }

        public string YOTEI_KYOKA_NAME_3_5 { get; set; }

        public string YOTEI_KYOKA_NAME_1_6{ get; set; }

        public string YOTEI_KYOKA_NAME_2_6 { get; set; }

        public string YOTEI_KYOKA_NAME_3_6 { get; set; }

        public string YOTEI_KYOKA_NAME_1_7{ get; set; }

        public string YOTEI_KYOKA_NAME_2_7 { get; set; }

        /// <summary>
        /// No initializer assigns the names, so any name that is never set stays null, not an empty
        /// string.
        /// </summary>
        public string YOTEI_KYOKA_NAME_3_7 { get; set; }

        /// <summary>
        /// 教科コード表示位置１に存在する教科(１教科目)の実績教科名称(ハナマルA)
        /// </summary>
        public string JISSEKI_KYOKA_NAME_1_1 { get; set; }

        /// <summary>
        /// The 実績 names mirror the 予定 names one for one: JISSEKI_KYOKA_NAME_3_4 pairs with
        /// JISSEKI_KYOKA_CD_3_4, the third slot of SYUAN_DATE_4.
        /// </summary>
        public string JISSEKI_KYOKA_NAME_2_1 { get; set; }

        public string JISSEKI_KYOKA_NAME_3_1 { get; set; }

        public string JISSEKI_KYOKA_NAME_1_2{ get; set; }

        public string JISSEKI_KYOKA_NAME_2_2 { get; set; }

        public string JISSEKI_KYOKA_NAME_3_2 { get; set; }

        public string JISSEKI_KYOKA_NAME_1_3{ get; set; }

        public string JISSEKI_KYOKA_NAME_2_3 { get; set; }

        public string JISSEKI_KYOKA_NAME_3_3 { get; set; }

        public string JISSEKI_KYOKA_NAME_1_4{ get; set; }

        public string JISSEKI_KYOKA_NAME_2_4 { get; set; }

        public string JISSEKI_KYOKA_NAME_3_4{ get; set; }

        public string JISSEKI_KYOKA_NAME_1_5{ get; set; }

        public string JISSEKI_KYOKA_NAME_2_5 { get; set; }

        public string JISSEKI_KYOKA_NAME_3_5 { get; set; }

        public string JISSEKI_KYOKA_NAME_1_6{ get; set; }

        public string JISSEKI_KYOKA_NAME_2_6 { get; set; }

        public string JISSEKI_KYOKA_NAME_3_6 { get; set; }

        public string JISSEKI_KYOKA_NAME_1_7{ get; set; }

        public string JISSEKI_KYOKA_NAME_2_7 { get; set; }

        /// <summary>
        /// The 予定 and 実績 content strings that follow take a single suffix from 1 to 7, one text per
        /// side for each index, with no slot index.
        /// </summary>
        public string JISSEKI_KYOKA_NAME_3_7 { get; set; }

        /// <summary>
        /// Grid表示時間１の予定内容
        /// </summary>
        public string YOTEI_NAIYO_1 { get; set; }

        /// <summary>
        /// Grid表示時間２の予定内容
        /// </summary>
        public string YOTEI_NAIYO_2 { get; set; }

        /// <summary>
        /// Grid表示時間３の予定内容
        /// </summary>
        public string YOTEI_NAIYO_3 { get; set; }

        /// <summary>
        /// Grid表示時間４の予定内容
        /// </summary>
        public string YOTEI_NAIYO_4 { get; set; }

        /// <summary>
        /// Grid表示時間５の予定内容
        /// </summary>
        public string YOTEI_NAIYO_5 { get; set; }

        /// <summary>
        /// Grid表示時間６の予定内容
        /// </summary>
        public string YOTEI_NAIYO_6 { get; set; }

        /// <summary>
        /// Grid表示時間7の予定内容
        /// </summary>
        public string YOTEI_NAIYO_7 { get; set; }

        /// <summary>
        /// Grid表示時間１の実績内容
        /// </summary>
        public string JISSEKI_NAIYO_1 { get; set; }

        /// <summary>
        /// Grid表示時間２の実績内容
        /// </summary>
        public string JISSEKI_NAIYO_2 { get; set; }

        /// <summary>
        /// Grid表示時間３の実績内容
        /// </summary>
        public string JISSEKI_NAIYO_3 { get; set; }

        /// <summary>
        /// Grid表示時間４の実績内容
        /// </summary>
        public string JISSEKI_NAIYO_4 { get; set; }

        /// <summary>
        /// Grid表示時間５の実績内容
        /// </summary>
        public string JISSEKI_NAIYO_5 { get; set; }

        /// <summary>
        /// Grid表示時間６の実績内容
        /// </summary>
        public string JISSEKI_NAIYO_6 { get; set; }

        /// <summary>
        /// Grid表示時間7の実績内容
        /// </summary>
        public string JISSEKI_NAIYO_7 { get; set; }


        /// <summary>
        /// Per-column counterpart of GridDataOfGyoujiYotei.KYUJITU_FLG: KYUJITU_FLG_n belongs to
        /// SYUAN_DATE_n, so KYUJITU_FLG_6 flags the date in SYUAN_DATE_6. A flag that is never set
        /// is false.
        /// </summary>
        public bool KYUJITU_FLG_1 { get; set; }

        public bool KYUJITU_FLG_2 { get; set; }

        public bool KYUJITU_FLG_3 { get; set; }

        public bool KYUJITU_FLG_4 { get; set; }

        public bool KYUJITU_FLG_5 { get; set; }

        public bool KYUJITU_FLG_6 { get; set; }

        /// <summary>
        /// This is the seventh and last flag; like the dates, the flags cover exactly seven
        /// columns.
        /// </summary>
        public bool KYUJITU_FLG_7 { get; set; }

    }
}
