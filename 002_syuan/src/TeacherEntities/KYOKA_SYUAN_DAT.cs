namespace jalteVo.Data.TeacherEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 週案の教科情報 (KYOKA_SYUAN_DAT テーブル)
    /// </summary>
    [Table(Name = "KYOKA_SYUAN_DAT")]
    public class KYOKA_SYUAN_DAT
    {
        /// <summary>
        /// 教科CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int KYOKA_CD { get; set; }

        /// <summary>
        /// 教科名
        /// </summary>
        [Column]
        public string KYOKA_NAME { get; set; }

        /// <summary>
        /// 教科種類CD
        /// </summary>
        [Column(CanBeNull = false)]
        public int KYOKA_TYPE_CD { get; set; }

        /// <summary>
        /// 集計単位CD
        /// </summary>
        [Column(CanBeNull = false)]
        public int KYOKA_SUM_CD { get; set; }

        /// <summary>
        /// 並び順
        /// </summary>
        [Column(CanBeNull = false)]
        public int ORDERNO { get; set; }

        /// <summary>
        /// 使用する
        /// </summary>
        [Column(CanBeNull = false)]
        public byte IS_USE { get; set; }
    }
}
