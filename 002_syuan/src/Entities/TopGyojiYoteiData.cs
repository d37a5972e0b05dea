using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// トップページで表示する行事予定データを表すクラスです。
    /// </summary>
    public class TopGyojiYoteiData
    {
        /// <summary>
        /// 教師コード。
        /// </summary>
        public int TEACHER_CD { get; set; }
        /// <summary>
        /// 予定日。
        /// </summary>
        public DateTime YOTEI_DATE { get; set; }
        /// <summary>
        /// 休日フラグ。
        /// </summary>
        public bool KYUJITU_FLG { get; set; }
        /// <summary>
        /// 日。
        /// </summary>
        public string DAY { get; set; }
        /// <summary>
        /// 週名称。
        /// </summary>
        public string WEEK_NAME { get; set; }
        /// <summary>
        /// 内容。
        /// </summary>
        public string NAIYOU { get; set; }
    }
}
