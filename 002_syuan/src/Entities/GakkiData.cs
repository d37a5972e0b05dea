namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 学期マスターを表すクラスです。
    /// </summary>
    public class GakkiData
    {
        /// <summary>
        /// The parameterless constructor leaves this at 0. The three-argument constructor sets it
        /// from gakkiTypeCode.
        /// </summary>
        public int GAKKI_TYPE_CD{ get; set; }
        /// <summary>
        /// 学期コード
        /// </summary>
        public int GAKKI_CD { get; set; }
        /// <summary>
        /// 学期名称
        /// </summary>
        public string GAKKI_NAME { get; set; }
        /// <summary>
        /// 学期開始月
        /// </summary>
        public int START_TUKI { get; set; }
        /// <summary>
        /// 学期終了月
        /// </summary>
        public int END_TUKI { get; set; }
        /// <summary>
        /// 学期情報クラスの新しいインスタンスを初期化します。
        /// </summary>
        public GakkiData()
        {
        }

        /// <summary>
        /// 学期情報クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="gakkiTypeCode">学年種別コード</param>
        /// <param name="gakkiCode">学期コード</param>
        /// <param name="name">学期名称</param>
        public GakkiData(int gakkiTypeCode, int gakkiCode, string name)
        {
            // START_TUKI and END_TUKI are not set here, so they stay 0 after this constructor.
            GAKKI_TYPE_CD = gakkiTypeCode;
            GAKKI_CD = gakkiCode;
            GAKKI_NAME = name;
        }
    }
}
