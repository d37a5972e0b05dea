using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 休日情報.
    /// </summary>
    public class HolidayData
    {
        /// <summary>
        /// 休日.
        /// </summary>
        public DateTime HOLIDAY_DATE { get; set; }
        /// <summary>
        /// 休日名称.
        /// </summary>
        public string HOLIDAY_NAME { get; set; }
    }
}
