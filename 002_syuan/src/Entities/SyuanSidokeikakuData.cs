/*
 * Plain record pairing a subject with a unit: codes, ORDER_NO position, unit name in two forms and
 * NAIYO text; no logic links the fields.
 */
namespace jalteVo.Data.Entities
{
    public class SyuanSidokeikakuData
    {
        public int KYOKA_CD { get; set; }           //教科CD
        public string KYOKA_NAME { get; set; }      //教科名

        public int JYUNKYO_CD { get; set; }     //時間割の順経


        public int GAKUNEN_CD { get; set; }     //週案編集時の学年CD
        public int TUKI_CD { get; set; }        //週案編集時の月CD
        public int JISUU_CD { get; set; }       //週案編集時の時数


        public int ORDER_NO { get; set; }       //個人(学期)を跨いで並ぶ順経
        public string TANGEN_NAME { get; set; }     //単元名
        /// <summary>
        /// Stored separately from TANGEN_NAME; nothing here derives one from the other.
        /// </summary>
        public string DISP_TANGEN_NAME { get; set; } //単元名_周案表示用
        public string NAIYO { get; set; }       //内容
    }
}
