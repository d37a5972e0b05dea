/*
 * Builds the settings-screen frame. The constructor creates a RightNaviSettei and hands it, with
 * the content control name, to the base class's HostRightNaviAndContent. It routes the navi's
 * private-button clicks to the base handler, then initializes both navis of the sub body.
 */
using jalteVo.Win.Controls.Main.Navi;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 設定画面の右ナビ（RightNaviSettei）と本体画面を表示するコントロール
    /// </summary>
    public class MainRightNaviSetteiBase : MainRaightNaviBase
    {
        /// <summary>
        /// 右側のナビゲーションコントロール
        /// </summary>
        private RightNaviSettei _uctlRightNavi;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="uctlContent">ボディ部分の画面コントロール名</param>
        /// <param name="leftNavi">Naviコントロール</param>
        public MainRightNaviSetteiBase(string uctlContent, LeftNavi leftNavi)
        {
            this.Name = "MainRightNaviSetteiBase";
            this._uctlLeftNavi = leftNavi;

            this._uctlRightNavi = new RightNaviSettei();
            this.HostRightNaviAndContent(uctlContent, this._uctlRightNavi);

            // Only the private-button event is wired here; unlike the home variant there is no
            // top-menu change handler.
            this._uctlRightNavi.RightNaviPrivateButtonClick += this.uctlRightNavi_PrivateButtonClick;

            this._uctlSubBody.InitializeLeftNavi();
            this._uctlSubBody.InitializeRightNavi();
        }

        /// <summary>
        /// 「もどる」ボタンの表示
        /// </summary>
        public override void DispalyReturnButton()
        {
            this._uctlRightNavi.fncReturn.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
