/*
 * One grid row for a seven-slot week view: a KOUMOKU label plus four groups of seven parallel
 * properties, numbered 1 to 7, holding a date, NAIYO text, a KYUJITU flag and BUTTON text.
 */
using System;

namespace jalteVo.Data.Entities
{
    public class GridDataOfYotei
    {
        public string KOUMOKU { get; set; }
        /// <summary>
        /// Unassigned dates stay DateTime.MinValue, since DateTime cannot be null.
        /// </summary>
        public DateTime YOTEI_DATE_1 { get; set; }
        public DateTime YOTEI_DATE_2 { get; set; }
        public DateTime YOTEI_DATE_3 { get; set; }
        public DateTime YOTEI_DATE_4 { get; set; }
        public DateTime YOTEI_DATE_5 { get; set; }
        public DateTime YOTEI_DATE_6 { get; set; }
        public DateTime YOTEI_DATE_7 { get; set; }
        public string NAIYO_1 { get; set; }
        public string NAIYO_2 { get; set; }
        public string NAIYO_3 { get; set; }
        public string NAIYO_4 { get; set; }
        public string NAIYO_5 { get; set; }
        public string NAIYO_6 { get; set; }
        public string NAIYO_7 { get; set; }

        /// <summary>
        /// KYUJITU flags default to false when a row is built without setting them.
        /// </summary>
        public bool KYUJITU_FLG_1 { get; set; }
        public bool KYUJITU_FLG_2 { get; set; }
        public bool KYUJITU_FLG_3 { get; set; }
        public bool KYUJITU_FLG_4 { get; set; }
        public bool KYUJITU_FLG_5 { get; set; }
        public bool KYUJITU_FLG_6 { get; set; }
        public bool KYUJITU_FLG_7 { get; set; }

        /// <summary>
        /// Nothing ties the suffix numbers together; the caller must fill matching indexes.
        /// </summary>
        public string BUTTON_1 { get; set; }
        public string BUTTON_2 { get; set; }
        public string BUTTON_3 { get; set; }
        public string BUTTON_4 { get; set; }
        public string BUTTON_5 { get; set; }
        public string BUTTON_6 { get; set; }
        public string BUTTON_7 { get; set; }
    }
}
