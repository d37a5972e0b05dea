using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using jalteVo.Data.Enums;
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

            this.SuspendLayout();
            this._uctlRightNavi = new RightNaviSettei();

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

            this._uctlSubBody.InitializeLeftNavi();
            this._uctlSubBody.InitializeRightNavi();
        }

        /// <summary>
        /// 右NAVIイベント転送処理
        /// </summary>
        protected void uctlRightNavi_PrivateButtonClick(RIGHTNAVI_SETTEI_EVENT_TYPE eventType, int value)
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
