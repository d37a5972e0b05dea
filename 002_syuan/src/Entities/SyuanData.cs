using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 週案情報.
    /// </summary>
    public class SyuanData
    {
        /// <summary>
        /// 年度.
        /// </summary>
        public int NENDO { get; set; }
        /// <summary>
        /// 週案日付.
        /// </summary>
        public DateTime SYUAN_DATE { get; set; }
        /// <summary>
        /// 予定・実績区分.
        /// </summary>
        public int YOTEI_OR_JISSEKI { get; set; }
        /// <summary>
        /// 時限CD.
        /// </summary>
        public int JIGEN_CD { get; set; }
        /// <summary>
        /// 教科CD１
        /// </summary>
        public int? KYOKA_CD_1 { get; set; }
        /// <summary>
        /// 教科CD２
        /// </summary>
        public int? KYOKA_CD_2 { get; set; }
        /// <summary>
        /// 教科CD３
        /// </summary>
        public int? KYOKA_CD_3 { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string NAIYO { get; set; }
        /// <summary>
        /// 休日フラグ(休日理由が欠席の場合は事由で判定する事)
        /// </summary>
        public bool KYUJITU_FLG { get; set; }
        /// <summary>
        /// ICT CD
        /// </summary>
        public int? ICT_CD { get; set; }
    }
}
