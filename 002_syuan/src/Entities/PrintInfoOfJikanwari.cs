namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 授業計画の時間割タブで利用する各帳票の情報
    /// </summary>
    public class PrintInfoOfJikanwari
    {
        /// <summary>
        /// 帳票CD
        /// </summary>
        public int PRINT_CD { get; set; }
        /// <summary>
        /// RPXファイルのパス
        /// </summary>
        public string RPX_PATH { get; set; }
        /// <summary>
        /// 帳票イメージのファイルパス
        /// </summary>
        public string IMG_PATH { get; set; }
        /// <summary>
        /// 帳票タイトル
        /// </summary>
        public string TITLE { get; set; }
        /// <summary>
        /// 表示順
        /// </summary>
        public int ORDERNO { get; set; }
    }
}
