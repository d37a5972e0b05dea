namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 時間割画面一覧のデータを表すクラスです。
    /// </summary>
    public class GridDataOfJikanwari
    {
        /// <summary>
        /// 時間割番号。
        /// </summary>
        public int JIKANWARI_NO { get; set; }
        /// <summary>
        /// 時限を表すビュー。
        /// </summary>
        public string JIGEN_VIEW { get; set; }
        /// <summary>
        /// The numeric period key, while JIGEN_VIEW holds its display text. YOUBI_1 to YOUBI_7 are
        /// nullable, so an empty day stays null rather than 0. KYOKA_NAME_n describes the same day
        /// as YOUBI_n, but nothing here keeps the two in step.
        /// </summary>
        public int JIGEN { get; set; }
        /// <summary>
        /// 月曜に実施する教科ID。
        /// </summary>
        public int? YOUBI_1 { get; set; }
        /// <summary>
        /// 火曜に実施する教科ID。
        /// </summary>
        public int? YOUBI_2 { get; set; }
        /// <summary>
        /// 水曜に実施する教科ID。
        /// </summary>
        public int? YOUBI_3 { get; set; }
        /// <summary>
        /// 木曜に実施する教科ID。
        /// </summary>
        public int? YOUBI_4 { get; set; }
        /// <summary>
        /// 金曜に実施する教科ID。
        /// </summary>
        public int? YOUBI_5 { get; set; }
        /// <summary>
        /// 土曜に実施する教科ID。
        /// </summary>
        public int? YOUBI_6 { get; set; }
        /// <summary>
        /// 日曜に実施する教科ID。
        /// </summary>
        public int? YOUBI_7 { get; set; }
        /// <summary>
        /// 月曜の教科名称。
        /// </summary>
        public string KYOKA_NAME_1 { get; set; }
        /// <summary>
        /// 火曜の教科名称。
        /// </summary>
        public string KYOKA_NAME_2 { get; set; }
        /// <summary>
        /// 水曜の教科名称。
        /// </summary>
        public string KYOKA_NAME_3 { get; set; }
        /// <summary>
        /// 木曜の教科名称。
        /// </summary>
        public string KYOKA_NAME_4 { get; set; }
        /// <summary>
        /// 金曜の教科名称。
        /// </summary>
        public string KYOKA_NAME_5 { get; set; }
        /// <summary>
        /// 土曜の教科名称。
        /// </summary>
        public string KYOKA_NAME_6 { get; set; }
        /// <summary>
        /// 日曜の教科名称。
        /// </summary>
        public string KYOKA_NAME_7 { get; set; }
    }
}
