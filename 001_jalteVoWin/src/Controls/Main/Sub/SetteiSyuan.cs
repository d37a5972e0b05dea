/*
 * Shows, checks and saves the initial settings for weekly plans: teacher and class name, term
 * system, homeroom or specialist mode, band time, textbook choices per subject, term dates and, in
 * specialist mode, up to five subjects and twenty class slots. The constructor records the mode
 * and term system from the shared cache as a baseline. InitializeLoadData reads stored data
 * through SetteiSyuanLogic, and LoadContentData binds and fills the controls while _isNoEvent is
 * set, so loading does not mark the page as edited. Change handlers set IsEdit afterwards.
 * SaveData asks before destructive changes, validates, then runs a loop that retries on SQL CE
 * lock errors. In that loop PreSave copies control values into the setting objects, and the logic
 * classes write them. Validate and OnUpdateData both route pending edits into SaveData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using jalteVo.Win.Controls.Main.Navi;
using Infragistics.Win.UltraWinEditors;

namespace jalteVo.Win.Controls.Main.Sub
{
    /// <summary>
    /// 週案の初期設定サブページ
    /// </summary>
    public class SetteiSyuan : SubNoGridBase
    {
        #region Constant Variables

        /// <summary>
        /// Property names on the settings object, used as data-binding member paths in
        /// LoadContentData; binding looks them up by string at run time, so a renamed entity
        /// property must be renamed here as well or binding fails when the page loads.
        /// </summary>
        private const string ___TEACHER_NAME_KEY = "TEACHER_NAME";
        private const string ___CLASS_NAME_KEY = "CLASS_NAME";
        private const string ___GAKUNEN_CD_KEY = "GAKUNEN_CD";
        private const string ___GAKKO_NAME_KEY = "GAKKO_NAME";
        private const string ___GAKKISEI_CD_KEY = "GAKKISEI_CD";
        private const string ___SYUAN_MODE_KEY = "SYUAN_MODE";
        private const string ___SENKA_KYOKA_CD_KEY = "SENKA_KYOKA_CD";

        #endregion

        #region Constructor Functions

        /// <summary>
        /// 週案の初期設定サブページのコンストラクタ
        /// </summary>
        /// <param name="uctlLeftNavi">LeftNaviのユーザコントロール</param>
        /// <param name="uctlRightNavi">RightNaviのユーザコントロール</param>
        public SetteiSyuan(LeftNavi uctlLeftNavi, RightNaviSettei uctlRightNavi)
        {
            // The designer layout must exist first, because InitializeCustomComponent adds a label
            // to pnlSubControl and sets its height to 21, overriding the 30 given by the designer
            // code.
            this.InitializeComponent();
            this.InitializeCustomComponent();

            // The navi references are stored here because the navi initializers and the post-save
            // reload use them later.
            _leftNavi = uctlLeftNavi;
            _rightNavi = uctlRightNavi;

            // With this false, the navi initializers and OnLeftNaviChanged / OnRightNaviChanged
            // run their bodies instead of returning early.
            IsUnderDevelopmentFunc = false;
            this.TitleName = "週案の初期設定";
            _rightNavi.subPageCode = 0;

            // Routes the page's UpdateData event to OnUpdateData, which saves only after the user
            // confirms and only when IsEdit is set.
            this.UpdateData += this.OnUpdateData;

            // Baseline mode, compared with the selected mode at save time to decide whether to ask
            // before wiping and whether to call SetInitSyuanData.
            this.OrgSyuanMode = base._quatetoCache.SYUAN_MODE;
            // A cached GAKKISEI_CD of null becomes -1; every term-system comparison in SaveData
            // first checks _orgGakisei > -1, so while no term system has been stored, picking one
            // never triggers the wipe prompt or the wipe.
            this._orgGakisei = base._quatetoCache.GAKKISEI_CD ?? -1;

            // Wired here rather than at the end of LoadContentData, so the handler already exists
            // when LoadContentData sets Checked; it relies on the _isNoEvent guard to ignore that
            // programmatic change.
            this.chkIsObijikan.CheckedChanged += new System.EventHandler(this.chkIsJikantai_CheckedChanged);
        }

        /// <summary>
        /// Builds the blue caption that explains the 必須 markers and places it at (2,2) inside
        /// pnlSubControl, sized by AutoSize.
        /// </summary>
        private void InitializeCustomComponent()
        {
            //「必須」補足表示
            this.utlCaption = new Infragistics.Win.Misc.UltraLabel();
            this.utlCaption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.utlCaption.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.utlCaption.Appearance.ForeColor = Color.Blue;
            this.utlCaption.Appearance.TextHAlignAsString = "Left";
            this.utlCaption.Appearance.TextVAlignAsString = "Middle";
            this.utlCaption.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.utlCaption.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.utlCaption.Font = new Font("MS UI Gothic", (float)9.75, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.utlCaption.Location = new System.Drawing.Point(2, 2);
            this.utlCaption.Name = "utlCaption";
            this.utlCaption.AutoSize = true;
            // Shrinks the strip that holds the caption; this runs after InitializeComponent, so 21
            // replaces the designer's 30.
            this.pnlSubControl.Height = 21;
            this.utlCaption.Text = "※「必須」と表示されている項目は入力が必要です。";

            // Layout is suspended while the label is added and resumed with false, so no layout
            // pass runs until the next natural one.
            this.pnlSubControl.SuspendLayout();
            this.pnlSubControl.Controls.Add(this.utlCaption);
            this.pnlSubControl.ResumeLayout(false);
        }
        #endregion

        #region override Methods

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void InitializeControl()
        {
            // Exceptions here are shown in a dialog and not rethrown, so a failure leaves the
            // title unchanged but the page still opens.
            try
            {
                this.pnlSubControl.Visible = true;

                //[START]事前処理（割り込み情報抽出）
                this.InterruptMode = false;
                // An empty item array makes MakeTitleInfo build the title info with no extra
                // entries.
                this._TitleInfoItems = new int[] { };

                //[START]学校設定情報セット
                this.SetCurrentSettingValues();
                // The title is built after SetCurrentSettingValues so that it reflects the values
                // that call sets.
                this.UpdateTitle(this.TitleName, MakeTitleInfo(_TitleInfoItems));
            }
            catch (Exception ex)
            {
                //例外エラーダイアログ表示
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 左ナビ項目初期化
        /// </summary>
        public override void InitializeLeftNavi()
        {
            // suspendMode is raised around the base initializer and cleared afterwards, so the
            // left navi stays fixed while its items are rebuilt.
            if (!IsUnderDevelopmentFunc)
            {
                // 左ナビの表示を固定する。
                _leftNavi.suspendMode = true;

                // The base implementation does the actual item setup; this override only adds the
                // suspend wrapper and the development guard.
                base.InitializeLeftNavi();

                // 左ナビの表示を旧画面と同じに戻す。
                _leftNavi.suspendMode = false;
            }
        }

        /// <summary>
        /// 右ナビ項目初期化
        /// </summary>
        public override void InitializeRightNavi()
        {
            // Same suspend wrapper as the left navi; in addition, the save button on the right
            // navi is made visible for this page.
            if (!IsUnderDevelopmentFunc)
            {
                // 右ナビの表示を固定する。
                _rightNavi.suspendMode = true;

                // 右ナビ項目初期化
                _rightNavi.InitializeRightNavi();

                // 保存ボタンを見えるようにする。
                _rightNavi.fncSave.Visibility = System.Windows.Visibility.Visible;

                // 右ナビの表示を旧画面と同じに戻す。
                _rightNavi.suspendMode = false;
            }

        }

        /// <summary>
        /// DB上のデータをオブジェクトにセット
        /// </summary>
        protected override void InitializeLoadData()
        {
            // Loads the four data sets LoadContentData needs: stored settings, the textbook master
            // (from QuatetoDataContext), the stored textbook choices, and the class-name list. All
            // four are filtered by _CurrentSettingValues.
            try
            {
                // Supplies the object the text boxes and option sets bind to, and whose
                // SENKA_KYOKA_LIST_CD and IS_OBIJIKAN fill the specialist and band-time controls.
                this._syuanSettingData = this.SetteiSyuanLogic.GetSettingData(this.DataContext, this._CurrentSettingValues);
                // The master list feeds the five textbook combos' choices; the stored data read
                // next supplies the value each combo selects.
                this._kyokaJyunkyoMst = this.SetteiSyuanLogic.GetKyokaJyunkyoMst(this.QuatetoDataContext, this._CurrentSettingValues);
                this._kyokaJyunkyoData = this.SetteiSyuanLogic.GetKyokaJyunkyoData(this.DataContext, this._CurrentSettingValues);
                // Each item's KYOKA_CD later selects which of the twenty class-name combos gets
                // its KYOKA_NAME.
                this._classNamePreData = this.SetteiSyuanLogic.GetSetteiKyokaNameList(this.DataContext, this._CurrentSettingValues);
            }
            catch (System.Exception ex)
            {
                // A failure is only reported; the fields above that were not assigned keep their
                // previous values, which are null on a first load.
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// 事前データ取得・取込
        /// </summary>
        protected override void PreLoadData()
        {
        }

        /// <summary>
        /// コンテンツ設定
        /// </summary>
        protected override void SetupContent()
        {
        }

        /// <summary>
        /// 画面にデータロード
        /// </summary>
        /// <returns></returns>
        protected override bool LoadContentData()
        {
            // The whole fill runs with _isNoEvent raised, and most change handlers are attached
            // only at the end, so populating controls does not set IsEdit. Any exception is
            // rethrown wrapped in an ApplicationException.
            try
            {
                // Blocks the mode, term-system and band-time handlers from marking the page edited
                // while data binding and code set their values.
                this._isNoEvent = true;

                // Two-way bindings: the bound controls write edits straight back into
                // _syuanSettingData, which SaveData later hands to SetSettingData unchanged.
                utxtTeacherName.DataBindings.Add("Text", this._syuanSettingData, ___TEACHER_NAME_KEY);
                utxtClassName.DataBindings.Add("Text", this._syuanSettingData, ___CLASS_NAME_KEY);
                // Binding the term system fires uoptGakkisei_ValueChanged, which shows the
                // three-term or two-term date group; IsEdit stays false because _isNoEvent is set.
                uoptGakkisei.DataBindings.Add("Value", this._syuanSettingData, ___GAKKISEI_CD_KEY);
                uopSyuanMode.DataBindings.Add("Value", this._syuanSettingData, ___SYUAN_MODE_KEY);

                //帯時間
                this.chkIsObijikan.Checked = (this._syuanSettingData.IS_OBIJIKAN == 1);
                // The combo's data source replaces the designer's fixed item list; NAME is shown
                // and JIGEN_INS_ID is the value PreSave reads back.
                this.ucbxObijikan.DisplayMember = "NAME";
                this.ucbxObijikan.ValueMember = "JIGEN_INS_ID";
                this.ucbxObijikan.DataSource = this.SetteiSyuanLogic.GetItemOfObijikan();
                // The stored order number is 1-based and SelectedIndex is 0-based, so an order
                // number of 1 selects the first row; an order number of 0 gives -1, which leaves
                // the combo with no selection.
                this.ucbxObijikan.SelectedIndex = this._quatetoCache.OBIJIKAN_ORDERNO - 1;

                // The term rows are loaded here and kept in _gakkiList; SaveData later overwrites
                // their dates from the editors and writes the same objects back.
                this._gakkiList = this.SetteiSyuanLogic.GetGakkiSettingList(this.DataContext);
                // Attached only after the initial SelectedIndex is set, so that selection does not
                // count as an edit.
                this.ucbxObijikan.SelectedIndexChanged += new EventHandler(this.uoptCommon_ValueChanged);

                //教科
                this.ucbxJyunkyo_1.DisplayMember = "JYUNKYO_NAME";
                this.ucbxJyunkyo_1.ValueMember = "JYUNKYO_CD";
                this.ucbxJyunkyo_1.DataSource = this.SetteiSyuanLogic.GetJyunkyoListByKyoka(this._kyokaJyunkyoMst, 1);
                this.ucbxJyunkyo_1.SelectedValue = this.SetteiSyuanLogic.GetJyunkyoCdByKyoka(this._kyokaJyunkyoData, 1);

                this.ucbxJyunkyo_2.DisplayMember = "JYUNKYO_NAME";
                this.ucbxJyunkyo_2.ValueMember = "JYUNKYO_CD";
                this.ucbxJyunkyo_2.DataSource = this.SetteiSyuanLogic.GetJyunkyoListByKyoka(this._kyokaJyunkyoMst, 2);
                this.ucbxJyunkyo_2.SelectedValue = this.SetteiSyuanLogic.GetJyunkyoCdByKyoka(this._kyokaJyunkyoData, 2);


                this.ucbxJyunkyo_3.DisplayMember = "JYUNKYO_NAME";
                this.ucbxJyunkyo_3.ValueMember = "JYUNKYO_CD";
                this.ucbxJyunkyo_3.DataSource = this.SetteiSyuanLogic.GetJyunkyoListByKyoka(this._kyokaJyunkyoMst, 3);
                this.ucbxJyunkyo_3.SelectedValue = this.SetteiSyuanLogic.GetJyunkyoCdByKyoka(this._kyokaJyunkyoData, 3);



                this.ucbxJyunkyo_4.DisplayMember = "JYUNKYO_NAME";
                this.ucbxJyunkyo_4.ValueMember = "JYUNKYO_CD";
                this.ucbxJyunkyo_4.DataSource = this.SetteiSyuanLogic.GetJyunkyoListByKyoka(this._kyokaJyunkyoMst, 4);
                this.ucbxJyunkyo_4.SelectedValue = this.SetteiSyuanLogic.GetJyunkyoCdByKyoka(this._kyokaJyunkyoData, 4);


                this.ucbxJyunkyo_5.DisplayMember = "JYUNKYO_NAME";
                this.ucbxJyunkyo_5.ValueMember = "JYUNKYO_CD";
                // The fifth slot, labelled 外国語 in the layout, queries subject code 10 rather than
                // 5.
                this.ucbxJyunkyo_5.DataSource = this.SetteiSyuanLogic.GetJyunkyoListByKyoka(this._kyokaJyunkyoMst, 10);
                this.ucbxJyunkyo_5.SelectedValue = this.SetteiSyuanLogic.GetJyunkyoCdByKyoka(this._kyokaJyunkyoData, 10);

                //学期の設定
                foreach (var item in this._gakkiList)
                {
                    // Rows with GAKKI_CD 1 to 3 belong to the three-term group; every other code
                    // is looked up by name in the two-term group, so each GAKKI_CD must match an
                    // existing udtGakkiFrom/udtGakkiTo pair, or the cast of a null lookup throws.
                    if (item.GAKKI_CD >= 1 && item.GAKKI_CD <= 3)
                    {
                        ((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiFrom" + item.GAKKI_CD.ToString()]).Value = item.START_DATE;
                        ((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiTo" + item.GAKKI_CD.ToString()]).Value = item.END_DATE;
                    }
                    else
                    { 
                        ((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiFrom" + item.GAKKI_CD.ToString()]).Value = item.START_DATE;
                        ((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiTo" + item.GAKKI_CD.ToString()]).Value = item.END_DATE;
                    }
                }

                //学年
                this.uoptGakunen.Value = this._CurrentSettingValues.GakunenCd;


                //クラス名・担当教科選択モード
                for (int i = 1; i <= 20; i++)
                {
                    // Only combos found directly in pnlClassName are filled; the null check skips
                    // any slot number that has no control.
                    ComboBox ucbx = this.GetComboControlBoxOfClass("ucbxClassName_" + i.ToString());
                    if (ucbx != null)
                    {
                        // Class-name combos keep the default editable style, so the user can type
                        // free text up to 8 characters as well as pick a preset.
                        ucbx.MaxLength = 8;
                        // The leading empty string lets the user pick a blank entry, which the
                        // save checks treat as an unused slot.
                        ucbx.Items.AddRange(new object[] { "", "1年1組", "1年2組", "1年3組", "1年4組", "1年5組", "2年1組", "2年2組", "2年3組", "2年4組", "2年5組", "3年1組", "3年2組", "3年3組", "3年4組", "3年5組", "4年1組", "4年2組", "4年3組", "4年4組", "4年5組", "5年1組", "5年2組", "5年3組", "5年4組", "5年5組", "6年1組", "6年2組", "6年3組", "6年4組", "6年5組" });
                    }
                }

                // Subject combos show KYOKA_NAME and yield KYOKA_CD; the first is built with false
                // and the other four with true, and the save checks count only a SelectedValue
                // above 0 as chosen.
                this.ucbxTantoKyoka_1.DisplayMember = "KYOKA_NAME";
                this.ucbxTantoKyoka_1.ValueMember = "KYOKA_CD";
                this.ucbxTantoKyoka_1.DataSource = this.SetteiSyuanLogic.GetTantoKyokaList(false);
                this.ucbxTantoKyoka_2.DisplayMember = "KYOKA_NAME";
                this.ucbxTantoKyoka_2.ValueMember = "KYOKA_CD";
                this.ucbxTantoKyoka_2.DataSource = this.SetteiSyuanLogic.GetTantoKyokaList(true);
                this.ucbxTantoKyoka_3.DisplayMember = "KYOKA_NAME";
                this.ucbxTantoKyoka_3.ValueMember = "KYOKA_CD";
                this.ucbxTantoKyoka_3.DataSource = this.SetteiSyuanLogic.GetTantoKyokaList(true);
                this.ucbxTantoKyoka_4.DisplayMember = "KYOKA_NAME";
                this.ucbxTantoKyoka_4.ValueMember = "KYOKA_CD";
                this.ucbxTantoKyoka_4.DataSource = this.SetteiSyuanLogic.GetTantoKyokaList(true);
                this.ucbxTantoKyoka_5.DisplayMember = "KYOKA_NAME";
                this.ucbxTantoKyoka_5.ValueMember = "KYOKA_CD";
                this.ucbxTantoKyoka_5.DataSource = this.SetteiSyuanLogic.GetTantoKyokaList(true);

                // Mode 2 fills the specialist controls and shows pnlSenka; any other value shows
                // pnlTannin.
                if ((int)this.uopSyuanMode.Value == 2) //専科モード
                {
                    if (this._syuanSettingData.SENKA_KYOKA_LIST_CD.Count() > 0)
                    {
                        // Stored subject codes fill the subject combos in order, and the loop
                        // stops after five. For example, codes [3,5,7] set combos 1 to 3, and a
                        // sixth stored code would be ignored.
                        int cnt = 1;
                        foreach (int result in this._syuanSettingData.SENKA_KYOKA_LIST_CD)
                        {
                            if (cnt > 5)
                            {
                                break;
                            }
                            ((ComboBox)this.GetControlByName("ucbxTantoKyoka_" + cnt.ToString())).SelectedValue = result;
                            cnt++;
                        }
                    }
                    else
                    {
                        // With no stored subjects, the first combo is preset to code 1 so
                        // specialist mode never opens with nothing chosen.
                        this.ucbxTantoKyoka_1.SelectedValue = 1;
                    }

                    this._classNameOfSenkaData = new List<GridDataOfKyoka>();
                    string name;
                    ComboBox cbx;
                    // KYOKA_CD serves as the slot number, mirroring PreSave, which writes slot i
                    // with KYOKA_CD = i. A stored code of 3 therefore fills ucbxClassName_3, and
                    // each code must be 1 to 20 to match a slot.
                    foreach (KyokaData item in this._classNamePreData.ToList())
                    {
                        name = item.KYOKA_CD.ToString();
                        // Rows with a null name are skipped, so their slot keeps its empty text.
                        if (item.KYOKA_NAME != null)
                        {
                            cbx = (ComboBox)this.pnlClassName.Controls[("ucbxClassName_" + name.ToString())];
                            cbx.Text = item.KYOKA_NAME;
                        }
                    }
                    // The mode panels are switched here as well as in the option-set handler; this
                    // covers a load where binding did not raise ValueChanged.
                    this.pnlTannin.Visible = false;
                    this.pnlSenka.Visible = true;
                }
                else
                {
                    this.pnlTannin.Visible = true;
                    this.pnlSenka.Visible = false;
                }

                //変更があった場合の判定
                this.utxtTeacherName.TextChanged += new EventHandler(this.txtCommon_TextChanged);

                // Handlers are attached after all values are in place. From here on, edits to any
                // of the 14 date editors, the subject, class and textbook combos, the grade, or
                // the class name set IsEdit.
                for (int i = 1; i <= 7; i++)
                {
                    ((UltraDateTimeEditor)this.GetControlByName("udtGakkiTo" + i.ToString())).ValueChanged += new EventHandler(this.uoptCommon_ValueChanged);
                    ((UltraDateTimeEditor)this.GetControlByName("udtGakkiFrom" + i.ToString())).ValueChanged += new EventHandler(this.uoptCommon_ValueChanged);
                }
                for (int i = 1; i <= 5; i++)
                {
                    ((ComboBox)this.GetControlByName("ucbxTantoKyoka_" + i.ToString())).TextChanged += new EventHandler(this.txtCommon_TextChanged);
                }
                for (int i = 1; i <= 20; i++)
                {
                    ((ComboBox)this.GetControlByName("ucbxClassName_" + i.ToString())).TextChanged += new EventHandler(this.txtCommon_TextChanged);
                }
                this.uoptGakunen.ValueChanged += new EventHandler(this.uoptCommon_ValueChanged);
                this.utxtClassName.TextChanged += new EventHandler(this.txtCommon_TextChanged);
                for (int i = 1; i <= 5; i++)
                {
                    ((ComboBox)this.GetControlByName("ucbxJyunkyo_" + i.ToString())).TextChanged += new EventHandler(this.txtCommon_TextChanged);
                }
            }
            catch (Exception ae)
            {
                // Any failure while filling controls surfaces to the caller as this
                // ApplicationException, with the original exception kept as the inner exception.
                throw new ApplicationException("教科書会社選択リストの初期化に失敗しました。", ae);
            }
            finally
            {
                // Cleared in finally, so the guarded handlers resume marking edits even when the
                // fill fails.
                this._isNoEvent = false;
            }

            //画面表示完了
            return true;
        }
        /// <summary>
        /// Shared handler for text-like controls; it sets IsEdit unconditionally because it is
        /// attached only after loading finishes.
        /// </summary>
        private void txtCommon_TextChanged(object sender, EventArgs e)
        {
            IsEdit = true;
        }
        private void uoptCommon_ValueChanged(object sender, EventArgs e)
        {
            IsEdit = true;
        }

        /// <summary>
        /// Unlike the shared handlers, this one is wired in the constructor and so needs the
        /// _isNoEvent guard to ignore the Checked value set by LoadContentData.
        /// </summary>
        private void chkIsJikantai_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._isNoEvent)
            {
                IsEdit = true;                
            }
        }

        /// <summary>
        /// データ保存
        /// </summary>
        /// <returns></returns>
        protected override bool SaveData()
        {
            // The parameterless save shows the base class's completion message by passing true.
            return this.SaveData(true);
        }

        /// <summary>
        /// データ保存
        /// </summary>
        /// <returns></returns>
        protected override bool SaveData(bool messageDisp)
        {
            // Counters passed by reference to Util.ShareLockAndThreadSleep, so they persist across
            // retries of the save loop below.
            int shareLockRetryCount = 0;
            int sleepTime = 0;
            bool ret = true;

            try
            {
                // データ保存可能なの判定
                if (this._ValidateSaveData())
                {
                    // The data-wipe confirmation applies only when INIT_FLAG in the cache is
                    // positive; when it is 0, a mode or term-system change is saved without
                    // asking.
                    if (_quatetoCache.INIT_FLAG >0 )
                    { 
                        // 利用の選択が変わった場合は予め全データ削除の確認をする。
                        if (this.OrgSyuanMode != (int)this.uopSyuanMode.Value || (this._orgGakisei > -1 && !this._orgGakisei.Equals(this.uoptGakkisei.Value)))
                        {
                            if (!ShowYesNoMessage("利用の選択変更するとすべてのデータが\n初期化されますがよろしいですか？"))
                            {
                                return false;
                            }
                        }
                    }
                    // Asks before dropping band-time data only if the box is unchecked and
                    // band-time records already exist; answering no aborts the save with nothing
                    // written.
                    if (!this.chkIsObijikan.Checked && this.SetteiSyuanLogic.IsRegistedObijikanData(this.DataContext, this._CurrentSettingValues))
                    {
                        // 帯時間を利用しない場合は予め帯時間データ削除の確認をする。
                        if (!ShowYesNoMessage("「帯時間を利用する」のチェックを外した場合、帯時間に入力したデータは削除されますがよろしいでしょうか?"))
                        {
                            return false;
                        }
                    }

                    //担任名チェック
                    if (this.utxtTeacherName.Text.Trim().Length <= 0)
                    {
                        // A name made only of spaces fails this check, because the text is trimmed
                        // first.
                        ShowErrorMessage("担任名が入力されておりません。");
                        return false;
                    }

                    //学期制が選択されているか？
                    if (this.uoptGakkisei.Value == null)
                    {
                        ShowErrorMessage("学期制が選択されておりません。");
                        return false;
                    }

                    // The specialist checks run in order: at least one subject, no duplicate
                    // subjects, at least one class name. The first failure shows its message and
                    // returns false.
                    if ((int)this.uopSyuanMode.Value == 2)
                    {
                        bool kyokaSelectedFlg = false;
                        ComboBox cbx;
                        //担当教科
                        for (int i = 1; i <= 5; i++)
                        {
                            // A subject counts as chosen only when its value is above 0, so a
                            // combo set to a zero or negative entry is treated as empty.
                            cbx = this.GetComboControlBoxOfTantoKyoka("ucbxTantoKyoka_" + i.ToString());
                            if (cbx != null && (int)cbx.SelectedValue > 0)
                            {
                                kyokaSelectedFlg = true;
                                break;
                            }
                        }
                        if (!kyokaSelectedFlg)
                        {
                            ShowErrorMessage("担当教科は一つ以上選択してください。");
                            return false;
                        }
                        //同じ教科はいないか
                        bool kyokaOverFlg = false;
                        // Duplicates are found by collecting chosen codes and stopping at the
                        // first repeat. For example, combos 1 and 3 both set to code 2 are
                        // rejected, while repeated values of 0 or less are ignored.
                        List<int> tantoKyokaCdList = new List<int>();
                        for (int i = 1; i <= 5; i++)
                        {
                            cbx = this.GetComboControlBoxOfTantoKyoka("ucbxTantoKyoka_" + i.ToString());
                            if (cbx != null && (int)cbx.SelectedValue > 0)
                            {
                                if (tantoKyokaCdList.Contains((int)cbx.SelectedValue))
                                {
                                    kyokaOverFlg = true;
                                    break;
                                }
                                else
                                {
                                    tantoKyokaCdList.Add((int)cbx.SelectedValue);
                                }
                            }
                        }
                        if (kyokaOverFlg)
                        {
                            ShowErrorMessage("担当教科が重複しております。");
                            return false;
                        }
                        //担当クラス
                        bool classSelectedFlg = false;
                        // Any slot whose trimmed text is non-blank satisfies the class check;
                        // preset and typed names count the same.
                        for (int i = 1; i <= 20; i++)
                        {
                            cbx = this.GetComboControlBoxOfClass("ucbxClassName_" + i.ToString());
                            if (cbx != null && cbx.Text.Trim().Length > 0)
                            {
                                classSelectedFlg = true;
                                break;
                            }
                        }
                        if (!classSelectedFlg)
                        {
                            ShowErrorMessage("担当クラスを1つ以上設定してください。");
                            return false;
                        }
                    }

                    // The 1900-01-01 start for dtPreEndDate lets the first term pass the overlap
                    // check.
                    DateTime dtGakuki1_startDate = new DateTime(1900, 1, 1);
                    DateTime dtGakuki2_startDate = new DateTime(1900, 1, 1);
                    DateTime dtGakuki2_endDate = new DateTime(1900, 1, 1);
                    DateTime dtPreEndDate = new DateTime(1900, 1, 1);
                    int gakkiDivStart = 0;
                    int gakkiDivEnd = 0;
                    // Term system 3 checks slots 1 to 3 in the three-term group; any other value
                    // checks slots 4 to 7 in the two-term group. Each editor's Value is cast to
                    // DateTime, so an empty editor makes the cast throw, and the outer catch
                    // reports it.
                    if ((int)this.uoptGakkisei.Value == 3)
                    {
                        gakkiDivStart = 1; // 1 学期区分開始
                        gakkiDivEnd = 3; // 1 学期区分終了
                        //ラベルの値チェックを行う
                        for (int j = gakkiDivStart; j <= gakkiDivEnd; j++)
                        {
                            if (j >= 1 && j <= 3)
                            {
                                dtGakuki1_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiFrom" + j.ToString()]).Value; 
                                dtGakuki2_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiTo" + j.ToString()]).Value;
                            }
                            else
                            {
                                dtGakuki1_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiFrom" + j.ToString()]).Value;
                                dtGakuki2_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiTo" + j.ToString()]).Value;
                            }

                            //開始が終了日の物より大きくないか？
                            if (dtGakuki1_startDate >= dtGakuki2_startDate)
                            {
                                ShowErrorMessage("学期の設定が間違っています。\n再度データを確認してください。");
                                return false;
                            }

                            // Each term must start strictly after the previous one ends. For
                            // example, term 1 ending 7/20 and term 2 starting 7/20 is rejected,
                            // while a term 2 start of 7/21 passes this check.
                            if (dtPreEndDate >= dtGakuki1_startDate)
                            {
                                ShowErrorMessage("学期の設定が間違っています。\n再度データを確認してください。");
                                return false;
                            }

                            //「1学期から3学期」の「開始日」≦「終了日」
                            //一学期は8月31までに終了すること
                            if (j == 1 && dtGakuki2_startDate > new DateTime(this._CurrentSettingValues.Nendo, 8, 31))
                            {
                                // Compared against 8/31 of the fiscal year Nendo. With Nendo 2023,
                                // term 1 ending 2023/9/1 fails, and ending 2023/7/20 passes.
                                ShowErrorMessage("1学期は8月よりも後に設定することはできません。");
                                return false;
                            }
                            //二学期は８月１日以降に開始すること
                            if (j == 2 && dtGakuki1_startDate < new DateTime(this._CurrentSettingValues.Nendo, 8, 1))
                            {
                                // With Nendo 2023, term 2 starting 2023/7/31 fails and 2023/9/1
                                // passes; term 3 has no month bounds beyond the ordering checks.
                                ShowErrorMessage("2学期は8月よりも前に設定することはできません。");
                                return false;
                            }

                            // The current end date becomes the lower bound for the next term's
                            // start.
                            dtPreEndDate = dtGakuki2_startDate;
                        }
                    }
                    else
                    {
                        // Slots 4 and 5 sit beside the 前期 and 後期 labels in the two-term group and
                        // are checked with the same ordering rules, plus October bounds.
                        gakkiDivStart = 4; // 4 学期区分開始
                        gakkiDivEnd = 5; // 5 学期区分終了

                        //ラベルの値チェックを行う
                        for (int j = gakkiDivStart; j <= gakkiDivEnd; j++)
                        {
                            if (j >= 1 && j <= 3)
                            {
                                dtGakuki1_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiFrom" + j.ToString()]).Value;
                                dtGakuki2_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiTo" + j.ToString()]).Value;
                            }
                            else
                            {
                                dtGakuki1_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiFrom" + j.ToString()]).Value;
                                dtGakuki2_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiTo" + j.ToString()]).Value;
                            }

                            //開始が終了日の物より大きくないか？
                            if (dtGakuki1_startDate >= dtGakuki2_startDate)
                            {
                                ShowErrorMessage("学期の設定が間違っています。\n再度データを確認してください。");
                                return false;
                            }

                            if (dtPreEndDate >= dtGakuki1_startDate)
                            {
                                ShowErrorMessage("学期の設定が間違っています。\n再度データを確認してください。");
                                return false;
                            }

                            //「開始≦終了日」
                            //前期は10月31までに終了すること
                            if (j == 4 && dtGakuki2_startDate > new DateTime(this._CurrentSettingValues.Nendo, 10, 31))
                            {
                                // With Nendo 2023, 前期 may end no later than 2023/10/31; an end of
                                // 2023/11/1 fails.
                                ShowErrorMessage("前期は10月よりも後に設定することはできません。");
                                return false;
                            }
                            //後期は１０月１日以降に開始すること
                            if (j == 5 && dtGakuki1_startDate < new DateTime(this._CurrentSettingValues.Nendo, 10, 1))
                            {
                                // 後期 must start on or after 10/1 of Nendo, so 2023/9/30 fails for
                                // Nendo 2023.
                                ShowErrorMessage("後期は10月よりも前に設定することはできません。");
                                return false;
                            }

                            dtPreEndDate = dtGakuki2_startDate;
                        }

                        //ラベルの値チェックを行う

                        dtGakuki2_startDate = new DateTime(1900, 1, 1);
                        // The bound is reset, so slots 6 and 7 (beside the 夏休み and 冬休み labels) are
                        // ordered only against each other, not against the 後期 end date.
                        dtPreEndDate = new DateTime(1900, 1, 1);
                        gakkiDivStart = 6; // 6 学期区分開始
                        gakkiDivEnd = 7; // 7 学期区分終了

                        // Each break needs start before end, and break 7 must start after break 6
                        // ends; no month bounds apply here.
                        for (int j = gakkiDivStart; j <= gakkiDivEnd; j++)
                        {
                            if (j >= 1 && j <= 3)
                            {
                                dtGakuki1_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiFrom" + j.ToString()]).Value;
                                dtGakuki2_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiTo" + j.ToString()]).Value;
                            }
                            else
                            {
                                dtGakuki1_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiFrom" + j.ToString()]).Value;
                                dtGakuki2_startDate = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiTo" + j.ToString()]).Value;
                            }

                            //開始が終了日の物より大きくないか？
                            if (dtGakuki1_startDate >= dtGakuki2_startDate)
                            {
                                ShowErrorMessage("学期の設定が間違っています。\n再度データを確認してください。");
                                return false;
                            }

                            if (dtPreEndDate >= dtGakuki1_startDate)
                            {
                                ShowErrorMessage("学期の設定が間違っています。\n再度データを確認してください。");
                                return false;
                            }
                            dtPreEndDate = dtGakuki2_startDate;
                        }
                    }
                    // The whole write sequence, from PreSaveData on, is repeated on each retry, so
                    // every step inside must tolerate running again after a lock error.
                    while (true)
                    {
                        try
                        {
                            // The base pre-save runs before PreSave, which copies the current
                            // control values into _syuanSettingData, _selectedJyunkyoData and
                            // _classNameOfSenkaData for the writes below.
                            base.PreSaveData();
                            //[START]保存前の事前処理
                            this.PreSave();

                            // Same condition as the confirmation prompt, so the weekly-plan
                            // records are wiped only in the cases where the user agreed to it.
                            if (OrgSyuanMode != (int)uopSyuanMode.Value || (this._orgGakisei > -1 && this._orgGakisei != (int)this.uoptGakkisei.Value))    //モードが変わったか学期制が変わった
                            {
                                //  週案固有のレコードを削除
                                this.SyuanLogic.SetInitSyuanData(this.DataContext);
                            }
                            // The band-time records are removed only when the box is cleared and
                            // records exist, matching the earlier prompt.
                            if (!this.chkIsObijikan.Checked && this.SetteiSyuanLogic.IsRegistedObijikanData(this.DataContext, this._CurrentSettingValues))
                            {
                                this.SyuanLogic.SetRemoveObijikanOfSyuanData(this.DataContext);
                            }

                            //[START]学校設定情報登録
                            this.SetteiSyuanLogic.SetSettingData(this.DataContext, this._syuanSettingData);

                            // Dates are read from the editors, not from the bindings, because the
                            // date editors are not data-bound; each row's GAKKI_CD picks the group
                            // that holds its editors.
                            foreach (GakkiStartEndData gakkiItem in this._gakkiList)
                            {
                                if (gakkiItem.GAKKI_CD >= 1 && gakkiItem.GAKKI_CD <= 3)
                                {
                                    gakkiItem.START_DATE = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiFrom" + gakkiItem.GAKKI_CD.ToString()]).Value;
                                    gakkiItem.END_DATE = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting3.Controls["udtGakkiTo" + gakkiItem.GAKKI_CD.ToString()]).Value;
                                }
                                else
                                {
                                    gakkiItem.START_DATE = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiFrom" + gakkiItem.GAKKI_CD.ToString()]).Value;
                                    gakkiItem.END_DATE = (DateTime)((UltraDateTimeEditor)this.ugbGakkiSetting2.Controls["udtGakkiTo" + gakkiItem.GAKKI_CD.ToString()]).Value;
                                }
                            }
                            // Term dates, textbook choices and (in specialist mode) the twenty
                            // class slots are written after the main settings row.
                            this.SetteiSyuanLogic.SetGakkiSettingData(this.DataContext, this._gakkiList, this._CurrentSettingValues);
                            this.SetteiSyuanLogic.SetJyunkyoSettingData(this.DataContext, this._selectedJyunkyoData, this._CurrentSettingValues);
                            if ((int)this.uopSyuanMode.Value == 2)
                            {
                                this.SetteiSyuanKyokaLogic.SetSetteiKyokaList(this.DataContext, this._classNameOfSenkaData, this._CurrentSettingValues);
                            }
                            // The base save decides the result; the page reloads differently
                            // depending on it.
                            ret = base.SaveData(messageDisp);
                            if (ret)
                            {
                                // 画面リロード
                                this.ResetDataContext();
                                // After success the data context is reset and the cached config
                                // list refetched, so the navi reload below reads the newly saved
                                // values.
                                this._quatetoCache.ConfigInfoList = this.ConfigInfoLogic.GetConfigInfoList();

                                // The left navi is rebuilt with suspendMode raised, then its top
                                // title is refreshed.
                                this._leftNavi.suspendMode = true;
                                this._leftNavi.ReloadLeftNavi();
                                this._leftNavi.suspendMode = false;
                                this._leftNavi.UpdateTopNaviTitle();

                                // The baselines move to the saved values, so a second save without
                                // further changes does not prompt or wipe again.
                                this._orgGakisei = (int)this.uoptGakkisei.Value;
                                this.OrgSyuanMode = (int)this.uopSyuanMode.Value;

                                // The left navi menus are adjusted to the saved homeroom or
                                // specialist mode.
                                this._leftNavi.SetDispKyokaSetteiMenu();
                                this._leftNavi.InitializeOfTanninOrSenkaMode();
                            }
                            else
                            {
                                // On a failed base save, pending changes are discarded and the
                                // navi rebuilt from stored data.
                                this.ResetDataContext();
                                this._leftNavi.ReloadLeftNavi();
                            }
                            break;
                        }
                        catch (System.Data.SqlServerCe.SqlCeException sqlEx)
                        {
                            // 共有ロック、更新ロックの場合はリトライする。
                            if (sqlEx.NativeError == 25035)
                            { 
                                // For this lock error, the helper first decides whether to wait
                                // and retry automatically; once it declines, the user is asked
                                // whether to keep retrying.
                                if (Util.ShareLockAndThreadSleep(ref shareLockRetryCount, ref sleepTime))
                                {
                                    // リトライ許可の場合
                                    continue;
                                }
                                else
                                {
                                    //リトライメッセージ表示
                                    if (Util.RetryMessage())
                                    {
                                        // A user-approved retry restarts the loop from PreSaveData
                                        // with the counters as they stand.
                                        continue;
                                    }
                                }
                            }
                            // Other SQL CE errors, or a declined retry, end the loop with a false
                            // result and no exception dialog.
                            ret = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other exception, including a failed DateTime cast or one rethrown from
                // PreSave, is shown, pending changes are discarded, and false is returned.
                ShowExceptionMessage(ex);
                // 保存できなかった変更とトランザクションを破棄する
                this.ResetDataContext();
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Copies the control values that are not data-bound into the objects SaveData writes. It
        /// must run after validation, because it casts SelectedValue and Value directly.
        /// </summary>
        public void PreSave()
        {
            //[START]事前処理
            try
            {
                // The grade option set is not bound, so its value is copied here.
                this._syuanSettingData.GAKUNEN_CD = (int)this.uoptGakunen.Value;

                //帯時間
                this._syuanSettingData.IS_OBIJIKAN = (this.chkIsObijikan.Checked ? 1 : 0);
                // Stores the band-time combo's SelectedValue, which is the JIGEN_INS_ID column set
                // as ValueMember during loading.
                this._syuanSettingData.OBIJIKAN_ORDERNO = (int)this.ucbxObijikan.SelectedValue;

                //教科書準拠の選択データ
                this._selectedJyunkyoData = new List<JyunkyoData>();
                // Combos with no selection are skipped, so the list holds between 0 and 5 entries,
                // in slot order.
                for (int i = 1; i <= 5; i++)
                {
                    ComboBox ucbx = (ComboBox)this.ugbJyunkyoSetting.Controls["ucbxJyunkyo_" + i.ToString()];
                    if (ucbx.SelectedItem != null)
                    {
                        _selectedJyunkyoData.Add((JyunkyoData)ucbx.SelectedItem);
                    }
                }

                //クラス名・担当教科選択データ
                if ((int)this.uopSyuanMode.Value == 2)
                {
                    // The slot list is rebuilt on every call so a retry does not add the twenty
                    // entries twice.
                    this._classNameOfSenkaData = new List<GridDataOfKyoka>();

                    List<int> tantoKyokaCdList = new List<int>();
                    ComboBox ucbx;
                    for (int i = 1; i <= 5; i++)
                    {
                        ucbx = this.GetComboControlBoxOfTantoKyoka("ucbxTantoKyoka_" + i.ToString());
                        // Only subjects with a selection and a value above 0 are kept, in slot
                        // order. For example, slots holding 4, 0 and 2 give [4, 2].
                        if (ucbx.SelectedItem != null && (int)ucbx.SelectedValue > 0)
                        {
                            tantoKyokaCdList.Add((int)ucbx.SelectedValue);
                        }
                    }
                    this._syuanSettingData.SENKA_KYOKA_LIST_CD = tantoKyokaCdList;
                    // SENKA_KYOKA_CD takes the first combo's value even when that slot is empty
                    // and only later slots are chosen.
                    this._syuanSettingData.SENKA_KYOKA_CD = (int)this.ucbxTantoKyoka_1.SelectedValue;

                    // All twenty slots are always emitted, blank ones included, so the saved list
                    // has a fixed shape that LoadContentData maps back by KYOKA_CD.
                    for (int i = 1; i <= 20; i++)
                    {
                        ucbx = (ComboBox)this.pnlClassName.Controls[("ucbxClassName_" + i.ToString())];

                        // Slot i becomes KYOKA_CD i and ORDERNO i. For example, slot 3 typed as
                        // 2年1組 yields (3, 2年1組, order 3), and an empty slot 4 yields (4, empty
                        // name, order 4).
                        GridDataOfKyoka data = new GridDataOfKyoka();
                        data.KYOKA_CD = i;
                        data.KYOKA_NAME = "";
                        data.KYOKA_TYPE_CD = 1;
                        data.IS_USE = 1;
                        data.ORDERNO = i;
                        // Whitespace-only text counts as blank, but non-blank text is stored
                        // untrimmed.
                        if (ucbx.Text.Trim().Length > 0)
                        {
                            data.KYOKA_NAME = ucbx.Text;
                        }
                        this._classNameOfSenkaData.Add(data);
                    }
                }

            }
            catch (Exception)
            {
                // 古い設定のまま保存させない
                throw;
            }
        }

        /// <summary>
        /// 入力データ判定
        /// </summary>
        /// <returns></returns>
        private bool _ValidateSaveData()
        {
            // 戻り値定義
            bool ret = true;
            

            return ret;
        }

        /// <summary>
        /// ドロップダウンリスト系データ選択チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool _CheckSelectItemValue()
        {
            // 戻り値定義
            bool ret = true;

            return ret;
        }

        /// <summary>
        /// Mode 1 shows the homeroom panel and any other value the specialist panel; the switch
        /// happens even during loading, and only the edit flag and notice wait for _isNoEvent to
        /// clear.
        /// </summary>
        private void uopSyuanMode_ValueChanged(object sender, EventArgs e)
        {
            if ((int)this.uopSyuanMode.Value == 1)
            {
                this.pnlTannin.Visible = true;
                this.pnlSenka.Visible = false;
            }
            else
            {
                this.pnlTannin.Visible = false;
                this.pnlSenka.Visible = true;
            }
            if (!this._isNoEvent)
            {
                // The notice appears only after initial setup and when the selection differs from
                // the mode in _CurrentSettingValues; it warns without changing anything.
                IsEdit = true;
                // 特定データがすでに存在しているか
                if (_quatetoCache.INIT_FLAG > 0 && _CurrentSettingValues.SyuanMode != (int)this.uopSyuanMode.Value)
                {
                    // 利用の選択が変更されたことを通知
                    ShowInformationMessage("利用の選択が変更されました。\nこのまま保存した場合には以前のデータ消去されますので注意が必要です。");
                }
            }
        }

        /// <summary>
        /// Term system 3 shows the three-term date group and any other value the two-term group,
        /// matching the group that SaveData validates.
        /// </summary>
        private void uoptGakkisei_ValueChanged(object sender, EventArgs e)
        {
            if ((int)this.uoptGakkisei.Value == 3)
            {
                this.ugbGakkiSetting3.Visible = true;
                this.ugbGakkiSetting2.Visible = false;
            }
            else
            {
                this.ugbGakkiSetting3.Visible = false;
                this.ugbGakkiSetting2.Visible = true;
            }
            if (!this._isNoEvent)
            {
                IsEdit = true;                
            }
        }


        /// <summary>
        /// Overridden with an empty body, so this page does no resize work of its own.
        /// </summary>
        protected override void OnResize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the page's UpdateData event: with pending edits, it saves after a yes; otherwise
        /// it shows a notice that nothing needs saving.
        /// </summary>
        private void OnUpdateData(object sender, EventArgs e)
        {
            if (IsEdit)
            {
                // 「表示されている学校設定を登録しますか？」のダイアログを表示する
                if (ShowYesNoMessage("表示されている学校設定を登録しますか？"))
                {
                    // 「保存」を選択の場合
                    this.SaveData();
                }            
            }
            else
            {
                this.ShowNotifyInformationMessage("既に登録済みです。");
            }
        }

        /// <summary>
        /// Refreshes the title and then calls the base SetCurrentSettingValues when the left navi
        /// changes.
        /// </summary>
        protected void OnLeftNaviChanged(object sender, EventArgs e)
        {
            if (IsUnderDevelopmentFunc)
            {
                return;
            }

            SubBase.NaviEventArgs naviEventArgs = (SubBase.NaviEventArgs)e;

            //[START]学校設定情報セット
            this.UpdateTitle(this.TitleName, MakeTitleInfo(_TitleInfoItems));

            // 呼び出し元画面IDの保持
            base.SetCurrentSettingValues();
        }

        protected void OnRightNaviChanged(object sender, EventArgs e)
        {
            if (IsUnderDevelopmentFunc)
            {
                return;
            }
        }

        /// <summary>
        /// ドロップダウンリストボックス取得(担当クラス名)
        /// </summary>
        /// <param name="name">コントロール名</param>
        /// <returns>ComboBoxコントロール</returns>
        public ComboBox GetComboControlBoxOfClass(string name)
        {
            // ControlCollection's string indexer returns null for an unknown name; the catch also
            // turns a non-ComboBox control of that name into null.
            try
            {
                return (ComboBox)this.pnlClassName.Controls[name];
            }    
            catch
            {
                // なにもしない
            }
            return null;
        }

        /// <summary>
        /// ドロップダウンリストボックス取得(担当教科用)
        /// </summary>
        /// <param name="name">コントロール名</param>
        /// <returns>ComboBoxコントロール</returns>
        public ComboBox GetComboControlBoxOfTantoKyoka(string name)
        {
            // Searches only the direct children of pnlSenka, which is where the five subject
            // combos are placed.
            try
            {
                return (ComboBox)this.pnlSenka.Controls[name];
            }
            catch
            {
                // なにもしない
            }
            return null;
        }
        /// <summary>
        /// コントロール取得
        /// </summary>
        /// <param name="name">コントロール名</param>
        /// <returns>コントロール</returns>
        public Control GetControlByName(string name)
        {
            // Controls.Find with true searches every nested container, so controls inside group
            // boxes and panels are found; the first match wins, and no match or an empty name
            // gives null.
            try
            {
                Control[] result = this.Controls.Find(name, true);
                if (result.Length > 0)
                {
                    return result[0];
                }                
            }
            catch
            {
                // なにもしない
            }
            return null;
        }

        /// <summary>
        /// 学校設定の変更を内部的にキャンセル（破棄）する
        /// </summary>
        /// <returns>True：キャンセル正常成功　False：キャンセル失敗</returns>
        public override bool Validate()
        {
            // Returns true only when the user agrees to save and the save succeeds; with no
            // pending edits, or when the user declines, it returns false.
            bool ret = false;
            try
            {
                // データが保存されていない場合は、「はい」で保存、「いいえ」で中止
                if (IsEdit)
                {
                    // 「データが登録されていません。登録しますか？」
                    if (ShowYesNoMessage("データが登録されていません。登録しますか？"))
                    {
                        ret = SaveData();
                        // A failed save leaves IsEdit true, so the next Validate call asks again.
                        IsEdit = !ret;
                    }
                    else
                    {
                        // 保存しない場合は変更内容を破棄する。
                        ResetDataContext();
                        // Declining discards the context's pending changes and records IsValidate
                        // on the shared cache before clearing the edit flag.
                        _quatetoCache.IsValidate = true;

                        IsEdit = false;
                        ret = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return ret;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 外部変数宣言

        protected RightNaviSettei _rightNavi;
        /// <summary>
        /// Term rows read in LoadContentData; their dates are overwritten from the editors just
        /// before SetGakkiSettingData.
        /// </summary>
        private List<GakkiStartEndData> _gakkiList = new List<GakkiStartEndData>();
        /// <summary>
        /// Term system at the last load or successful save; -1 means none was cached and turns off
        /// the term-system change checks.
        /// </summary>
        private int _orgGakisei = -1;
        private int _orgSyuanMode = -1;

        #endregion

        #region 部品変数宣言

        private Infragistics.Win.Misc.UltraLabel utlCaption;
        /// <summary>
        /// Logic helpers are created once per page instance and receive the data context on each
        /// call.
        /// </summary>
        private SetteiSyuanLogic SetteiSyuanLogic = new SetteiSyuanLogic();
        private SyuanLogic SyuanLogic = new SyuanLogic();
        private SetteiSyuanKyokaLogic SetteiSyuanKyokaLogic = new SetteiSyuanKyokaLogic();
        private ConfigInfoLogic ConfigInfoLogic = new ConfigInfoLogic();

        #endregion

        #region 項目変数宣言
        /// <summary>
        /// Bound to the teacher name, class name, term system and mode controls; PreSave fills its
        /// remaining properties.
        /// </summary>
        private SyuanSettingData _syuanSettingData;
        private List<JyunkyoData> _kyokaJyunkyoMst;
        private List<JyunkyoData> _kyokaJyunkyoData;
        private List<JyunkyoData> _selectedJyunkyoData;
        private List<KyokaData> _classNamePreData;
        /// <summary>
        /// Rebuilt by PreSave in specialist mode and written by SetSetteiKyokaList; each entry's
        /// KYOKA_CD is its slot number.
        /// </summary>
        private List<GridDataOfKyoka> _classNameOfSenkaData;
        private DataTable _dtGakkoSetting;

        /// <summary>
        /// The initializer is replaced in the constructor by the cached SYUAN_MODE, and it is
        /// updated again after each successful save.
        /// </summary>
        private int OrgSyuanMode = 1;

        #endregion

        /// <summary>
        /// True while LoadContentData fills controls; the handlers for mode, term system and band
        /// time check it before setting IsEdit.
        /// </summary>
        private bool _isNoEvent = false;

        // ここから デザイナで生成した変数宣言
        // -------------------------------------------
        // コンポーネントの変数宣言
        // -------------------------------------------
        private Infragistics.Win.Misc.UltraPanel upnlBodyMain;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTeacherName;
        private Infragistics.Win.Misc.UltraLabel ulblTeacherName;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uoptGakkisei;
        private Infragistics.Win.Misc.UltraGroupBox ugbGakkiSetting3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiFrom1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiTo3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiTo2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiTo1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiFrom3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiFrom2;
        private Infragistics.Win.Misc.UltraGroupBox ugbGakkiSetting2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiTo7;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiFrom7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiTo6;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiTo5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiTo4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiFrom6;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiFrom5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtGakkiFrom4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ulblHint3_3;
        private Infragistics.Win.Misc.UltraLabel ulblHint3_2;
        private Infragistics.Win.Misc.UltraLabel ulblReq1;
        private Infragistics.Win.Misc.UltraLabel ulblReq2;
        private Infragistics.Win.Misc.UltraGroupBox ugbJyunkyoSetting;
        private Infragistics.Win.Misc.UltraLabel ulblHint5_1;
        private Infragistics.Win.Misc.UltraLabel ulblKyoka_4;
        private Infragistics.Win.Misc.UltraLabel ulblKyoka_3;
        private Infragistics.Win.Misc.UltraLabel ulblKyoka_2;
        private Infragistics.Win.Misc.UltraLabel ulblKyoka_1;
        private System.Windows.Forms.ComboBox ucbxJyunkyo_4;
        private System.Windows.Forms.ComboBox ucbxJyunkyo_3;
        private System.Windows.Forms.ComboBox ucbxJyunkyo_2;
        private System.Windows.Forms.ComboBox ucbxJyunkyo_1;
        private Infragistics.Win.Misc.UltraGroupBox ugbGakunen;
        private System.Windows.Forms.Panel pnlUserSentaku;
        private System.Windows.Forms.Panel pnlTannin;
        private System.Windows.Forms.Panel pnlSenka;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtClassName;
        private Infragistics.Win.Misc.UltraLabel ulblClassName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel lblGakunen;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uoptGakunen;
        private System.Windows.Forms.ComboBox ucbxTantoKyoka_1;
        private Infragistics.Win.Misc.UltraLabel ulblTantoKyoka;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uopSyuanMode;
        private Infragistics.Win.Misc.UltraLabel ulblUserSentaku;
        private System.Windows.Forms.Panel pnlClassName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private System.Windows.Forms.ComboBox ucbxClassName_16;
        private System.Windows.Forms.ComboBox ucbxClassName_20;
        private System.Windows.Forms.ComboBox ucbxClassName_19;
        private System.Windows.Forms.ComboBox ucbxClassName_18;
        private System.Windows.Forms.ComboBox ucbxClassName_17;
        private System.Windows.Forms.ComboBox ucbxClassName_15;
        private System.Windows.Forms.ComboBox ucbxClassName_14;
        private System.Windows.Forms.ComboBox ucbxClassName_13;
        private System.Windows.Forms.ComboBox ucbxClassName_12;
        private System.Windows.Forms.ComboBox ucbxClassName_11;
        private System.Windows.Forms.ComboBox ucbxClassName_10;
        private System.Windows.Forms.ComboBox ucbxClassName_9;
        private System.Windows.Forms.ComboBox ucbxClassName_8;
        private System.Windows.Forms.ComboBox ucbxClassName_7;
        private System.Windows.Forms.ComboBox ucbxClassName_6;
        private System.Windows.Forms.ComboBox ucbxClassName_5;
        private System.Windows.Forms.ComboBox ucbxClassName_4;
        private System.Windows.Forms.ComboBox ucbxClassName_3;
        private System.Windows.Forms.ComboBox ucbxClassName_2;
        private System.Windows.Forms.ComboBox ucbxClassName_1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraGroupBox ugbObijikanSetting;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private System.Windows.Forms.CheckBox chkIsObijikan;
        private System.Windows.Forms.ComboBox ucbxObijikan;
        private System.Windows.Forms.ComboBox ucbxJyunkyo_5;
        private Infragistics.Win.Misc.UltraLabel ulblKyoka_5;
        private System.Windows.Forms.ComboBox ucbxTantoKyoka_5;
        private System.Windows.Forms.ComboBox ucbxTantoKyoka_4;
        private System.Windows.Forms.ComboBox ucbxTantoKyoka_3;
        private System.Windows.Forms.ComboBox ucbxTantoKyoka_2;
        private Infragistics.Win.Misc.UltraLabel ulblHint4_1;

        // -------------------------------------------
        // マネージドリソース解放被呼出し用変数宣言
        // -------------------------------------------
        private System.ComponentModel.IContainer components;

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.upnlBodyMain = new Infragistics.Win.Misc.UltraPanel();
            this.ugbJyunkyoSetting = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucbxJyunkyo_5 = new System.Windows.Forms.ComboBox();
            this.ulblKyoka_5 = new Infragistics.Win.Misc.UltraLabel();
            this.ucbxJyunkyo_4 = new System.Windows.Forms.ComboBox();
            this.ucbxJyunkyo_3 = new System.Windows.Forms.ComboBox();
            this.ucbxJyunkyo_2 = new System.Windows.Forms.ComboBox();
            this.ucbxJyunkyo_1 = new System.Windows.Forms.ComboBox();
            this.ulblHint5_1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblKyoka_4 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblKyoka_3 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblKyoka_2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblKyoka_1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugbObijikanSetting = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucbxObijikan = new System.Windows.Forms.ComboBox();
            this.chkIsObijikan = new System.Windows.Forms.CheckBox();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ugbGakunen = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlSenka = new System.Windows.Forms.Panel();
            this.ulblHint4_1 = new Infragistics.Win.Misc.UltraLabel();
            this.ucbxTantoKyoka_5 = new System.Windows.Forms.ComboBox();
            this.ucbxTantoKyoka_4 = new System.Windows.Forms.ComboBox();
            this.ucbxTantoKyoka_3 = new System.Windows.Forms.ComboBox();
            this.ucbxTantoKyoka_2 = new System.Windows.Forms.ComboBox();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlClassName = new System.Windows.Forms.Panel();
            this.ucbxClassName_16 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_20 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_19 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_18 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_17 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_15 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_14 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_13 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_12 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_11 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_10 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_9 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_8 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_7 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_6 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_5 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_4 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_3 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_2 = new System.Windows.Forms.ComboBox();
            this.ucbxClassName_1 = new System.Windows.Forms.ComboBox();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ucbxTantoKyoka_1 = new System.Windows.Forms.ComboBox();
            this.ulblTantoKyoka = new Infragistics.Win.Misc.UltraLabel();
            this.pnlTannin = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.utxtClassName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblClassName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.lblGakunen = new Infragistics.Win.Misc.UltraLabel();
            this.uoptGakunen = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.pnlUserSentaku = new System.Windows.Forms.Panel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.uopSyuanMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ulblUserSentaku = new Infragistics.Win.Misc.UltraLabel();
            this.ugbGakkiSetting2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblHint3_2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.udtGakkiTo7 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiFrom7 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.udtGakkiTo6 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiTo5 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiTo4 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiFrom6 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiFrom5 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiFrom4 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ugbGakkiSetting3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblHint3_3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.udtGakkiTo3 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiTo2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiTo1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiFrom3 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiFrom2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtGakkiFrom1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblReq2 = new Infragistics.Win.Misc.UltraLabel();
            this.uoptGakkisei = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblReq1 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTeacherName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblTeacherName = new Infragistics.Win.Misc.UltraLabel();
            this.pnlSubBody.SuspendLayout();
            this.pnlSubHeader.SuspendLayout();
            this.upnlBodyMain.ClientArea.SuspendLayout();
            this.upnlBodyMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbJyunkyoSetting)).BeginInit();
            this.ugbJyunkyoSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbObijikanSetting)).BeginInit();
            this.ugbObijikanSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbGakunen)).BeginInit();
            this.ugbGakunen.SuspendLayout();
            this.pnlSenka.SuspendLayout();
            this.pnlClassName.SuspendLayout();
            this.pnlTannin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtClassName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uoptGakunen)).BeginInit();
            this.pnlUserSentaku.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uopSyuanMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbGakkiSetting2)).BeginInit();
            this.ugbGakkiSetting2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbGakkiSetting3)).BeginInit();
            this.ugbGakkiSetting3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uoptGakkisei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTeacherName)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSubBody
            // 
            this.pnlSubBody.Controls.Add(this.upnlBodyMain);
            this.pnlSubBody.Padding = new System.Windows.Forms.Padding(2);
            this.pnlSubBody.Size = new System.Drawing.Size(800, 920);
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Size = new System.Drawing.Size(800, 30);
            this.pnlSubHeader.Controls.SetChildIndex(this.ulblTitle, 0);
            // 
            // pnlSubControl
            // 
            this.pnlSubControl.Size = new System.Drawing.Size(800, 30);
            // 
            // upnlBodyMain.ClientArea
            // 
            this.upnlBodyMain.ClientArea.Controls.Add(this.ugbJyunkyoSetting);
            this.upnlBodyMain.ClientArea.Controls.Add(this.ugbObijikanSetting);
            this.upnlBodyMain.ClientArea.Controls.Add(this.ugbGakunen);
            this.upnlBodyMain.ClientArea.Controls.Add(this.ugbGakkiSetting2);
            this.upnlBodyMain.ClientArea.Controls.Add(this.ugbGakkiSetting3);
            this.upnlBodyMain.ClientArea.Controls.Add(this.ultraGroupBox4);
            this.upnlBodyMain.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.upnlBodyMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upnlBodyMain.Location = new System.Drawing.Point(2, 2);
            this.upnlBodyMain.Name = "upnlBodyMain";
            this.upnlBodyMain.Size = new System.Drawing.Size(796, 916);
            this.upnlBodyMain.TabIndex = 0;
            // 
            // ugbJyunkyoSetting
            // 
            this.ugbJyunkyoSetting.Controls.Add(this.ucbxJyunkyo_5);
            this.ugbJyunkyoSetting.Controls.Add(this.ulblKyoka_5);
            this.ugbJyunkyoSetting.Controls.Add(this.ucbxJyunkyo_4);
            this.ugbJyunkyoSetting.Controls.Add(this.ucbxJyunkyo_3);
            this.ugbJyunkyoSetting.Controls.Add(this.ucbxJyunkyo_2);
            this.ugbJyunkyoSetting.Controls.Add(this.ucbxJyunkyo_1);
            this.ugbJyunkyoSetting.Controls.Add(this.ulblHint5_1);
            this.ugbJyunkyoSetting.Controls.Add(this.ulblKyoka_4);
            this.ugbJyunkyoSetting.Controls.Add(this.ulblKyoka_3);
            this.ugbJyunkyoSetting.Controls.Add(this.ulblKyoka_2);
            this.ugbJyunkyoSetting.Controls.Add(this.ulblKyoka_1);
            this.ugbJyunkyoSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbJyunkyoSetting.Location = new System.Drawing.Point(0, 641);
            this.ugbJyunkyoSetting.Name = "ugbJyunkyoSetting";
            this.ugbJyunkyoSetting.Size = new System.Drawing.Size(796, 70);
            this.ugbJyunkyoSetting.TabIndex = 79;
            this.ugbJyunkyoSetting.Text = "⑥教科書準拠の設定";
            // 
            // ucbxJyunkyo_5
            // 
            this.ucbxJyunkyo_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxJyunkyo_5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxJyunkyo_5.FormattingEnabled = true;
            this.ucbxJyunkyo_5.Items.AddRange(new object[] {
            "光村",
            "東書",
            "教出"});
            this.ucbxJyunkyo_5.Location = new System.Drawing.Point(668, 37);
            this.ucbxJyunkyo_5.Name = "ucbxJyunkyo_5";
            this.ucbxJyunkyo_5.Size = new System.Drawing.Size(70, 24);
            this.ucbxJyunkyo_5.TabIndex = 85;
            // 
            // ulblKyoka_5
            // 
            this.ulblKyoka_5.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ulblKyoka_5.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblKyoka_5.Appearance.TextHAlignAsString = "Center";
            this.ulblKyoka_5.Appearance.TextVAlignAsString = "Middle";
            this.ulblKyoka_5.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblKyoka_5.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulblKyoka_5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ulblKyoka_5.Location = new System.Drawing.Point(607, 37);
            this.ulblKyoka_5.Name = "ulblKyoka_5";
            this.ulblKyoka_5.Size = new System.Drawing.Size(55, 24);
            this.ulblKyoka_5.TabIndex = 84;
            this.ulblKyoka_5.Text = "外国語";
            // 
            // ucbxJyunkyo_4
            // 
            this.ucbxJyunkyo_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxJyunkyo_4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxJyunkyo_4.FormattingEnabled = true;
            this.ucbxJyunkyo_4.Items.AddRange(new object[] {
            "光村",
            "東書",
            "教出"});
            this.ucbxJyunkyo_4.Location = new System.Drawing.Point(531, 36);
            this.ucbxJyunkyo_4.Name = "ucbxJyunkyo_4";
            this.ucbxJyunkyo_4.Size = new System.Drawing.Size(70, 24);
            this.ucbxJyunkyo_4.TabIndex = 83;
            // 
            // ucbxJyunkyo_3
            // 
            this.ucbxJyunkyo_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxJyunkyo_3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxJyunkyo_3.FormattingEnabled = true;
            this.ucbxJyunkyo_3.Items.AddRange(new object[] {
            "光村",
            "東書",
            "教出"});
            this.ucbxJyunkyo_3.Location = new System.Drawing.Point(394, 36);
            this.ucbxJyunkyo_3.Name = "ucbxJyunkyo_3";
            this.ucbxJyunkyo_3.Size = new System.Drawing.Size(70, 24);
            this.ucbxJyunkyo_3.TabIndex = 82;
            // 
            // ucbxJyunkyo_2
            // 
            this.ucbxJyunkyo_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxJyunkyo_2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxJyunkyo_2.FormattingEnabled = true;
            this.ucbxJyunkyo_2.Items.AddRange(new object[] {
            "光村",
            "東書",
            "教出"});
            this.ucbxJyunkyo_2.Location = new System.Drawing.Point(257, 38);
            this.ucbxJyunkyo_2.Name = "ucbxJyunkyo_2";
            this.ucbxJyunkyo_2.Size = new System.Drawing.Size(70, 24);
            this.ucbxJyunkyo_2.TabIndex = 81;
            // 
            // ucbxJyunkyo_1
            // 
            this.ucbxJyunkyo_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxJyunkyo_1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxJyunkyo_1.FormattingEnabled = true;
            this.ucbxJyunkyo_1.Items.AddRange(new object[] {
            "光村",
            "東書",
            "教出"});
            this.ucbxJyunkyo_1.Location = new System.Drawing.Point(120, 37);
            this.ucbxJyunkyo_1.Name = "ucbxJyunkyo_1";
            this.ucbxJyunkyo_1.Size = new System.Drawing.Size(70, 24);
            this.ucbxJyunkyo_1.TabIndex = 80;
            // 
            // ulblHint5_1
            // 
            this.ulblHint5_1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblHint5_1.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblHint5_1.Appearance.TextHAlignAsString = "Left";
            this.ulblHint5_1.Appearance.TextVAlignAsString = "Middle";
            this.ulblHint5_1.AutoSize = true;
            this.ulblHint5_1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblHint5_1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblHint5_1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ulblHint5_1.Location = new System.Drawing.Point(12, 20);
            this.ulblHint5_1.Name = "ulblHint5_1";
            this.ulblHint5_1.Size = new System.Drawing.Size(351, 14);
            this.ulblHint5_1.TabIndex = 79;
            this.ulblHint5_1.Text = "▼教科書会社について分からない場合にはこの設定を飛ばしてください。";
            // 
            // ulblKyoka_4
            // 
            this.ulblKyoka_4.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ulblKyoka_4.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblKyoka_4.Appearance.TextHAlignAsString = "Center";
            this.ulblKyoka_4.Appearance.TextVAlignAsString = "Middle";
            this.ulblKyoka_4.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblKyoka_4.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulblKyoka_4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ulblKyoka_4.Location = new System.Drawing.Point(470, 36);
            this.ulblKyoka_4.Name = "ulblKyoka_4";
            this.ulblKyoka_4.Size = new System.Drawing.Size(55, 24);
            this.ulblKyoka_4.TabIndex = 75;
            this.ulblKyoka_4.Text = "理科";
            // 
            // ulblKyoka_3
            // 
            this.ulblKyoka_3.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ulblKyoka_3.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblKyoka_3.Appearance.TextHAlignAsString = "Center";
            this.ulblKyoka_3.Appearance.TextVAlignAsString = "Middle";
            this.ulblKyoka_3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblKyoka_3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulblKyoka_3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ulblKyoka_3.Location = new System.Drawing.Point(333, 37);
            this.ulblKyoka_3.Name = "ulblKyoka_3";
            this.ulblKyoka_3.Size = new System.Drawing.Size(55, 24);
            this.ulblKyoka_3.TabIndex = 64;
            this.ulblKyoka_3.Text = "算数";
            // 
            // ulblKyoka_2
            // 
            this.ulblKyoka_2.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ulblKyoka_2.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblKyoka_2.Appearance.TextHAlignAsString = "Center";
            this.ulblKyoka_2.Appearance.TextVAlignAsString = "Middle";
            this.ulblKyoka_2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblKyoka_2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulblKyoka_2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ulblKyoka_2.Location = new System.Drawing.Point(196, 38);
            this.ulblKyoka_2.Name = "ulblKyoka_2";
            this.ulblKyoka_2.Size = new System.Drawing.Size(55, 24);
            this.ulblKyoka_2.TabIndex = 63;
            this.ulblKyoka_2.Text = "社会";
            // 
            // ulblKyoka_1
            // 
            this.ulblKyoka_1.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ulblKyoka_1.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblKyoka_1.Appearance.TextHAlignAsString = "Center";
            this.ulblKyoka_1.Appearance.TextVAlignAsString = "Middle";
            this.ulblKyoka_1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblKyoka_1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulblKyoka_1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ulblKyoka_1.Location = new System.Drawing.Point(59, 38);
            this.ulblKyoka_1.Name = "ulblKyoka_1";
            this.ulblKyoka_1.Size = new System.Drawing.Size(55, 24);
            this.ulblKyoka_1.TabIndex = 62;
            this.ulblKyoka_1.Text = "国語";
            // 
            // ugbObijikanSetting
            // 
            this.ugbObijikanSetting.Controls.Add(this.ucbxObijikan);
            this.ugbObijikanSetting.Controls.Add(this.chkIsObijikan);
            this.ugbObijikanSetting.Controls.Add(this.ultraLabel21);
            this.ugbObijikanSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbObijikanSetting.Location = new System.Drawing.Point(0, 593);
            this.ugbObijikanSetting.Name = "ugbObijikanSetting";
            this.ugbObijikanSetting.Size = new System.Drawing.Size(796, 48);
            this.ugbObijikanSetting.TabIndex = 77;
            this.ugbObijikanSetting.Text = "⑤帯時間の設定";
            // 
            // ucbxObijikan
            // 
            this.ucbxObijikan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxObijikan.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxObijikan.FormattingEnabled = true;
            this.ucbxObijikan.Items.AddRange(new object[] {
            "国語",
            "算数",
            "理科",
            "社会",
            "音楽",
            "図工",
            "家庭科",
            "体育",
            "総合",
            "外国語"});
            this.ucbxObijikan.Location = new System.Drawing.Point(183, 15);
            this.ucbxObijikan.Name = "ucbxObijikan";
            this.ucbxObijikan.Size = new System.Drawing.Size(137, 24);
            this.ucbxObijikan.TabIndex = 83;
            // 
            // chkIsObijikan
            // 
            this.chkIsObijikan.AutoSize = true;
            this.chkIsObijikan.Location = new System.Drawing.Point(59, 21);
            this.chkIsObijikan.Name = "chkIsObijikan";
            this.chkIsObijikan.Size = new System.Drawing.Size(112, 16);
            this.chkIsObijikan.TabIndex = 80;
            this.chkIsObijikan.Text = "帯時間を利用する";
            this.chkIsObijikan.UseVisualStyleBackColor = true;
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel21.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel21.Appearance.TextHAlignAsString = "Left";
            this.ultraLabel21.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel21.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel21.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ultraLabel21.Location = new System.Drawing.Point(12, 20);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(0, 0);
            this.ultraLabel21.TabIndex = 79;
            // 
            // ugbGakunen
            // 
            this.ugbGakunen.Controls.Add(this.pnlSenka);
            this.ugbGakunen.Controls.Add(this.pnlTannin);
            this.ugbGakunen.Controls.Add(this.pnlUserSentaku);
            this.ugbGakunen.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbGakunen.Location = new System.Drawing.Point(0, 413);
            this.ugbGakunen.Name = "ugbGakunen";
            this.ugbGakunen.Size = new System.Drawing.Size(796, 180);
            this.ugbGakunen.TabIndex = 76;
            this.ugbGakunen.Text = "④学年・クラス名の選択";
            // 
            // pnlSenka
            // 
            this.pnlSenka.Controls.Add(this.ulblHint4_1);
            this.pnlSenka.Controls.Add(this.ucbxTantoKyoka_5);
            this.pnlSenka.Controls.Add(this.ucbxTantoKyoka_4);
            this.pnlSenka.Controls.Add(this.ucbxTantoKyoka_3);
            this.pnlSenka.Controls.Add(this.ucbxTantoKyoka_2);
            this.pnlSenka.Controls.Add(this.ultraLabel20);
            this.pnlSenka.Controls.Add(this.ultraLabel19);
            this.pnlSenka.Controls.Add(this.pnlClassName);
            this.pnlSenka.Controls.Add(this.ultraLabel11);
            this.pnlSenka.Controls.Add(this.ucbxTantoKyoka_1);
            this.pnlSenka.Controls.Add(this.ulblTantoKyoka);
            this.pnlSenka.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSenka.Location = new System.Drawing.Point(3, 113);
            this.pnlSenka.Name = "pnlSenka";
            this.pnlSenka.Size = new System.Drawing.Size(790, 122);
            this.pnlSenka.TabIndex = 88;
            // 
            // ulblHint4_1
            // 
            this.ulblHint4_1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblHint4_1.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblHint4_1.Appearance.TextHAlignAsString = "Left";
            this.ulblHint4_1.Appearance.TextVAlignAsString = "Middle";
            this.ulblHint4_1.AutoSize = true;
            this.ulblHint4_1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblHint4_1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblHint4_1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ulblHint4_1.Location = new System.Drawing.Point(54, 61);
            this.ulblHint4_1.Name = "ulblHint4_1";
            this.ulblHint4_1.Size = new System.Drawing.Size(93, 38);
            this.ulblHint4_1.TabIndex = 96;
            this.ulblHint4_1.Text = "※担当クラス名は\r\n自由に書き換えが\r\n可能です。";
            // 
            // ucbxTantoKyoka_5
            // 
            this.ucbxTantoKyoka_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxTantoKyoka_5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxTantoKyoka_5.FormattingEnabled = true;
            this.ucbxTantoKyoka_5.Items.AddRange(new object[] {
            "国語",
            "算数",
            "理科",
            "社会",
            "音楽",
            "図工",
            "家庭科",
            "体育",
            "総合",
            "外国語"});
            this.ucbxTantoKyoka_5.Location = new System.Drawing.Point(576, 4);
            this.ucbxTantoKyoka_5.Name = "ucbxTantoKyoka_5";
            this.ucbxTantoKyoka_5.Size = new System.Drawing.Size(93, 24);
            this.ucbxTantoKyoka_5.TabIndex = 95;
            // 
            // ucbxTantoKyoka_4
            // 
            this.ucbxTantoKyoka_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxTantoKyoka_4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxTantoKyoka_4.FormattingEnabled = true;
            this.ucbxTantoKyoka_4.Items.AddRange(new object[] {
            "国語",
            "算数",
            "理科",
            "社会",
            "音楽",
            "図工",
            "家庭科",
            "体育",
            "総合",
            "外国語"});
            this.ucbxTantoKyoka_4.Location = new System.Drawing.Point(477, 4);
            this.ucbxTantoKyoka_4.Name = "ucbxTantoKyoka_4";
            this.ucbxTantoKyoka_4.Size = new System.Drawing.Size(93, 24);
            this.ucbxTantoKyoka_4.TabIndex = 94;
            // 
            // ucbxTantoKyoka_3
            // 
            this.ucbxTantoKyoka_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxTantoKyoka_3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxTantoKyoka_3.FormattingEnabled = true;
            this.ucbxTantoKyoka_3.Items.AddRange(new object[] {
            "国語",
            "算数",
            "理科",
            "社会",
            "音楽",
            "図工",
            "家庭科",
            "体育",
            "総合",
            "外国語"});
            this.ucbxTantoKyoka_3.Location = new System.Drawing.Point(378, 4);
            this.ucbxTantoKyoka_3.Name = "ucbxTantoKyoka_3";
            this.ucbxTantoKyoka_3.Size = new System.Drawing.Size(93, 24);
            this.ucbxTantoKyoka_3.TabIndex = 93;
            // 
            // ucbxTantoKyoka_2
            // 
            this.ucbxTantoKyoka_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxTantoKyoka_2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxTantoKyoka_2.FormattingEnabled = true;
            this.ucbxTantoKyoka_2.Items.AddRange(new object[] {
            "国語",
            "算数",
            "理科",
            "社会",
            "音楽",
            "図工",
            "家庭科",
            "体育",
            "総合",
            "外国語"});
            this.ucbxTantoKyoka_2.Location = new System.Drawing.Point(279, 4);
            this.ucbxTantoKyoka_2.Name = "ucbxTantoKyoka_2";
            this.ucbxTantoKyoka_2.Size = new System.Drawing.Size(93, 24);
            this.ucbxTantoKyoka_2.TabIndex = 92;
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel20.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel20.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ultraLabel20.Appearance.TextHAlignAsString = "Left";
            this.ultraLabel20.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel20.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel20.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.ultraLabel20.Location = new System.Drawing.Point(7, 37);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(45, 15);
            this.ultraLabel20.TabIndex = 91;
            this.ultraLabel20.Text = "【必須】";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel19.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel19.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ultraLabel19.Appearance.TextHAlignAsString = "Left";
            this.ultraLabel19.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel19.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel19.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.ultraLabel19.Location = new System.Drawing.Point(7, 9);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(45, 15);
            this.ultraLabel19.TabIndex = 90;
            this.ultraLabel19.Text = "【必須】";
            // 
            // pnlClassName
            // 
            this.pnlClassName.AutoScroll = true;
            this.pnlClassName.Controls.Add(this.ucbxClassName_16);
            this.pnlClassName.Controls.Add(this.ucbxClassName_20);
            this.pnlClassName.Controls.Add(this.ucbxClassName_19);
            this.pnlClassName.Controls.Add(this.ucbxClassName_18);
            this.pnlClassName.Controls.Add(this.ucbxClassName_17);
            this.pnlClassName.Controls.Add(this.ucbxClassName_15);
            this.pnlClassName.Controls.Add(this.ucbxClassName_14);
            this.pnlClassName.Controls.Add(this.ucbxClassName_13);
            this.pnlClassName.Controls.Add(this.ucbxClassName_12);
            this.pnlClassName.Controls.Add(this.ucbxClassName_11);
            this.pnlClassName.Controls.Add(this.ucbxClassName_10);
            this.pnlClassName.Controls.Add(this.ucbxClassName_9);
            this.pnlClassName.Controls.Add(this.ucbxClassName_8);
            this.pnlClassName.Controls.Add(this.ucbxClassName_7);
            this.pnlClassName.Controls.Add(this.ucbxClassName_6);
            this.pnlClassName.Controls.Add(this.ucbxClassName_5);
            this.pnlClassName.Controls.Add(this.ucbxClassName_4);
            this.pnlClassName.Controls.Add(this.ucbxClassName_3);
            this.pnlClassName.Controls.Add(this.ucbxClassName_2);
            this.pnlClassName.Controls.Add(this.ucbxClassName_1);
            this.pnlClassName.Location = new System.Drawing.Point(174, 28);
            this.pnlClassName.Name = "pnlClassName";
            this.pnlClassName.Size = new System.Drawing.Size(604, 85);
            this.pnlClassName.TabIndex = 89;
            // 
            // ucbxClassName_16
            // 
            this.ucbxClassName_16.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_16.FormattingEnabled = true;
            this.ucbxClassName_16.Location = new System.Drawing.Point(6, 84);
            this.ucbxClassName_16.Name = "ucbxClassName_16";
            this.ucbxClassName_16.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_16.TabIndex = 102;
            // 
            // ucbxClassName_20
            // 
            this.ucbxClassName_20.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_20.FormattingEnabled = true;
            this.ucbxClassName_20.Location = new System.Drawing.Point(402, 85);
            this.ucbxClassName_20.Name = "ucbxClassName_20";
            this.ucbxClassName_20.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_20.TabIndex = 101;
            // 
            // ucbxClassName_19
            // 
            this.ucbxClassName_19.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_19.FormattingEnabled = true;
            this.ucbxClassName_19.Location = new System.Drawing.Point(303, 85);
            this.ucbxClassName_19.Name = "ucbxClassName_19";
            this.ucbxClassName_19.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_19.TabIndex = 100;
            // 
            // ucbxClassName_18
            // 
            this.ucbxClassName_18.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_18.FormattingEnabled = true;
            this.ucbxClassName_18.Location = new System.Drawing.Point(204, 85);
            this.ucbxClassName_18.Name = "ucbxClassName_18";
            this.ucbxClassName_18.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_18.TabIndex = 99;
            // 
            // ucbxClassName_17
            // 
            this.ucbxClassName_17.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_17.FormattingEnabled = true;
            this.ucbxClassName_17.Location = new System.Drawing.Point(105, 85);
            this.ucbxClassName_17.Name = "ucbxClassName_17";
            this.ucbxClassName_17.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_17.TabIndex = 98;
            // 
            // ucbxClassName_15
            // 
            this.ucbxClassName_15.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_15.FormattingEnabled = true;
            this.ucbxClassName_15.Location = new System.Drawing.Point(402, 57);
            this.ucbxClassName_15.Name = "ucbxClassName_15";
            this.ucbxClassName_15.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_15.TabIndex = 97;
            // 
            // ucbxClassName_14
            // 
            this.ucbxClassName_14.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_14.FormattingEnabled = true;
            this.ucbxClassName_14.Location = new System.Drawing.Point(303, 57);
            this.ucbxClassName_14.Name = "ucbxClassName_14";
            this.ucbxClassName_14.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_14.TabIndex = 96;
            // 
            // ucbxClassName_13
            // 
            this.ucbxClassName_13.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_13.FormattingEnabled = true;
            this.ucbxClassName_13.Location = new System.Drawing.Point(204, 57);
            this.ucbxClassName_13.Name = "ucbxClassName_13";
            this.ucbxClassName_13.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_13.TabIndex = 95;
            // 
            // ucbxClassName_12
            // 
            this.ucbxClassName_12.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_12.FormattingEnabled = true;
            this.ucbxClassName_12.Location = new System.Drawing.Point(105, 57);
            this.ucbxClassName_12.Name = "ucbxClassName_12";
            this.ucbxClassName_12.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_12.TabIndex = 94;
            // 
            // ucbxClassName_11
            // 
            this.ucbxClassName_11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_11.FormattingEnabled = true;
            this.ucbxClassName_11.Location = new System.Drawing.Point(6, 57);
            this.ucbxClassName_11.Name = "ucbxClassName_11";
            this.ucbxClassName_11.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_11.TabIndex = 93;
            // 
            // ucbxClassName_10
            // 
            this.ucbxClassName_10.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_10.FormattingEnabled = true;
            this.ucbxClassName_10.Location = new System.Drawing.Point(402, 30);
            this.ucbxClassName_10.Name = "ucbxClassName_10";
            this.ucbxClassName_10.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_10.TabIndex = 92;
            // 
            // ucbxClassName_9
            // 
            this.ucbxClassName_9.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_9.FormattingEnabled = true;
            this.ucbxClassName_9.Location = new System.Drawing.Point(303, 30);
            this.ucbxClassName_9.Name = "ucbxClassName_9";
            this.ucbxClassName_9.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_9.TabIndex = 91;
            // 
            // ucbxClassName_8
            // 
            this.ucbxClassName_8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_8.FormattingEnabled = true;
            this.ucbxClassName_8.Location = new System.Drawing.Point(204, 30);
            this.ucbxClassName_8.Name = "ucbxClassName_8";
            this.ucbxClassName_8.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_8.TabIndex = 90;
            // 
            // ucbxClassName_7
            // 
            this.ucbxClassName_7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_7.FormattingEnabled = true;
            this.ucbxClassName_7.Location = new System.Drawing.Point(105, 30);
            this.ucbxClassName_7.Name = "ucbxClassName_7";
            this.ucbxClassName_7.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_7.TabIndex = 89;
            // 
            // ucbxClassName_6
            // 
            this.ucbxClassName_6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_6.FormattingEnabled = true;
            this.ucbxClassName_6.Location = new System.Drawing.Point(6, 30);
            this.ucbxClassName_6.Name = "ucbxClassName_6";
            this.ucbxClassName_6.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_6.TabIndex = 88;
            // 
            // ucbxClassName_5
            // 
            this.ucbxClassName_5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_5.FormattingEnabled = true;
            this.ucbxClassName_5.Location = new System.Drawing.Point(402, 3);
            this.ucbxClassName_5.Name = "ucbxClassName_5";
            this.ucbxClassName_5.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_5.TabIndex = 87;
            // 
            // ucbxClassName_4
            // 
            this.ucbxClassName_4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_4.FormattingEnabled = true;
            this.ucbxClassName_4.Location = new System.Drawing.Point(303, 3);
            this.ucbxClassName_4.Name = "ucbxClassName_4";
            this.ucbxClassName_4.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_4.TabIndex = 86;
            // 
            // ucbxClassName_3
            // 
            this.ucbxClassName_3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_3.FormattingEnabled = true;
            this.ucbxClassName_3.Location = new System.Drawing.Point(204, 3);
            this.ucbxClassName_3.Name = "ucbxClassName_3";
            this.ucbxClassName_3.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_3.TabIndex = 85;
            // 
            // ucbxClassName_2
            // 
            this.ucbxClassName_2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_2.FormattingEnabled = true;
            this.ucbxClassName_2.Location = new System.Drawing.Point(105, 3);
            this.ucbxClassName_2.Name = "ucbxClassName_2";
            this.ucbxClassName_2.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_2.TabIndex = 84;
            // 
            // ucbxClassName_1
            // 
            this.ucbxClassName_1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxClassName_1.FormattingEnabled = true;
            this.ucbxClassName_1.Location = new System.Drawing.Point(6, 3);
            this.ucbxClassName_1.Name = "ucbxClassName_1";
            this.ucbxClassName_1.Size = new System.Drawing.Size(93, 24);
            this.ucbxClassName_1.TabIndex = 83;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ultraLabel11.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel11.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel11.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel11.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel11.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel11.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel11.Location = new System.Drawing.Point(56, 32);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(83, 24);
            this.ultraLabel11.TabIndex = 88;
            this.ultraLabel11.Text = "担当クラス";
            // 
            // ucbxTantoKyoka_1
            // 
            this.ucbxTantoKyoka_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucbxTantoKyoka_1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucbxTantoKyoka_1.FormattingEnabled = true;
            this.ucbxTantoKyoka_1.Items.AddRange(new object[] {
            "国語",
            "算数",
            "理科",
            "社会",
            "音楽",
            "図工",
            "家庭科",
            "体育",
            "総合",
            "外国語"});
            this.ucbxTantoKyoka_1.Location = new System.Drawing.Point(180, 4);
            this.ucbxTantoKyoka_1.Name = "ucbxTantoKyoka_1";
            this.ucbxTantoKyoka_1.Size = new System.Drawing.Size(93, 24);
            this.ucbxTantoKyoka_1.TabIndex = 82;
            // 
            // ulblTantoKyoka
            // 
            this.ulblTantoKyoka.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ulblTantoKyoka.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblTantoKyoka.Appearance.TextHAlignAsString = "Right";
            this.ulblTantoKyoka.Appearance.TextVAlignAsString = "Middle";
            this.ulblTantoKyoka.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblTantoKyoka.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulblTantoKyoka.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ulblTantoKyoka.Location = new System.Drawing.Point(56, 4);
            this.ulblTantoKyoka.Name = "ulblTantoKyoka";
            this.ulblTantoKyoka.Size = new System.Drawing.Size(83, 24);
            this.ulblTantoKyoka.TabIndex = 81;
            this.ulblTantoKyoka.Text = "担当教科";
            // 
            // pnlTannin
            // 
            this.pnlTannin.Controls.Add(this.label1);
            this.pnlTannin.Controls.Add(this.utxtClassName);
            this.pnlTannin.Controls.Add(this.ulblClassName);
            this.pnlTannin.Controls.Add(this.ultraLabel17);
            this.pnlTannin.Controls.Add(this.lblGakunen);
            this.pnlTannin.Controls.Add(this.uoptGakunen);
            this.pnlTannin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTannin.Location = new System.Drawing.Point(3, 48);
            this.pnlTannin.Name = "pnlTannin";
            this.pnlTannin.Size = new System.Drawing.Size(790, 65);
            this.pnlTannin.TabIndex = 87;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(263, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 15);
            this.label1.TabIndex = 89;
            this.label1.Text = "組";
            // 
            // utxtClassName
            // 
            this.utxtClassName.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.utxtClassName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.utxtClassName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.utxtClassName.Location = new System.Drawing.Point(182, 33);
            this.utxtClassName.MaxLength = 20;
            this.utxtClassName.Name = "utxtClassName";
            this.utxtClassName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.utxtClassName.Size = new System.Drawing.Size(78, 22);
            this.utxtClassName.TabIndex = 88;
            // 
            // ulblClassName
            // 
            this.ulblClassName.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ulblClassName.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblClassName.Appearance.TextHAlignAsString = "Right";
            this.ulblClassName.Appearance.TextVAlignAsString = "Middle";
            this.ulblClassName.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblClassName.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulblClassName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ulblClassName.Location = new System.Drawing.Point(56, 32);
            this.ulblClassName.Name = "ulblClassName";
            this.ulblClassName.Size = new System.Drawing.Size(83, 24);
            this.ulblClassName.TabIndex = 87;
            this.ulblClassName.Text = "クラス名";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel17.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel17.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ultraLabel17.Appearance.TextHAlignAsString = "Left";
            this.ultraLabel17.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel17.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel17.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.ultraLabel17.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(45, 15);
            this.ultraLabel17.TabIndex = 86;
            this.ultraLabel17.Text = "【必須】";
            // 
            // lblGakunen
            // 
            this.lblGakunen.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.lblGakunen.Appearance.BorderColor = System.Drawing.Color.Black;
            this.lblGakunen.Appearance.TextHAlignAsString = "Right";
            this.lblGakunen.Appearance.TextVAlignAsString = "Middle";
            this.lblGakunen.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.lblGakunen.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblGakunen.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblGakunen.Location = new System.Drawing.Point(56, 3);
            this.lblGakunen.Name = "lblGakunen";
            this.lblGakunen.Size = new System.Drawing.Size(120, 24);
            this.lblGakunen.TabIndex = 85;
            this.lblGakunen.Text = "学年の選択";
            // 
            // uoptGakunen
            // 
            this.uoptGakunen.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance16.FontData.SizeInPoints = 14F;
            this.uoptGakunen.ItemAppearance = appearance16;
            appearance17.FontData.SizeInPoints = 12F;
            valueListItem27.Appearance = appearance17;
            valueListItem27.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem27.DataValue = 1;
            valueListItem27.DisplayText = "１年生";
            appearance18.FontData.SizeInPoints = 12F;
            valueListItem28.Appearance = appearance18;
            valueListItem28.DataValue = 2;
            valueListItem28.DisplayText = "２年生";
            appearance19.FontData.SizeInPoints = 12F;
            valueListItem29.Appearance = appearance19;
            valueListItem29.DataValue = 3;
            valueListItem29.DisplayText = "３年生";
            appearance20.FontData.SizeInPoints = 12F;
            valueListItem30.Appearance = appearance20;
            valueListItem30.DataValue = 4;
            valueListItem30.DisplayText = "４年生";
            appearance21.FontData.SizeInPoints = 12F;
            valueListItem31.Appearance = appearance21;
            valueListItem31.DataValue = 5;
            valueListItem31.DisplayText = "５年生";
            appearance22.FontData.SizeInPoints = 12F;
            valueListItem32.Appearance = appearance22;
            valueListItem32.DataValue = 6;
            valueListItem32.DisplayText = "６年生";
            this.uoptGakunen.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30,
            valueListItem31,
            valueListItem32});
            this.uoptGakunen.ItemSpacingHorizontal = 10;
            this.uoptGakunen.ItemSpacingVertical = 5;
            this.uoptGakunen.Location = new System.Drawing.Point(182, 4);
            this.uoptGakunen.Name = "uoptGakunen";
            this.uoptGakunen.Size = new System.Drawing.Size(500, 22);
            this.uoptGakunen.TabIndex = 84;
            this.uoptGakunen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // pnlUserSentaku
            // 
            this.pnlUserSentaku.Controls.Add(this.ultraLabel18);
            this.pnlUserSentaku.Controls.Add(this.uopSyuanMode);
            this.pnlUserSentaku.Controls.Add(this.ulblUserSentaku);
            this.pnlUserSentaku.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUserSentaku.Location = new System.Drawing.Point(3, 16);
            this.pnlUserSentaku.Name = "pnlUserSentaku";
            this.pnlUserSentaku.Size = new System.Drawing.Size(790, 32);
            this.pnlUserSentaku.TabIndex = 89;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel18.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel18.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ultraLabel18.Appearance.TextHAlignAsString = "Left";
            this.ultraLabel18.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel18.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel18.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.ultraLabel18.Location = new System.Drawing.Point(8, 12);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(45, 15);
            this.ultraLabel18.TabIndex = 89;
            this.ultraLabel18.Text = "【必須】";
            // 
            // uopSyuanMode
            // 
            this.uopSyuanMode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uopSyuanMode.CheckedIndex = 0;
            appearance23.FontData.SizeInPoints = 14F;
            this.uopSyuanMode.ItemAppearance = appearance23;
            appearance24.FontData.SizeInPoints = 12F;
            valueListItem33.Appearance = appearance24;
            valueListItem33.DataValue = 1;
            valueListItem33.DisplayText = "学級担任の先生";
            appearance25.FontData.SizeInPoints = 12F;
            valueListItem34.Appearance = appearance25;
            valueListItem34.DataValue = 2;
            valueListItem34.DisplayText = "専科の先生";
            this.uopSyuanMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem33,
            valueListItem34});
            this.uopSyuanMode.ItemSpacingHorizontal = 10;
            this.uopSyuanMode.ItemSpacingVertical = 5;
            this.uopSyuanMode.Location = new System.Drawing.Point(182, 8);
            this.uopSyuanMode.Name = "uopSyuanMode";
            this.uopSyuanMode.Size = new System.Drawing.Size(286, 22);
            this.uopSyuanMode.TabIndex = 88;
            this.uopSyuanMode.Text = "学級担任の先生";
            this.uopSyuanMode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.uopSyuanMode.ValueChanged += new System.EventHandler(this.uopSyuanMode_ValueChanged);
            // 
            // ulblUserSentaku
            // 
            this.ulblUserSentaku.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ulblUserSentaku.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblUserSentaku.Appearance.TextHAlignAsString = "Right";
            this.ulblUserSentaku.Appearance.TextVAlignAsString = "Middle";
            this.ulblUserSentaku.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblUserSentaku.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulblUserSentaku.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ulblUserSentaku.Location = new System.Drawing.Point(56, 7);
            this.ulblUserSentaku.Name = "ulblUserSentaku";
            this.ulblUserSentaku.Size = new System.Drawing.Size(120, 24);
            this.ulblUserSentaku.TabIndex = 87;
            this.ulblUserSentaku.Text = "利用の選択";
            // 
            // ugbGakkiSetting2
            // 
            this.ugbGakkiSetting2.Controls.Add(this.ulblHint3_2);
            this.ugbGakkiSetting2.Controls.Add(this.ultraLabel15);
            this.ugbGakkiSetting2.Controls.Add(this.udtGakkiTo7);
            this.ugbGakkiSetting2.Controls.Add(this.udtGakkiFrom7);
            this.ugbGakkiSetting2.Controls.Add(this.ultraLabel16);
            this.ugbGakkiSetting2.Controls.Add(this.ultraLabel8);
            this.ugbGakkiSetting2.Controls.Add(this.ultraLabel9);
            this.ugbGakkiSetting2.Controls.Add(this.ultraLabel10);
            this.ugbGakkiSetting2.Controls.Add(this.udtGakkiTo6);
            this.ugbGakkiSetting2.Controls.Add(this.udtGakkiTo5);
            this.ugbGakkiSetting2.Controls.Add(this.udtGakkiTo4);
            this.ugbGakkiSetting2.Controls.Add(this.udtGakkiFrom6);
            this.ugbGakkiSetting2.Controls.Add(this.udtGakkiFrom5);
            this.ugbGakkiSetting2.Controls.Add(this.udtGakkiFrom4);
            this.ugbGakkiSetting2.Controls.Add(this.ultraLabel12);
            this.ugbGakkiSetting2.Controls.Add(this.ultraLabel13);
            this.ugbGakkiSetting2.Controls.Add(this.ultraLabel14);
            this.ugbGakkiSetting2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbGakkiSetting2.Location = new System.Drawing.Point(0, 245);
            this.ugbGakkiSetting2.Name = "ugbGakkiSetting2";
            this.ugbGakkiSetting2.Size = new System.Drawing.Size(796, 168);
            this.ugbGakkiSetting2.TabIndex = 74;
            this.ugbGakkiSetting2.Text = "③学期の設定";
            // 
            // ulblHint3_2
            // 
            this.ulblHint3_2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblHint3_2.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblHint3_2.Appearance.TextHAlignAsString = "Left";
            this.ulblHint3_2.Appearance.TextVAlignAsString = "Middle";
            this.ulblHint3_2.AutoSize = true;
            this.ulblHint3_2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblHint3_2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblHint3_2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ulblHint3_2.Location = new System.Drawing.Point(12, 20);
            this.ulblHint3_2.Name = "ulblHint3_2";
            this.ulblHint3_2.Size = new System.Drawing.Size(349, 14);
            this.ulblHint3_2.TabIndex = 79;
            this.ulblHint3_2.Text = "▼学期の期間について分からない場合にはこの設定を飛ばしてください。";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel15.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel15.Appearance.TextHAlignAsString = "Center";
            this.ultraLabel15.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel15.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel15.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel15.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabel15.Location = new System.Drawing.Point(326, 127);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(32, 29);
            this.ultraLabel15.TabIndex = 78;
            this.ultraLabel15.Text = "～";
            // 
            // udtGakkiTo7
            // 
            this.udtGakkiTo7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiTo7.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiTo7.Location = new System.Drawing.Point(364, 129);
            this.udtGakkiTo7.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiTo7.Name = "udtGakkiTo7";
            this.udtGakkiTo7.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiTo7.TabIndex = 77;
            // 
            // udtGakkiFrom7
            // 
            this.udtGakkiFrom7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiFrom7.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiFrom7.Location = new System.Drawing.Point(164, 129);
            this.udtGakkiFrom7.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiFrom7.Name = "udtGakkiFrom7";
            this.udtGakkiFrom7.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiFrom7.TabIndex = 76;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ultraLabel16.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel16.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel16.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel16.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel16.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel16.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel16.Location = new System.Drawing.Point(60, 129);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(83, 24);
            this.ultraLabel16.TabIndex = 75;
            this.ultraLabel16.Text = "冬休み";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel8.Appearance.TextHAlignAsString = "Center";
            this.ultraLabel8.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel8.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel8.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabel8.Location = new System.Drawing.Point(326, 97);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(32, 29);
            this.ultraLabel8.TabIndex = 74;
            this.ultraLabel8.Text = "～";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel9.Appearance.TextHAlignAsString = "Center";
            this.ultraLabel9.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel9.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel9.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel9.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabel9.Location = new System.Drawing.Point(326, 67);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(32, 29);
            this.ultraLabel9.TabIndex = 73;
            this.ultraLabel9.Text = "～";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel10.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel10.Appearance.TextHAlignAsString = "Center";
            this.ultraLabel10.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel10.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel10.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel10.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabel10.Location = new System.Drawing.Point(326, 37);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(32, 29);
            this.ultraLabel10.TabIndex = 72;
            this.ultraLabel10.Text = "～";
            // 
            // udtGakkiTo6
            // 
            this.udtGakkiTo6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiTo6.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiTo6.Location = new System.Drawing.Point(364, 99);
            this.udtGakkiTo6.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiTo6.Name = "udtGakkiTo6";
            this.udtGakkiTo6.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiTo6.TabIndex = 71;
            // 
            // udtGakkiTo5
            // 
            this.udtGakkiTo5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiTo5.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiTo5.Location = new System.Drawing.Point(364, 69);
            this.udtGakkiTo5.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiTo5.Name = "udtGakkiTo5";
            this.udtGakkiTo5.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiTo5.TabIndex = 70;
            // 
            // udtGakkiTo4
            // 
            this.udtGakkiTo4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiTo4.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiTo4.Location = new System.Drawing.Point(364, 39);
            this.udtGakkiTo4.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiTo4.Name = "udtGakkiTo4";
            this.udtGakkiTo4.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiTo4.TabIndex = 69;
            // 
            // udtGakkiFrom6
            // 
            this.udtGakkiFrom6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiFrom6.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiFrom6.Location = new System.Drawing.Point(164, 99);
            this.udtGakkiFrom6.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiFrom6.Name = "udtGakkiFrom6";
            this.udtGakkiFrom6.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiFrom6.TabIndex = 68;
            // 
            // udtGakkiFrom5
            // 
            this.udtGakkiFrom5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiFrom5.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiFrom5.Location = new System.Drawing.Point(164, 69);
            this.udtGakkiFrom5.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiFrom5.Name = "udtGakkiFrom5";
            this.udtGakkiFrom5.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiFrom5.TabIndex = 67;
            // 
            // udtGakkiFrom4
            // 
            this.udtGakkiFrom4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiFrom4.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiFrom4.Location = new System.Drawing.Point(164, 39);
            this.udtGakkiFrom4.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiFrom4.Name = "udtGakkiFrom4";
            this.udtGakkiFrom4.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiFrom4.TabIndex = 66;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ultraLabel12.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel12.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel12.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel12.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel12.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel12.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel12.Location = new System.Drawing.Point(60, 99);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(83, 24);
            this.ultraLabel12.TabIndex = 64;
            this.ultraLabel12.Text = "夏休み";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ultraLabel13.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel13.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel13.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel13.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel13.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel13.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel13.Location = new System.Drawing.Point(60, 69);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(83, 24);
            this.ultraLabel13.TabIndex = 63;
            this.ultraLabel13.Text = "後期";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ultraLabel14.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel14.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel14.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel14.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel14.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel14.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel14.Location = new System.Drawing.Point(60, 39);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(83, 24);
            this.ultraLabel14.TabIndex = 62;
            this.ultraLabel14.Text = "前期";
            // 
            // ugbGakkiSetting3
            // 
            this.ugbGakkiSetting3.Controls.Add(this.ulblHint3_3);
            this.ugbGakkiSetting3.Controls.Add(this.ultraLabel4);
            this.ugbGakkiSetting3.Controls.Add(this.ultraLabel7);
            this.ugbGakkiSetting3.Controls.Add(this.ultraLabel6);
            this.ugbGakkiSetting3.Controls.Add(this.ultraLabel5);
            this.ugbGakkiSetting3.Controls.Add(this.udtGakkiTo3);
            this.ugbGakkiSetting3.Controls.Add(this.udtGakkiTo2);
            this.ugbGakkiSetting3.Controls.Add(this.udtGakkiTo1);
            this.ugbGakkiSetting3.Controls.Add(this.udtGakkiFrom3);
            this.ugbGakkiSetting3.Controls.Add(this.udtGakkiFrom2);
            this.ugbGakkiSetting3.Controls.Add(this.udtGakkiFrom1);
            this.ugbGakkiSetting3.Controls.Add(this.ultraLabel3);
            this.ugbGakkiSetting3.Controls.Add(this.ultraLabel2);
            this.ugbGakkiSetting3.Controls.Add(this.ultraLabel1);
            this.ugbGakkiSetting3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbGakkiSetting3.Location = new System.Drawing.Point(0, 90);
            this.ugbGakkiSetting3.Name = "ugbGakkiSetting3";
            this.ugbGakkiSetting3.Size = new System.Drawing.Size(796, 155);
            this.ugbGakkiSetting3.TabIndex = 72;
            this.ugbGakkiSetting3.Text = "③学期の設定";
            // 
            // ulblHint3_3
            // 
            this.ulblHint3_3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblHint3_3.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblHint3_3.Appearance.TextHAlignAsString = "Left";
            this.ulblHint3_3.Appearance.TextVAlignAsString = "Middle";
            this.ulblHint3_3.AutoSize = true;
            this.ulblHint3_3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblHint3_3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblHint3_3.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ulblHint3_3.Location = new System.Drawing.Point(12, 20);
            this.ulblHint3_3.Name = "ulblHint3_3";
            this.ulblHint3_3.Size = new System.Drawing.Size(349, 14);
            this.ulblHint3_3.TabIndex = 75;
            this.ulblHint3_3.Text = "▼学期の期間について分からない場合にはこの設定を飛ばしてください。";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel4.Appearance.TextHAlignAsString = "Left";
            this.ultraLabel4.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel4.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel4.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.ultraLabel4.Location = new System.Drawing.Point(59, 123);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(494, 29);
            this.ultraLabel4.TabIndex = 65;
            this.ultraLabel4.Text = "夏休み・冬休み・春休みの期間を除いて設定してください。";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel7.Appearance.TextHAlignAsString = "Center";
            this.ultraLabel7.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel7.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel7.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel7.Location = new System.Drawing.Point(326, 96);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(32, 29);
            this.ultraLabel7.TabIndex = 74;
            this.ultraLabel7.Text = "～";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel6.Appearance.TextHAlignAsString = "Center";
            this.ultraLabel6.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel6.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel6.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabel6.Location = new System.Drawing.Point(326, 66);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(32, 29);
            this.ultraLabel6.TabIndex = 73;
            this.ultraLabel6.Text = "～";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel5.Appearance.TextHAlignAsString = "Center";
            this.ultraLabel5.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel5.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel5.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabel5.Location = new System.Drawing.Point(326, 36);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(32, 29);
            this.ultraLabel5.TabIndex = 72;
            this.ultraLabel5.Text = "～";
            // 
            // udtGakkiTo3
            // 
            this.udtGakkiTo3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiTo3.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiTo3.Location = new System.Drawing.Point(364, 98);
            this.udtGakkiTo3.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiTo3.Name = "udtGakkiTo3";
            this.udtGakkiTo3.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiTo3.TabIndex = 71;
            // 
            // udtGakkiTo2
            // 
            this.udtGakkiTo2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiTo2.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiTo2.Location = new System.Drawing.Point(364, 68);
            this.udtGakkiTo2.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiTo2.Name = "udtGakkiTo2";
            this.udtGakkiTo2.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiTo2.TabIndex = 70;
            // 
            // udtGakkiTo1
            // 
            this.udtGakkiTo1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiTo1.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiTo1.Location = new System.Drawing.Point(364, 38);
            this.udtGakkiTo1.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiTo1.Name = "udtGakkiTo1";
            this.udtGakkiTo1.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiTo1.TabIndex = 69;
            // 
            // udtGakkiFrom3
            // 
            this.udtGakkiFrom3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiFrom3.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiFrom3.Location = new System.Drawing.Point(164, 98);
            this.udtGakkiFrom3.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiFrom3.Name = "udtGakkiFrom3";
            this.udtGakkiFrom3.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiFrom3.TabIndex = 68;
            // 
            // udtGakkiFrom2
            // 
            this.udtGakkiFrom2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiFrom2.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiFrom2.Location = new System.Drawing.Point(164, 68);
            this.udtGakkiFrom2.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiFrom2.Name = "udtGakkiFrom2";
            this.udtGakkiFrom2.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiFrom2.TabIndex = 67;
            // 
            // udtGakkiFrom1
            // 
            this.udtGakkiFrom1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udtGakkiFrom1.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.udtGakkiFrom1.Location = new System.Drawing.Point(164, 38);
            this.udtGakkiFrom1.MaskInput = "{LOC}yyyy/mm/dd";
            this.udtGakkiFrom1.Name = "udtGakkiFrom1";
            this.udtGakkiFrom1.Size = new System.Drawing.Size(156, 24);
            this.udtGakkiFrom1.TabIndex = 66;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ultraLabel3.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel3.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel3.Location = new System.Drawing.Point(60, 98);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(83, 24);
            this.ultraLabel3.TabIndex = 64;
            this.ultraLabel3.Text = "３学期";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ultraLabel2.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel2.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabel2.Location = new System.Drawing.Point(60, 68);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(83, 24);
            this.ultraLabel2.TabIndex = 63;
            this.ultraLabel2.Text = "２学期";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ultraLabel1.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraLabel1.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(60, 38);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(83, 24);
            this.ultraLabel1.TabIndex = 62;
            this.ultraLabel1.Text = "１学期";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.ulblReq2);
            this.ultraGroupBox4.Controls.Add(this.uoptGakkisei);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox4.Location = new System.Drawing.Point(0, 45);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(796, 45);
            this.ultraGroupBox4.TabIndex = 71;
            this.ultraGroupBox4.Text = "②学期制の選択・お昼の時間の利用";
            // 
            // ulblReq2
            // 
            this.ulblReq2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblReq2.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblReq2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ulblReq2.Appearance.TextHAlignAsString = "Left";
            this.ulblReq2.Appearance.TextVAlignAsString = "Middle";
            this.ulblReq2.AutoSize = true;
            this.ulblReq2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblReq2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblReq2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.ulblReq2.Location = new System.Drawing.Point(12, 22);
            this.ulblReq2.Name = "ulblReq2";
            this.ulblReq2.Size = new System.Drawing.Size(45, 15);
            this.ulblReq2.TabIndex = 78;
            this.ulblReq2.Text = "【必須】";
            // 
            // uoptGakkisei
            // 
            this.uoptGakkisei.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance26.FontData.SizeInPoints = 14F;
            this.uoptGakkisei.ItemAppearance = appearance26;
            appearance27.FontData.SizeInPoints = 12F;
            valueListItem35.Appearance = appearance27;
            valueListItem35.DataValue = 3;
            valueListItem35.DisplayText = "３学期制";
            appearance28.FontData.SizeInPoints = 12F;
            valueListItem36.Appearance = appearance28;
            valueListItem36.DataValue = 2;
            valueListItem36.DisplayText = "２学期制";
            this.uoptGakkisei.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem35,
            valueListItem36});
            this.uoptGakkisei.ItemSpacingHorizontal = 10;
            this.uoptGakkisei.ItemSpacingVertical = 5;
            this.uoptGakkisei.Location = new System.Drawing.Point(60, 18);
            this.uoptGakkisei.Name = "uoptGakkisei";
            this.uoptGakkisei.Size = new System.Drawing.Size(210, 21);
            this.uoptGakkisei.TabIndex = 0;
            this.uoptGakkisei.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.uoptGakkisei.ValueChanged += new System.EventHandler(this.uoptGakkisei_ValueChanged);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ulblReq1);
            this.ultraGroupBox1.Controls.Add(this.utxtTeacherName);
            this.ultraGroupBox1.Controls.Add(this.ulblTeacherName);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(796, 45);
            this.ultraGroupBox1.TabIndex = 68;
            this.ultraGroupBox1.Text = "①担任名の入力";
            // 
            // ulblReq1
            // 
            this.ulblReq1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblReq1.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblReq1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ulblReq1.Appearance.TextHAlignAsString = "Left";
            this.ulblReq1.Appearance.TextVAlignAsString = "Middle";
            this.ulblReq1.AutoSize = true;
            this.ulblReq1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblReq1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblReq1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.ulblReq1.Location = new System.Drawing.Point(12, 20);
            this.ulblReq1.Name = "ulblReq1";
            this.ulblReq1.Size = new System.Drawing.Size(45, 15);
            this.ulblReq1.TabIndex = 77;
            this.ulblReq1.Text = "【必須】";
            // 
            // utxtTeacherName
            // 
            this.utxtTeacherName.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.utxtTeacherName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.utxtTeacherName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.utxtTeacherName.Location = new System.Drawing.Point(164, 16);
            this.utxtTeacherName.MaxLength = 20;
            this.utxtTeacherName.Name = "utxtTeacherName";
            this.utxtTeacherName.Size = new System.Drawing.Size(156, 22);
            this.utxtTeacherName.TabIndex = 62;
            // 
            // ulblTeacherName
            // 
            this.ulblTeacherName.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.ulblTeacherName.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ulblTeacherName.Appearance.TextHAlignAsString = "Right";
            this.ulblTeacherName.Appearance.TextVAlignAsString = "Middle";
            this.ulblTeacherName.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ulblTeacherName.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulblTeacherName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ulblTeacherName.Location = new System.Drawing.Point(60, 17);
            this.ulblTeacherName.Name = "ulblTeacherName";
            this.ulblTeacherName.Size = new System.Drawing.Size(83, 21);
            this.ulblTeacherName.TabIndex = 61;
            this.ulblTeacherName.Text = "担任名";
            // 
            // SetteiSyuan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "SetteiSyuan";
            this.Size = new System.Drawing.Size(800, 980);
            this.pnlSubBody.ResumeLayout(false);
            this.pnlSubHeader.ResumeLayout(false);
            this.upnlBodyMain.ClientArea.ResumeLayout(false);
            this.upnlBodyMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbJyunkyoSetting)).EndInit();
            this.ugbJyunkyoSetting.ResumeLayout(false);
            this.ugbJyunkyoSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbObijikanSetting)).EndInit();
            this.ugbObijikanSetting.ResumeLayout(false);
            this.ugbObijikanSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbGakunen)).EndInit();
            this.ugbGakunen.ResumeLayout(false);
            this.pnlSenka.ResumeLayout(false);
            this.pnlSenka.PerformLayout();
            this.pnlClassName.ResumeLayout(false);
            this.pnlTannin.ResumeLayout(false);
            this.pnlTannin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtClassName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uoptGakunen)).EndInit();
            this.pnlUserSentaku.ResumeLayout(false);
            this.pnlUserSentaku.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uopSyuanMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbGakkiSetting2)).EndInit();
            this.ugbGakkiSetting2.ResumeLayout(false);
            this.ugbGakkiSetting2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbGakkiSetting3)).EndInit();
            this.ugbGakkiSetting3.ResumeLayout(false);
            this.ugbGakkiSetting3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiTo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtGakkiFrom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uoptGakkisei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTeacherName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
