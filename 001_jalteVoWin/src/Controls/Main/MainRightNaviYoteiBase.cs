using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using jalteVo.Data.Enums;
using jalteVo.Win.Controls.Main.Navi;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 行事予定表の右ナビ（RightNaviYotei）と本体画面を表示するコントロール
    /// </summary>
    public class MainRightNaviYoteiBase : MainRaightNaviBase
    {
        /// <summary>
        /// 右側のナビゲーションコントロール
        /// </summary>
        private RightNaviYotei _uctlRightNavi;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="uctlContent">ボディ部分の画面コントロール名</param>
        /// <param name="leftNavi">Naviコントロール</param>
        public MainRightNaviYoteiBase(string uctlContent, LeftNavi leftNavi)
        {
            this.Name = "MainRightNaviYoteiBase";
            this._uctlLeftNavi = leftNavi;

            this.SuspendLayout();
            this._uctlRightNavi = new RightNaviYotei();

            //WPFをホストするElementHostの作成と配置
            ElementHost nvHost = new ElementHost();
            nvHost.Dock = DockStyle.Fill;
            nvHost.Child = this._uctlRightNavi;
            this.pnlMainRight.Controls.Add(nvHost);

            this.SwitchToContentBodyPage(uctlContent, this._uctlLeftNavi, this._uctlRightNavi);

            this.ResumeLayout();

            this._uctlRightNavi.OnValidateUpdate += this.uctlRightNavi_ValidateUpdate;
            this._uctlRightNavi.RightNaviCommonButtonClick += this.uctlRightNavi_CommonButtonClick;
            this._uctlRightNavi.RightNaviPrivateButtonClick += this.uctlRightNavi_PrivateButtonClick;
            this._uctlRightNavi.SetteiPageButtonClick += this.uctlRightNavi_SetteiPageButtonClick;
            this._uctlRightNavi.RightNaviChangeTopMenu += this.uctlRightNavi_RightNaviChangeTopMenu;

            this._uctlSubBody.InitializeLeftNavi();
            this._uctlSubBody.InitializeRightNavi();
        }

        /// <summary>
        /// 右NAVIイベント転送処理
        /// </summary>
        protected void uctlRightNavi_PrivateButtonClick(RIGHTNAVI_YOTEI_EVENT_TYPE eventType, int value)
        {
            if (!this.IsBusyRightNavi)
            {
                this.IsBusyRightNavi = true;

                //右Naviのボタンが押下された時のイベントを本体画面へ送る
                this._uctlSubBody.uctlRightNavi_DispatchEventRouter(eventType, value);

                this.IsBusyRightNavi = false;
            }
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
