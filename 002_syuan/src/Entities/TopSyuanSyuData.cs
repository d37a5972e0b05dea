using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// トップ ページ済案欄週データを表すクラスです。
    /// </summary>
    public class TopSyuanSyuData
    {
        /// <summary>
        /// 学期コード。
        /// </summary>
        public int GAKKI_CD { get; set; }
        /// <summary>
        /// 週。
        /// </summary>
        public int SYU_NO { get; set; }
        /// <summary>
        /// 開始日。
        /// </summary>
        public DateTime START_DATE { get; set; }
        /// <summary>
        /// 終了日。
        /// </summary>
        public DateTime END_DATE { get; set; }
        /// <summary>
        /// 表示データ。
        /// </summary>
        public string DISP_DATA { get; set; }
    }
}
