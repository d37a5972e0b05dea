namespace jalteVo.Data.QuatetoEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 準拠マスタ (JYUNKYO_MST テーブル)
    /// </summary>
    [Table(Name = "JYUNKYO_MST")]
    public class JYUNKYO_MST
    {
        /// <summary>
        /// 準拠CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int JYUNKYO_CD { get; set; }

        /// <summary>
        /// 準拠名
        /// </summary>
        [Column]
        public string JYUNKYO_NAME { get; set; }
    }
}
