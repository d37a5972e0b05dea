/*
 * Builds the home page: a blackboard area showing today's date and the day's schedule text, and a
 * navigation panel whose events open settings pages, switch the font size, or run management
 * tasks. Those tasks are software update, backup, restore and the auto-backup setting. The
 * constructor wires the panel's events. InitializeControl loads the event-schedule XML into
 * _xelmDataOfYotei, and SeDtDateToBlakBord then reads it together with DataContext and
 * _CurrentSettingValues, so the XML must be loaded before the blackboard is filled. A restore
 * replaces database files and then re-runs the left-navi, control and right-navi initializers so
 * the page shows the restored data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using jalteVo.Config;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Logics;
using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Controls.Main.Sub.Elements;
using jalteVo.Win.Forms;
using jalteVo.Win.Misc;
using Visibility = System.Windows.Visibility;

namespace jalteVo.Win.Controls.Main.Sub
{
    /// <summary>
    /// ＴＯＰページのコントロール
    /// </summary>
    public class TopHome : SubNoGridBase
    {
        #region 定数

        /// <summary>
        /// ご利用いただくには、インターネットへの接続が必要です。よろしいですか？
        /// </summary>
        public const string MESSAGE_DIALOG_UPDATE_SOFTWARE_YES_NO = "教育同人社のサポートページから{0}の最新バージョンをダウンロードできます。\n" +
                                                                    "インターネットに接続してサイトにアクセスしてよろしいですか？";
        /// <summary>
        /// ご利用いただくには、インターネットへの接続が必要です。よろしいですか？
        /// </summary>
        public const string MESSAGE_DIALOG_UPDATE_TANGEN_YES_NO = "教育同人社のサポートページから{0}の最新単元データをダウンロードできます。\n" +
                                                                    "インターネットに接続してサイトにアクセスしてよろしいですか？";
        /// <summary>
        /// データのバックアップを行います。よろしいですか？
        /// </summary>
        public const string MESSAGE_DIALOG_BACKUP_DATABASE_SELECT_FOLDER = "データをバックアップします。\n保存先を指定してください。";
        /// <summary>
        /// データのバックアップを行いました。
        /// </summary>
        public const string MESSAGE_DIALOG_BACKUP_DATABASE_COMPLETE = "データのバックアップ処理が完了しました。";
        /// <summary>
        /// 設定データの復元処理が完了しました。データをこのまま使用する場合は「はなまる」を再起動してください。
        /// </summary>
        public const string MESSAGE_DIALOG_RESTORE_COMPLETE = "バックアップファイルから復元処理が完了しました。";
        /// <summary>
        /// データを復元します。よろしいですか？
        /// </summary>
        public const string MESSAGE_DIALOG_RESTORE_DATABASE_SELECT_BACKUPFILE = "バックアップファイルからデータベースを復元いたします。\n" +
                                                                                "保存済みのバックアップファイルを指定してください。";
        /// <summary>
        /// ご利用いただくには、インターネットへの接続が必要です。よろしいですか？
        /// </summary>
        public const string MESSAGE_DIALOG_WEBLINK_SUPPORTPAGE_YES_NO = "教育同人社のサポートページを表示します。\nインターネットに接続してサイトにアクセスしてよろしいですか？";
        /// <summary>
        /// ご利用いただくには、インターネットへの接続が必要です。よろしいですか？
        /// </summary>
        public const string MESSAGE_DIALOG_WEBLINK_MEMBERENTRY_YES_NO = "教育同人社のユーザ登録ページを表示します。\nインターネットに接続してサイトにアクセスしてよろしいですか？";
        #endregion

        #region フィールド

        /// <summary>
        /// 右画面ナビゲーション
        /// </summary>
        protected RightNaviTop _rightNavi;

        /// <summary>
        /// 行事予定XMLファイルパス
        /// </summary>
        private string _xmlPathOfYotei;

        /// <summary>
        /// 行事予定XMLデータ
        /// </summary>
        private XElement _xelmDataOfYotei;

        #endregion フィールド

        #region フィールド

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the WPF navigation panel topHomeNavi1 inside the WinForms layout, docked at the
        /// top below the blackboard panel.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// Source of the settings-page, management and font-size events subscribed in the
        /// constructor.
        /// </summary>
        private TopHomeNavi topHomeNavi1;
        private System.Windows.Forms.Panel pnlBackboard;
        /// <summary>
        /// Fills pnlBackboard and hosts topHomeBlackbord, which receives the date and schedule
        /// text.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elhBlackborad;
        private TopHomeBlackbord topHomeBlackbord;
        /// <summary>
        /// Created once with the control and reused, so RestoreDirectory and InitialDirectory set
        /// by RestoreDatabase stay set on later calls.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        #endregion

        /// <summary>
        /// Used to locate and load the schedule XML and to build today's schedule string.
        /// </summary>
        private SyuanLogic SyuanLogic = new SyuanLogic();
        /// <summary>
        /// Supplies the subject list stored in _CurrentSettingValues before the schedule string is
        /// built.
        /// </summary>
        private SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();
        /// <summary>
        /// Provides the teacher-DB version check after a restore and the install/uninstall calls in
        /// Acceleration.
        /// </summary>
        private UpdateLogic UpdateLogic = new UpdateLogic();
        /// <summary>
        /// Reads and writes the configuration entries used by restore and the auto-backup setting.
        /// </summary>
        private ConfigInfoLogic ConfigInfoLogic = new ConfigInfoLogic();
        /// <summary>
        /// Performs the full zip backup and restore and validates single database files.
        /// </summary>
        private AppLogic AppLogic = new AppLogic();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uctlLeftNavi"></param>
        /// <param name="uctlRightNavi"></param>
        public TopHome(LeftNavi uctlLeftNavi, RightNaviTop uctlRightNavi)
        {
            // Must run first: it creates topHomeNavi1 and topHomeBlackbord, which the event
            // subscriptions below and the later initializers use.
            InitializeComponent();

            // InitializeControl passes this title to UpdateTitle.
            TitleName = "ホーム";

            // The sub-control panel has zero height on this page; the header stays visible because
            // it carries the title.
            this.pnlSubControl.Visible = false;
            this.pnlSubHeader.Visible = true;
            // Both navi initializers act only while this flag is false, so setting it here enables
            // them.
            IsUnderDevelopmentFunc = false;

            // ナビゲーションの割付
            this._leftNavi = uctlLeftNavi;
            // The left navi goes into the base-class field; the right navi is kept in this class
            // as the concrete RightNaviTop type.
            this._rightNavi = uctlRightNavi;

            // Reset here in the constructor rather than in InitializeRightNavi, because the note
            // there says that path would overwrite it again.
            this._rightNavi.subPageCode = 0;

            // Each navi event is routed to a handler in this class; the font-size handler also
            // updates the shared cache.
            topHomeNavi1.SetteiPageButtonClick += uctlTopHome_SetteiPageButtonClick;
            topHomeNavi1.ManageNaviCommonButtonClick += uctlTopHome_ManagementButtonClick;
            topHomeNavi1.FontSizeNormalOrLargeRadioClick += uctlTopHome_IsFontSizeNormalOrLargeRadioClick;
            this.RightNaviChanged += OnRightNaviChanged;
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        public override void InitializeControl()
        {

            // Any failure while loading is shown through ShowExceptionMessage instead of
            // propagating to the caller.
            try
            {
                //データファイルの絶対パス取得
                _xmlPathOfYotei = SyuanLogic.GetXMLPathOfUserData(AppConfig.AppSettings.UserDataFileNameOfGyojiyotei);
                // Must complete before SeDtDateToBlakBord, which passes _xelmDataOfYotei to
                // GetTodaySyuanString.
                _xelmDataOfYotei = SyuanLogic.GetSettingXML(_xmlPathOfYotei);
                //ブラックボード日付初期化
                SeDtDateToBlakBord();

                // Sets the radio buttons from the cached font mode so the panel matches the mode
                // already in use.
                topHomeNavi1.SetFontSizeNormalOrLargeOnInit(_quatetoCache.AppRecodeData.IsLargeFontMode);

                // An empty item array makes MakeTitleInfo build the title info with no extra
                // items.
                _TitleInfoItems = new int[0];
                UpdateTitle(this.TitleName, this.MakeTitleInfo(_TitleInfoItems));

                this.Refresh();
            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 「戻る」ボタンで戻った場合の処理
        /// </summary>
        public override void InitialaizeReturnControl()
        {
            // Context の再作成
            this.ResetDataContext();

            // 前に編集していた利用クラスのIDはリセットしておく
            base.SetCurrentSettingValues();

            // Reloads data after the context was recreated, then refreshes the blackboard, since
            // the date may have changed since the page was first shown.
            InitializeLoadData();
            PreLoadData();
            //日付の入れなおし
            SeDtDateToBlakBord(); 
        }

        /// <summary>
        /// 左側ページ初期化処理
        /// </summary>
        public override void InitializeLeftNavi()
        {
            // Only runs while IsUnderDevelopmentFunc is false, which the constructor sets.
            if (this.IsUnderDevelopmentFunc == false)
            {
                base.InitializeLeftNavi();

                // The home page hides the grade, term and subject selectors that other pages show.
                this._leftNavi.grdGakunen.Visibility = Visibility.Collapsed;	// 学年毎
                this._leftNavi.grdGakki.Visibility   = Visibility.Collapsed;	// 学期毎
                this._leftNavi.grdKyoka.Visibility   = Visibility.Collapsed;	// 教科毎
                this._leftNavi.ResetGakunenOfCurrentClass();					// 使用クラス初期化(高速化処理で行っているので、上記Visibility処理の後でOK)
            }

        }

        /// <summary>
        /// 右側ページ初期化処理
        /// </summary>
        public override void InitializeRightNavi()
        {
            // The changes below are bracketed by suspendMode true/false; every function button
            // listed is hidden on the home page.
            if (this.IsUnderDevelopmentFunc == false)
            {
                // Note: InitializeRightNavi() をここで呼び出すと、内部で RightNaviChanged() が呼び出され、
                // _rightNavi.subPageCode が初期化されてしまうため、_rightNavi.subPageCode をここで初期化するとNG。

                this._rightNavi.suspendMode = true;
                this._rightNavi.fncSave.Visibility = Visibility.Collapsed;
                this._rightNavi.fncPrint.Visibility = Visibility.Collapsed;
                this._rightNavi.fncKyolaList.Visibility = Visibility.Collapsed;
                this._rightNavi.fncViewMonth.Visibility = Visibility.Collapsed;
                this._rightNavi.fncClear.Visibility = Visibility.Collapsed;

                this._rightNavi.fncHaneiGyoji.Visibility = Visibility.Collapsed;
                this._rightNavi.fncHaneiJikanwari.Visibility = Visibility.Collapsed;
                this._rightNavi.fncTopJikanwari.Visibility = Visibility.Collapsed;
                this._rightNavi.fncTopSyuan.Visibility = Visibility.Collapsed;
                this._rightNavi.fncTopGyojiyotei.Visibility = Visibility.Collapsed;
                this._rightNavi.fncSetteiDataLock.Visibility = Visibility.Collapsed;
                this._rightNavi.suspendMode = false;
            }
        }

        /// <summary>
        /// 各種設定ボタンクリック時の処理
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="value"></param>
        private void uctlTopHome_SetteiPageButtonClick(SETTEI_PAGE_CD eventType, int value)
        {
            // Delegates directly to the right navi, which opens the settings page for the given
            // code and value.
            _rightNavi.ShowSettiPage(eventType, value);
        }

        /// <summary>
        /// 高速化処理ボタン実行
        /// </summary>
        private void uctlTopHome_ExcuteNgenButtonClick()
        {
            // Asks for confirmation; choosing No returns before the cursor is touched or the
            // completion message is shown.
            DialogResult result = MessageBox.Show(@"高速化処理を実行しますか？この処理は時間がかかる場合があります。",
                                                  @"高速化バッチ処理実行の確認", MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Asterisk);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            try
            {
            }
            finally
            {
                // カーソル表示を元に戻す
                this.Cursor = Cursors.Default;
            }
            // The completion message is shown after the finally block has restored the cursor.
            MessageBox.Show("高速化処理が終了しました。\nこの処理を有効にするには「はなまる」を再起動してください",
                            @"高速化バッチ処理実行の完了",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// ダイアログを閉じるです
        /// </summary>
        private void closeDialog()
        {
        }

        /// <summary>
        /// Runs uninstall then install through UpdateLogic; the finally block closes the progress
        /// dialog through Invoke, so it is marshalled to the UI thread even when this runs on a
        /// worker thread.
        /// </summary>
        private void Acceleration()
        {
            try
            {
                //高速化機能のアンインストール
                UpdateLogic.ExcuteNagen("uninstall");
                //高速化機能のインストール
                UpdateLogic.ExcuteNagen("install");
            }
            finally
            {
                // モーダレスダイアログを閉じる
                this.Invoke(new CloseProgressDialog(this.closeDialog));
            }

        }
        /// <returns>戻る場合はtrue</returns>
        protected override bool LoadContentData()
        {
            // Always reports success, so the base class treats loading as done.
            return true;
        }

        /// <summary>
        /// 黒板の日付情報処理
        /// </summary>
        private void SeDtDateToBlakBord()
        {
            // Date only, with the time set to midnight, so month, day and weekday all come from
            // the same value.
            DateTime pToday = DateTime.Today;
            // The mode must be copied before GetSetteiKyokaList and GetTodaySyuanString read
            // _CurrentSettingValues.
            this._CurrentSettingValues.SyuanMode = _quatetoCache.SYUAN_MODE;
            string Month;
            string Day;
            string Yobi;
            Month = @pToday.Month.ToString();
            // "D" gives no zero padding, so the 5th becomes "5", not "05".
            Day = @pToday.Day.ToString("D");
            // DayOfWeek counts Sunday as 0, so it indexes the seven-character string directly;
            // Wednesday is 3 and selects the fourth character.
            Yobi = "日月火水木金土".Substring((int)@pToday.DayOfWeek, 1);
            topHomeBlackbord.SetTextDateOfTody(Month, Day, Yobi);

            // Refreshes the subject list so the schedule string reflects the current settings and
            // data context.
            this._CurrentSettingValues.KyokaList = this.SetteiSyuanKyokaLogic.GetSetteiKyokaList(DataContext, _CurrentSettingValues, false);

            topHomeBlackbord.SetTextYoteiOfTody(SyuanLogic.GetTodaySyuanString(DataContext,
                                                                      _xelmDataOfYotei,
                                                                      _CurrentSettingValues));
        }

        /// <summary>
        /// フォントサイズ変更時のイベントハンドラ
        /// </summary>
        /// <param name="isBool"></param>
        private void uctlTopHome_IsFontSizeNormalOrLargeRadioClick(bool isBool)
        {
            // Updates the shared cache first and then the left navi, so later pages read the new
            // mode from the cache.
            _quatetoCache.AppRecodeData.IsLargeFontMode = isBool;
            _leftNavi.SwitchNormaOrLargeFontSize(isBool);
        }

        private void OnRightNaviChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 管理ボタンクリック処理
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="value"></param>
        private void uctlTopHome_ManagementButtonClick(MANAGEMENT_EVENT_TYPE eventType, int value)
        {
            // Each management type maps to one method; any other value is ignored.
            switch (eventType)
            {
                case MANAGEMENT_EVENT_TYPE.UPDATE:
                    UpdateSoftware();
                    break;
                case MANAGEMENT_EVENT_TYPE.BACKUP:
                    BackupDatabase();
                    break;
                case MANAGEMENT_EVENT_TYPE.RESTORE:
                    RestoreDatabase();
                    break;
                case MANAGEMENT_EVENT_TYPE.AUTO_BACKUP:
                    SetteiAutoBackup();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ソフト更新
        /// </summary>
        private void UpdateSoftware()
        {
            try
            {
                // Shown modally, so this method returns only after the downloader dialog closes.
                FrmDownloaderDialog dlg = new FrmDownloaderDialog();
                dlg.ShowDialog();

            }
            catch
            {
            }
        }

        /// <summary>
        /// バックアップ
        /// </summary>
        private void BackupDatabase()
        {
            try
            {
                try
                {
                    // The name becomes the app folder name, then "_fullBackup_", then the
                    // eight-digit yyyyMMdd date.
                    string pBackUpNameLog = "{0}_fullBackup_{1}";
                    string pAppFolderName = AppConfig.AppSettings.AppFolderName.Trim();
                    string onlyFileName = string.Format(@pBackUpNameLog, @pAppFolderName, DateTime.Now.ToString("yyyyMMdd"));

                    //p バックアップ対象ファイルをセットする
                    var sourceFiles = new[] { "db", AppConfig.AppSettings.UserDataFileDirName };
                
                    // The "backup" folder under the base directory is both the dialog's starting
                    // folder and the working folder passed to BackupDataFull.
                    string getFileForClass = System.IO.Path.Combine(jalteVo.Logic.Utils.Util.GetBaseDirectory(), "backup");
                    string fileName = jalteVo.Logic.Utils.Util.GetSaveFileName(
                            getFileForClass, onlyFileName, ".zip",
                            "BackUpファイル(*.zip)|*.zip|すべてのファイル(*.*)|*.*");
                    // A null name means the save dialog was cancelled, and nothing is written.
                    if (fileName != null)
                    {
                        // The wait cursor stays on until the outer finally, which runs whether the
                        // backup succeeds or throws.
                        this.Cursor = Cursors.WaitCursor;
                    
                        // バックアップ作成
                        if(AppLogic.BackupDataFull(fileName, getFileForClass, sourceFiles))
                        {
                            // The completion message appears only when BackupDataFull returns
                            // true; a false result ends silently.
                            ShowInformationMessage(MESSAGE_DIALOG_BACKUP_DATABASE_COMPLETE, "バックアップ処理が完了しました。");
                        }                       
                    }
                }
                catch (Exception)
                {
                    // Any exception from naming, the dialog or the backup is turned into this
                    // error text with the product name.
                    ShowErrorMessage("バックアップ処理でエラーが発生しました。\n恐れ入りますが一度「" + @AppConfig.AppSettings.ProductName + @"」を終了し再度操作を行ってください。");
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Restores either a single database file (.dat or .sdf) or a full zip backup, then reloads
        /// configuration and reinitializes the whole page.
        /// </summary>
        private void RestoreDatabase()
        {
            try
            {
                //コピー先となるファイル,フォルダのパスを指定
                string[] destFiles = {"db", AppConfig.AppSettings.UserDataFileDirName};
                // The master database file is passed as an exclusion, so a zip restore does not
                // replace it.
                string[] ignoreFiles = {AppConfig.AppSettings.MasterDBName};

                
                var configs = ConfigInfoLogic.GetConfigInfoList();

                //データベースの復元
                this.openFileDialog.RestoreDirectory = true;
                //バックアップフォルダをセットする
                string getFileForClass = System.IO.Path.Combine(jalteVo.Logic.Utils.Util.GetBaseDirectory(), "backup");
                // Opens in the same "backup" folder that BackupDatabase writes to by default.
                this.openFileDialog.InitialDirectory = getFileForClass;
                DialogResult result = this.openFileDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    string restoreFileName = this.openFileDialog.FileName;
                    var fileExt = System.IO.Path.GetExtension(restoreFileName);
                    // The extension picks the path; any other extension skips both branches and
                    // goes straight to the version check.
                    if (fileExt == ".dat" || fileExt == ".sdf")
                    {
                        // A file that fails validation throws, and the outer catch turns it into
                        // the generic restore error message.
                        if (!AppLogic.IsValidRestoreDatabase(restoreFileName))
                        {
                            var exMessage = @"有効なバックアップファイルではありません。";
                            throw new ApplicationException(exMessage);
                        }

                        //DBファイルの入替
                        var dbName = jalteVo.Logic.Utils.Util.GetEasyInstallDatabasePath(AppConfig.AppSettings.TeacherDBName, @"db");
                        // Overwrites the teacher database in place; the third argument allows
                        // replacing the existing file.
                        System.IO.File.Copy(restoreFileName, dbName, true);
                    }
                    else if (fileExt == ".zip")
                    {
                        // A false result from the zip restore returns without reinitializing or
                        // showing a message.
                        if (!AppLogic.IsRestoreDataFull(restoreFileName, getFileForClass,
                            destFiles,
                             ignoreFiles))//アプリのデータベースファイルが格納されたフォルダにコピー実行 
                            return;
                    }
                    //教員DBのバージョンチェック(未来入力防止処理)
                    if (!UpdateLogic.checkTeacherDB())
                    {
                        // A failed version check returns before the cache and page are refreshed.
                        return;
                    }
                    // Configuration is re-read because the restored database may hold different
                    // values.
                    _quatetoCache.ConfigInfoList = ConfigInfoLogic.GetConfigInfoList();

                    // Restarts the left navi and refreshes its subject-settings menu and title
                    // from the restored data.
                    _leftNavi.start();
                    _leftNavi.SetDispKyokaSetteiMenu();
                    _leftNavi.UpdateTopNaviTitle();

                    // The context is recreated before the initializers so they read the restored
                    // database rather than cached entities.
                    ResetDataContext();

                    // Left navi, then control, then right navi, the same order the page uses on
                    // normal display.
                    InitializeLeftNavi();
                    InitializeControl();
                    InitializeRightNavi();

                    ShowInformationMessage(MESSAGE_DIALOG_RESTORE_COMPLETE, "バックアップ復元処理が完了しました。");
                }
            }
            catch
            {
                // Every failure in the restore, including the validation exception above, ends
                // here with one message.
                ShowErrorMessage("バックアップ復元処理でエラーが発生しました。");
            }
        }

        /// <summary>
        /// 自動バックアップ設定
        /// </summary>
        private void SetteiAutoBackup()
        {
            try
            {
                List<ConfigInfo> all = ConfigInfoLogic.GetConfigInfoList();
                // Uses the stored BACKUP_PATH when present; otherwise, or if that folder no longer
                // exists, it falls back to the default "backup" folder.
                ConfigInfo autoPath = all.FirstOrDefault(q => q.KEY_NAME == "BACKUP_PATH");
                string path = System.IO.Path.Combine(jalteVo.Logic.Utils.Util.GetBaseDirectory(), "backup");
                string file = (autoPath != null) ? autoPath.KEY_VALUE : path;
                if (System.IO.Directory.Exists(file) == false)
                {
                    file = path;
                }

                ConfigInfo autoMod = all.FirstOrDefault(q => q.KEY_NAME == "BACKUP_AUTO_MODE");
                // Only the exact value "1" enables auto backup; a missing entry or any other value
                // means off.
                bool IsAutoBackup = ((autoMod != null) && (autoMod.KEY_VALUE == "1"));
                FrmAutoBackupDialog dialog = new FrmAutoBackupDialog(file, ref IsAutoBackup);
                dialog.TargetFileName = file;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The values from the dialog replace the initial ones only when it is closed
                    // with OK.
                    string path1 = dialog.TargetFileName;
                    IsAutoBackup = dialog.IsAutoBackupSetting;

                    List<ConfigInfo> setConfig = new List<ConfigInfo>();
                    ConfigInfo n1 = new ConfigInfo();
                    n1.TYPE = 9;
                    n1.KEY_NAME = "BACKUP_PATH";
                    n1.KEY_VALUE = path1;
                    setConfig.Add(n1);
                    // Applied to the in-memory settings before the database save, so the view
                    // shows the new value even if the save below does not complete.
                    AppConfig.AppSettings.AutoBackupPath = path1; // データベースがロックされているので、ビュー上での表示を優先して対応

                    ConfigInfo n2 = new ConfigInfo();
                    n2.TYPE = 9;
                    n2.KEY_NAME = "BACKUP_AUTO_MODE";
                    n2.KEY_VALUE = (IsAutoBackup) ? "1" : "0";
                    setConfig.Add(n2);
                    AppConfig.AppSettings.AutoBackUp = IsAutoBackup;    // データベースがロックされているので、ビュー上での表示を優先して対応

                    // Both counters are passed by ref, so the helper keeps its retry state across
                    // loop passes.
                    int pRetryCount = 0;
                    int pRetyrInterval = 0;

                    while (true)
                    {
                        try
                        {
                            // PreSaveData, SetConfigInfo and a synchronous SaveData run as one
                            // attempt; success breaks the loop.
                            base.PreSaveData();
                            ConfigInfoLogic.SetConfigInfo(DataContext, setConfig);
                            base.SaveData(false); //非同期で実施すると、データベースがロックされているのでその場で終了
                            break;
                        }
                        catch (SqlCeException ex)
                        {
                            // Only this native error is retried; any other SqlCeException reaches
                            // the final break and leaves the loop without saving.
                            if (ex.NativeError == 25035)
                            {
                                // DBファイルがロックされているので、リトライ
                                if (jalteVo.Logic.Utils.Util.ShareLockAndThreadSleep(ref pRetryCount, ref pRetyrInterval))
                                {
                                    // Retries automatically while the helper returns true; once it
                                    // returns false, the user is asked through RetryMessage
                                    // whether to keep trying.
                                    continue;
                                }
                                if (jalteVo.Logic.Utils.Util.RetryMessage())
                                {
                                    continue;
                                }
                            }
                            // Reached when the user declines to retry or the error is not a lock,
                            // and ends the loop.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the retry loop, such as reading the config or showing the dialog,
                // are reported here.
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes its own resources after the local container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールのレイアウト初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.topHomeNavi1 = new TopHomeNavi();
            this.pnlBackboard = new System.Windows.Forms.Panel();
            this.elhBlackborad = new System.Windows.Forms.Integration.ElementHost();
            this.topHomeBlackbord = new TopHomeBlackbord();
            this.pnlSubBody.SuspendLayout();
            this.pnlSubHeader.SuspendLayout();
            this.pnlBackboard.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSubBody
            // 
            this.pnlSubBody.Controls.Add(this.elementHost1);
            this.pnlSubBody.Controls.Add(this.pnlBackboard);
            this.pnlSubBody.Location = new System.Drawing.Point(0, 30);
            this.pnlSubBody.Size = new System.Drawing.Size(712, 590);
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.SetChildIndex(this.ulblTitle, 0);
            // 
            // pnlSubControl
            // 
            this.pnlSubControl.Size = new System.Drawing.Size(712, 0);
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Top;
            this.elementHost1.Location = new System.Drawing.Point(0, 380);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(712, 206);
            this.elementHost1.TabIndex = 1;
            this.elementHost1.Text = "ctrlHost";
            this.elementHost1.Child = this.topHomeNavi1;
            // 
            // pnlBackboard
            // 
            this.pnlBackboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlBackboard.Controls.Add(this.elhBlackborad);
            this.pnlBackboard.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBackboard.Location = new System.Drawing.Point(0, 0);
            this.pnlBackboard.Name = "pnlBackboard";
            this.pnlBackboard.Size = new System.Drawing.Size(712, 380);
            this.pnlBackboard.TabIndex = 0;
            // 
            // elhBlackborad
            // 
            this.elhBlackborad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elhBlackborad.Location = new System.Drawing.Point(0, 0);
            this.elhBlackborad.Name = "elhBlackborad";
            this.elhBlackborad.Size = new System.Drawing.Size(712, 380);
            this.elhBlackborad.TabIndex = 0;
            this.elhBlackborad.Text = "elementHost2";
            this.elhBlackborad.Child = this.topHomeBlackbord;
            // 
            // TopHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "TopHome";
            this.Size = new System.Drawing.Size(712, 620);
            this.pnlSubBody.ResumeLayout(false);
            this.pnlSubHeader.ResumeLayout(false);
            this.pnlBackboard.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lets Acceleration call closeDialog through Invoke on the control's thread.
        /// </summary>
        private delegate void CloseProgressDialog();
    }
}
