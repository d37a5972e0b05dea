using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// トップ ページ済案欄ヘッダー情報を表すクラスです。
    /// </summary>
    public class TopSyuanHeader
    {
        /// <summary>
        /// 教師コード。
        /// </summary>
        public int TEACHER_CD { get; set; }
        /// <summary>
        /// 項目。
        /// </summary>
        public string KOUMOKU { get; set; }
        /// <summary>
        /// 予定日 ※１。
        /// </summary>
        public DateTime YOTEI_DATE_1 { get; set; }
        /// <summary>
        /// 休日フラグ ※１。
        /// </summary>
        public bool KYUJITU_FLG_1 { get; set; }
        /// <summary>
        /// 内容 ※１。
        /// </summary>
        public string NAIYOU_1 { get; set; }
        /// <summary>
        /// 予定日 ※２。
        /// </summary>
        public DateTime YOTEI_DATE_2 { get; set; }
        /// <summary>
        /// 休日フラグ ※２。
        /// </summary>
        public bool KYUJITU_FLG_2 { get; set; }
        /// <summary>
        /// 内容 ※２。
        /// </summary>
        public string NAIYOU_2 { get; set; }
        /// <summary>
        /// 予定日 ※３。
        /// </summary>
        public DateTime YOTEI_DATE_3 { get; set; }
        /// <summary>
        /// 休日フラグ ※３。
        /// </summary>
        public bool KYUJITU_FLG_3 { get; set; }
        /// <summary>
        /// 内容 ※３。
        /// </summary>
        public string NAIYOU_3 { get; set; }
        /// <summary>
        /// 予定日 ※４。
        /// </summary>
        public DateTime YOTEI_DATE_4 { get; set; }
        /// <summary>
        /// 休日フラグ ※４。
        /// </summary>
        public bool KYUJITU_FLG_4 { get; set; }
        /// <summary>
        /// 内容 ※４。
        /// </summary>
        public string NAIYOU_4 { get; set; }
        /// <summary>
        /// 予定日 ※５。
        /// </summary>
        public DateTime YOTEI_DATE_5 { get; set; }
        /// <summary>
        /// 休日フラグ ※５。
        /// </summary>
        public bool KYUJITU_FLG_5 { get; set; }
        /// <summary>
        /// 内容 ※５。
        /// </summary>
        public string NAIYOU_5 { get; set; }
        /// <summary>
        /// 予定日 ※６。
        /// </summary>
        public DateTime YOTEI_DATE_6 { get; set; }
        /// <summary>
        /// 休日フラグ ※６。
        /// </summary>
        public bool KYUJITU_FLG_6 { get; set; }
        /// <summary>
        /// 内容 ※６。
        /// </summary>
        public string NAIYOU_6 { get; set; }
        /// <summary>
        /// 予定日 ※７。
        /// </summary>
        public DateTime YOTEI_DATE_7 { get; set; }
        /// <summary>
        /// 休日フラグ ※７。
        /// </summary>
        public bool KYUJITU_FLG_7 { get; set; }
        /// <summary>
        /// 内容 ※７。
        /// </summary>
        public string NAIYOU_7 { get; set; }
    }
}
