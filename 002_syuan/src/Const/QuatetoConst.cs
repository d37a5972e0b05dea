/*
 * A singleton of read-only numbers for grid sizes and font sizes. Each getter returns a literal
 * and reads no state, so every caller sees the same value through Instance.
 */
namespace jalteVo.Data.Const
{
    /// <summary>
    /// グリッドの寸法・文字サイズで使う数値定数
    /// </summary>
    public sealed class QuatetoConst
    {
        /// <summary>
        /// Created once during static initialisation. With the private constructor, this is the
        /// only instance that can exist.
        /// </summary>
        private static readonly QuatetoConst _instance = new QuatetoConst();

        private QuatetoConst()
        {
        }

        /// <summary>
        /// 唯一のインスタンス
        /// </summary>
        public static QuatetoConst Instance
        {
            get { return _instance; }
        }

        #region 数値

        /// <summary>
        /// Editing one of these literals changes every layout that reads it; the name then no
        /// longer matches the value.
        /// </summary>
        public int NUM1 { get { return 1; } }
        public int NUM2 { get { return 2; } }
        public int NUM5 { get { return 5; } }
        public int NUM6 { get { return 6; } }
        public int NUM10 { get { return 10; } }
        public int NUM21 { get { return 21; } }
        public int NUM24 { get { return 24; } }
        public int NUM25 { get { return 25; } }
        public int NUM30 { get { return 30; } }
        public int NUM33 { get { return 33; } }
        public int NUM35 { get { return 35; } }
        public int NUM45 { get { return 45; } }
        public int NUM120 { get { return 120; } }
        public int NUM180 { get { return 180; } }

        #endregion

        #region 文字サイズ

        public float FONTSIZE9 { get { return 9f; } }
        public float FONTSIZE11 { get { return 11f; } }
        public float FONTSIZE14 { get { return 14f; } }
        public float FONTSIZE16 { get { return 16f; } }

        #endregion
    }
}
