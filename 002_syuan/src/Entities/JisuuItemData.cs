/*
 * Item type code with a KOMOKU_NAME and an ORDERBY integer.
 */
namespace jalteVo.Data.Entities
{
    public class JisuuItemData
    {
        public int JISUU_TYPE_CD { get; set; }
        public string KOMOKU_NAME { get; set; }
        public int ORDERBY { get; set; }
    }
}
