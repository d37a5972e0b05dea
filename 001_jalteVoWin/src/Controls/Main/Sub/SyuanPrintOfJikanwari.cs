/*
 * Builds a printable timetable preview for one selected week and hands it to a print form. The
 * constructor embeds a WPF template selector in the left pane and loads the template list, while
 * the right pane holds the preview viewer. Data loads in stages that share _CurrentSettingValues:
 * InitializeLoadData reads settings, subjects and the week list and picks the week; PreLoadData
 * reads all weekly plan data; SetupContent writes the chosen week into the settings;
 * LoadContentData builds the grid data for that week. Choosing a template or pressing print runs
 * UpdatePreview, which turns the grid data into a table, runs the RPX layout over it and shows the
 * result. Printout passes that same document to FrmPrintPage, which can call back to rebuild it
 * with other page settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Xml.Linq;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Logics;
using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Controls.Main.Sub.Elements;
using jalteVo.Win.Misc;
using jalteVo.Win.Reports;
using GrapeCity.ActiveReports.Viewer.Win;
using jalteVo.Win.Forms;

namespace jalteVo.Win.Controls.Main.Sub
{
    /// <summary>
    /// 児童用時間割印刷画面
    /// </summary>
    public partial class SyuanPrintOfJikanwari : SubNoGridBase
    {
        #region メンバー変数

        #region コントロール関連

        /// <summary>教科全体フラグ</summary>
        public byte SelectKyoka { get; set; }
        public int SyuNo { get; set; }
        /// <summary>
        /// Hosts the WPF template selector inside Panel1 of the split container; it is created and
        /// docked in InitializeCustomComponent.
        /// </summary>
        public ElementHost _elhContl;
        /// <summary>
        /// Assigned in the constructor, after which InitializeRightNavi sets which of its buttons
        /// are visible.
        /// </summary>
        public RightNaviSyuan _rightNavi;
        /// <summary>
        /// Set to true only while InitializeRightNavi calls ResetGakunenOfCurrentClass, then set
        /// back to false.
        /// </summary>
        private bool isBusyLeftNavi;
        /// <summary>
        /// While true, cmbSyuNo_SelectedIndexChanged returns at once, so combo setup in the
        /// constructor does not start a reload.
        /// </summary>
        public bool _IsBusy { get; set; }

        #endregion
        #region 格納

        /// <summary>
        /// Path of the RPX layout from the clicked template. It stays null until a template is
        /// chosen, and then UpdatePreview runs an empty report with no layout loaded.
        /// </summary>
        private string _selectRpxFile;

        /// <summary>
        /// Filled once in InitializeCustomComponent; the value passed with a template button click
        /// is used as an index into this list.
        /// </summary>
        private List<PrintInfoOfJikanwari> _printInfoOfJikanwari;
        private DataTable _dtPrintJikanwariData;
        private List<KyokaData> _kyokaData;
        /// <summary>
        /// Weeks of the year that are bound to cmbSyuNo; _selectedIndexOfWheekList is a position in
        /// this list, not a week number.
        /// </summary>
        private List<SyuanWeekData> _syuanWeekList;
        private List<SyuanData> _syuanDataOfGakki;
        private List<SyuanData> _syuanDataOfAll;
        private List<SyuanData> _syuanDataOfWeek;
        private List<JisuuData> _jissuMasterData;
        private List<NoteData> _noteData;
        private List<GakkiStartEndData> _gakkiSettingList;
        private List<HolidayData> _holidayList;

        /// <summary>
        /// Keeps the chosen week position across reloads so InitializeLoadData can select it again
        /// when the combo Tag is already set.
        /// </summary>
        private int _selectedIndexOfWheekList;

        private SelectPrintTemplateOfJikanwari _elmSelectPrintTemplate;

        private string _xmlPath;
        private XElement _xelmSettei;

        #endregion
        #region 取り込み

        /// <summary>
        /// The values in this region are built in LoadContentData and are the inputs that
        /// UpdatePreview passes to GetPrintOfJikanwariData.
        /// </summary>
        private GridDataOfYotei _gridDataOfYotei;
        private List<GridDataOfSyuan> _gridDataOfSyuan;
        private List<JisuuDataEachOfKyoka> _gridDataOfJisuu;
        /// <summary>
        /// Cumulative base values computed from all weekly plan data; GetGridDataOfJisuu receives
        /// this same object for two of its arguments.
        /// </summary>
        private JisuuDataEachOfKyoka _jisuuOfRuikeiBase;
        private Infragistics.Win.UltraWinGrid.UltraGridCell _pastSidokeikakuCell;
        /// <summary>
        /// Starts as an empty list; InitializeLoadData replaces it with times read from the
        /// settings XML, and UpdatePreview passes it to the print logic.
        /// </summary>
        private List<StartEndTimeData> _statEndTimeData = new List<StartEndTimeData>();

        #endregion

        private List<GridDataOfJikanwari> _gridDataOfJikanwari;
        private List<JikanwariNoData> _jikanwariNoList;
        private List<int> _invalidNoOfWeek;
        private int _selectSyuNo;

        #endregion メンバー変数

        #region インスタンス変数

        /// <summary>
        /// Each logic object is created once per control instance and reused by every load and
        /// preview.
        /// </summary>
        private SyuanLogic SyuanLogic = new SyuanLogic();
        private SetteiSyuanLogic SetteiSyuanLogic = new SetteiSyuanLogic();
        private SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();
        private SyuanJikanwariLogic SyuanJikanwariLogic = new SyuanJikanwariLogic();
        private SyuanPrintOfJikanwariLogic SyuanPrintOfJikanwariLogic = new SyuanPrintOfJikanwariLogic();
        private SetteiStartEndTimeLogic SetteiStartEndTimeLogic = new SetteiStartEndTimeLogic();

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uctlLeftNavi">[IN]LeftNaviコントロール</param>
        /// <param name="uctlRightNavi">[IN]RightNaviコントロール</param>
        public SyuanPrintOfJikanwari(LeftNavi uctlLeftNavi, RightNaviSyuan uctlRightNavi)
        {

            // The designer call has to come first, because InitializeCustomComponent adds the
            // ElementHost to splPanel.Panel1, which the designer creates.
            InitializeComponent();
            InitializeCustomComponent();

            this.TitleName = "児童用時間割印刷";

            // The navi references are stored before InitializeLeftNavi and InitializeRightNavi
            // run, because both methods dereference them.
            this._leftNavi = uctlLeftNavi;
            this._rightNavi = uctlRightNavi;

            // 左右ナビの初期化
            this.InitializeLeftNavi();
            this.InitializeRightNavi();
            this._rightNavi.subPageCode = 104;

            // One dialog is created here and reused, since Printout hands it to every FrmPrintPage
            // it opens.
            _PrintDialog = new System.Windows.Forms.PrintDialog();

            this.LeftNaviChanged += this.OnLeftNaviChanged;
            this.RightNaviChanged += this.OnRightNaviChanged;

            // Setting DisplayMember and ValueMember can raise SelectedIndexChanged, so the handler
            // is blocked by _IsBusy while they are assigned.
            _IsBusy = true;
            this.ulblTitle.Text = "週案の設定";
            this.cmbSyuNo.DisplayMember = "DISP_DATA";
            this.cmbSyuNo.ValueMember = "SYU_NO";
            _IsBusy = false;

        }

        /// <summary>
        /// Runs only the designer setup, so the navi fields, the template selector and the print
        /// dialog are all left unset.
        /// </summary>
        public SyuanPrintOfJikanwari()
        {
            InitializeComponent();
        }

        /// <summary>
        /// カスタムコンポーネント初期化
        /// </summary>
        private void InitializeCustomComponent()
        {
            // The selector is wrapped in an ElementHost, which lets a WPF control sit inside this
            // Windows Forms panel.
            this._elmSelectPrintTemplate = new SelectPrintTemplateOfJikanwari();
            this._elhContl = new ElementHost();
            this._elhContl.Dock = DockStyle.Fill;
            this._elhContl.Child = this._elmSelectPrintTemplate;
            this.splPanel.Panel1.Controls.Add(this._elhContl);

            this.pnlSubBody.ResumeLayout(false);

            // Templates are loaded once here, and the selector shows them in the same order as the
            // list that click values index into.
            this._printInfoOfJikanwari = this.SyuanPrintOfJikanwariLogic.GetDataOfPrintInfo();
            this._elmSelectPrintTemplate.SetDataSource(_printInfoOfJikanwari);
            // Template clicks go to the preview path, and the selector's common right-navi buttons
            // go to the switch below.
            this._elmSelectPrintTemplate.JikanwariPrintCommonButtonClick
                += new NaviCommonEventHander<JIKANWARI_PRINT_EVENT_TYPE>(this._elmSelectPrintTemplate_JikanwariPrintCommonButtonClick);
            this._elmSelectPrintTemplate.RightNaviCommonButtonClick
                += new NaviCommonEventHander<RIGHTNAVI_COMMON_EVENT_TYPE>(this._elmSelectPrintTemplate_RightNaviCommonButtonClick);
        }

        /// <summary>
        /// 変数初期化フラグ
        /// </summary>
        bool _isFirstLoaded = true;

        /// <summary>
        /// 右ナビボタン動作を登録します。
        /// </summary>
        /// <param name="evntType"></param>
        /// <param name="value"></param>
        private void _elmSelectPrintTemplate_RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE evntType, int value)
        {
            // EVT_PRINT from the selector only refreshes the preview; the print form opens through
            // command 2 in OnRightNaviChanged. Any other event type does nothing.
            switch (evntType)
            {
                case RIGHTNAVI_COMMON_EVENT_TYPE.EVT_PRINT:
                    this.PreviewData();        // 印刷
                    break;

                /*デザイン*/
                case RIGHTNAVI_COMMON_EVENT_TYPE.EVT_SHOW_DESIGNER:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 画面部品の手動初期化を行います。
        /// </summary>
        public override void InitializeControl()
        {
            try
            {
                // InitializeLoadData later reads the start and end time settings from this XML
                // path.
                _xmlPath = SetteiStartEndTimeLogic.GetXMLPathOfSetting("setting_startend_time.xml");
                // コントロール制御系
                this.pnlSubControl.Visible = false;

                // システム情報を元画面コントロールに反映
                this.SetCurrentSettingValues();

                // 右ナビ操作制限項目
                _TitleInfoItems = new int[] { 3 };
                // プレビュー画面を表示
                this.ShowPreview(this.splPanel.Panel2);

                // タイトルの更新
                UpdateTitle(TitleName, MakeTitleInfo(_TitleInfoItems));

            }
            catch (Exception ex)
            {
                // Any failure during setup is shown as a message and the control stays open.
                this.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 戻るボタン押下時の画面部品の手動初期化を行います。
        /// </summary>
        public override void InitialaizeReturnControl()
        {
            // Runs the full four-stage reload, including InitializeLoadData, so settings, subjects
            // and the week combo are rebuilt before the week data is reloaded.
            this.ResetDataContext();

            base.SetCurrentSettingValues();

            this.InitializeLoadData();
            this.PreLoadData();
            this.SetupContent();
            this.LoadContentData();
        }

        /// <summary>
        /// Skips InitializeLoadData, so the week list and combo selection are kept while the weekly
        /// plan and grid data are reloaded.
        /// </summary>
        public void ReInitialaizeControlOfSave()
        {
            this.ResetDataContext();

            base.SetCurrentSettingValues();

            this.PreLoadData();
            this.SetupContent();
            this.LoadContentData();
        }

        /// <summary>
        /// 左ナビの初期化
        /// </summary>
        public override void InitializeLeftNavi()
        {
            // 左ナビの表示形式を設定
            this._leftNavi.grdGakki.Visibility = System.Windows.Visibility.Visible;
            // In the left navi the term grid is shown and the subject grid is hidden.
            this._leftNavi.grdKyoka.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// 右ナビの初期化
        /// </summary>
        public override void InitializeRightNavi()
        {
            // 後に右ナビの制御を行うため右ナビの初期化を抑止
            this._rightNavi.suspendMode = true;

            // These changes are made between suspendMode true and false; of these buttons only
            // print and start/end time setting stay visible.
            this._rightNavi.fncSave.Visibility = System.Windows.Visibility.Collapsed;          // 保存
            this._rightNavi.fncOutputExcel.Visibility = System.Windows.Visibility.Collapsed;  // 一太郎形式
            this._rightNavi.fncViewMonth.Visibility = System.Windows.Visibility.Collapsed;     // 再表示
            this._rightNavi.fncKyolaList.Visibility = System.Windows.Visibility.Collapsed;     // 教科一覧
            this._rightNavi.fncPrint.Visibility = System.Windows.Visibility.Visible;        // 印刷
            this._rightNavi.fncCopyYoteiToJisseki.Visibility = System.Windows.Visibility.Collapsed; // 予定を実績に丸写し
            this._rightNavi.fncClear.Visibility = System.Windows.Visibility.Collapsed;         // クリア
            this._rightNavi.fncHaneiJikanwari.Visibility = System.Windows.Visibility.Collapsed;// 時間割反映
            this._rightNavi.fncSetteiOfStartEndTime.Visibility  
                = System.Windows.Visibility.Visible;    // 起動時間帯の設定
            this._rightNavi.fncSettei.Visibility = System.Windows.Visibility.Collapsed;        // 個別設定
            this._rightNavi.fncSidoKeikaku.Visibility = System.Windows.Visibility.Collapsed;   // 指導計画

            // 右ナビの初期化抑止解除
            this._rightNavi.suspendMode = false;

            // 学年指定による教科の変更処理を抑止
            this.isBusyLeftNavi = true;

            // The grade is reset while isBusyLeftNavi is true, and the flag is cleared right after
            // the call.
            _leftNavi.ResetGakunenOfCurrentClass();


            // 学年指定による教科の変更処理抑止を解除
            this.isBusyLeftNavi = false;
        }

        /// <summary>
        /// データの読み込みを行います。
        /// （コンストラクタ時に読込）
        /// </summary>
        protected override void InitializeLoadData()
        {
            // Any exception in this method is shown as a message, and the loading steps after the
            // failing one do not run.
            try
            {
                // The XML is read first because GetStartEndTimeDataXML extracts the times for the
                // current settings from the element loaded here.
                _xelmSettei = SetteiStartEndTimeLogic.GetSettingXML(_xmlPath);
                _statEndTimeData = SetteiStartEndTimeLogic.GetStartEndTimeDataXML(_xelmSettei, _CurrentSettingValues);

                // KyokaJyunkyoList is stored in the settings before GetSetteiKyokaList, which
                // receives those settings.
                this._CurrentSettingValues.KyokaJyunkyoList = this.SetteiSyuanLogic.GetKyokaJyunkyoData(this.DataContext, this._CurrentSettingValues);

                this._kyokaData = this.SetteiSyuanKyokaLogic.GetSetteiKyokaList(this.DataContext, this._CurrentSettingValues, false);
                // KyokaList keeps only the non-empty subjects; KyokaSumList below is built from
                // it, so this assignment has to come first.
                _CurrentSettingValues.KyokaList = SyuanLogic.GetKyokaDataByNotEmpty(_kyokaData);
                // 祝日
                this._holidayList = this.SyuanLogic.GetHolidayData();


                this._CurrentSettingValues.KyokaSumList = this.SyuanLogic.GetKyokaSumData(_CurrentSettingValues.KyokaList);
                
                // 実績開始・終了日学期情報を取得
                this._gakkiSettingList = this.SyuanLogic.GetGakkiSettingList(this.DataContext);
                // Weeks are derived from the term start and end settings that are read just above.
                this._syuanWeekList = SyuanLogic.GetSyuanWeekList(this._gakkiSettingList, this._CurrentSettingValues);


                this.cmbSyuNo.DisplayMember = "DISP_DATA";
                this.cmbSyuNo.ValueMember = "SYU_NO";

                // The handler is removed while DataSource and SelectedIndex change, so binding
                // does not run SetupContent and LoadData; the finally block adds it back even when
                // an exception is thrown.
                try
                {
                    this.cmbSyuNo.SelectedIndexChanged -= this.cmbSyuNo_SelectedIndexChanged;

                    this.cmbSyuNo.DataSource = this._syuanWeekList;

                    // A null Tag means first load, or a left navi command 3 that cleared it. In
                    // that case the week containing today is chosen, for example index 2 if today
                    // falls in the third listed week, and index 0 if no week contains today.
                    if (this.cmbSyuNo.Tag == null)
                    {
                        if (this._syuanWeekList != null && this._syuanWeekList.Count > 0)
                        {
                            var p = this._syuanWeekList.OrderBy(q => q.SYU_NO).First().SYU_NO;

                            var curdate = DateTime.Now.Date;
                            var q1 = this._syuanWeekList.FirstOrDefault((q) => q.START_DATE <= curdate && q.END_DATE >= curdate);
                            // Each week is paired with its list position, so the match gives a
                            // combo index rather than a SYU_NO.
                            var q2 = this._syuanWeekList.Select((x, i) => new { Index = i, START_DATE = x.START_DATE, END_DATE = x.END_DATE }).FirstOrDefault((q) => q.START_DATE <= curdate && q.END_DATE >= curdate);

                            var selectedIndex = q2 == null ? 0 : q2.Index;
                            this.cmbSyuNo.SelectedIndex = selectedIndex;
                            this._selectedIndexOfWheekList = selectedIndex;

                            // Storing the index in Tag makes later loads keep the user's week
                            // instead of jumping back to today.
                            this.cmbSyuNo.Tag = selectedIndex;
                        }
                    }
                    else if (this._syuanWeekList != null && this._selectedIndexOfWheekList >= 0 && this._selectedIndexOfWheekList < this._syuanWeekList.Count)
                    {
                        // The saved index is restored only when it is within range; otherwise the
                        // selection made by the DataSource binding stays.
                        this.cmbSyuNo.SelectedIndex = this._selectedIndexOfWheekList;
                    }
                }
                finally
                {
                    this.cmbSyuNo.SelectedIndexChanged += this.cmbSyuNo_SelectedIndexChanged;
                }
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// データのクイック読込を行います。
        /// </summary>
        protected override void PreLoadData()
        {
            // 時間割実数データ取得
            this._CurrentSettingValues.JissuMasterList = this.SyuanLogic.GetJisuuMasterData(_CurrentSettingValues);

            // All weekly plan data for the year is loaded here, and LoadContentData narrows it to
            // the selected week.
            this._syuanDataOfAll = this.SyuanLogic.GetSyuanDateOfAll(this.DataContext, this._CurrentSettingValues);
        }

        /// <summary>
        /// コントロールにデータを格納を行います。
        /// </summary>
        protected override void SetupContent()
        {
            // 年度内で管理する時間割週案の週
            _CurrentSettingValues.SelectedIndexOfWeekList = _selectedIndexOfWheekList;
            // 年度内の週ごとの週案データ
            _CurrentSettingValues.WeekDateList = SyuanLogic.GetDateOfWeek(_syuanWeekList, _CurrentSettingValues);

            // Week numbers that count as invalid are derived from the week list and the term
            // settings, and stored for the later loaders.
            this._CurrentSettingValues.InvalidNoOfWeek = this.SyuanLogic.GetInvalidNoOfWeek(this._syuanWeekList,
                this._gakkiSettingList, this._CurrentSettingValues);

            // 時間割週案番号
            _CurrentSettingValues.SyuNo = SyuanLogic.GetSyuNo(this._syuanWeekList, _selectedIndexOfWheekList);
        }

        /// <summary>
        /// コントロールに対するデータの格納を行います。
        /// </summary>
        /// <returns>処理成功可否</returns>
        protected override bool LoadContentData()
        {

            try
            {
                // Filters the full plan data using the week that SetupContent wrote into
                // _CurrentSettingValues, so SetupContent has to run first.
                this._syuanDataOfWeek = this.SyuanLogic.GetSyuanDateOfWeek(this._syuanDataOfAll, this._CurrentSettingValues);
                // 累計開始の基準値データの取得
                this._jisuuOfRuikeiBase
                    = this.SyuanLogic.GetJisuuOfRuikeiBase(_syuanDataOfAll,
                        this._syuanWeekList, this._gakkiSettingList, this._CurrentSettingValues);


                // 行事計画データをグリッド内容として取得
                this._gridDataOfYotei = this.SyuanLogic.GetGridDataOfGyoujiYotei(DataContext, this._holidayList, _syuanWeekList, _CurrentSettingValues);

                // 年間計画（教科）データをグリッド内容として取得
                this._gridDataOfSyuan = this.SyuanLogic.GetGridDataOfSyuan(_syuanDataOfWeek, this._kyokaData, this._gridDataOfYotei,
                    this._CurrentSettingValues, false);

                // The subject grid from the previous step feeds the class-hour totals, so this
                // call has to follow GetGridDataOfSyuan.
                this._gridDataOfJisuu = this.SyuanLogic.GetGridDataOfJisuu(DataContext, _gridDataOfSyuan,

                    this._jisuuOfRuikeiBase, this._jisuuOfRuikeiBase, _CurrentSettingValues);

                // Notes are loaded for the current settings and later passed to the print table
                // together with the grid data.
                _noteData = SyuanLogic.GetDataOfNote(this.DataContext, _CurrentSettingValues);

            }
            catch
            {
            }

            // Returns true in every case, including when one of the steps above throws.
            return true;
        }

        #endregion メソッド

        #region イベント

        /// <summary>
        /// 左ナビの表示形式が変更された時の処理
        /// </summary>
        /// <param name="sender">イベント発信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnLeftNaviChanged(object sender, System.EventArgs e)
        {
            // InitLoadFlag stays true for the whole reload and is cleared before the title is
            // updated.
            this.InitLoadFlag = true;
            this.SetCurrentSettingValues();
            // The event argument has to be a SubBase.NaviEventArgs; any other type throws
            // InvalidCastException here.
            SubBase.NaviEventArgs navi = (SubBase.NaviEventArgs)e;
            // The data context is reset on every left navi change, but data is reloaded only for
            // command 3. Clearing Tag for that command makes InitializeLoadData choose today's
            // week again.
            this.ResetDataContext();
            if (navi.eventCommand == 3)
            {
                this.cmbSyuNo.Tag = null;
                this.InitializeLoadData();
                this.PreLoadData();
                this.SetupContent();
                this.LoadContentData();
            }
            this.InitLoadFlag = false;
            UpdateTitle(TitleName, MakeTitleInfo(_TitleInfoItems));
        }

        /// <summary>
        /// 右ナビの表示形式が変更された時の処理
        /// </summary>
        /// <param name="sender">イベント発信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnRightNaviChanged(object sender, System.EventArgs e)
        {
            // Command 102 stores eventValue as a byte; with the default unchecked cast only the
            // low 8 bits are kept, so 256 becomes 0.
            if (((SubBase.NaviEventArgs)e).eventCommand == 102)
            {
                this.SelectKyoka = (byte)((SubBase.NaviEventArgs)e).eventValue;
            }

            // Command 2 opens the print form using the document already shown in the preview.
            if (((SubBase.NaviEventArgs)e).eventCommand == 2)
            {
                this.Printout();
            }
        }

        private void cmbSyuNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while _IsBusy is true are ignored.
            if (this._IsBusy)
                return;

            // Validate runs validation for the control losing focus before the week switches.
            Validate();

            // The new position is stored first, because SetupContent copies it into the settings
            // that LoadData then uses.
            _selectedIndexOfWheekList = this.cmbSyuNo.SelectedIndex;
            SetupContent();
            LoadData();
        }


        /// <summary>
        /// 印刷テンプレートボタン押下時のイベント
        /// </summary>
        /// <param name="evntType"></param>
        /// <param name="value"></param>
        private void _elmSelectPrintTemplate_JikanwariPrintCommonButtonClick(JIKANWARI_PRINT_EVENT_TYPE evntType, int value)
        {
            // value has to be a valid index into the template list; an out-of-range value throws
            // here, outside any try block.
            if (this._printInfoOfJikanwari != null)
            {
                // 選択したRPXの型式を取得する
                var template = this._printInfoOfJikanwari[value];

                if (template != null)
                {
                    // The stored path is reused by every later preview and by ReportPrintRequest
                    // until another template is clicked.
                    this._selectRpxFile = template.RPX_PATH;

                    PreviewData();
                }
            }

        }

        #endregion イベント

        /// <summary>
        /// 印刷プレビューを行います。
        /// （ボタン押下/印刷ダイアログから呼ばれます）
        /// </summary>
        private void PreviewData()
        {
            // ApplicationException, such as a missing preview viewer, is shown as a notice with
            // its message; other exceptions go to the general exception display.
            try
            {
                // The preview always uses the default page settings and no reduction; only the
                // print form's callback passes other values.
                UpdatePreview(this.GetDefaultPageSettings(), false);
            }
            catch (ApplicationException e)
            {
                ShowNotifyErrorMessage("プレビュー出力に失敗しました。\r\n" + e.Message);
            }
            catch (Exception e)
            {
                ShowExceptionMessage(e);
            }
        }



        /// <summary>
        /// Rebuilds the whole report on each call: reload, build the table, load the layout, run
        /// the report, then replace the viewer document.
        /// </summary>
        private void UpdatePreview(PageSettings pageSettings, bool IsReduce)
        {
            Viewer viewer = null;

            LoadData();

            // The print logic receives the selected layout path as a one-element array.
            string[] selectRpxFiles = new string[] { _selectRpxFile };

            // The combo text, which is the shown week label, is passed to the print logic through
            // the settings.
            _CurrentSettingValues.TextOfSelectedWeek = cmbSyuNo.Text;
            // The start and end times have to be set on the logic before GetPrintOfJikanwariData
            // builds the table.
            this.SyuanPrintOfJikanwariLogic.SetStartEndTimeData(_statEndTimeData);
            var dtPrintJikanwariData = this.SyuanPrintOfJikanwariLogic.GetPrintOfJikanwariData(
                selectRpxFiles,
                this._gridDataOfYotei, this._gridDataOfSyuan, this._gridDataOfJisuu, this._noteData,
                this._CurrentSettingValues);

            _CurrentSettingValues.SelectedTextOfWeekList = cmbSyuNo.Text;

            // A new report object is created on each call, so no layout or data carries over from
            // the previous preview.
            RptPrintBase objRpt = new RptPrintBase();
            if (_selectRpxFile != null)
            {
                using (System.Xml.XmlTextReader rd = new System.Xml.XmlTextReader(_selectRpxFile))
                {
                    objRpt.LoadLayout(rd);

                    // The table is bound only when it has rows; with zero rows the layout runs
                    // with no data source.
                    if (dtPrintJikanwariData.Rows.Count > 0)
                        objRpt.DataSource = dtPrintJikanwariData;

                    objRpt.PageSettings.Margins.Top = 0.15f;            // 一律で上の余白のみ調整
                    objRpt.PageSettings.Margins.Bottom = 0.00f;         // 一律で下の余白のみ調整

                    // Reduction to a smaller paper size is applied only when the print form asks
                    // for it through ReportPrintRequest.
                    if (IsReduce)
                        SetIsReduce(objRpt);     // 小サイズの紙にあわせて、縮小するか

                    // The report orientation is recorded in PrintCustomInfo, 2 for landscape and 1
                    // otherwise, for use by the print form.
                    if (objRpt.PageSettings.Orientation == global::GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape)
                    {
                        PrintCustomInfo.Orientatio = 2;
                    }
                    else
                    {
                        PrintCustomInfo.Orientatio = 1;
                    }

                }
            }
            // The report must run before its Document is taken for the viewer.
            objRpt.Run(false);

            // The previous document is disposed and cleared before the new one is assigned, so
            // each rebuild frees the old pages.
            viewer = GetPreview();
            if (viewer.Document != null)
            {
                viewer.Document.Dispose();
                viewer.Document = null;
            }
            if (object.Equals(viewer, null))
            {
                throw new ApplicationException("プレビュー画面が作成されていません。");
            }

            viewer.Document = objRpt.Document;
            viewer.ReportViewer.Zoom = -1;  //ワイズ調整
        }

        /// <summary>
        /// プレビュー画面にドキュメントを設定するメソッド
        /// </summary>
        /// <param name="rpt">印刷対象レポート</param>
        private void SetPreviewDocument(GrapeCity.ActiveReports.SectionReport rpt)
        {
            // Puts an already run report into the preview viewer, and throws ApplicationException
            // when no viewer is available.
            Viewer viewer = null;

            viewer = GetPreview();
            if (object.Equals(viewer, null))
            {
                throw new ApplicationException("プレビュー画面が作成されていません。");
            }
            viewer.Document = rpt.Document;

        }

        /// <summary>
        /// 印刷処理を行う
        /// </summary>
        /// <param name="pageSettings">ページ設定情報</param>
        /// <param name="isPreview">プレビューを行うか</param>
        /// <param name="isReduce">縮小フラグ</param>
        /// <param name="JidoAll">全児童(指定範囲)/抽出児童指定</param>
        /// <param name="from">From</param>
        /// <param name="to">To</param>
        /// <returns>印刷ドキュメント</returns>
        private GrapeCity.ActiveReports.Document.SectionDocument ReportPrintRequest(PageSettings pageSettings, bool isPreview, bool isReduce, int JidoAll, int from, int to)

        {

            // Callback from FrmPrintPage: it rebuilds the preview with the form's page settings
            // and reduce flag, then returns the viewer's new document.
            UpdatePreview(pageSettings, isReduce);
            Viewer viewer = GetPreview();

            return viewer.Document;
        }

        /// <summary>
        /// 印刷を行います。
        ///（ボタン押下時、印刷ダイアログから呼ばれます）
        /// </summary>
        private void Printout()
        {



            /*プレビュードキュメントを流用する*/
            using (FrmPrintPage printPage = new FrmPrintPage())
            {
                // Printing reuses the document already in the preview; when it has no pages, no
                // print form is shown.
                Viewer viewer = GetPreview();

                if (viewer.Document.Pages.Count < 1)
                {
                    return;
                }

                printPage.QuatetoCache = _quatetoCache;

                // The screen title is used as the PDF save name before the print settings are
                // handed to the form.
                PrintCustomInfo.PdfSaveName = TitleName;
                printPage.PrintCustomInfo = PrintCustomInfo;
                printPage.PreviewCloseMode = false;
                printPage.ListMode = true;
                // The form can call ReportPrintRequest to get a document rebuilt for other page
                // settings.
                printPage.ReportPrintRequest += new ReportPrint(ReportPrintRequest);
                printPage.ARDocument = viewer.Document;
                printPage.MyPrintDialog = _PrintDialog;

                // The form is shown modally, and the using block disposes it once it closes.
                printPage.ShowDialog(this);
            }
        }
    }
}
