using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// TopJikanwariData
    /// </summary>
    public class TopJikanwariData
    {
        // 年度
        public int    NENDO              { get; set; }
        // 学年クラス教科CD
        public int    CLASS_CD           { get; set; }
        // 時間割No
        public int    JIKANWARI_NO       { get; set; }
        // 月曜日
        public int?   YOUBI_1            { get; set; }
        // 火曜日
        public int?   YOUBI_2            { get; set; }
        // 水曜日
        public int?   YOUBI_3            { get; set; }
        // 木曜日
        public int?   YOUBI_4            { get; set; }
        // 金曜日
        public int?   YOUBI_5            { get; set; }
        // 土曜日
        public int?   YOUBI_6            { get; set; }
        // 日曜日
        public int?   YOUBI_7            { get; set; }
        // 月曜日教科名
        public string KYOKA_NAME_1       { get; set; }
        // 火曜日教科名
        public string KYOKA_NAME_2       { get; set; }
        // 水曜日教科名
        public string KYOKA_NAME_3       { get; set; }
        // 木曜日教科名
        public string KYOKA_NAME_4       { get; set; }
        // 金曜日教科名
        public string KYOKA_NAME_5       { get; set; }
        // 土曜日教科名
        public string KYOKA_NAME_6       { get; set; }
        // 日曜日教科名
        public string KYOKA_NAME_7       { get; set; }
        // 時限
        public int    JIGEN              { get; set; }
        // 開始日
        public DateTime?   FROM_DATE           { get; set; }
        // 終了日
        public DateTime?   TO_DATE             { get; set; }
        // 確定
        public int    KAKUTEI            { get; set; }

    }
}
