namespace jalteVo.Data.Entities
{
    /// <summary>
    /// ブックマーク情報のデータ保持用クラス
    /// </summary>
    public class BookmarkPage
    {
        /// <summary>
        /// 選択したページのコード
        /// </summary>
        public int PageCode { get; set; }

        /// <summary>
        /// 選択したページのNAME
        /// </summary>
        public string PageName { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        public BookmarkPage(int code, string name)
        {
            // Values are kept exactly as passed; a null name stays null and the code is not
            // checked against any page list.
            this.PageCode = code;
            this.PageName = name;
        }
    }
}
