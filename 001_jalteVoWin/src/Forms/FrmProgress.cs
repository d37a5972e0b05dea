/*
 * Fixed-size, always-on-top window that shows a centred "processing, please wait" message under
 * the product name; it has no logic of its own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace jalteVo.Win.Forms
{
    /// <summary>
    /// 処理中であることを表示するフォームです。
    /// </summary>
    public class FrmProgress : Form
    {
        private Label lblMessage;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmProgress()
        {
            this.lblMessage = new Label();
            this.SuspendLayout();
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMessage.Text = "処理中です。しばらくお待ちください。";
            this.Controls.Add(this.lblMessage);
            this.ClientSize = new Size(280, 60);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // Without a control box there is no close button, so the form stays up until code
            // closes it; ShowInTaskbar false keeps it off the taskbar.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = jalteVo.Config.AppConfig.AppSettings.ProductName;
            this.ResumeLayout(false);
        }
    }
}
