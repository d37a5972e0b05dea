/*
 * Checks for a newer version and runs the chosen update. On Load it checks the network, reads the
 * local version XML and the remote updater XML through DownloaderLogic, keeps the remote entries
 * in _downloadInfo, and enables the update and install buttons as DownloaderLogic decides. A
 * button click passes its VERSIONUP_TYPE to Download. Download picks the matching entry, downloads
 * the file with WebClient, starts the program through DownloaderLogic with the backup choice, and
 * closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using jalteVo.Config;
using jalteVo.Data.Enums;
using jalteVo.Logic.Logics;

namespace jalteVo.Win.Forms
{
    /// <summary>
    /// バージョンアップ用のファイルを確認・ダウンロードして実行するダイアログです。
    /// </summary>
    public class FrmDownloaderDialog : FrmBase
    {
        private Label lblMessage;
        private CheckBox chkAutoBackup;
        private Button btnUpdater;
        private Button btnInstaller;
        private Button btnClose;

        /// <summary>
        /// One DownloaderLogic serves both the Load check and Download, so the VersionupInfoURL set
        /// during Load is still set when a button is clicked.
        /// </summary>
        private DownloaderLogic DownloaderLogic = new DownloaderLogic();

        /// <summary>
        /// バージョンアップ情報
        /// </summary>
        private List<AppUpdaterInfo> _downloadInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmDownloaderDialog()
        {
            this.lblMessage = new Label();
            this.chkAutoBackup = new CheckBox();
            this.btnUpdater = new Button();
            this.btnInstaller = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Size = new System.Drawing.Size(400, 90);
            this.chkAutoBackup.Location = new System.Drawing.Point(12, 108);
            this.chkAutoBackup.Size = new System.Drawing.Size(400, 20);
            this.chkAutoBackup.Text = "バージョンアップの前にデータをバックアップする";
            this.chkAutoBackup.Checked = true;
            this.btnUpdater.Location = new System.Drawing.Point(12, 136);
            this.btnUpdater.Size = new System.Drawing.Size(120, 23);
            this.btnUpdater.Text = "アップデート";
            // Both action buttons start disabled and are enabled only in Load, after both XML
            // sources have been read.
            this.btnUpdater.Enabled = false;
            this.btnUpdater.Click += (sender, e) => this.Download(VERSIONUP_TYPE.UPDATER);
            this.btnInstaller.Location = new System.Drawing.Point(140, 136);
            this.btnInstaller.Size = new System.Drawing.Size(120, 23);
            this.btnInstaller.Text = "インストール";
            this.btnInstaller.Enabled = false;
            this.btnInstaller.Click += (sender, e) => this.Download(VERSIONUP_TYPE.INSTALLER);
            this.btnClose.Location = new System.Drawing.Point(332, 136);
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.Text = "閉じる";
            // Close returns Cancel and, as the CancelButton, also answers Esc.
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.chkAutoBackup);
            this.Controls.Add(this.btnUpdater);
            this.Controls.Add(this.btnInstaller);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 171);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "バージョンアップ";
            this.Load += new EventHandler(this.FrmDownloaderDialog_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 表示時にバージョンアップ情報を確認します。
        /// </summary>
        private void FrmDownloaderDialog_Load(object sender, EventArgs e)
        {
            string networkMessage = null;
            // IsCanUseNetwork fills networkMessage through ref; when it returns false, that text
            // is shown and the version check is skipped, leaving both buttons disabled.
            if (!this.DownloaderLogic.IsCanUseNetwork(ref networkMessage))
            {
                this.lblMessage.Text = networkMessage;
                return;
            }

            try
            {
                this.DownloaderLogic.VersionupInfoURL = AppConfig.AppSettings.VersionupInfoURL;
                // appInfo, built from GetAppVersionXML, is passed both to GetInfoOfUpdaterVersion
                // and to the two enable checks.
                AppUpdaterInfo appInfo = this.DownloaderLogic.GetInfoOfAppVersion(this.DownloaderLogic.GetAppVersionXML());
                this._downloadInfo = this.DownloaderLogic.GetInfoOfUpdaterVersion(
                    this.DownloaderLogic.GetUpdaterVersionXML(this.DownloaderLogic.VersionupInfoURL), appInfo);

                // The same three-slot array goes to both checks by ref, so either may write into
                // it. string.Join turns null slots into empty lines: {"a", null, "c"} gives "a",
                // an empty line, then "c".
                string[] message = new string[3];
                this.btnUpdater.Enabled = this.DownloaderLogic.IsEnabledOfUpdaterButton(appInfo, this._downloadInfo, ref message);
                this.btnInstaller.Enabled = this.DownloaderLogic.IsEnabledOfInstallerButton(appInfo, this._downloadInfo, ref message);
                this.lblMessage.Text = string.Join("\n", message);
            }
            catch (Exception ex)
            {
                // Any failure while reading or checking is shown in the label rather than in a
                // message box, and the dialog stays open.
                this.lblMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// ファイルをダウンロードして実行します。
        /// </summary>
        private void Download(VERSIONUP_TYPE type)
        {
            try
            {
                // The wait cursor is restored in the finally block whether the download succeeds
                // or fails.
                this.Cursor = Cursors.WaitCursor;
                AppUpdaterInfo settingInfo = this.DownloaderLogic.GetSettingInfo(this._downloadInfo, type);
                // The save folder is prepared before DownloadFile writes to SAVE_FILE_PATH.
                this.DownloaderLogic.AppendWorkspaceFolder(settingInfo.SAVE_DIR);
                using (WebClient wc = new WebClient())
                {
                    // DownloadFile is synchronous, so the dialog stops responding until the
                    // transfer ends; an existing file at SAVE_FILE_PATH is overwritten.
                    wc.DownloadFile(settingInfo.DOWNLOAD_PATH, settingInfo.SAVE_FILE_PATH);
                }
                this.DownloaderLogic.ExcuteProgram(settingInfo, this.chkAutoBackup.Checked);
                // The dialog closes with OK only after the program has been started. Any exception
                // skips this step and leaves the dialog open with the error shown.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
