/*
 * Base dialog that builds OK and Cancel buttons in code, maps Enter and Esc to them, and sets a
 * fixed, centered dialog frame. Derived dialogs place the buttons and override utbOK_Click.
 */
using System;
using System.Windows.Forms;

namespace jalteVo.Win.Forms
{
    /// <summary>
    /// OK／キャンセルボタンを持つダイアログの基本クラスです。
    /// </summary>
    public class FrmDialog : FrmBase
    {
        /// <summary>OKボタン</summary>
        protected Button utbOK;
        /// <summary>キャンセルボタン</summary>
        protected Button utbCancel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmDialog()
        {
            this.utbOK = new Button();
            this.utbCancel = new Button();
            this.SuspendLayout();
            this.utbOK.Name = "utbOK";
            this.utbOK.Text = "OK";
            this.utbOK.Size = new System.Drawing.Size(75, 23);
            // With DialogResult set, a click on OK closes a modal dialog with OK. An override of
            // utbOK_Click can set the form's DialogResult back to None to keep it open.
            this.utbOK.DialogResult = DialogResult.OK;
            this.utbOK.Click += new EventHandler(this.utbOK_Click);
            this.utbCancel.Name = "utbCancel";
            this.utbCancel.Text = "キャンセル";
            this.utbCancel.Size = new System.Drawing.Size(75, 23);
            this.utbCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.utbOK);
            // No Location is set here, so both buttons sit at the form's origin until a derived
            // class moves them.
            this.Controls.Add(this.utbCancel);
            this.AcceptButton = this.utbOK;
            this.CancelButton = this.utbCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// OKボタン押下時の処理（ダイアログはOKで閉じます）
        /// </summary>
        protected virtual void utbOK_Click(object sender, EventArgs e)
        {
        }
    }
}
