/*
 * Lets a screen control run in its own modeless tool window. ShowWindow builds the Form around the
 * control on first use and shows it, and CloseWindowForm closes it. The FormClosing handler passes
 * the closing on to CloseWindow subscribers. Unless they cancel, it then detaches itself and drops
 * the form, so the next ShowWindow builds a new one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using jalteVo.Win.Misc;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 画面の横に別ウィンドウで開くサブ画面の基本クラスです。
    /// </summary>
    public class SubWindowBase : SubNoGridBase
    {
        /// <summary>
        /// サブ画面を載せたウィンドウ
        /// </summary>
        private Form _windowForm;

        /// <summary>
        /// ウィンドウが閉じられる時に発生するイベントです。
        /// </summary>
        [Browsable(true)]
        public event CloseQueryWindowEventHandler CloseWindow;

        /// <summary>
        /// サブ画面を載せたウィンドウ
        /// </summary>
        public Form WindowForm
        {
            get { return this._windowForm; }
        }

        /// <summary>
        /// サブ画面をウィンドウに載せて表示します。
        /// </summary>
        /// <param name="owner">親フォーム</param>
        /// <param name="title">ウィンドウのタイトル</param>
        public void ShowWindow(Form owner, string title)
        {
            if (this._windowForm == null)
            {
                this._windowForm = new Form();
                this._windowForm.Text = title;
                this._windowForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                this._windowForm.ShowInTaskbar = false;
                // The form's client area takes the control's current size before Dock is set to
                // Fill, so the window opens at the control's designed size.
                this._windowForm.ClientSize = this.Size;
                this._windowForm.Owner = owner;
                this.Dock = DockStyle.Fill;
                this._windowForm.Controls.Add(this);
                this._windowForm.FormClosing += new FormClosingEventHandler(this.WindowForm_FormClosing);
            }
            // Show is modeless and returns at once; later calls show the existing form again.
            this._windowForm.Show();
        }

        /// <summary>
        /// ウィンドウを閉じます。
        /// </summary>
        public void CloseWindowForm()
        {
            if (this._windowForm != null)
            {
                this._windowForm.Close();
            }
        }

        private void WindowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.CloseWindow != null)
            {
                // Subscribers receive the same FormClosingEventArgs, so setting Cancel there keeps
                // the window open and the form reference kept.
                this.CloseWindow(this, e);
            }
            if (!e.Cancel)
            {
                this._windowForm.FormClosing -= new FormClosingEventHandler(this.WindowForm_FormClosing);
                this._windowForm = null;
            }
        }
    }
}
