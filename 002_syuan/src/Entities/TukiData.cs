namespace jalteVo.Data.Entities
{
    /// <summary>
    /// TukiData
    /// </summary>
    public class TukiData
    {
        // 学期コード
        public int    GAKKI_CD         { get; set; }
        // 月コード
        public int    TUKI_CD          { get; set; }
        // 月名
        public string TUKI_NAME        { get; set; }
    }
}
