namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 各教科の時数データを表すクラスです。
    /// </summary>
    public class JisuuDataEachOfKyoka
    {
        /// <summary>
        /// 項目名称。
        /// </summary>
        public string KOUMOKU { get; set; }
        /// <summary>
        /// 表示順。
        /// </summary>
        public int ORDER_NO { get; set; }
        /// <summary>
        /// 明細分類。
        /// </summary>
        public int TYPE_CD { get; set; }
        /// <summary>
        /// 教科時数 ※１。
        /// </summary>
        public string KYOKA_JISUU_1 { get; set; }
        /// <summary>
        /// 教科時数 ※２。
        /// </summary>
        public string KYOKA_JISUU_2 { get; set; }
        /// <summary>
        /// 教科時数 ※３。
        /// </summary>
        public string KYOKA_JISUU_3 { get; set; }
        /// <summary>
        /// 教科時数 ※４。
        /// </summary>
        public string KYOKA_JISUU_4 { get; set; }
        /// <summary>
        /// 教科時数 ※５。
        /// </summary>
        public string KYOKA_JISUU_5 { get; set; }
        /// <summary>
        /// 教科時数 ※６。
        /// </summary>
        public string KYOKA_JISUU_6 { get; set; }
        /// <summary>
        /// 教科時数 ※７。
        /// </summary>
        public string KYOKA_JISUU_7 { get; set; }
        /// <summary>
        /// 教科時数 ※８。
        /// </summary>
        public string KYOKA_JISUU_8 { get; set; }
        /// <summary>
        /// 教科時数 ※９。
        /// </summary>
        public string KYOKA_JISUU_9 { get; set; }
        /// <summary>
        /// 教科時数 10。
        /// </summary>
        public string KYOKA_JISUU_10 { get; set; }
        /// <summary>
        /// 教科時数 11。
        /// </summary>
        public string KYOKA_JISUU_11 { get; set; }
        /// <summary>
        /// 教科時数 12。
        /// </summary>
        public string KYOKA_JISUU_12 { get; set; }
        /// <summary>
        /// 教科時数 13。
        /// </summary>
        public string KYOKA_JISUU_13 { get; set; }
        /// <summary>
        /// 教科時数 14。
        /// </summary>
        public string KYOKA_JISUU_14 { get; set; }
        /// <summary>
        /// 教科時数 15。
        /// </summary>
        public string KYOKA_JISUU_15 { get; set; }
        /// <summary>
        /// 教科時数 16。
        /// </summary>
        public string KYOKA_JISUU_16 { get; set; }
        /// <summary>
        /// 教科時数 17。
        /// </summary>
        public string KYOKA_JISUU_17 { get; set; }
        /// <summary>
        /// 教科時数 18。
        /// </summary>
        public string KYOKA_JISUU_18 { get; set; }
        /// <summary>
        /// 教科時数 19。
        /// </summary>
        public string KYOKA_JISUU_19 { get; set; }
        /// <summary>
        /// 教科時数 20。
        /// </summary>
        public string KYOKA_JISUU_20 { get; set; }
        /// <summary>
        /// 教科時数 21。
        /// </summary>
        public string KYOKA_JISUU_21 { get; set; }
        /// <summary>
        /// 教科時数 22。
        /// </summary>
        public string KYOKA_JISUU_22 { get; set; }
        /// <summary>
        /// 教科時数 23。
        /// </summary>
        public string KYOKA_JISUU_23 { get; set; }
        /// <summary>
        /// 教科時数 24。
        /// </summary>
        public string KYOKA_JISUU_24 { get; set; }
        /// <summary>
        /// 教科時数 25。
        /// </summary>
        public string KYOKA_JISUU_25 { get; set; }
        /// <summary>
        /// 教科時数 26。
        /// </summary>
        public string KYOKA_JISUU_26 { get; set; }
        /// <summary>
        /// 教科時数 27。
        /// </summary>
        public string KYOKA_JISUU_27 { get; set; }
        /// <summary>
        /// 教科時数 28。
        /// </summary>
        public string KYOKA_JISUU_28 { get; set; }
        /// <summary>
        /// 教科時数 29。
        /// </summary>
        public string KYOKA_JISUU_29 { get; set; }
        /// <summary>
        /// 教科時数 30。
        /// </summary>
        public string KYOKA_JISUU_30 { get; set; }
        /// <summary>
        /// 教科時数 31。
        /// </summary>
        public string KYOKA_JISUU_31 { get; set; }
        /// <summary>
        /// 教科時数 32。
        /// </summary>
        public string KYOKA_JISUU_32 { get; set; }
        /// <summary>
        /// 教科時数 33。
        /// </summary>
        public string KYOKA_JISUU_33 { get; set; }
        /// <summary>
        /// 教科時数 34。
        /// </summary>
        public string KYOKA_JISUU_34 { get; set; }
        /// <summary>
        /// 教科時数 35。
        /// </summary>
        public string KYOKA_JISUU_35 { get; set; }
        /// <summary>
        /// 教科時数 36。
        /// </summary>
        public string KYOKA_JISUU_36 { get; set; }
        /// <summary>
        /// 教科時数 37。
        /// </summary>
        public string KYOKA_JISUU_37 { get; set; }
        /// <summary>
        /// 教科時数 38。
        /// </summary>
        public string KYOKA_JISUU_38 { get; set; }
        /// <summary>
        /// 教科時数 39。
        /// </summary>
        public string KYOKA_JISUU_39 { get; set; }
        /// <summary>
        /// 教科時数 40。
        /// </summary>
        public string KYOKA_JISUU_40 { get; set; }
        /// <summary>
        /// 教科時数 99。
        /// </summary>
        public string KYOKA_JISUU_99 { get; set; }
        /// <summary>
        /// 教科数値 ※１。
        /// </summary>
        public int KYOKA_VALUE_1 { get; set; }
        /// <summary>
        /// 教科数値 ※２。
        /// </summary>
        public int KYOKA_VALUE_2 { get; set; }
        /// <summary>
        /// 教科数値 ※３。
        /// </summary>
        public int KYOKA_VALUE_3 { get; set; }
        /// <summary>
        /// 教科数値 ※４。
        /// </summary>
        public int KYOKA_VALUE_4 { get; set; }
        /// <summary>
        /// 教科数値 ※５。
        /// </summary>
        public int KYOKA_VALUE_5 { get; set; }
        /// <summary>
        /// 教科数値 ※６。
        /// </summary>
        public int KYOKA_VALUE_6 { get; set; }
        /// <summary>
        /// 教科数値 ※７。
        /// </summary>
        public int KYOKA_VALUE_7 { get; set; }
        /// <summary>
        /// 教科数値 ※８。
        /// </summary>
        public int KYOKA_VALUE_8 { get; set; }
        /// <summary>
        /// 教科数値 ※９。
        /// </summary>
        public int KYOKA_VALUE_9 { get; set; }
        /// <summary>
        /// 教科数値 10。
        /// </summary>
        public int KYOKA_VALUE_10 { get; set; }
        /// <summary>
        /// 教科数値 11。
        /// </summary>
        public int KYOKA_VALUE_11 { get; set; }
        /// <summary>
        /// 教科数値 12。
        /// </summary>
        public int KYOKA_VALUE_12 { get; set; }
        /// <summary>
        /// 教科数値 13。
        /// </summary>
        public int KYOKA_VALUE_13 { get; set; }
        /// <summary>
        /// 教科数値 14。
        /// </summary>
        public int KYOKA_VALUE_14 { get; set; }
        /// <summary>
        /// 教科数値 15。
        /// </summary>
        public int KYOKA_VALUE_15 { get; set; }
        /// <summary>
        /// 教科数値 16。
        /// </summary>
        public int KYOKA_VALUE_16 { get; set; }
        /// <summary>
        /// 教科数値 17。
        /// </summary>
        public int KYOKA_VALUE_17 { get; set; }
        /// <summary>
        /// 教科数値 18。
        /// </summary>
        public int KYOKA_VALUE_18 { get; set; }
        /// <summary>
        /// 教科数値 19。
        /// </summary>
        public int KYOKA_VALUE_19 { get; set; }
        /// <summary>
        /// 教科数値 20。
        /// </summary>
        public int KYOKA_VALUE_20 { get; set; }
        /// <summary>
        /// 教科数値 21。
        /// </summary>
        public int KYOKA_VALUE_21 { get; set; }
        /// <summary>
        /// 教科数値 22。
        /// </summary>
        public int KYOKA_VALUE_22 { get; set; }
        /// <summary>
        /// 教科数値 23。
        /// </summary>
        public int KYOKA_VALUE_23 { get; set; }
        /// <summary>
        /// 教科数値 24。
        /// </summary>
        public int KYOKA_VALUE_24 { get; set; }
        /// <summary>
        /// 教科数値 25。
        /// </summary>
        public int KYOKA_VALUE_25 { get; set; }
        /// <summary>
        /// 教科数値 26。
        /// </summary>
        public int KYOKA_VALUE_26 { get; set; }
        /// <summary>
        /// 教科数値 27。
        /// </summary>
        public int KYOKA_VALUE_27 { get; set; }
        /// <summary>
        /// 教科数値 28。
        /// </summary>
        public int KYOKA_VALUE_28 { get; set; }
        /// <summary>
        /// 教科数値 29。
        /// </summary>
        public int KYOKA_VALUE_29 { get; set; }
        /// <summary>
        /// 教科数値 30。
        /// </summary>
        public int KYOKA_VALUE_30 { get; set; }
        /// <summary>
        /// 教科数値 31。
        /// </summary>
        public int KYOKA_VALUE_31 { get; set; }
        /// <summary>
        /// 教科数値 32。
        /// </summary>
        public int KYOKA_VALUE_32 { get; set; }
        /// <summary>
        /// 教科数値 33。
        /// </summary>
        public int KYOKA_VALUE_33 { get; set; }
        /// <summary>
        /// 教科数値 34。
        /// </summary>
        public int KYOKA_VALUE_34 { get; set; }
        /// <summary>
        /// 教科数値 35。
        /// </summary>
        public int KYOKA_VALUE_35 { get; set; }
        /// <summary>
        /// 教科数値 36。
        /// </summary>
        public int KYOKA_VALUE_36 { get; set; }
        /// <summary>
        /// 教科数値 37。
        /// </summary>
        public int KYOKA_VALUE_37 { get; set; }
        /// <summary>
        /// 教科数値 38。
        /// </summary>
        public int KYOKA_VALUE_38 { get; set; }
        /// <summary>
        /// 教科数値 39。
        /// </summary>
        public int KYOKA_VALUE_39 { get; set; }
        /// <summary>
        /// 教科数値 40。
        /// </summary>
        public int KYOKA_VALUE_40 { get; set; }
        /// <summary>
        /// 教科数値 99。
        /// </summary>
        public int KYOKA_VALUE_99 { get; set; }
    }
}
