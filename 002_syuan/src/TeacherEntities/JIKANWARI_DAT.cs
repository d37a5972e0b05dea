namespace jalteVo.Data.TeacherEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 時間割情報 (JIKANWARI_DAT テーブル)
    /// </summary>
    [Table(Name = "JIKANWARI_DAT")]
    public class JIKANWARI_DAT
    {
        /// <summary>
        /// 時間割No
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int JIKANWARI_NO { get; set; }

        /// <summary>
        /// 時限
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int JIGEN { get; set; }

        /// <summary>
        /// 曜日
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int YOUBI { get; set; }

        /// <summary>
        /// 教科CD
        /// </summary>
        [Column]
        public int? KYOKA_CD { get; set; }
    }
}
