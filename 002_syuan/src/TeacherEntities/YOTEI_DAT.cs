namespace jalteVo.Data.TeacherEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 行事予定情報 (YOTEI_DAT テーブル)
    /// </summary>
    [Table(Name = "YOTEI_DAT")]
    public class YOTEI_DAT
    {
        /// <summary>
        /// 日付
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public DateTime YOTEI_DATE { get; set; }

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
