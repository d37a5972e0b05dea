namespace jalteVo.Data.TeacherEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 教科の準拠情報 (KYOKA_JYUNKYO_DAT テーブル)
    /// </summary>
    [Table(Name = "KYOKA_JYUNKYO_DAT")]
    public class KYOKA_JYUNKYO_DAT
    {
        /// <summary>
        /// 教科CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int KYOKA_CD { get; set; }

        /// <summary>
        /// 準拠CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int JYUNKYO_CD { get; set; }
    }
}
