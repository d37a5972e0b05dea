namespace jalteVo.Data.Entities
{
    /// <summary>
    /// SYU_NO is a plain int, so it reads 0 until assigned; NAIYO stays null until set.
    /// </summary>
    public class NoteData
    {
        /// <summary>
        /// シューノーコード
        /// </summary>
        public int SYU_NO { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string NAIYO { get; set; }
    }
}
