namespace jalteVo.Data.Entities
{
    /// <summary>
    /// TopJikanwariJikansuuData
    /// </summary>
    public class TopJikanwariJikansuuData
    {
        // 年度
        public int   NENDO              { get; set; }
        // 学年クラス教科CD
        public int   CLASS_CD           { get; set; }
        // 学期CD
        public int   GAKKI_CD           { get; set; }
        // 項目
        public string KOUMOKU            { get; set; }
        // 1限
        public int?   KYOKA_1            { get; set; }
        // 2限
        public int?   KYOKA_2            { get; set; }
        // 3限
        public int?   KYOKA_3            { get; set; }
        // 4限
        public int?   KYOKA_4            { get; set; }
        // 5限
        public int?   KYOKA_5            { get; set; }
        // 6限
        public int?   KYOKA_6            { get; set; }
        // 7限
        public int?   KYOKA_7            { get; set; }
        // 8限
        public int?   KYOKA_8            { get; set; }
        // 9限
        public int?   KYOKA_9            { get; set; }
        // 10限
        public int?   KYOKA_10           { get; set; }
        // 11限
        public int?   KYOKA_11           { get; set; }
        // 12限
        public int?   KYOKA_12           { get; set; }
        // 13限
        public int?   KYOKA_13           { get; set; }
        // 14限
        public int?   KYOKA_14           { get; set; }
        // 15限
        public int?   KYOKA_15           { get; set; }
        // 16限
        public int?   KYOKA_16           { get; set; }
        // 17限
        public int?   KYOKA_17           { get; set; }
        // 18限
        public int?   KYOKA_18           { get; set; }
        // 19限
        public int?   KYOKA_19           { get; set; }
        // 20限
        public int?   KYOKA_20           { get; set; }
        // 21限
        public int?   KYOKA_21           { get; set; }
        // 22限
        public int?   KYOKA_22           { get; set; }
        // 23限
        public int?   KYOKA_23           { get; set; }
        // 24限
        public int?   KYOKA_24           { get; set; }
        // 25限
        public int?   KYOKA_25           { get; set; }
        // 26限
        public int?   KYOKA_26           { get; set; }
        // 27限
        public int?   KYOKA_27           { get; set; }
        // 28限
        public int?   KYOKA_28           { get; set; }
        // 29限
        public int?   KYOKA_29           { get; set; }
        // 30限
        public int?   KYOKA_30           { get; set; }
        // 31限
        public int?   KYOKA_31           { get; set; }
        // 32限
        public int?   KYOKA_32           { get; set; }
        // 33限
        public int?   KYOKA_33           { get; set; }
        // 34限
        public int?   KYOKA_34           { get; set; }
        // 35限
        public int?   KYOKA_35           { get; set; }
        // 36限
        public int?   KYOKA_36           { get; set; }
        // 37限
        public int?   KYOKA_37           { get; set; }
        // 38限
        public int?   KYOKA_38           { get; set; }
        // 39限
        public int?   KYOKA_39           { get; set; }
        // 40限
        public int?   KYOKA_40           { get; set; }

        // 1限
        public string KYOKASTR_1         { get; set; }
        // 2限
        public string KYOKASTR_2         { get; set; }
        // 3限
        public string KYOKASTR_3         { get; set; }
        // 4限
        public string KYOKASTR_4         { get; set; }
        // 5限
        public string KYOKASTR_5         { get; set; }
        // 6限
        public string KYOKASTR_6         { get; set; }
        // 7限
        public string KYOKASTR_7         { get; set; }
        // 8限
        public string KYOKASTR_8         { get; set; }
        // 9限
        public string KYOKASTR_9         { get; set; }
        // 10限
        public string KYOKASTR_10        { get; set; }
        // 11限
        public string KYOKASTR_11        { get; set; }
        // 12限
        public string KYOKASTR_12        { get; set; }
        // 13限
        public string KYOKASTR_13        { get; set; }
        // 14限
        public string KYOKASTR_14        { get; set; }
        // 15限
        public string KYOKASTR_15        { get; set; }
        // 16限
        public string KYOKASTR_16        { get; set; }
        // 17限
        public string KYOKASTR_17        { get; set; }
        // 18限
        public string KYOKASTR_18        { get; set; }
        // 19限
        public string KYOKASTR_19        { get; set; }
        // 20限
        public string KYOKASTR_20        { get; set; }
        // 21限
        public string KYOKASTR_21        { get; set; }
        // 22限
        public string KYOKASTR_22        { get; set; }
        // 23限
        public string KYOKASTR_23        { get; set; }
        // 24限
        public string KYOKASTR_24        { get; set; }
        // 25限
        public string KYOKASTR_25        { get; set; }
        // 26限
        public string KYOKASTR_26        { get; set; }
        // 27限
        public string KYOKASTR_27        { get; set; }
        // 28限
        public string KYOKASTR_28        { get; set; }
        // 29限
        public string KYOKASTR_29        { get; set; }
        // 30限
        public string KYOKASTR_30        { get; set; }
        // 31限
        public string KYOKASTR_31        { get; set; }
        // 32限
        public string KYOKASTR_32        { get; set; }
        // 33限
        public string KYOKASTR_33        { get; set; }
        // 34限
        public string KYOKASTR_34        { get; set; }
        // 35限
        public string KYOKASTR_35        { get; set; }
        // 36限
        public string KYOKASTR_36        { get; set; }
        // 37限
        public string KYOKASTR_37        { get; set; }
        // 38限
        public string KYOKASTR_38        { get; set; }
        // 39限
        public string KYOKASTR_39        { get; set; }
        // 40限
        public string KYOKASTR_40        { get; set; }
    }
}
