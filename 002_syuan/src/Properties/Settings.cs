/*
 * User-scoped connection strings for the teacher, main and class-setting databases, kept in one
 * ApplicationSettingsBase instance shared through Default.
 */
namespace jalteVo.Data.Properties
{
    using System.Configuration;

    /// <summary>
    /// データベース接続文字列の設定
    /// </summary>
    public sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that access to it from several threads is
        /// synchronized.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// 先生用データベースの接続文字列
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string TeacherConnectionString
        {
            get
            {
                // Each property reads and writes the store under its own name. Values are per user
                // and start as the empty default, and keeping changes across runs needs Save on
                // the base class.
                return (string)this["TeacherConnectionString"];
            }
            set
            {
                this["TeacherConnectionString"] = value;
            }
        }

        /// <summary>
        /// メインデータベースの接続文字列
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string QuatetoConnectionString
        {
            get
            {
                return (string)this["QuatetoConnectionString"];
            }
            set
            {
                this["QuatetoConnectionString"] = value;
            }
        }

        /// <summary>
        /// クラス設定用データベースの接続文字列
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ClassSettingConnectionString
        {
            get
            {
                return (string)this["ClassSettingConnectionString"];
            }
            set
            {
                this["ClassSettingConnectionString"] = value;
            }
        }
    }
}
