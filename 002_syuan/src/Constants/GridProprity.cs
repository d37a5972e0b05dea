/*
 * Holds two font sizes, a normal one and a larger one, as static readonly values for a grid
 * screen.
 */
namespace jalteVo.Data.Constants
{
    public static class GridProprity
    {
        /// <summary>
        /// 自動採点データ画面のフォントサイズ（通常）.
        /// </summary>
        public static readonly int FONT_SIZE_JIDONAME_NORMAL = 12;
        /// <summary>
        /// 自動採点データ画面のフォントサイズ（大きめ）.
        /// </summary>
        public static readonly int FONT_SIZE_JIDONAME_LARGE = 13;
    }
}
