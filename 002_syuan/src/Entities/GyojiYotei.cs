/*
 * One entry keyed by teacher, NENDO, month and day with NAIYO text; IS_KYUJITU is an int, not
 * bool.
 */
namespace jalteVo.Data.Entities
{
    public class GyojiYotei
    {
        public int TEACHER_CD { get; set; }
        public int NENDO { get; set; }
        public int MONTH { get; set; }
        public string WEEK_NAME { get; set; }
        public int DAY { get; set; }
        public string NAIYO { get; set; }
        public int IS_KYUJITU { get; set; }
    }
}
