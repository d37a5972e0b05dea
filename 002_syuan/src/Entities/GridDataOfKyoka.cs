namespace jalteVo.Data.Entities
{
    /// <summary>
    /// One subject row. IS_USE is a byte, not a bool, so it can hold values other than 0 and 1.
    /// </summary>
    public class GridDataOfKyoka
    {
        /// <summary>
        /// 教科コード
        /// </summary>
        public int KYOKA_CD { get; set; }

        /// <summary>
        /// 教科名
        /// </summary>
        public string KYOKA_NAME { get; set; }

        /// <summary>
        /// 表示順NO
        /// </summary>
        public int ORDERNO { get; set; }

        /// <summary>
        /// 利用設定フラグ
        /// </summary>
        public byte IS_USE { get; set; }

        /// <summary>
        /// 教科種別コード
        /// </summary>
        public int KYOKA_TYPE_CD { get; set; }

        public int KYOKA_SUM_CD { get; set; }
    }
}
