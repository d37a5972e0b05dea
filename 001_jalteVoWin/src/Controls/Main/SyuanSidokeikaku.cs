/*
 * Builds a side panel where the user picks a subject (and, when SyuanMode is not 1, a grade), then
 * a unit and a goal from the teaching plan, and sends the chosen text out through
 * PasetTuutiBunreiSetRequest. InitializeLoadData reads the plan rows and the custom-unit XML,
 * PreLoadData merges them into one unit list, SetupContent fills the two combos, and
 * LoadContentData shows the date and period. The shared _CurrentSettingValues object carries
 * subject, grade, mode and date between the host and this panel, and the selection handlers write
 * subject and grade back into it. A subject or grade change rebuilds the unit list, and a unit
 * change then rebuilds the goal list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using jalteVo.Config;
using jalteVo.Data.Constants;
using jalteVo.Data.Entities;
using jalteVo.Win.Misc;
using System.Linq;
using jalteVo.Logic.Logics;
using System.Xml.Linq;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 指導計画表から単元・目標を選択して貼り付けるサブウィンドウ
    /// </summary>
    public class SyuanSidokeikaku : SubWindowBase
    {
        #region イベント
        /// <summary>
        /// Browsable(true) shows the event in the designer's event list; the new modifier hides the
        /// base class member of the same name.
        /// </summary>
        [Browsable(true)]
        public new event CloseQueryWindowEventHandler CloseWindow;
        /// <summary>
        /// Raised by both paste buttons with a CRLF-terminated string; the subscriber decides where
        /// the text goes.
        /// </summary>
        [Browsable(true)]
        public event BunreiSetRequestEventHandler PasetTuutiBunreiSetRequest;
        #endregion

        #region プロパティ
        /// <summary>
        /// 教科リスト
        /// </summary>
        private List<KyokaData> _kyokaData;
        /// <summary>
        /// 指導計画表リスト
        /// </summary>
        private List<SyuanSidokeikakuData> _syuanSidokeikakuData;
        /// <summary>
        /// 単元リスト
        /// </summary>
        private List<SyuanSidokeikakuData> _tangenData;
        /// <summary>
        /// ユーザーカスタム単元リスト
        /// </summary>
        private List<TangenData> _customTangenData;
        /// <summary>
        /// ユーザーカスタム単元XMLファイルパス
        /// </summary>
        private string _xmlPathOfTangen;
        /// <summary>
        /// ユーザーカスタム単元XML要素
        /// </summary>
        private XElement _xelmDataOfTangen;
        #endregion

        #region メンバ変数
        /// <summary>
        /// 週案時間割ロジック
        /// </summary>
        private SyuanJikanwariLogic SyuanJikanwariLogic = new SyuanJikanwariLogic();
        /// <summary>
        /// 週案指導計画ロジック
        /// </summary>
        private SyuanSidokeikakuLogic SyuanSidokeikakuLogic = new SyuanSidokeikakuLogic();
        /// <summary>
        /// 単元設定ロジック
        /// </summary>
        private SetteiTangenLogic SetteiTangenLogic = new SetteiTangenLogic();
        #endregion

        #region コントロール
        /// <summary>
        /// Holds designer components and is disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSyuanDate;
        private Infragistics.Win.Misc.UltraLabel ulblBunreiKomoku;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucboKyoka;
        private System.Windows.Forms.ListBox lbxTangen;
        private System.Windows.Forms.ListBox lbxMokuhyo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtJigenName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ubtnPastOfMokuhyo;
        private Infragistics.Win.Misc.UltraButton ubtnPastOfTangen;
        private Infragistics.Win.Misc.UltraLabel lbSelGakunen;
        /// <summary>
        /// Hidden together with lbSelGakunen when SyuanMode is 1, since in that mode the grade is
        /// not chosen here.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucboGakunen;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SyuanSidokeikaku(CurrentSettingValues setting)
        {
            // Must run first, because every handler attached below refers to controls that this
            // call creates.
            InitializeComponent();

            this.ubtnPastOfTangen.Click += new EventHandler(this.ubtnPastOfTangen_Click);
            this.ubtnPastOfMokuhyo.Click += new EventHandler(this.ubtnPastOfMokuhyo_Click);

            // The selection handlers read and write this object, so it is shared state with the
            // host rather than a private copy.
            this._CurrentSettingValues = setting;

            this.ucboKyoka.SelectionChanged += new EventHandler(ucboKyoka_SelectionChanged);
            this.ucboGakunen.SelectionChanged += new EventHandler(ucboGakunen_SelectionChanged);
            // Binding a new DataSource to lbxTangen changes its selection, so this handler is what
            // refills lbxMokuhyo after each unit-list rebuild.
            this.lbxTangen.SelectedIndexChanged += new EventHandler(lbxTangen_SelectedIndexChanged);

            // 単元設定XMLデータのパスを取得
            this._xmlPathOfTangen = SetteiTangenLogic.GetXMLPathOfUserData(AppConfig.AppSettings.UserDataFileNameOfTangen);
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SyuanSidokeikaku()
        {
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// Rebuilds the combos and redisplays date and period for the current settings; any failure
        /// is reported through ShowExceptionMessage instead of being thrown to the caller.
        /// </summary>
        public void ReSelectedControl(CurrentSettingValues setting)
        {
            try
            {
                this.SetupContent();

                this.LoadContentData();

            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }
        public override void InitializeControl()
        {

        }

        /// <summary>
        /// データベースからのデータ取得部分
        /// </summary>
        protected override void InitializeLoadData()
        {
            // Each failure here is shown to the user and not rethrown, so the loading sequence
            // carries on after it.
            try
            {
                //教科リスト
                this._CurrentSettingValues.KyokaListOfShido = SyuanSidokeikakuLogic.GetKyokaDataBySidokekaku(this._CurrentSettingValues.KyokaList, _CurrentSettingValues);

                //単元設定XMLデータを取得
                _xelmDataOfTangen = this.SetteiTangenLogic.GetSettingXML(this._xmlPathOfTangen);

                //指導計画表データ
                this._syuanSidokeikakuData = this.SyuanSidokeikakuLogic.GetSidokeikakuData(this.QuatetoDataContext, this._CurrentSettingValues);
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }


        /// <summary>
        /// データベースからのデータ受取後、表示するまでに行う処理があるならばここに記述する。
        /// </summary>
        protected override void PreLoadData()
        {
            // Custom units must be read before the merge below, because GetTangenDataOfSidokeikaku
            // takes them as an input next to the plan rows.
            try
            {
                //単元リストの取得（指導計画表データから）
                //ユーザーカスタム単元リストを取得する
                this._customTangenData = this.SetteiTangenLogic.GetTangenDataOfUserXML(_xelmDataOfTangen, _CurrentSettingValues);
                //指導計画表の単元リストは、単元設定データにユーザカスタマイズリストのデータを追加して取得する
                this._tangenData = this.SyuanSidokeikakuLogic.GetTangenDataOfSidokeikaku(this._syuanSidokeikakuData, this._customTangenData, this._CurrentSettingValues);

            }
            catch (Exception ex)
            {
                // Unlike InitializeLoadData, errors here are wrapped and rethrown with the message
                // "database initialization failed".
                throw new ApplicationException("データベースの初期化に失敗しました。", ex);
            }
        }

        /// <summary>
        /// 教科リストの取得
        /// </summary>
        protected override void SetupContent()
        {
            // The member names must match property names on the bound items, or the combos show
            // and return the wrong values.
            this.ucboKyoka.DisplayMember = "KYOKA_NAME";
            this.ucboKyoka.ValueMember = "KYOKA_CD";
            this.ucboGakunen.DisplayMember = "GAKUNEN_NAME";
            this.ucboGakunen.ValueMember = "GAKUNEN_CD";


            // The subject list is computed again from KyokaList here instead of reusing
            // KyokaListOfShido from InitializeLoadData.
            List<KyokaData> kyokaData = SyuanSidokeikakuLogic.GetKyokaDataBySidokekaku(this._CurrentSettingValues.KyokaList, _CurrentSettingValues);
            this.ucboKyoka.DataSource = new BindingSource(kyokaData, null);
            this.ucboGakunen.DataSource = new BindingSource(SyuanSidokeikakuLogic.GetGakunenDataList(), null);

            // Mode 1 takes the subject straight from the settings; the other branch takes it from
            // the first entry of the cached subject-code list and tries to read a grade from the
            // subject name.
            if (this._CurrentSettingValues.SyuanMode == 1)
            {
                this.lbSelGakunen.Visible = false;
                this.ucboGakunen.Visible = false;

                this.ucboKyoka.Value = this._CurrentSettingValues.KyokaCd;


            }
            else
            {
                this.lbSelGakunen.Visible = true;
                this.ucboGakunen.Visible = true;

                // Only the first cached subject code is considered.
                int senkaKyoka = _quatetoCache.SENKA_KYOKA_LIST_CD[0];

                // The subject is preselected only when that code is one of the plan subjects in
                // KYOKA_CD_OF_SIDOKEIKAKU_BUNREI; otherwise the combo keeps its default.
                if (Constants.KYOKA_CD_OF_SIDOKEIKAKU_BUNREI.Contains(senkaKyoka))
                {
                    this.ucboKyoka.Value = senkaKyoka;
                }

                // The length check keeps Substring(0, 2) from throwing on names shorter than two
                // characters.
                if (this._CurrentSettingValues.KyokaName != null && this._CurrentSettingValues.KyokaName.Length >= 2)
                {
                    string strJigenGakunen = this._CurrentSettingValues.KyokaName.Substring(0, 2);

                    // Accepts grades 1 to 6 written as half-width, full-width or kanji numerals,
                    // followed by a hyphen in three different Unicode forms or by the character 年.
                    string[] compareStr =
                    {
                        "1-", "2-", "3-", "4-", "5-", "6-",
                        "１-", "２-", "３-", "４-", "５-", "６-",
                        "1‐", "2‐", "3‐", "4‐", "5‐", "6‐",
                        "１‐", "２‐", "３‐", "４‐", "５‐", "６‐",
                        "1－", "2－", "3－", "4－", "5－", "6－",
                        "１－", "２－", "３－", "４－", "５－", "６－",
                        "1年", "2年", "3年", "4年", "5年", "6年",
                        "１年", "２年", "３年", "４年", "５年", "６年",
                        "一年", "二年", "三年", "四年", "五年", "六年"
                    };

                    // An exact two-character match is required, so a name such as "10年" or "1 年"
                    // selects no grade.
                    if (compareStr.Where(x => x == strJigenGakunen).Count() > 0)
                    {
                        // Only the first character carries the grade; full-width and kanji
                        // numerals are mapped to ASCII digits so int.Parse can read them, e.g.
                        // "３年国語" gives "３", then "3", then grade 3.
                        string str = strJigenGakunen.Substring(0, 1);
                        str = str.Replace("１", "1")
                                    .Replace("２", "2")
                                    .Replace("３", "3")
                                    .Replace("４", "4")
                                    .Replace("５", "5")
                                    .Replace("６", "6")
                                    .Replace("一", "1")
                                    .Replace("二", "2")
                                    .Replace("三", "3")
                                    .Replace("四", "4")
                                    .Replace("五", "5")
                                    .Replace("六", "6");

                        if
                        (
                            new[]{
                                "1", "2", "3", "4", "5", "6"
                            }.Contains(str)
                        )
                        {
                            this.ucboGakunen.Value = int.Parse(str);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 取得したデータの設定
        /// </summary>
        protected override bool LoadContentData()
        {   //日付
            try
            {
                this.utxtSyuanDate.Text = _CurrentSettingValues.DispSyuanDate;
                this.utxtJigenName.Text = _CurrentSettingValues.DispJigenName;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("教科書会社選択リストの初期化に失敗しました。", ex);
            }

            return true;


        }

        #endregion

        private void ubtnPast_Click(object sender, EventArgs e)
        {

        }

        private void ucboKyoka_SelectionChanged(object sender, EventArgs e)
        {

            try
            {
                // The unboxing cast throws when no subject is selected; the catch below then ends
                // the handler without touching the lists.
                int kyokaCd = (int)this.ucboKyoka.Value;
                this._CurrentSettingValues.KyokaCd = kyokaCd;
                //単元リストの取得
                if (this._CurrentSettingValues.SyuanMode == 2 && this.ucboGakunen.SelectedIndex > 0)
                {
                    // In mode 2 the grade is copied only when an item after the first is selected,
                    // while ucboGakunen_SelectionChanged accepts any selected item.
                    this._CurrentSettingValues.GakunenCd = (int)this.ucboGakunen.Value;
                }
                // Filters the plan rows and custom units by the subject and grade just stored in
                // the settings.
                List<SyuanSidokeikakuData> data = this.SyuanSidokeikakuLogic.GetTangenDataOfSidokeikaku(this._syuanSidokeikakuData, this._customTangenData, this._CurrentSettingValues);

                if (data.Count > 0)
                {
                    this.lbxTangen.DisplayMember = "DISP_TANGEN_NAME";
                    this.lbxTangen.DataSource = new BindingSource(data, null);

                    // 単元リストの選択
                    // 単元の月(4月の時は3月として考える)と同じ月があれば、その月のところへ移動する
                    // No.11421 選択する月を取得する修正
                    var targetDate = this._CurrentSettingValues.SyuanDateTime;
                    // Only the month of the weekly plan date is passed on, e.g. a date in May
                    // gives tukiCd 5, and the logic maps it to a list position.
                    var tukiCd = targetDate.Month;

                    int index = this.SyuanSidokeikakuLogic.GetIndexOfTangenByTukiCd(data, tukiCd);

                    this.lbxTangen.SelectedIndex = index;
                    // Scrolls so that up to three units above the selected one stay visible.
                    this.lbxTangen.TopIndex = index - 3;

                }
                else
                {
                    // Clearing both lists keeps goals from a previous unit from staying on screen
                    // after the unit list empties.
                    this.lbxTangen.DataSource = null;
                    this.lbxMokuhyo.DataSource = null;
                }
            }
            catch (Exception ex)
            {

                string s = ex.Message;
            }
        }

        private void ucboGakunen_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Same steps as the subject handler, so a grade change also re-reads the subject
                // and refreshes the unit list.
                int kyokaCd = (int)this.ucboKyoka.Value;
                this._CurrentSettingValues.KyokaCd = kyokaCd;
                //単元リストの取得
                if (this._CurrentSettingValues.SyuanMode == 2 && this.ucboGakunen.SelectedIndex > -1)
                {
                    this._CurrentSettingValues.GakunenCd = (int)this.ucboGakunen.Value;
                }
                List<SyuanSidokeikakuData> data = this.SyuanSidokeikakuLogic.GetTangenDataOfSidokeikaku(this._syuanSidokeikakuData, this._customTangenData, this._CurrentSettingValues);

                if (data.Count > 0)
                {
                    this.lbxTangen.DisplayMember = "DISP_TANGEN_NAME";
                    this.lbxTangen.DataSource = new BindingSource(data, null);

                    // 単元リストの選択
                    // 単元の月(4月の時は3月として考える)と同じ月があれば、その月のところへ移動する
                    // No.11421 選択する月を取得する修正
                    var targetDate = this._CurrentSettingValues.SyuanDateTime;
                    var tukiCd = targetDate.Month;

                    int index = this.SyuanSidokeikakuLogic.GetIndexOfTangenByTukiCd(data, tukiCd);

                    this.lbxTangen.SelectedIndex = index;
                    this.lbxTangen.TopIndex = index - 3;

                }
                else
                {
                    this.lbxTangen.DataSource = null;
                    this.lbxMokuhyo.DataSource = null;
                }
            }
            catch
            { }
        }

        private void lbxTangen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ListBox lbx = (ListBox)sender;

                // SelectedItem is a SyuanSidokeikakuData because the unit list is bound to such
                // rows; goals are taken from the plan rows that belong to it.
                SyuanSidokeikakuData targetData = (SyuanSidokeikakuData)lbx.SelectedItem;
                List<SyuanSidokeikakuData> data = this.SyuanSidokeikakuLogic.GetMokuhyoDataOfSidokeikaku(this._syuanSidokeikakuData, targetData);

                if (data.Count > 0)
                {
                    // NAIYO is the goal text; ubtnPastOfMokuhyo_Click later reads that same
                    // displayed text.
                    this.lbxMokuhyo.DisplayMember = "NAIYO";
                    this.lbxMokuhyo.DataSource = new BindingSource(data, null);
                    // No goal is selected after a unit change, so the user has to choose one
                    // before pasting.
                    this.lbxMokuhyo.SelectedIndex = -1;
                }
                else
                {
                    this.lbxMokuhyo.DataSource = null;
                }
            }
            catch (Exception ex)
            {

                string s = ex.Message;
            }

        }

        /// <summary>
        /// Wraps the unit name in 【】 and ends it with CRLF, e.g. a unit named "たし算" is sent as
        /// "【たし算】\r\n"; nothing is sent when no unit is selected or its name is empty.
        /// </summary>
        private void ubtnPastOfTangen_Click(object sender, EventArgs e)
        {
            object selectedItem = this.lbxTangen.SelectedItem;
            if (selectedItem != null)
            {
                string selectedContent = ((SyuanSidokeikakuData)selectedItem).TANGEN_NAME;
                if (selectedContent != null && selectedContent.Length > 0)
                {
                    string pasteText = "【" + selectedContent + "】\r\n";
                    // Checking for subscribers keeps the call from throwing when no handler is
                    // attached.
                    if (this.PasetTuutiBunreiSetRequest != null)
                    {
                        this.PasetTuutiBunreiSetRequest(pasteText);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the goal's displayed text plus CRLF, without brackets, so pasted goals follow the
        /// bracketed unit heading line by line; empty text sends nothing.
        /// </summary>
        private void ubtnPastOfMokuhyo_Click(object sender, EventArgs e)
        {
            string selectedContent = this.lbxMokuhyo.Text;
            if (selectedContent != null && selectedContent.Length > 0)
            {
                string pasteText = selectedContent + "\r\n";
                if (this.PasetTuutiBunreiSetRequest != null)
                {
                    this.PasetTuutiBunreiSetRequest(pasteText);
                }
            }
        }

        private void ultraComboEditor1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs in every case, and the designer container is released only when
            // managed resources are being disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Lays out three stacked group boxes: date, period, subject and grade at the top, then the
        /// unit list and the goal list, each with its paste button docked to the bottom and the
        /// list docked to the top.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnPastOfMokuhyo = new Infragistics.Win.Misc.UltraButton();
            this.lbxMokuhyo = new System.Windows.Forms.ListBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnPastOfTangen = new Infragistics.Win.Misc.UltraButton();
            this.lbxTangen = new System.Windows.Forms.ListBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbSelGakunen = new Infragistics.Win.Misc.UltraLabel();
            this.ucboGakunen = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtJigenName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ucboKyoka = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.utxtSyuanDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblBunreiKomoku = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucboGakunen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtJigenName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboKyoka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSyuanDate)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ubtnPastOfMokuhyo);
            this.ultraGroupBox3.Controls.Add(this.lbxMokuhyo);
            this.ultraGroupBox3.Location = new System.Drawing.Point(9, 248);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(295, 160);
            this.ultraGroupBox3.TabIndex = 7;
            this.ultraGroupBox3.Text = "目標－選択";
            // 
            // ubtnPastOfMokuhyo
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ubtnPastOfMokuhyo.Appearance = appearance1;
            this.ubtnPastOfMokuhyo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ubtnPastOfMokuhyo.Location = new System.Drawing.Point(3, 130);
            this.ubtnPastOfMokuhyo.Name = "ubtnPastOfMokuhyo";
            this.ubtnPastOfMokuhyo.Size = new System.Drawing.Size(289, 27);
            this.ubtnPastOfMokuhyo.TabIndex = 10;
            this.ubtnPastOfMokuhyo.Text = "目標を貼り付け";
            // 
            // lbxMokuhyo
            // 
            this.lbxMokuhyo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbxMokuhyo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbxMokuhyo.FormattingEnabled = true;
            this.lbxMokuhyo.HorizontalScrollbar = true;
            this.lbxMokuhyo.ItemHeight = 15;
            this.lbxMokuhyo.Location = new System.Drawing.Point(3, 16);
            this.lbxMokuhyo.Name = "lbxMokuhyo";
            this.lbxMokuhyo.Size = new System.Drawing.Size(289, 109);
            this.lbxMokuhyo.TabIndex = 9;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ubtnPastOfTangen);
            this.ultraGroupBox2.Controls.Add(this.lbxTangen);
            this.ultraGroupBox2.Location = new System.Drawing.Point(9, 86);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(295, 160);
            this.ultraGroupBox2.TabIndex = 6;
            this.ultraGroupBox2.Text = "単元－選択";
            // 
            // ubtnPastOfTangen
            // 
            appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ubtnPastOfTangen.Appearance = appearance2;
            this.ubtnPastOfTangen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ubtnPastOfTangen.Location = new System.Drawing.Point(3, 130);
            this.ubtnPastOfTangen.Name = "ubtnPastOfTangen";
            this.ubtnPastOfTangen.Size = new System.Drawing.Size(289, 27);
            this.ubtnPastOfTangen.TabIndex = 8;
            this.ubtnPastOfTangen.Text = "単元を貼り付け";
            // 
            // lbxTangen
            // 
            this.lbxTangen.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbxTangen.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbxTangen.FormattingEnabled = true;
            this.lbxTangen.ItemHeight = 15;
            this.lbxTangen.Location = new System.Drawing.Point(3, 16);
            this.lbxTangen.Name = "lbxTangen";
            this.lbxTangen.Size = new System.Drawing.Size(289, 109);
            this.lbxTangen.TabIndex = 1;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lbSelGakunen);
            this.ultraGroupBox1.Controls.Add(this.ucboGakunen);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.utxtJigenName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ucboKyoka);
            this.ultraGroupBox1.Controls.Add(this.utxtSyuanDate);
            this.ultraGroupBox1.Controls.Add(this.ulblBunreiKomoku);
            this.ultraGroupBox1.Location = new System.Drawing.Point(10, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(292, 77);
            this.ultraGroupBox1.TabIndex = 5;
            this.ultraGroupBox1.Text = "教科－選択";
            // 
            // lbSelGakunen
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            this.lbSelGakunen.Appearance = appearance3;
            this.lbSelGakunen.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbSelGakunen.Location = new System.Drawing.Point(165, 47);
            this.lbSelGakunen.Name = "lbSelGakunen";
            this.lbSelGakunen.Size = new System.Drawing.Size(38, 23);
            this.lbSelGakunen.TabIndex = 10;
            this.lbSelGakunen.Text = "学年";
            // 
            // ucboGakunen
            // 
            this.ucboGakunen.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucboGakunen.Location = new System.Drawing.Point(209, 47);
            this.ucboGakunen.Name = "ucboGakunen";
            this.ucboGakunen.Size = new System.Drawing.Size(73, 22);
            this.ucboGakunen.TabIndex = 9;
            this.ucboGakunen.ValueChanged += new System.EventHandler(this.ultraComboEditor1_ValueChanged);
            // 
            // ultraLabel2
            // 
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabel2.Location = new System.Drawing.Point(165, 19);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(38, 23);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "教科";
            // 
            // utxtJigenName
            // 
            this.utxtJigenName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.utxtJigenName.Location = new System.Drawing.Point(44, 47);
            this.utxtJigenName.Name = "utxtJigenName";
            this.utxtJigenName.ReadOnly = true;
            this.utxtJigenName.Size = new System.Drawing.Size(95, 22);
            this.utxtJigenName.TabIndex = 7;
            this.utxtJigenName.Text = "朝の時間";
            // 
            // ultraLabel1
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance5;
            this.ultraLabel1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 48);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(35, 23);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "時限";
            // 
            // ucboKyoka
            // 
            this.ucboKyoka.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucboKyoka.Location = new System.Drawing.Point(209, 19);
            this.ucboKyoka.Name = "ucboKyoka";
            this.ucboKyoka.Size = new System.Drawing.Size(73, 22);
            this.ucboKyoka.TabIndex = 5;
            // 
            // utxtSyuanDate
            // 
            this.utxtSyuanDate.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.utxtSyuanDate.Location = new System.Drawing.Point(44, 20);
            this.utxtSyuanDate.Name = "utxtSyuanDate";
            this.utxtSyuanDate.ReadOnly = true;
            this.utxtSyuanDate.Size = new System.Drawing.Size(95, 22);
            this.utxtSyuanDate.TabIndex = 4;
            this.utxtSyuanDate.Text = "4月25日（月）";
            // 
            // ulblBunreiKomoku
            // 
            appearance6.TextHAlignAsString = "Left";
            appearance6.TextVAlignAsString = "Middle";
            this.ulblBunreiKomoku.Appearance = appearance6;
            this.ulblBunreiKomoku.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ulblBunreiKomoku.Location = new System.Drawing.Point(3, 21);
            this.ulblBunreiKomoku.Name = "ulblBunreiKomoku";
            this.ulblBunreiKomoku.Size = new System.Drawing.Size(47, 23);
            this.ulblBunreiKomoku.TabIndex = 2;
            this.ulblBunreiKomoku.Text = "日付";
            // 
            // SyuanSidokeikaku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.DoubleBuffered = true;
            this.Name = "SyuanSidokeikaku";
            this.Size = new System.Drawing.Size(312, 445);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucboGakunen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtJigenName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboKyoka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSyuanDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
