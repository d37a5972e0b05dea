namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 単元データを表すクラスです。
    /// </summary>
    public class TangenData
    {
        /// <summary>
        /// 学年CD.
        /// </summary>
        public int GAKUNEN_CD { get; set; }
        /// <summary>
        /// 月CD.
        /// </summary>
        public int TUKI_CD { get; set; }
        /// <summary>
        /// Kept separate from TUKI_CD, so display position and month code may differ.
        /// </summary>
        public int TUKI_VIEW_NO { get; set; }
        /// <summary>
        /// Name text only; no subject code field sits beside it.
        /// </summary>
        public string KYOKA_NAME { get; set; }
        /// <summary>
        /// 単源名称.
        /// </summary>
        public string TANGEN_NAME { get; set; }
        /// <summary>
        /// 時数.
        /// </summary>
        public int JISUU { get; set; }
        /// <summary>
        /// 表示順.
        /// </summary>
        public int ORDERNO { get; set; }
    }
}
