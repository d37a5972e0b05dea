/*
 * Base form for the application's dialogs. Each instance takes the QuatetoCache object from
 * GetInstance and can have its close box disabled through CloseButton. It shows error and warning
 * messages owned by this form, with the product name as caption.
 */
using System;
using System.Windows.Forms;
using jalteVo.Config;
using jalteVo.Data;

namespace jalteVo.Win.Forms
{
    /// <summary>
    /// フォームの基本クラスです。キャッシュの参照とメッセージ表示を持ちます。
    /// </summary>
    public class FrmBase : Form
    {
        /// <summary>
        /// キャッシュデータ
        /// </summary>
        protected QuatetoCache _quatetoCache = QuatetoCache.GetInstance();

        /// <summary>
        /// Starts true, so the close box is enabled unless CloseButton is set to false.
        /// </summary>
        private bool _closeButton = true;

        /// <summary>
        /// 閉じるボタン（×）を有効にするかどうか
        /// </summary>
        public bool CloseButton
        {
            get { return _closeButton; }
            set
            {
                _closeButton = value;
                // The window class style is read only when the handle is created, so an existing
                // window must be recreated for the change to show. Before that, CreateParams picks
                // up the stored flag when the handle is created.
                if (this.IsHandleCreated)
                {
                    this.RecreateHandle();
                }
            }
        }

        /// <summary>
        /// 閉じるボタンが無効の場合はウィンドウクラスに CS_NOCLOSE を付けます。
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!_closeButton)
                {
                    // The OR keeps every other class style bit that the base class set.
                    cp.ClassStyle |= 0x200;
                }
                return cp;
            }
        }

        /// <summary>
        /// 文字列がint型に変換できるかどうかチェック
        /// </summary>
        protected bool IsConvertToInt(string str)
        {
            int intValue;
            // TryParse uses the current culture: "12" and "-5" pass, while "1.5", null or a value
            // beyond int range fail.
            return int.TryParse(str, out intValue);
        }

        #region メッセージ表示
        /// <summary>
        /// 例外メッセージを表示します。
        /// </summary>
        protected void ShowExceptionMessage(Exception ex)
        {
            string msg = ex.Message;
            if (ex.InnerException != null)
            {
                msg += "\n\n" + ex.InnerException.Message;
            }
            // Passing this as owner ties the box to this form, unlike the screen-control helpers.
            MessageBox.Show(this, msg, AppConfig.AppSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// エラーを通知します。
        /// </summary>
        protected void ShowNotifyErrorMessage(string msg)
        {
            System.Media.SystemSounds.Beep.Play();
            MessageBox.Show(this, msg, AppConfig.AppSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 警告メッセージを表示します。
        /// </summary>
        protected void ShowWarningMessage(string msg)
        {
            MessageBox.Show(this, msg, AppConfig.AppSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion
    }
}
