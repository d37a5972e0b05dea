using System.ComponentModel;
using System.Diagnostics;

namespace jalteVo.Win
{
    /// <summary>
    /// アプリケーションのメイン クラス
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Visual Studio のデザイナ上で動作しているかどうか
        /// </summary>
        public static bool IsInDesignMode
        {
            get
            {
                return LicenseManager.UsageMode == LicenseUsageMode.Designtime
                    || Process.GetCurrentProcess().ProcessName == "devenv";
            }
        }
    }
}
