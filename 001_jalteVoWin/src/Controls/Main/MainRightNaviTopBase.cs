/*
 * Builds the home-screen frame in the same way as the settings variant, but with a RightNaviTop
 * whose top-menu change event is also routed to the base handler.
 */
using jalteVo.Win.Controls.Main.Navi;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// ホームの右ナビ（RightNaviTop）と本体画面を表示するコントロール
    /// </summary>
    public class MainRightNaviTopBase : MainRaightNaviBase
    {
        /// <summary>
        /// 右側のナビゲーションコントロール
        /// </summary>
        private RightNaviTop _uctlRightNavi;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="uctlContent">ボディ部分の画面コントロール名</param>
        /// <param name="leftNavi">Naviコントロール</param>
        public MainRightNaviTopBase(string uctlContent, LeftNavi leftNavi)
        {
            this.Name = "MainRightNaviTopBase";
            this._uctlLeftNavi = leftNavi;

            this._uctlRightNavi = new RightNaviTop();
            // The right navi has to exist before this call, because it is passed in to be hosted
            // beside the content named by uctlContent.
            this.HostRightNaviAndContent(uctlContent, this._uctlRightNavi);

            this._uctlRightNavi.RightNaviPrivateButtonClick += this.uctlRightNavi_PrivateButtonClick;
            this._uctlRightNavi.RightNaviChangeTopMenu += this.uctlRightNavi_RightNaviChangeTopMenu;

            this._uctlSubBody.InitializeLeftNavi();
            this._uctlSubBody.InitializeRightNavi();
        }

        /// <summary>
        /// 「もどる」ボタンの表示
        /// </summary>
        public override void DispalyReturnButton()
        {
            // fncReturn is shown through WPF's Visibility property rather than a WinForms Visible
            // flag.
            this._uctlRightNavi.fncReturn.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
