/*
 * Hosts the WPF SelectKyokaOfJikanwari control in a small tool window for picking a subject. Its
 * selection event is passed on unchanged through SelectKyokaJikanwariSetRequest.
 * ReSelectedControll refills the list from CurrentSettingValues.KyokaList, both in the constructor
 * and on later calls. Closing the form raises CloseWindow.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Win.Controls.Main.Sub.Elements;
using jalteVo.Win.Misc;

namespace jalteVo.Win.Forms
{
    /// <summary>
    /// 時間割に入れる教科を選択するサブウィンドウです。
    /// </summary>
    public class FrmJikanwariKyoka : FrmBase
    {
        private SelectKyokaOfJikanwari _selectKyoka;

        /// <summary>
        /// ウィンドウが閉じられる時に発生するイベントです。
        /// </summary>
        public event CloseQueryWindowEventHandler CloseWindow;

        /// <summary>
        /// 教科が選択された時に発生するイベントです。
        /// </summary>
        public event NaviCommonEventHander<RIGHTNAVI_SYUAN_EVENT_TYPE> SelectKyokaJikanwariSetRequest;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="setting">設定値（教科のリスト）</param>
        public FrmJikanwariKyoka(CurrentSettingValues setting)
        {
            this._selectKyoka = new SelectKyokaOfJikanwari();
            // ElementHost with Dock set to Fill lets the WPF control fill the WinForms form.
            ElementHost host = new ElementHost();
            host.Dock = DockStyle.Fill;
            host.Child = this._selectKyoka;
            this.Controls.Add(host);
            this.ClientSize = new System.Drawing.Size(160, 320);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.Text = "教科の選択";

            // The handler checks for subscribers, so a selection made before anyone subscribes is
            // dropped.
            this._selectKyoka.SelectKyokaJikanwariSetRequest += (eventType, value) =>
            {
                if (this.SelectKyokaJikanwariSetRequest != null)
                {
                    this.SelectKyokaJikanwariSetRequest(eventType, value);
                }
            };
            this.ReSelectedControll(setting);
        }

        /// <summary>
        /// 設定値の教科で選択肢を作り直します。
        /// </summary>
        public void ReSelectedControll(CurrentSettingValues setting)
        {
            this._selectKyoka.ChangeKyokaListBoxItems(setting.KyokaList);
        }

        /// <summary>
        /// 閉じる時に CloseWindow を通知します。
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // base.OnFormClosing raises FormClosing first, and CloseWindow then gets the same
            // args. A Cancel set by either keeps the form open, because WinForms checks Cancel
            // after this method returns.
            base.OnFormClosing(e);
            if (this.CloseWindow != null)
            {
                this.CloseWindow(this, e);
            }
        }
    }
}
