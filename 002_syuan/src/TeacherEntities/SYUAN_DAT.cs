namespace jalteVo.Data.TeacherEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 週案情報 (SYUAN_DAT テーブル)
    /// </summary>
    [Table(Name = "SYUAN_DAT")]
    public class SYUAN_DAT
    {
        /// <summary>
        /// 日付
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public DateTime SYUAN_DATE { get; set; }

        /// <summary>
        /// 時限CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int JIGEN_CD { get; set; }

        /// <summary>
        /// 予定か実績か
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int YOTEI_OR_JISSEKI_CD { get; set; }

        /// <summary>
        /// 教科CD1
        /// </summary>
        [Column]
        public int? KYOKA_CD_1 { get; set; }

        /// <summary>
        /// 教科CD2
        /// </summary>
        [Column]
        public int? KYOKA_CD_2 { get; set; }

        /// <summary>
        /// 教科CD3
        /// </summary>
        [Column]
        public int? KYOKA_CD_3 { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Column]
        public string NAIYO { get; set; }

        /// <summary>
        /// 休日フラグ
        /// </summary>
        [Column]
        public bool? KYUJITU_FLG { get; set; }
    }
}
