namespace jalteVo.Data.QuatetoEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 週案指導計画マスタ (SYUAN_SIDOKEIKAKU_MST テーブル)
    /// </summary>
    [Table(Name = "SYUAN_SIDOKEIKAKU_MST")]
    public class SYUAN_SIDOKEIKAKU_MST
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

        /// <summary>
        /// 準拠CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int JYUNKYO_CD { get; set; }

        /// <summary>
        /// 並び順
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int ORDERNO { get; set; }

        /// <summary>
        /// 月CD
        /// </summary>
        [Column(CanBeNull = false)]
        public int TUKI_CD { get; set; }

        /// <summary>
        /// 時数
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int JISUU_CD { get; set; }

        /// <summary>
        /// 単元名
        /// </summary>
        [Column]
        public string TANGEN_NAME { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Column]
        public string NAIYO { get; set; }
    }
}
