using System;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// TopJikanwariSetData
    /// </summary>
    public class TopJikanwariSetData
    {
        // 時間割No
        public int      JIKANWARI_NO       { get; set; }
        // 開始日
        public DateTime FROM_DATE          { get; set; }
        // 終了日
        public DateTime TO_DATE            { get; set; }
        // 名称
        public string   DISP_STRING        { get; set; }

    }
}
