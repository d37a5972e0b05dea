namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 時限マスターを表すクラスです。
    /// </summary>
    public class JigenData
    {
        /// <summary>
        /// 時限ID。
        /// </summary>
        public int JIGEN_ID { get; set; }
        /// <summary>
        /// 時限名称。
        /// </summary>
        public string JIGEN_NAME { get; set; }
        /// <summary>
        /// 表示順。
        /// </summary>
        public int ORDERNO { get; set; }

        /// <summary>
        /// Stored as an int, not a bool, so every reader has to agree on which values count as in
        /// use.
        /// </summary>
        public int IS_USE_OF_JIKANWARI { get; set; }
    }
}
