using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 行事予定情報を表すクラスです。
    /// </summary>
    public class CalenderData
    {
        /// <summary>
        /// 予定日
        /// </summary>
        public DateTime YOTEI_DATE { get; set; }
        /// <summary>
        /// 休日フラグ
        /// </summary>
        public bool KYUJITU_FLG { get; set; }
        /// <summary>
        /// 日にち
        /// </summary>
        public string DAY { get; set; }
        /// <summary>
        /// 週名称
        /// </summary>
        public string WEEK_NAME { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string NAIYO { get; set; }
    }
}
