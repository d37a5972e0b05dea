/*
 * Shared base for the WinForms screen controls. Each instance takes the QuatetoCache object from
 * GetInstance when it is constructed. Derived screens override the empty hooks InitializeControl
 * and finishControllerFilter and the Validate wrapper. Every message helper shows a modal
 * MessageBox, and the overloads without a title use the product name from AppConfig as the
 * caption.
 */
using System;
using System.Windows.Forms;
using jalteVo.Config;
using jalteVo.Data;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 画面（UserControl）の基本クラスです。キャッシュの参照とメッセージ表示を持ちます。
    /// </summary>
    public class Base : UserControl
    {
        #region フィールド
        /// <summary>
        /// キャッシュデータ
        /// </summary>
        protected QuatetoCache _quatetoCache = QuatetoCache.GetInstance();
        #endregion

        #region プロパティ
        /// <summary>
        /// 割り込み表示中かどうか
        /// </summary>
        public bool InterruptMode { get; set; }
        #endregion

        #region 継承用メソッド
        /// <summary>
        /// コントロールの初期化
        /// </summary>
        public virtual void InitializeControl()
        {
        }

        /// <summary>
        /// 表示から外される時の終了処理
        /// </summary>
        public virtual void finishControllerFilter()
        {
        }

        /// <summary>
        /// 入力内容の検証を行います。
        /// </summary>
        /// <returns>検証に成功した場合はtrue</returns>
        public new virtual bool Validate()
        {
            // Because Validate is declared new, a call through a Base reference reaches overrides
            // in derived screens, while a call through a ContainerControl reference still runs the
            // WinForms version directly.
            return base.Validate();
        }
        #endregion

        #region メッセージ表示
        /// <summary>
        /// 例外メッセージを表示します。
        /// </summary>
        protected internal void ShowExceptionMessage(Exception ex)
        {
            string msg = ex.Message;
            // Only one level of inner exception is added: an outer message "A" with inner message
            // "B" becomes "A", a blank line, then "B", and deeper inner exceptions are not shown.
            if (ex.InnerException != null)
            {
                msg += "\n\n" + ex.InnerException.Message;
            }
            ShowErrorMessage(msg);
        }

        /// <summary>
        /// エラーメッセージを表示します。
        /// </summary>
        protected internal void ShowErrorMessage(string msg)
        {
            // No owner window is passed here, so unlike FrmBase the box is not tied explicitly to
            // this control's form.
            MessageBox.Show(msg, AppConfig.AppSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 警告メッセージを表示します。
        /// </summary>
        protected internal void ShowWarningMessage(string msg)
        {
            ShowWarningMessage(msg, AppConfig.AppSettings.ProductName);
        }

        /// <summary>
        /// 警告メッセージをタイトル付きで表示します。
        /// </summary>
        protected internal void ShowWarningMessage(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 情報メッセージを表示します。
        /// </summary>
        protected internal void ShowInformationMessage(string msg)
        {
            ShowInformationMessage(msg, AppConfig.AppSettings.ProductName);
        }

        /// <summary>
        /// 情報メッセージをタイトル付きで表示します。
        /// </summary>
        protected internal void ShowInformationMessage(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// はい／いいえの確認メッセージを表示します。
        /// </summary>
        /// <returns>「はい」が選ばれた場合はtrue</returns>
        protected internal bool ShowYesNoMessage(string msg)
        {
            // Only the Yes button yields true; No yields false.
            return MessageBox.Show(msg, AppConfig.AppSettings.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        #endregion
    }
}
