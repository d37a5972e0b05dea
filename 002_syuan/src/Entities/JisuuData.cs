/*
 * Record keyed by grade, term, month and subject codes, carrying JISUU, a type code, VALUE, TEXT
 * and an IS_JISSEKI flag.
 */
namespace jalteVo.Data.Entities
{
    public class JisuuData
    {
        public int GAKUNEN_CD { get; set; }
        public int GAKKI_CD { get; set; }
        public int TUKI_CD { get; set; }
        public int KYOKA_CD { get; set; }

        public int JISUU { get; set; }
        public int TYPE_CD { get; set; }
        public int VALUE { get; set; }
        public string TEXT { get; set; }
        public bool IS_JISSEKI { get; set; }
    }
}
