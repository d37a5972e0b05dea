namespace jalteVo.Data.Enums
{
    /// <summary>
    /// 週案のロジックで使う区分値
    /// </summary>
    public static class EDatas
    {
        #region 学期CD
        /// <summary>
        /// 学期CD（GAKKI_SETTING_DAT の GAKKI_CD）
        /// </summary>
        public enum eGakki
        {
            /// <summary>
            /// The codes match GAKKI_CD in GAKKI_SETTING_DAT. No member has 8, and 9 is the whole
            /// year.
            /// </summary>
            ikki = 1,           //１学期
            nikki = 2,          //２学期
            sanki = 3,          //３学期
            zenki = 4,          //前期
            koki = 5,           //後期
            huyuyasumi = 6,     //休み（前期中）
            haruyasumi = 7,     //休み（後期中）
            doukan = 9          //年間
        }
        #endregion
    }
}
