namespace jalteVo.Data.TeacherEntities
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 学期設定情報 (GAKKI_SETTING_DAT テーブル)
    /// </summary>
    [Table(Name = "GAKKI_SETTING_DAT")]
    public class GAKKI_SETTING_DAT
    {
        /// <summary>
        /// 学期CD
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int GAKKI_CD { get; set; }

        /// <summary>
        /// 開始日
        /// </summary>
        [Column(CanBeNull = false)]
        public DateTime START_DATE { get; set; }

        /// <summary>
        /// 終了日
        /// </summary>
        [Column(CanBeNull = false)]
        public DateTime END_DATE { get; set; }
    }
}
