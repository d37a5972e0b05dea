/*
 * Plain data record for one version entry: the locally installed version from version.xml, or an
 * updater or installer offered by the server, along with the download and save paths derived for
 * it.
 */
namespace jalteVo.Logic.Logics
{
    using Data.Enums;

    public class AppUpdaterInfo
    {
        public VERSIONUP_TYPE VERSIONUP_TYPE { get; set; }

        public string MODE { get; set; }

        public string UPDATER_TYPE { get; set; }

        public string UPDATER_TYPE_NAME { get; set; }

        public string VERSION { get; set; }

        public int UPDATE_DATE { get; set; }

        public string PATH { get; set; }

        public string FILE_NAME { get; set; }

        /// <summary>
        /// Size from the filename element's size attribute, compared as kilobytes by
        /// IsFreeDiskSpace, or -1 when the attribute is absent or empty.
        /// </summary>
        public int SIZE { get; set; }

        public bool USE_DEBUG_MODE { get; set; }

        public string DOWNLOAD_PATH { get; set; }

        public string SAVE_DIR { get; set; }

        public string SAVE_FILE_PATH { get; set; }
        

        public bool IS_ENABLED { get; set; }
        
        public string EXCUTE_APP_PATH { get; set; }
    }


}
