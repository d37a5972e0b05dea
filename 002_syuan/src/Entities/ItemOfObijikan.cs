/*
 * 帯時間でアイテムを取得投入するためのクラス
 * 
 * */


namespace jalteVo.Data.Entities
{
    /// <summary>
    /// Pairs an integer JIGEN_INS_ID with a NAME for list items.
    /// </summary>
    public class ItemOfObijikan
    {
        public int JIGEN_INS_ID { get; set; }
        public string NAME { get; set; }
    }
}
