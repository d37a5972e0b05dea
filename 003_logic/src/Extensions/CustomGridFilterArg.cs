namespace jalteVo.Logic.Extensions
{
    /// <summary>
    /// グリッドの行フィルターの条件
    /// </summary>
    public class CustomGridFilterArg
    {
        /// <summary>
        /// 数値の列も対象にする場合 true
        /// </summary>
        public bool IncludeNum { get; set; }

        /// <summary>
        /// 対象の列をつなげた文字で判定する場合 true、列ごとに判定する場合 false
        /// </summary>
        public bool IncludeAllCol { get; set; }

        /// <summary>
        /// 表示する行かを判定するメソッド
        /// </summary>
        public GridFilterMethod FilterMethod { get; set; }
    }
}
