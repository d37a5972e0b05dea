/*
 * Data-only class with two string properties, KOMOKU_CD and KOMOKU_NAME.
 */
namespace jalteVo.Logic.Logics
{
    public class SyukketuKomokuDataList
    {
        public string KOMOKU_CD { get; set; }
        public string KOMOKU_NAME { get; set; }
    }
}
