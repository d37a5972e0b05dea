namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 時間割番号のデータを表すクラスです。
    /// </summary>
    public class JikanwariNoData
    {
        /// <summary>
        /// 時間割番号。
        /// </summary>
        public int JIKANWARI_NO { get; set; }
        /// <summary>
        /// 表示用文字列。
        /// </summary>
        public string DISP_STRING { get; set; }
    }
}
