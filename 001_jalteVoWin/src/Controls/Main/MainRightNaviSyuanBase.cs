/*
 * Hosts a RightNaviSyuan WPF control in the inherited WinForms panel through an ElementHost, then
 * loads the content body page named by uctlContent next to the left and right navigation.
 * Navigation events are wired to handlers. Private button clicks go to the body's dispatch router,
 * and the IsBusyRightNavi flag lets only one click be handled at a time.
 */
using jalteVo.Data.Enums;
using jalteVo.Win.Controls.Main.Navi;
using System;
using System.ComponentModel;
using System.Windows.Forms.Integration;

namespace jalteVo.Win.Controls.Main {
    public class MainRightNaviSyuanBase : MainRaightNaviBase {

        /// <summary>
        /// Created once in the constructor and kept so that DispalyReturnButton can reach its
        /// return button.
        /// </summary>
        private RightNaviSyuan _uctlRightNavi = null;

        private IContainer components;

        /// <summary>
        /// 週案の右側メニュー用とは
        /// </summary>
        public MainRightNaviSyuanBase(string uctlContent, LeftNavi leftNavi) {

            InitializeComponent();

            _uctlLeftNavi = leftNavi;

            // Layout stays suspended until the host is added and the body page is loaded, so the
            // control is laid out once at ResumeLayout.
            SuspendLayout();

            _uctlRightNavi = new RightNaviSyuan();

            // Dock Fill makes the WPF navigation fill the whole right panel.
            ElementHost host = new ElementHost { Dock = System.Windows.Forms.DockStyle.Fill, Child = _uctlRightNavi };

            pnlMainRight.Controls.Add(host);

            // 本体部分をUserControlとして読み込み
            SwitchToContentBodyPage<LeftNavi, RightNaviSyuan>(uctlContent, _uctlLeftNavi, _uctlRightNavi);

            ResumeLayout();

            // Each navigation event is routed to a handler here; of these, only the private-button
            // handler is defined in this class.
            _uctlRightNavi.OnValidateUpdate += new Misc.ValidateUpdateEventHander(uctlRightNavi_ValidateUpdate);
            _uctlRightNavi.RightNaviCommonButtonClick += new Misc.NaviCommonEventHander<RIGHTNAVI_COMMON_EVENT_TYPE>(uctlRightNavi_CommonButtonClick);
            _uctlRightNavi.RightNaviPrivateButtonClick += new Misc.NaviCommonEventHander<RIGHTNAVI_SYUAN_EVENT_TYPE>(uctlRightNavi_PrivateButtonClick);
            _uctlRightNavi.SetteiPageButtonClick += new Misc.NaviCommonEventHander<SETTEI_PAGE_CD>(uctlRightNavi_SetteiPageButtonClick);
            _uctlRightNavi.RightNaviChangeTopMenu += new Misc.ChangeTopMenuEventHander(uctlRightNavi_RightNaviChangeTopMenu);

            // OnLoad has an empty body, so this subscription adds no load behaviour.
            Load += new EventHandler(OnLoad);

            // ボタンの初期化
            _uctlSubBody.InitializeLeftNavi();
            _uctlSubBody.InitializeRightNavi();
        }

        private void OnLoad(object sender, EventArgs e) {
        }

        public override void InitialaizeLeftNavi() {
            // ボタンの初期化
            _uctlSubBody.InitializeLeftNavi();
        }

        /// <summary>
        /// Clicks that arrive while IsBusyRightNavi is true are dropped, not queued: a second click
        /// raised while the first is being dispatched returns without effect.
        /// </summary>
        protected void uctlRightNavi_PrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE eventType, int value) {

            if (!IsBusyRightNavi) {

                IsBusyRightNavi = true;

                _uctlSubBody.uctlRightNavi_DispatchEventRouter(eventType, value);

                // Clearing the flag lets the next click through.
                IsBusyRightNavi = false;
            }
        }

        public override void DispalyReturnButton() {
            _uctlRightNavi.fncReturn.Visibility = System.Windows.Visibility.Visible;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            SuspendLayout();
            // 
            // MainRightNaviSyuanBase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "MainRightNaviSyuanBase";
            ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
