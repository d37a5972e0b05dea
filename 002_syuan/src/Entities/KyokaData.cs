/*
 * Describes one subject: its code, grade, full and short names, aggregation code, display order,
 * use flag and subject-type code, plus two integer lists. Neither constructor creates the lists,
 * so both stay null until a caller assigns them, and they must be created before anything is
 * added.
 */
using System.Collections.Generic;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// KyokaData
    /// </summary>
    public class KyokaData
    {
        // 教科CD
        public int          KYOKA_CD           { get; set; }
        // 学年CD
        public int          GAKUNEN_CD         { get; set; }
        // 教科名
        public string       KYOKA_NAME         { get; set; }
        // 教科名(小)
        public string       KYOKA_NAME_SMALL   { get; set; }
        // 集計単位CD
        public int          KYOKA_SUM_CD       { get; set; } 
        // 集計単位CDリスト
        public List<int>    KYOKA_SUM_CD_LIST  { get; set; }
        // 並び順
        public int          ORDERNO            { get; set; }
        // 使用する?
        public byte         IS_USE             { get; set; }
        // 学年使用リスト
        public List<int>    GAKUNEN_USE_LIST   { get; set; }
        // 教科種類CD
        public int          KYOKA_TYPE_CD      { get; set; }

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public KyokaData()
        {
        }

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public KyokaData( int cd, string name )
        {
            // Only the code and name are set here, so GAKUNEN_CD, ORDERNO, IS_USE and
            // KYOKA_TYPE_CD stay 0 unless the caller sets them afterwards.
            this.KYOKA_CD         = cd;
            this.KYOKA_NAME       = name;
        }
    }
}
