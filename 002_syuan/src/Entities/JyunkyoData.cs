namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 順教情報データを表すクラスです。
    /// </summary>
    public class JyunkyoData
    {
        /// <summary>
        /// 学年コード
        /// </summary>
        public int GAKUNEN_CD { get; set; }
        /// <summary>
        /// 教科コード(成績入力可能教科の場合は、学期集計料のみ)
        /// </summary>
        public int KYOKA_CD { get; set; }
        /// <summary>
        /// 順教コード
        /// </summary>
        public int JYUNKYO_CD { get; set; }
        /// <summary>
        /// 順教名称
        /// </summary>
        public string JYUNKYO_NAME { get; set; }
    }
}
