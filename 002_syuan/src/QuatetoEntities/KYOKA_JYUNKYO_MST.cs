namespace jalteVo.Data.QuatetoEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 教科準拠マスタ (KYOKA_JYUNKYO_MST テーブル)
    /// </summary>
    [Table(Name = "KYOKA_JYUNKYO_MST")]
    public class KYOKA_JYUNKYO_MST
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

        /// <summary>
        /// 並び順
        /// </summary>
        [Column(CanBeNull = false)]
        public int ORDERNO { get; set; }
    }
}
