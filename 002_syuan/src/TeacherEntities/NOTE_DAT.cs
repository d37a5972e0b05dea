namespace jalteVo.Data.TeacherEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 備考情報 (NOTE_DAT テーブル)
    /// </summary>
    [Table(Name = "NOTE_DAT")]
    public class NOTE_DAT
    {
        /// <summary>
        /// 年度
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int NENDO { get; set; }

        /// <summary>
        /// 週No(月の場合は月)
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int SYU_NO { get; set; }

        /// <summary>
        /// 週か月か
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int SYU_OR_TUKI { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Column]
        public string NAIYO { get; set; }
    }
}
