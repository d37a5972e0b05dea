namespace jalteVo.Data.TeacherEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// コンフィグ情報 (CONFIG_INFO テーブル)
    /// </summary>
    [Table(Name = "CONFIG_INFO")]
    public class CONFIG_INFO
    {
        /// <summary>
        /// 種別
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int TYPE { get; set; }

        /// <summary>
        /// キー名
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string KEY_NAME { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        [Column]
        public string KEY_VALUE { get; set; }
    }
}
