namespace jalteVo.Data.TeacherEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 時数情報 (JISUU_DAT テーブル)
    /// </summary>
    [Table(Name = "JISUU_DAT")]
    public class JISUU_DAT
    {
        /// <summary>
        /// 学年CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int GAKUNEN_CD { get; set; }

        /// <summary>
        /// 学期CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int GAKKI_CD { get; set; }

        /// <summary>
        /// 月CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int TUKI_CD { get; set; }

        /// <summary>
        /// 教科CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int KYOKA_CD { get; set; }

        /// <summary>
        /// 時数
        /// </summary>
        [Column]
        public int? JISUU { get; set; }
    }
}
