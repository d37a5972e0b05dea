/*
 * One week within a term: SYU_NO, start and end dates and a DISP_DATA display string.
 */
using System;

namespace jalteVo.Data.Entities
{
    public class SyuanWeekData
    {
        public int GAKKI_CD { get; set; }
        public int SYU_NO { get; set; }
        public DateTime START_DATE { get; set; }
        public DateTime END_DATE { get; set; }
        public string DISP_DATA { get; set; }
    }
}
