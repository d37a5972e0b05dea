namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 分数クラス
    /// </summary>
    public class Bunsuu
    {
        /// <summary>
        /// 分母
        /// </summary>
        public int BUNBO { get; set; }

        /// <summary>
        /// 分子
        /// </summary>
        public int BUNSHI { get; set; }
    }
}
