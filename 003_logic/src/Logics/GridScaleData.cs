/*
 * Plain holder of grid widths, heights and font sizes. SetteiSyuanKyokaLogic.SetScaleOfGrid fills
 * some of these for the chosen font mode, and its column builders read them back. Any property
 * that SetScaleOfGrid leaves unset stays 0.
 */
namespace jalteVo.Logic.Logics
{
    public class GridScaleData
    {
        public int DUMMY_WIDTH { get; set; }

        public int DUMMY_HEIGHT { get; set; }
        public int JIDO_NAME_WIDTH { get; set; }
        public int KUMI_WIDTH { get; set; }
        public int SYUSSEKIBANGO_WIDTH { get; set; }

        public int NOTE_WIDTH { get; set; }
        public int NOTE_HEIGHT { get; set; }
        public int DEFAULT_WIDTH { get; set; }
        public int DEFAULT_WIDTH_2 { get; set; }

        public int DEFAULT_HEIGHT { get; set; }
        public int NARROW_HEIGHT { get; set; }

        public float FONT_SIZE_CAPTION { get; set; }
        public float FONT_SIZE_CAPTION_SMALL { get; set; }
        public float FONT_SIZE_JIDO_NAME { get; set; }
        public float FONT_SIZE_SYUKKETU_BANGO { get; set; }
        public float FONT_SIZE_SCORE { get; set; }
        public float FONT_SIZE_JISUU { get; set; }
    }
}
