namespace jalteVo.Data.Entities
{
    using System;

    /// <summary>
    /// One event grid row per date. DAY and WEEK_NAME are separate text, so changing YOTEI_DATE
    /// does not update them.
    /// </summary>
    public class GridDataOfGyoujiYotei
    {
        /// <summary>
        /// 予定日付
        /// </summary>
        public DateTime YOTEI_DATE { get; set; }

        /// <summary>
        /// 休日フラグ
        /// </summary>
        public bool KYUJITU_FLG { get; set; }

        /// <summary>
        /// 日付
        /// </summary>
        public string DAY { get; set; }

        /// <summary>
        /// 曜日名
        /// </summary>
        public string WEEK_NAME { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string NAIYO { get; set; }
    }
}
