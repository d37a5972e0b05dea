/*
 * Builds in code a dialog with a checkbox for automatic backup at startup, a folder path box and a
 * browse button, on top of FrmDialog's OK and Cancel buttons. The caller passes the current folder
 * and flag in, shows the dialog, and reads the choices back through TargetFileName and
 * IsAutoBackupSetting.
 */
using System;
using System.Windows.Forms;

namespace jalteVo.Win.Forms
{
    /// <summary>
    /// 自動バックアップの保存先と有無を設定するダイアログです。
    /// </summary>
    public class FrmAutoBackupDialog : FrmDialog
    {
        private TextBox txtPath;
        private Button btnBrowse;
        private CheckBox chkAutoBackup;

        /// <summary>
        /// バックアップ先のフォルダ
        /// </summary>
        public string TargetFileName
        {
            // The property reads and writes the text box directly, so it returns whatever was
            // typed or picked with the browse button.
            get { return this.txtPath.Text; }
            set { this.txtPath.Text = value; }
        }

        /// <summary>
        /// 自動バックアップをするかどうか
        /// </summary>
        public bool IsAutoBackupSetting
        {
            get { return this.chkAutoBackup.Checked; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">バックアップ先のフォルダ</param>
        /// <param name="isAutoBackup">自動バックアップをするかどうか</param>
        public FrmAutoBackupDialog(string path, ref bool isAutoBackup)
        {
            this.txtPath = new TextBox();
            this.btnBrowse = new Button();
            this.chkAutoBackup = new CheckBox();
            this.SuspendLayout();
            this.chkAutoBackup.Location = new System.Drawing.Point(12, 12);
            this.chkAutoBackup.Size = new System.Drawing.Size(300, 20);
            this.chkAutoBackup.Text = "起動時に自動でバックアップする";
            // The checkbox only starts from the passed flag; the user's choice is read afterwards
            // through IsAutoBackupSetting.
            this.chkAutoBackup.Checked = isAutoBackup;
            this.txtPath.Location = new System.Drawing.Point(12, 40);
            this.txtPath.Size = new System.Drawing.Size(250, 19);
            this.txtPath.Text = path;
            this.btnBrowse.Location = new System.Drawing.Point(268, 38);
            this.btnBrowse.Size = new System.Drawing.Size(44, 23);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // utbOK and utbCancel already exist here because the FrmDialog constructor runs first;
            // this constructor only places them under the path row.
            this.utbOK.Location = new System.Drawing.Point(156, 72);
            this.utbCancel.Location = new System.Drawing.Point(237, 72);
            this.Controls.Add(this.chkAutoBackup);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.ClientSize = new System.Drawing.Size(324, 106);
            this.Text = "自動バックアップの設定";
            this.ResumeLayout(false);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The current text is offered as the starting folder, and only an OK result
                // replaces it, so cancelling the folder browser leaves the typed path as it was.
                dialog.SelectedPath = this.txtPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtPath.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
