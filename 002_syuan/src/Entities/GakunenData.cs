/*
 * Carries a grade code paired with its name. Either create it empty and set both properties, or
 * pass both to the second constructor, which copies them straight in.
 */
namespace jalteVo.Data.Entities
{
    /// <summary>
    /// GakunenData
    /// </summary>
    public class GakunenData
    {
        // 学年コード
        public int    GAKUNEN_CD         { get; set; }
        // 学年名
        public string GAKUNEN_NAME       { get; set; }

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public GakunenData()
        {
        }

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public GakunenData( int gakunenCd, string name )
        {
            this.GAKUNEN_CD   = gakunenCd;
            this.GAKUNEN_NAME = name;
        }
    }
}
