/*
 * Row for one JIGEN with start and end times held as strings, both whole and split into hour and
 * minute, plus ORDERNO.
 */
namespace jalteVo.Data.Entities
{
    public class StartEndTimeData
    {
        public int JIGEN_CD { get; set; }
        public string JIGEN_NAME { get; set; }
        public string START_TIME { get; set; }
        /// <summary>
        /// Nothing here keeps the split parts in step with START_TIME.
        /// </summary>
        public string START_TIME_HOUR { get; set; }
        public string START_TIME_MINUTE { get; set; }
        public string START_TIME_NAME { get; set; }
        public string END_TIME { get; set; }
        public string END_TIME_HOUR { get; set; }
        public string END_TIME_MINUTE { get; set; }
        public string END_TIME_NAME { get; set; }
        public int ORDERNO { get; set; }
    }
}
