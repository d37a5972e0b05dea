using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 学期開始終了日データを表すクラスです。
    /// </summary>
    public class GakkiStartEndData
    {
        /// <summary>
        /// 学期CD.
        /// </summary>
        public int GAKKI_CD { get; set; }
        /// <summary>
        /// 開始日.
        /// </summary>
        public DateTime START_DATE { get; set; }
        /// <summary>
        /// 終了日.
        /// </summary>
        public DateTime END_DATE { get; set; }
        /// <summary>
        /// 週数.
        /// </summary>
        public int SYU_COUNT { get; set; }
    }
}
