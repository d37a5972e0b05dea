namespace jalteVo.Logic.Utils
{
    /// <summary>
    /// ロジックから表示するメッセージ
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// 行事予定の取り込み失敗
        /// </summary>
        public const string MSG030i = "行事予定の取り込みに失敗しました。\n処理を続けますか？";
    }
}
