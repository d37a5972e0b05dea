/*
 * Hosts a WPF right-hand navigation panel inside a WinForms control and routes its events to the
 * current body page. The constructor fills pnlMainRight with an ElementHost holding the panel,
 * switches the body to the named content page with both navigation panels, subscribes the panel's
 * events, and then has the sub-body set up the left and right navigation. Private button clicks
 * are forwarded to the sub-body's dispatcher behind a busy flag.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Forms.Integration;

using jalteVo.Data;
using jalteVo.Data.Enums;
using jalteVo.Win.Misc;
using jalteVo.Win.Controls.Main.Navi;

using Infragistics.Win.UltraWinGrid;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 月案基本設定画面コントロール
    /// </summary>
    public partial class MainRightNaviGetuanBase : MainRaightNaviBase
    {
        /// <summary>
        /// 右側のナビゲーションコントロール
        /// </summary>
        RightNaviSyuan _uctlRightNavi;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="uctlContent">ボディ部分の画面コントロール名</param>
        /// <param name="leftNavi">Naviコントロール</param>
        public MainRightNaviGetuanBase(string uctlContent, LeftNavi leftNavi)
        {
            InitializeComponent();

            //メインの左Naviを退避
            this._uctlLeftNavi = leftNavi;

            // Layout stays suspended while the host and the body page are added, so the control
            // lays out once at ResumeLayout.
            this.SuspendLayout();
            this._uctlRightNavi = new RightNaviSyuan();

            //WPFをホストするElementHostの作成と配置
            ElementHost nvHost = new ElementHost();
            nvHost.Dock = DockStyle.Fill;
            nvHost.Child = this._uctlRightNavi;
            pnlMainRight.Controls.Add(nvHost);


            // Both navigation panels must already exist here, because this call is passed them.
            this.SwitchToContentBodyPage(uctlContent, this._uctlLeftNavi, this._uctlRightNavi);
            
            this.ResumeLayout();

            // The handlers are attached only after the body page switch, so events raised during
            // that switch reach none of these handlers.
            this._uctlRightNavi.OnValidateUpdate       += this.uctlRightNavi_ValidateUpdate;
            this._uctlRightNavi.RightNaviCommonButtonClick += this.uctlRightNavi_CommonButtonClick;
            this._uctlRightNavi.RightNaviPrivateButtonClick += this.uctlRightNavi_PrivateButtonClick;
            this._uctlRightNavi.SetteiPageButtonClick  += this.uctlRightNavi_SetteiPageButtonClick;
            this._uctlRightNavi.RightNaviChangeTopMenu += uctlRightNavi_RightNaviChangeTopMenu;

            this.Load += this.OnLoad;

            this._uctlSubBody.InitializeLeftNavi();
            this._uctlSubBody.InitializeRightNavi();
        }

        /// <summary>
        /// 画面LOAD時の処理
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 左NAVIボタンの生成
        /// </summary>
        public override void InitialaizeLeftNavi()
        {
            //左NAVIボタンを作成する。
            this._uctlSubBody.InitializeLeftNavi();
        }

        /// <summary>
        /// 右NAVIイベント転送処理
        /// </summary>
        protected void uctlRightNavi_PrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE eventType, int value)
        {
            // A click that arrives while an earlier dispatch is still running is dropped rather
            // than nested.
            if (!this.IsBusyRightNavi)
            {
                this.IsBusyRightNavi = true;

                //右Naviのボタンが押下された時のイベントを実行している
                this._uctlSubBody.uctlRightNavi_DispatchEventRouter(eventType, value);

                this.IsBusyRightNavi = false;
            }
        }

        /// <summary>
        /// 「もどる」ボタンの表示
        /// </summary>
        public override void DispalyReturnButton()
        {
            // fncReturn is a WPF element, so it is shown through System.Windows.Visibility rather
            // than a WinForms Visible flag.
            this._uctlRightNavi.fncReturn.Visibility = Visibility.Visible;
        }
    }
}
