/*
 * Fixed, always-on-top wait window with no close button that shows a centred "processing, please
 * wait" message under the product name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace jalteVo.Logic.Utils
{
    /// <summary>
    /// 時間のかかる処理の間に表示する「お待ちください」画面
    /// </summary>
    public class FrmPleaseWait : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPleaseWait()
        {
            Label lblMessage = new Label();
            lblMessage.Text = "処理中です。しばらくお待ちください。";
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;

            this.Controls.Add(lblMessage);
            this.Text = jalteVo.Config.AppConfig.AppSettings.ProductName;
            this.ClientSize = new Size(320, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            // With no control box the user cannot close the window, so the code that shows it must
            // also close it.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
        }
    }
}
