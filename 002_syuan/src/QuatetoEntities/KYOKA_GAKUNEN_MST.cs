namespace jalteVo.Data.QuatetoEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 教科学年マスタ (KYOKA_GAKUNEN_MST テーブル)
    /// </summary>
    [Table(Name = "KYOKA_GAKUNEN_MST")]
    public class KYOKA_GAKUNEN_MST
    {
        /// <summary>
        /// 教科CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int KYOKA_CD { get; set; }

        /// <summary>
        /// 学年CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int GAKUNEN_CD { get; set; }
    }
}
