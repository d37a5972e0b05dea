/*
 * Holds three display strings for JIGEN, KYOKA and NIAYO text.
 */
namespace jalteVo.Data.Entities
{
    public class TopSyuanDataOfTody
    {
        public string JIGEN_TEXT { get; set; }
        public string KYOKA_TEXT { get; set; }
        public string NIAYO_TEXT { get; set; }
    }
}
