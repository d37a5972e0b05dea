using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// トップページ済案欄データを表すクラスです。
    /// </summary>
    public class TopSyuanData
    {
        /// <summary>
        /// 年度。
        /// </summary>
        public int NENDO { get; set; }
        /// <summary>
        /// 教師コード。
        /// </summary>
        public int TEACHER_CD { get; set; }
        /// <summary>
        /// 学期コード。
        /// </summary>
        public int GAKKI_CD { get; set; }
        /// <summary>
        /// Week number within the row's GAKKI_CD. Each row carries one JIGEN and seven day groups,
        /// so it covers a single period across a whole week.
        /// </summary>
        public int SYU_NO { get; set; }
        /// <summary>
        /// System.Nullable&lt;int&gt; is the same type as int?, so null stays distinct from 0. That
        /// is unlike the non-nullable KYOKA_CD and KYOKA_VAL fields below, where an unset slot
        /// reads 0. Suffixes 1 to 7 line up with the _1 to _7 groups.
        /// </summary>
        public System.Nullable<int> YOUBI_1 { get; set; }
        public System.Nullable<int> YOUBI_2 { get; set; }
        public System.Nullable<int> YOUBI_3 { get; set; }
        public System.Nullable<int> YOUBI_4 { get; set; }
        public System.Nullable<int> YOUBI_5 { get; set; }
        public System.Nullable<int> YOUBI_6 { get; set; }
        public System.Nullable<int> YOUBI_7 { get; set; }
        /// <summary>
        /// Suffix n matches YOUBI_n and the _n field group. Because this is a non-nullable bool, an
        /// unset flag reads false.
        /// </summary>
        public bool KYUJITU_FLG_1 { get; set; }
        public bool KYUJITU_FLG_2 { get; set; }
        public bool KYUJITU_FLG_3 { get; set; }
        public bool KYUJITU_FLG_4 { get; set; }
        public bool KYUJITU_FLG_5 { get; set; }
        public bool KYUJITU_FLG_6 { get; set; }
        public bool KYUJITU_FLG_7 { get; set; }
        /// <summary>
        /// 時限ID。
        /// </summary>
        public int JIGEN { get; set; }
        /// <summary>
        /// Display text for JIGEN; nothing here keeps the two in step.
        /// </summary>
        public string JIGEN_NAME { get; set; }
        /// <summary>
        /// 教科CD１。
        /// </summary>
        public int KYOKA_CD1_1 { get; set; }
        /// <summary>
        /// 教科CD２。
        /// </summary>
        public int KYOKA_CD2_1 { get; set; }
        /// <summary>
        /// 教科CD３。
        /// </summary>
        public int KYOKA_CD3_1 { get; set; }
        /// <summary>
        /// Day-1 group. In KYOKANAME_CDk_1, k (1 to 3) is the slot shared with KYOKA_CDk_1 and
        /// KYOKA_VALk_1, and the trailing 1 is the day. For example, KYOKANAME_CD2_1 names the code
        /// held in KYOKA_CD2_1.
        /// </summary>
        public string KYOKANAME_CD1_1 { get; set; }
        public string KYOKANAME_CD2_1 { get; set; }
        public string KYOKANAME_CD3_1 { get; set; }
        /// <summary>
        /// One content string per day, not per slot, so all three slots of day 1 share it.
        /// </summary>
        public string KYOKA_NAIYOU_1 { get; set; }
        /// <summary>
        /// 教科値１。
        /// </summary>
        public int KYOKA_VAL1_1 { get; set; }
        /// <summary>
        /// 教科値２。
        /// </summary>
        public int KYOKA_VAL2_1 { get; set; }
        /// <summary>
        /// 教科値３。
        /// </summary>
        public int KYOKA_VAL3_1 { get; set; }
        /// <summary>
        /// 教科CD１。
        /// </summary>
        public int KYOKA_CD1_2 { get; set; }
        /// <summary>
        /// 教科CD２。
        /// </summary>
        public int KYOKA_CD2_2 { get; set; }
        /// <summary>
        /// 教科CD３。
        /// </summary>
        public int KYOKA_CD3_2 { get; set; }
        /// <summary>
        /// Day-2 group, with the same layout as day 1 and 2 as the trailing day index.
        /// </summary>
        public string KYOKANAME_CD1_2 { get; set; }
        public string KYOKANAME_CD2_2 { get; set; }
        public string KYOKANAME_CD3_2 { get; set; }
        public string KYOKA_NAIYOU_2 { get; set; }
        /// <summary>
        /// 教科値１。
        /// </summary>
        public int KYOKA_VAL1_2 { get; set; }
        /// <summary>
        /// 教科値２。
        /// </summary>
        public int KYOKA_VAL2_2 { get; set; }
        /// <summary>
        /// 教科値３。
        /// </summary>
        public int KYOKA_VAL3_2 { get; set; }
        /// <summary>
        /// 教科CD１。
        /// </summary>
        public int KYOKA_CD1_3 { get; set; }
        /// <summary>
        /// 教科CD２。
        /// </summary>
        public int KYOKA_CD2_3 { get; set; }
        /// <summary>
        /// 教科CD３。
        /// </summary>
        public int KYOKA_CD3_3 { get; set; }
        /// <summary>
        /// Day-3 group, laid out like day 1.
        /// </summary>
        public string KYOKANAME_CD1_3 { get; set; }
        public string KYOKANAME_CD2_3 { get; set; }
        public string KYOKANAME_CD3_3 { get; set; }
        public string KYOKA_NAIYOU_3 { get; set; }
        /// <summary>
        /// 教科値１。
        /// </summary>
        public int KYOKA_VAL1_3 { get; set; }
        /// <summary>
        /// 教科値２。
        /// </summary>
        public int KYOKA_VAL2_3 { get; set; }
        /// <summary>
        /// 教科値３。
        /// </summary>
        public int KYOKA_VAL3_3 { get; set; }
        /// <summary>
        /// 教科CD１。
        /// </summary>
        public int KYOKA_CD1_4 { get; set; }
        /// <summary>
        /// 教科CD２。
        /// </summary>
        public int KYOKA_CD2_4 { get; set; }
        /// <summary>
        /// 教科CD３。
        /// </summary>
        public int KYOKA_CD3_4 { get; set; }
        /// <summary>
        /// Day-4 group, laid out like day 1.
        /// </summary>
        public string KYOKANAME_CD1_4 { get; set; }
        public string KYOKANAME_CD2_4 { get; set; }
        public string KYOKANAME_CD3_4 { get; set; }
        public string KYOKA_NAIYOU_4 { get; set; }
        /// <summary>
        /// 教科値１。
        /// </summary>
        public int KYOKA_VAL1_4 { get; set; }
        /// <summary>
        /// 教科値２。
        /// </summary>
        public int KYOKA_VAL2_4 { get; set; }
        /// <summary>
        /// 教科値３。
        /// </summary>
        public int KYOKA_VAL3_4 { get; set; }
        /// <summary>
        /// 教科CD１。
        /// </summary>
        public int KYOKA_CD1_5 { get; set; }
        /// <summary>
        /// 教科CD２。
        /// </summary>
        public int KYOKA_CD2_5 { get; set; }
        /// <summary>
        /// 教科CD３。
        /// </summary>
        public int KYOKA_CD3_5 { get; set; }
        /// <summary>
        /// Day-5 group, laid out like day 1.
        /// </summary>
        public string KYOKANAME_CD1_5 { get; set; }
        public string KYOKANAME_CD2_5 { get; set; }
        public string KYOKANAME_CD3_5 { get; set; }
        public string KYOKA_NAIYOU_5 { get; set; }
        /// <summary>
        /// 教科値１。
        /// </summary>
        public int KYOKA_VAL1_5 { get; set; }
        /// <summary>
        /// 教科値２。
        /// </summary>
        public int KYOKA_VAL2_5 { get; set; }
        /// <summary>
        /// 教科値３。
        /// </summary>
        public int KYOKA_VAL3_5 { get; set; }
        /// <summary>
        /// 教科CD１。
        /// </summary>
        public int KYOKA_CD1_6 { get; set; }
        /// <summary>
        /// 教科CD２。
        /// </summary>
        public int KYOKA_CD2_6 { get; set; }
        /// <summary>
        /// 教科CD３。
        /// </summary>
        public int KYOKA_CD3_6 { get; set; }
        /// <summary>
        /// Day-6 group, laid out like day 1.
        /// </summary>
        public string KYOKANAME_CD1_6 { get; set; }
        public string KYOKANAME_CD2_6 { get; set; }
        public string KYOKANAME_CD3_6 { get; set; }
        public string KYOKA_NAIYOU_6 { get; set; }
        /// <summary>
        /// 教科値１。
        /// </summary>
        public int KYOKA_VAL1_6 { get; set; }
        /// <summary>
        /// 教科値２。
        /// </summary>
        public int KYOKA_VAL2_6 { get; set; }
        /// <summary>
        /// 教科値３。
        /// </summary>
        public int KYOKA_VAL3_6 { get; set; }
        /// <summary>
        /// 教科CD１。
        /// </summary>
        public int KYOKA_CD1_7 { get; set; }
        /// <summary>
        /// 教科CD２。
        /// </summary>
        public int KYOKA_CD2_7 { get; set; }
        /// <summary>
        /// 教科CD３。
        /// </summary>
        public int KYOKA_CD3_7 { get; set; }
        /// <summary>
        /// Day-7 group, the last one. There is no _8 suffix, so seven days is a fixed limit of this
        /// class.
        /// </summary>
        public string KYOKANAME_CD1_7 { get; set; }
        public string KYOKANAME_CD2_7 { get; set; }
        public string KYOKANAME_CD3_7 { get; set; }
        public string KYOKA_NAIYOU_7 { get; set; }
        /// <summary>
        /// 教科値１。
        /// </summary>
        public int KYOKA_VAL1_7 { get; set; }
        /// <summary>
        /// 教科値２。
        /// </summary>
        public int KYOKA_VAL2_7 { get; set; }
        /// <summary>
        /// 教科値３。
        /// </summary>
        public int KYOKA_VAL3_7 { get; set; }
        /// <summary>
        /// 開始日。
        /// </summary>
        public Nullable<System.DateTime> FROM_DATE { get; set; }
        /// <summary>
        /// 終了日。
        /// </summary>
        public Nullable<System.DateTime> TO_DATE { get; set; }
        /// <summary>
        /// 現在日付。
        /// </summary>
        public Nullable<System.DateTime> CUR_DATE { get; set; }
        /// <summary>
        /// 確定区分。
        /// </summary>
        public bool KAKUTEI { get; set; }
    }
}
