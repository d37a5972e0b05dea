/*
 * Holds one configuration entry as a numeric type, a key name and its string value. The
 * parameterless constructor leaves TYPE at 0 and both strings null.
 */
namespace jalteVo.Data.Entities
{
    /// <summary>
    /// ConfigInfo
    /// </summary>
    public class ConfigInfo
    {
        // 種類
        public int    TYPE         { get; set; }
        // キー
        public string KEY_NAME     { get; set; }
        // 値
        public string KEY_VALUE    { get; set; }

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public ConfigInfo( int type, string keyName, string keyValue )
        {
            // Arguments are assigned unchanged, with no validation or trimming.
            this.TYPE      = type;
            this.KEY_NAME  = keyName;
            this.KEY_VALUE = keyValue;
        }

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public ConfigInfo()
        {
        }
    }
}
