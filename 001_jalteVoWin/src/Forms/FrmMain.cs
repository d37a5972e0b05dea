/*
 * Main window that hosts a WPF top menu in an ElementHost above a docked panel holding the left
 * navigation and the content area. The constructor lays out both parts and cross-wires their
 * events. Menu choices, validation requests and logout from the top menu reach the panel or the
 * form, while the panel can update the menu's title, switch its menus and show the subject-setting
 * menu. On Load the left navigation is started, the teacher name is shown, and the home screen
 * opens through the same path a top-menu choice takes.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using jalteVo.Config;
using jalteVo.Win.Controls.Main;
using jalteVo.Win.Controls.Main.Navi;

namespace jalteVo.Win.Forms
{
    /// <summary>
    /// メイン画面：上にトップメニュー（TopNavi）、下に左ナビと表示画面（MainLeftNaviBase）
    /// </summary>
    public class FrmMain : FrmBase
    {
        #region フィールド
        /// <summary>
        /// トップメニュー
        /// </summary>
        private TopNavi _uctlTopNavi;

        /// <summary>
        /// 左ナビと表示画面
        /// </summary>
        private MainLeftNaviBase _uctlMain;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmMain()
        {
            this.SuspendLayout();
            this._uctlMain = new MainLeftNaviBase();
            this._uctlMain.Dock = DockStyle.Fill;
            this._uctlTopNavi = new TopNavi();
            ElementHost topHost = new ElementHost();
            topHost.Dock = DockStyle.Top;
            topHost.Height = 70;
            topHost.Child = this._uctlTopNavi;
            // The fill panel is added before the top host because docking is laid out from the
            // last added control backwards. This order lets the host claim the top 70 pixels
            // first, and the panel then fills the rest instead of extending beneath the host.
            this.Controls.Add(this._uctlMain);
            this.Controls.Add(topHost);
            this.ClientSize = new System.Drawing.Size(1012, 650);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = AppConfig.AppSettings.ProductName;
            this.ResumeLayout(false);

            // トップメニューのイベント
            this._uctlTopNavi.OnChangeShowControl += this.uctlTopNavi_ChangeShowControl;
            this._uctlTopNavi.OnValidateUpdate += this._uctlMain.DispatchValidateOfLeftNavi;
            // Closing the main form ends the Application.Run loop in Program, so logout quits the
            // application.
            this._uctlTopNavi.OnLogoutButtonClick += this.Close;

            // 左ナビからトップメニューへのハンドラ
            this._uctlMain.UpdateTopNaviTitleDo += this.uctlMain_UpdateTopNaviTitle;
            this._uctlMain.ChangeMenuDo += this._uctlTopNavi.ChangeMainMenuAndSubMenu;
            this._uctlMain.DispKyokaSetteiMenu += this._uctlTopNavi.SetDispKyokaSetteiMenu;

            this.Load += this.FrmMain_Load;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面LOAD時の処理：左ナビを起動し、ホームを表示する
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this._uctlMain.LeftNaviStart();
            this.uctlMain_UpdateTopNaviTitle();
            this.uctlTopNavi_ChangeShowControl(101, new string[] { "MainRightNaviTopBase", "TopHome" });
        }

        /// <summary>
        /// トップメニュー選択時：下位メニューが名前で指定する右ナビ基本クラスと画面を作って表示する
        /// </summary>
        /// <param name="subMenuCode">サブメニューコード</param>
        /// <param name="ctrlName">[0]右ナビ基本クラス名、[1]画面名</param>
        private void uctlTopNavi_ChangeShowControl(int subMenuCode, string[] ctrlName)
        {
            this._uctlMain.PrepareSubControll();
            // The class named in ctrlName[0] is looked up in the same assembly and namespace as
            // MainRaightNaviBase. It must have a constructor that takes the screen name and the
            // left navigation; for home these are MainRightNaviTopBase and TopHome.
            Type type = typeof(MainRaightNaviBase).Assembly.GetType(typeof(MainRaightNaviBase).Namespace + "." + ctrlName[0]);
            MainRaightNaviBase control = (MainRaightNaviBase)Activator.CreateInstance(type, ctrlName[1], this._uctlMain.uctlLeftNavi);
            this._uctlMain.SwitchToContentPage(control, false);
        }

        /// <summary>
        /// トップメニューの先生名を更新する
        /// </summary>
        private void uctlMain_UpdateTopNaviTitle()
        {
            // The name comes from the cache held by the base form.
            this._uctlTopNavi.SetTeacherName(this._quatetoCache.TEACHER_NAME);
        }
        #endregion
    }
}
