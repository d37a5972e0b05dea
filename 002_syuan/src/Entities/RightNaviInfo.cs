/*
 * Plain holder of two integer modes and two display flags, which start at their type defaults of 0
 * and false.
 */
namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 右ナビゲーション情報を保持するクラス
    /// </summary>
    public class RightNaviInfo
    {
        public int InputFormat { get; set; }

        public int CursorMove { get; set; }

        public bool IsDispWeekend { get; set; }

        public bool IsDispJisseki { get; set; }
    }
}
