/*
 * Holds the left navigation control. It fills four selection lists (lbGakunen, lbGakki, lbTuki and
 * lbKyoka) from LeftNaviLogic, writes each accepted choice into _quatetoCache.LeftNaviInfo, and
 * passes the change on to UctlSubBody as a LEFTNAVI_EVENT_TYPE plus the selected code. start()
 * must run first: it resets LeftNaviInfo, derives GakkiSeiType from GAKKISEI_CD and builds all
 * four lists. Each SelectionChanged handler first asks UctlSubBody to validate. If
 * _quatetoCache.IsValidate comes back false, the handler puts back the index kept in the list's
 * Tag, and _IsValidateBusy stops that put-back from re-entering. IsNotEvent, suspendMode and
 * _IsClassBusy keep selections made from code from being passed on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using jalteVo.Logic.Logics;
using jalteVo.Win.Misc;
using jalteVo.Data.Entities;
using jalteVo.Data;
using jalteVo.Data.Enums;
using jalteVo.Logic;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Data.TeacherEntities;

namespace jalteVo.Win.Controls.Main.Navi
{
    public partial class LeftNavi : BaseWpf
    {
        #region 定数定義
        /// <summary>
        /// 「未設定」選択肢名称
        /// </summary>
        private const string ___NO_ASSIGN_TEXT = "未設定";

        #endregion 定数定義

        #region メンバ定義
        /// <summary>
        /// Supplies all list data and "current" indexes. Inside this class the name LeftNaviLogic
        /// refers to this field, so calls such as LeftNaviLogic.GetTukiDataList() are instance
        /// calls on it.
        /// </summary>
        LeftNaviLogic LeftNaviLogic = new LeftNaviLogic();
        //2016追加：ValidateLeftNaviItem()でのValidateメソッドの再帰的発火を避けるための排他的用制御フラグです
        private bool _IsValidateBusy;

        //2016追加：ListBox再選択を避けるための排他的用制御フラグです
        //ポイントコードからのイベントによる選択の後、イベント呼び出しがSelectionChangedによって再起的に呼び出されるのを避けるために追加しました
        //主なValidate接続ボックス等で、反応するため、修正の際は、要注意です。
        private bool _IsBusy;
        /// <summary>
        /// When true, the lbGakki and lbKyoka handlers still store the selection in the cache but
        /// do not pass the change on to UctlSubBody.
        /// </summary>
        private bool _IsClassBusy;
        private bool _IsGakunenBusy;
        private bool _IsTukiBusy;
        private bool _IsGakkiBusy;
        private bool _IsKyokaBusy;
        private bool _IsTuutiKyokaBusy;
        private bool _IsTangenBusy;
        private bool _IsJidoBusy;
        /// <summary>
        /// True only while RefreshListBox runs. During that time uctlLeftNavi_CommonButtonClick
        /// returns at once, so nothing reaches UctlSubBody.
        /// </summary>
        private bool _IsRefresh;
        private bool _IsUpdateData;
        private bool _IsNoSelectEvent; // SelectedIndex等でイベントが発生しないようにするためのフラグ
        /// <summary>
        /// These four lists are the same objects bound as ItemsSource. A placeholder row added by
        /// an Init method therefore shows in the list box, and positions in these lists match
        /// SelectedIndex.
        /// </summary>
        private List<GakkiData> _gakkiData;
        private List<GakunenData> _gakunenData;
        private List<TukiData> _tukiData;
        private List<KyokaData> _kyokaData;

        /// <summary>
        /// 学期選択をコードから変更する間、イベントを抑制するためのフラグ
        /// </summary>
        public bool suspendMode;

        #endregion メンバ定義

        #region プロパティ定義

        /// <summary>
        /// 時数の集計（TRUE： 年間で集計する、FALSE：学期で集計する）
        /// </summary>
        public bool IsGakkiNenkan { get; set; }

        /// <summary>
        /// リストボックスの年間（8行目）を可視にするかのフラグ(true:可視, false:不可視)
        /// </summary>
        public bool IsGakkiNenkanDisplay { get; set; }

        /// <summary>
        /// サブページコード
        /// </summary>
        public int subPageCode { get; set; }

        /// <summary>
        /// 担任情報を表示するメニュー時にTrueにすると、左ナビの担任ボタンを非表示にするフラグ
        /// </summary>
        public bool HideTangenListBox { get; set; }

        /// <summary>
        /// 学年リストボックスを使用可能にするか。
        /// </summary>
        public bool IsEnableGakunenListBox { get; set; }

        /// <summary>
        /// 教科リストボックスを使用可能にするか。
        /// </summary>
        public bool IsEnableKyokaListBox { get; set; }

        /// <summary>
        /// ひな形作成、内容作成のときに、使用する
        /// </summary>
        public Controls.Main.SubBase UctlSubBody { get; set; }
        #endregion プロパティ定義

        #region 2016、定数定義と変数追加したメソッド

        /// <summary>
        /// Must be set before InitGakkiListBox runs, because it picks the list GetGakkiData
        /// returns. HasNenkanGakkiListBox also uses it to decide which row is the nenkan row.
        /// </summary>
        public GAKKISEI_TYPE GakkiSeiType { get; set; }
        /// <summary>
        /// Reset to NORMAL both in InitializeNavi and in RefreshListBox.
        /// </summary>
        public KYOKA_USE_TYPE KyokaUseType { get; set; }
        /// <summary>
        /// イベントが拾われないようにするか。（ture:コードから強制に抑制）
        /// </summary>
        public bool IsNotEvent { get; set; }
        /// <summary>
        /// 2016追加：担任フラグを設定する
        /// </summary>
        public bool IsTangenBusy
        { set { this._IsTangenBusy = value;} }
        #endregion メソッド追加
       
        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LeftNavi()
        {
            // Must come first, since the named list boxes and grids used everywhere below only
            // exist after the XAML is loaded.
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(onLoaded);
            // The control subscribes to its own event. Raising LeftNaviCommonButtonClick from
            // anywhere therefore also routes through the same forwarding method to UctlSubBody.
            LeftNaviCommonButtonClick += new LeftNaviCommonEventHander(uctlLeftNavi_CommonButtonClick);
        }

        /// <summary>
        /// 左ナビ初期表示
        /// </summary>
        public void start()
        {
            // 左ナビの初期化処理
            InitializeNavi();
        }

        #endregion コンストラクタ・デストラクタ

        #region 初期化処理([Init..で始まるlメソッド群]）
        /// <summary>
        /// メインウィンドウの初期化
        /// </summary>
        private void InitializeNavi()
        {
            //2016、キャッシュプロパティを再初期化します。
            _quatetoCache.LeftNaviInfo = new LeftNaviInfo();  

            // Maps GAKKISEI_CD 3 to GAKKI_SANGAKKI, 2 to GAKKI_TUKI, and any other value, such as
            // 1, to GAKKI_NIGAKKI. GAKKISEI_CD must hold a value, because .Value on an empty
            // nullable throws InvalidOperationException.
            GakkiSeiType = (_quatetoCache.GAKKISEI_CD.Value == 3) ?
                                    GAKKISEI_TYPE.GAKKI_SANGAKKI : (_quatetoCache.GAKKISEI_CD.Value == 2) ?
                                        GAKKISEI_TYPE.GAKKI_TUKI : GAKKISEI_TYPE.GAKKI_NIGAKKI;

            IsGakkiNenkan = false;

            KyokaUseType = KYOKA_USE_TYPE.NORMAL;

            // Runs before any list is built.
            _SetCacheCommonData(); // キャッシュ

            // Order matters. InitNavi sets HideTangenListBox, InitializeListBox builds the Gakki
            // and Tuki lists using the GakkiSeiType set above, and only then are the Gakunen and
            // Kyoka lists built according to the mode.
            InitNavi();
            InitializeListBox();
            InitializeOfTanninOrSenkaMode();
        }

        /// <summary>
        /// 担任モード・専科モードに応じて学年と教科の選択を初期化する
        /// </summary>
        public void InitializeOfTanninOrSenkaMode()
        {
            //2016 TTAR対応で「担任選択モード」と「専科選択モード」で、起動時表示の主な情報が変わってきます
            //専科モードで、起動時に、「全クラス一覧」という特殊なクラスが表示されていて、とても違和感があります。
            //なので、モードの状態で、起動時に教科と学年の選択を調整します。
            IsNotEvent = true;
            // IsNotEvent is already true here. Selections made while the lists are rebuilt are
            // stored in the cache by the lbGakunen and lbKyoka handlers but not passed on. The
            // lbGakki and lbTuki handlers do not check this flag.
            _gakunenData = this.LeftNaviLogic.GetGakunenDataList();
            // Selects row 0 first. The loop below may then move the selection.
            InitGakunenListBox();


            // In TANNIN mode the row whose GAKUNEN_CD equals the cached GAKUNEN_CD is selected.
            // For example, with codes [1, 2, 3] and a cached 2, SelectedIndex becomes 1. If no row
            // matches, row 0 stays selected.
            if (_quatetoCache.SYUAN_MODE == (int)SYUAN_MODE.TANNIN)
            {
                //2016担任モード時、ナビ項目全クラス一覧ではなく、自クラスを表示する必要がある。
                for (int i = 0; i < _gakunenData.Count; i++)
                {
                    if (_gakunenData[i].GAKUNEN_CD == _quatetoCache.GAKUNEN_CD.Value)
                    {
                        this.lbGakunen.SelectedIndex = i;
                        break;
                    }
                }

                // The TANNIN Kyoka list comes from GetSetteiKyokaList with a CurrentSettingValues
                // that carries only SyuanMode. The context is disposed once the list is fetched,
                // and InitKyokaListBox then selects row 0.
                using (TeacherDataContext dbTchr = new TeacherDataContext())
                {
                    CurrentSettingValues csv = new CurrentSettingValues();
                    csv.SyuanMode = _quatetoCache.SYUAN_MODE;
                    _kyokaData = this.LeftNaviLogic.GetSetteiKyokaList(dbTchr, csv, false);
                    }
                InitKyokaListBox();
            }
            else
            {
                //2016、専科選択時のはじめの起動時の教科はデフォルトの「全クラス一覧」ではなく、育成会で登録済みの教科が好ましい。
                //そのため、専科モードに取得しているキャッシュ「cache.SENKA_KYOKA_LIST_CD」で、表示する教科項目を決める必要がある。
                _kyokaData = this.LeftNaviLogic.GetKyokaData();
                // InitKyokaListBox guarantees at least one row, so the loop below always reads
                // SENKA_KYOKA_LIST_CD[0]. That list therefore needs at least one entry in this
                // mode.
                InitKyokaListBox();

                for (int i = 0; i < _kyokaData.Count; i++)
                {
                    // Only the first code in SENKA_KYOKA_LIST_CD is matched. If none of the
                    // KYOKA_CD values equals it, row 0 set by InitKyokaListBox stays selected.
                    if (_kyokaData[i].KYOKA_CD == _quatetoCache.SENKA_KYOKA_LIST_CD[0]) //専科の担当教科が複数ある場合は先頭に設定、最初は教科設定。
                    {
                        this.lbKyoka.SelectedIndex = i;
                        break;
                    }
                }
            }

            // Cleared only after both lists are set, so from here on user selections in lbGakunen
            // and lbKyoka are passed on again.
            IsNotEvent = false;
        }

        /// <summary>
        /// 教科ウィザードのときの初期表示
        /// </summary>
        private void InitializeWizardNavi()
        {
        }

        // 授業コード変更のため再読み込みする
        public void ReloadLeftNavi()
        {
            // Uses the same mapping as InitializeNavi, then rebuilds only the Gakki and Tuki
            // lists. The Gakunen and Kyoka lists and the rest of LeftNaviInfo keep their current
            // state.
            GakkiSeiType = (_quatetoCache.GAKKISEI_CD.Value == 3) ?
                                    GAKKISEI_TYPE.GAKKI_SANGAKKI : (_quatetoCache.GAKKISEI_CD.Value == 2) ?
                                        GAKKISEI_TYPE.GAKKI_TUKI : GAKKISEI_TYPE.GAKKI_NIGAKKI;
            InitializeListBox();
        }

        #endregion

        #region ロード、イベント処理

        /// <summary>
        /// Loaded
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void onLoaded(object sender, RoutedEventArgs e)
        {
        }

        public void InitializeNaviByLoadSubContent()
        {
        }

        #endregion.

        #region UIイベント処理

        private void InitNavi()
        {
            // Called once during InitializeNavi, so HideTangenListBox always starts as true after
            // start().
            this.HideTangenListBox = true;
        }

        public void InitializeListBox()
        {
            //学年リストは独自の処理に変更になッています。担任・専科対応のため。
            InitGakkiListBox(); //学期初期化
            // InitGakkiListBox runs before InitTukiListBox, and both load fresh data on every
            // call.
            InitTukiListBox();  //月初期化
        }

        public void InitializeBoxOfKyoka()
        {
            //担任モードのときに、メインメニューでクラス操作（新規・編集）の後に再表示する為のイベントです。
            if (_quatetoCache.SYUAN_MODE == (int)SYUAN_MODE.TANNIN)
            {
                // Acts only in TANNIN mode; in any other mode the Kyoka list is left as it is. The
                // list is fetched through a new BaseLogic rather than the LeftNaviLogic field, and
                // IsNotEvent is not set here. When the reset to row 0 changes the selection, a
                // KYOKA_CHANGE can therefore reach UctlSubBody if IsEnableKyokaListBox is true.
                var logic = new BaseLogic();
                using (TeacherDataContext dbMstr = new TeacherDataContext())
                {
                        CurrentSettingValues csv = new CurrentSettingValues();
                        csv.SyuanMode = _quatetoCache.SYUAN_MODE;
                        _kyokaData = logic.GetSetteiKyokaList(dbMstr, csv, false);
                        InitKyokaListBox();
                }
            }
        }

        public void SelectGakkiNenkan()
        {
        }

        //2016、UCのリストボックスすべてをリフレッシュする
        public void RefreshListBox()
        {
            // Collapses the four grids without touching their data or selections. The _IsRefresh
            // flag covers only these synchronous lines.
            this._IsRefresh = true;
            this.KyokaUseType = KYOKA_USE_TYPE.NORMAL;
            this.grdGakunen.Visibility = Visibility.Collapsed;
            this.grdGakki.Visibility = Visibility.Collapsed;
            this.grdTuki.Visibility = Visibility.Collapsed;
            this.grdKyoka.Visibility = Visibility.Collapsed;
            this._IsRefresh = false;
        }

        public void InitGakunenListBox()
        {
            // ItemsSource is cleared before the paths and the new source are set, so the list box
            // rebinds to the list object even when it is the same one.
            this.lbGakunen.ItemsSource = null;
            this.lbGakunen.DisplayMemberPath = "GAKUNEN_NAME";
            this.lbGakunen.SelectedValuePath = "GAKUNEN_CD";
            
            // When the list is empty, a row with code -1 and ___NO_ASSIGN_TEXT is added to
            // _gakunenData itself. Row 0 always exists, so the SelectedIndex = 0 below is always
            // valid.
            if (0 >= this._gakunenData.Count)
            {   //万が一データが取れなかった場合は、「未設定」とする
                this._gakunenData.Add(new GakunenData { GAKUNEN_CD = -1, GAKUNEN_NAME = ___NO_ASSIGN_TEXT });
            }

            this.lbGakunen.ItemsSource = this._gakunenData;
            // Raises SelectionChanged whenever this changes the current selection.
            this.lbGakunen.SelectedIndex = 0;
        }

        public void InitTukiListBox()
        {
            this.lbTuki.ItemsSource = null;
            // Replaces _tukiData with a new list on every call, so a placeholder from an earlier
            // call does not carry over.
            this._tukiData = LeftNaviLogic.GetTukiDataList();
            this.lbTuki.DisplayMemberPath = "TUKI_NAME";
            this.lbTuki.SelectedValuePath = "TUKI_CD";

            if (0 >= this._tukiData.Count)
            {   //万が一データが取れなかった場合は、「未設定」とする
                this._tukiData.Add(new TukiData { TUKI_CD = -1, TUKI_NAME = ___NO_ASSIGN_TEXT });
            }

            this.lbTuki.ItemsSource = this._tukiData;

            int index = 0;
            {
                // The index from GetNowTukiIndex is used as it is and replaces the starting 0.
                index = this.LeftNaviLogic.GetNowTukiIndex();
                this.lbTuki.SelectedIndex = index;
            }
        }

        public void InitGakkiListBox()
        {
            this.lbGakki.ItemsSource = null;

            // The same list object is stored in the field and in both cache properties. The
            // placeholder appended below for GAKKI_NIGAKKI therefore also appears in
            // LeftNaviInfo.GakkiList and GakkiList.
            this._gakkiData = this.LeftNaviLogic.GetGakkiData(this.GakkiSeiType, true);

            this._quatetoCache.LeftNaviInfo.GakkiList = this._gakkiData;
            this._quatetoCache.GakkiList = this._gakkiData;
            
            this.lbGakki.DisplayMemberPath = "GAKKI_NAME";
            this.lbGakki.SelectedValuePath = "GAKKI_CD";

            // Unlike the other lists, this row is added for GAKKI_NIGAKKI whether or not data came
            // back. For other types an empty list gets no placeholder.
            if (this.GakkiSeiType == GAKKISEI_TYPE.GAKKI_NIGAKKI)
            { 
                this._gakkiData.Add(new GakkiData { GAKKI_CD = -1, GAKKI_NAME = ___NO_ASSIGN_TEXT });
            }

            this.lbGakki.ItemsSource = this._gakkiData;

            int index = 0;
            using (TeacherDataContext dbTchr = new TeacherDataContext())
            {
                // GetNowGakki receives the enum as an int, and its result becomes the selected
                // row.
                index = this.LeftNaviLogic.GetNowGakki(dbTchr, (int)this.GakkiSeiType);
            }

            this.lbGakki.SelectedIndex = index;
        }

        private void InitKyokaListBox()
        {
            // Follows the same pattern as InitGakunenListBox: clear, set paths, add a -1
            // placeholder when empty, bind, select row 0.
            this.lbKyoka.ItemsSource = null;
            this.lbKyoka.DisplayMemberPath = "KYOKA_NAME";
            this.lbKyoka.SelectedValuePath = "KYOKA_CD";

            if (0 >= this._kyokaData.Count)
            {   //万が一データが取れなかった場合は、「未設定」とする
                this._kyokaData.Add(new KyokaData { KYOKA_CD = -1, KYOKA_NAME = ___NO_ASSIGN_TEXT });
            }

            this.lbKyoka.ItemsSource = this._kyokaData;
            this.lbKyoka.SelectedIndex = 0;
        }

        /// <summary>
        /// 年間項目を持つか
        /// </summary>
        /// <param name="isNenkan">年間項目を持つか</param>
        public void HasNenkanGakkiListBox(bool isNenkan)
        {
            // Shows or hides the nenkan row without selecting it.
            HasNenkanGakkiListBox(isNenkan, false);
        }

        /// <summary>
        /// 年間項目を持つか
        /// </summary>
        /// <param name="isNenkan">年間項目を持つか</param>
        /// <param name="isSelectNenkan">年間項目をセレクトするか</param>
        public void HasNenkanGakkiListBox(bool isNenkan, bool isSelectNenkan)
        {
            // Works only after the item containers exist. Before that, ContainerFromIndex has
            // nothing to return, so the whole call is skipped.
            if (this.lbGakki.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                int selectedIndex = this.lbGakki.SelectedIndex;
                // The nenkan row is at index 3 for GAKKI_SANGAKKI and index 2 for GAKKI_TUKI. For
                // GAKKI_NIGAKKI the index stays at -1.
                int index = -1;

                if (this._gakkiData.Count > -1)
                {
                    // 学期制
                    if (this.GakkiSeiType == GAKKISEI_TYPE.GAKKI_SANGAKKI)
                    { // 3学期制年間
                        index = 3;
                    }
                    else if (this.GakkiSeiType == GAKKISEI_TYPE.GAKKI_TUKI)
                    {
                        index = 2;
                    }

                    ListBoxItem tempItem = (ListBoxItem)this.lbGakki.ItemContainerGenerator.ContainerFromIndex(index);
                    if (tempItem != null)
                    {
                        // The row is collapsed rather than removed, so the other rows keep their
                        // indexes and the cached GAKKI_INDEX stays aligned with _gakkiData.
                        tempItem.Visibility = isNenkan ? Visibility.Visible : Visibility.Collapsed;
                    }

                    // When the nenkan row is hidden while selected, the selection moves to the row
                    // from GetNowGakki. suspendMode is set around that move, so the handler
                    // updates the cache but does not pass GAKKI_CHANGE on.
                    if (!isNenkan && selectedIndex == index)
                    {
                        int indexGakki = 0;
                        using (TeacherDataContext dbTchr = new TeacherDataContext())
                        {
                            indexGakki = this.LeftNaviLogic.GetNowGakki(dbTchr, (int)this.GakkiSeiType);
                        }
                        suspendMode = true;
                        this.lbGakki.SelectedIndex = indexGakki;
                        suspendMode = false;
                    }
                    else
                    {
                        if (isNenkan)
                        {
                            // The nenkan row is selected only when it is shown and isSelectNenkan
                            // is true. This selection is not suspended, so it is passed on as
                            // GAKKI_CHANGE.
                            if (isSelectNenkan) this.lbGakki.SelectedIndex = index;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 学期データの更新
        /// </summary>
        public void UpdateGakkiData()
        {
            using (new TeacherDataContext())
            {
                this._IsUpdateData = true;
            }
        }

        private void _SetCacheCommonData()
        {
            using (QuatetoDataContext dbMstr = new QuatetoDataContext()) 
            { 
            }

            using (TeacherDataContext dbTchr = new TeacherDataContext())
            {
            }
        }

        private void _SetCacheDataByClass(int classCd)
        {
        }

        #endregion

        #region 左レフトナビイベント関連
        /// <summary>
        /// 左ナビで押したボタンの番号を渡すイベント
        /// </summary>
        public event LeftNaviCommonEventHander LeftNaviCommonButtonClick;

        private void uctlLeftNavi_CommonButtonClick(LEFTNAVI_EVENT_TYPE eventType, int value)
        {
            // Every event is dropped while RefreshListBox is running.
            if (_IsRefresh) return; //2016、初期化バグ対策のためのフラグ確認のif文です

            if (UctlSubBody != null)
            {
                // Validate runs before the sub body receives the event type and code. When the
                // call comes from a SelectionChanged handler, Validate has already run once there
                // and runs again here.
                UctlSubBody.Validate();
                UctlSubBody.uctlLeftNavi_CommonButtonClick(eventType,value);
            }
        }
        #endregion

        #region ListBoxイベント処理
        /// <summary>
        /// イベント処理（学年）
        /// </summary>
        private void lbGakunen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                
                // Putting the old index back below changes SelectedIndex, which raises
                // SelectionChanged again synchronously. This guard makes that nested call return
                // at once, and the finally block clears the flag on every exit, including early
                // returns.
                if (this._IsValidateBusy) return;
                this._IsValidateBusy = true;

                if (UctlSubBody != null)
                {
                    UctlSubBody.Validate();
                }

                // IsValidate is read after Validate() has run. When it is false the selection is
                // rejected: the Tag index is put back and nothing is written to the cache.
                if (!_quatetoCache.IsValidate)
                {
                    this.lbGakunen.SelectedIndex = (int)this.lbGakunen.Tag;
                }
                else
                {
                    this._IsGakunenBusy = true;

                    //未選択の場合はここで抜ける
                    if (this.lbGakunen.SelectedIndex < 0) return;
                    // Tag keeps the last accepted index; the reject branch above restores it.
                    this.lbGakunen.Tag = this.lbGakunen.SelectedIndex;
                    
                    // SelectedValue is GAKUNEN_CD through SelectedValuePath. The placeholder row
                    // yields -1.
                    int value = (int)lbGakunen.SelectedValue;
                    _quatetoCache.LeftNaviInfo.GAKUNEN_CD = value;
                    _quatetoCache.LeftNaviInfo.GAKUNEN_NAME = ((GakunenData)this.lbGakunen.SelectedItem).GAKUNEN_NAME.ToString();

                    this._IsGakunenBusy = false;
                    
                    // The cache is already updated at this point, so these two checks only stop
                    // the change from being passed on.
                    if (IsEnableGakunenListBox == false) return; // 学年リストボックスが使用可能か

                    if (IsNotEvent == true) return;

                    uctlLeftNavi_CommonButtonClick(LEFTNAVI_EVENT_TYPE.GAKUNEN_CHANGE, value);
                }
            }
            finally
            {
                this._IsValidateBusy = false;
            }
        }

        /// <summary>
        /// イベント処理（月）
        /// </summary>
        private void lbTuki_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this._IsValidateBusy) return;
                this._IsValidateBusy = true;

                if (UctlSubBody != null)
                {
                    UctlSubBody.Validate();
                }

                if (!_quatetoCache.IsValidate)
                {
                    // Same pattern as the Gakunen handler, except that there is no IsEnable or
                    // IsNotEvent check. Every accepted Tuki change is passed on as TUKI_CHANGE.
                    this.lbTuki.SelectedIndex = (int)this.lbTuki.Tag;
                }
                else
                {
                    this._IsTukiBusy = true;

                    //未選択の場合はここで抜ける
                    if (this.lbTuki.SelectedIndex < 0) return;
                    this.lbTuki.Tag = this.lbTuki.SelectedIndex;
                    
                    int value = (int)lbTuki.SelectedValue;
                    _quatetoCache.LeftNaviInfo.TUKI_CD = value;
                    _quatetoCache.LeftNaviInfo.TUKI_NAME = ((TukiData)this.lbTuki.SelectedItem).TUKI_NAME.ToString();
                    
                    this._IsTukiBusy = false;

                    uctlLeftNavi_CommonButtonClick(LEFTNAVI_EVENT_TYPE.TUKI_CHANGE, value);
                }
            }
            finally
            {
                this._IsValidateBusy = false;
            }
        }

        /// <summary>
        /// イベント処理（学期２学期・学期３学期）
        /// </summary>
        private void lbGakki_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this._IsValidateBusy) return;
                this._IsValidateBusy = true;

                if (UctlSubBody != null)
                {
                    UctlSubBody.Validate();
                }

                if (!_quatetoCache.IsValidate)
                {
                    this.lbGakki.SelectedIndex = (int)this.lbGakki.Tag;
                }
                else
                {
                    this._IsGakkiBusy = true;

                    //未選択の場合はここで抜ける
                    if (this.lbGakki.SelectedIndex < 0) return;
                    this.lbGakki.Tag = this.lbGakki.SelectedIndex;
                    
                    int value = (int)lbGakki.SelectedValue;
                    // GAKKI_INDEX is the row position. It stays meaningful because the nenkan row
                    // is only collapsed, never removed.
                    _quatetoCache.LeftNaviInfo.GAKKI_INDEX = this.lbGakki.SelectedIndex;
                    _quatetoCache.LeftNaviInfo.GAKKI_CD = value;
                    _quatetoCache.LeftNaviInfo.GAKKI_NAME = ((GakkiData)this.lbGakki.SelectedItem).GAKKI_NAME.ToString();

                    // suspendMode is set by HasNenkanGakkiListBox and by code outside this class
                    // when it moves the selection. In that case only the cache is updated.
                    if (!this._IsClassBusy && !suspendMode)
                    {
                        uctlLeftNavi_CommonButtonClick(LEFTNAVI_EVENT_TYPE.GAKKI_CHANGE, value);
                    }
                    this._IsGakkiBusy = false;
                }
            }
            finally
            {
                this._IsValidateBusy = false;
            }
        }

        /// <summary>
        /// イベント処理（教科）
        /// </summary>
        private void lbKyoka_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this._IsValidateBusy) return;
                this._IsValidateBusy = true;

                if (UctlSubBody != null)
                {
                    UctlSubBody.Validate();
                }

                if (!_quatetoCache.IsValidate)
                {
                    this.lbKyoka.SelectedIndex = (int)this.lbKyoka.Tag;
                }
                else
                {
                    this._IsGakkiBusy = true;

                    //未選択の場合はここで抜ける
                    if (this.lbKyoka.SelectedIndex < 0) return;
                    this.lbKyoka.Tag = this.lbKyoka.SelectedIndex;
                    
                    int value = (int)lbKyoka.SelectedValue;
                    // Besides the code and name, the row position is stored, in the same way as
                    // for lbGakki.
                    _quatetoCache.LeftNaviInfo.KYOKA_INDEX = this.lbKyoka.SelectedIndex;
                    _quatetoCache.LeftNaviInfo.KYOKA_CD = value;
                    _quatetoCache.LeftNaviInfo.KYOKA_NAME = ((KyokaData)this.lbKyoka.SelectedItem).KYOKA_NAME.ToString();

                    if (!this._IsClassBusy && !suspendMode)
                    {
                        // Reached only when neither _IsClassBusy nor suspendMode is set. Both of
                        // these checks also return before the end of the block.
                        if (IsEnableKyokaListBox == false) return; // 教科リストボックスが使用可能か

                        if (IsNotEvent == true) return;

                        uctlLeftNavi_CommonButtonClick(LEFTNAVI_EVENT_TYPE.KYOKA_CHANGE, value);
                    }
                    this._IsKyokaBusy = false;
                }
            }
            finally
            {
                this._IsValidateBusy = false;
            }
        }
        #endregion

        #region イベント処理

        /// <summary>
        /// メニュー名をトップナビに渡すイベント
        /// </summary>
        public UpdateEventHander UpdateTopNaviTitleDo;

        /// <summary>
        /// サブメニュー切替イベント
        /// </summary>
        public ChangeTopMenuEventHander ChangeMenuDo;

        /// <summary>
        /// 教科の設定画面を開く
        /// </summary>
        public UpdateEventHander DispKyokaSetteiMenu;

        /// <summary>
        /// UpdateTopNaviTitleDoイベントのディスパッチメソッド
        /// </summary>
        public void UpdateTopNaviTitle()
        {
            // Each of the three dispatch methods calls its delegate only when something is
            // assigned, and otherwise does nothing.
            if (this.UpdateTopNaviTitleDo != null)
            {
                this.UpdateTopNaviTitleDo();
            }
        }

        /// <summary>
        /// ChangeMenuDoイベントのディスパッチメソッド
        /// </summary>
        public void ChangeMenu(string submenu)
        {
            if (this.ChangeMenuDo != null)
            {
                this.ChangeMenuDo(submenu);
            }
        }
   
        /// <summary>
        /// DispKyokaSetteiMenuイベントのディスパッチメソッド
        /// </summary>
        public void SetDispKyokaSetteiMenu()
        {
            if (this.DispKyokaSetteiMenu != null)
            {
                this.DispKyokaSetteiMenu();
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 学年リストの表示状態を確認する
        /// </summary>
        public void ResetGakunenOfCurrentClass()
        {
            try
            {
                switch (this.grdGakunen.Visibility)
                {
                    case Visibility.Visible:
                        break;
                    case Visibility.Collapsed:
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// 文字サイズ切り替え時に発生するイベント
        /// </summary>
        public virtual event IsFontSizeLargeEventHandler ClickFontSizeLargeButton;

        /// <summary>
        /// 文字サイズ切り替え処理(ナビバーの文字を大きく表示する　標準・大)
        /// </summary>
        /// <param name="isLarge">true：フォントをラージサイズ、false：フォントを標準サイズ</param>
        public void SwitchNormaOrLargeFontSize(bool isLarge)
        {
            // isLarge true gives 18 and false gives 14. Only lbGakunen and lbGakki are resized.
            double fontSize = isLarge ? 18 : 14;
            try
            {
                lbGakunen.FontSize = fontSize;
                lbGakki.FontSize = fontSize;
                // When nothing subscribes, invoking the event throws NullReferenceException. The
                // catch below swallows it, and IsInitLargeFontChange is then left unchanged.
                this.ClickFontSizeLargeButton(isLarge);

                // 初期ロード時のフォントサイズチェンジを阻止する
                _quatetoCache.AppRecodeData.IsInitLargeFontChange = false;
            }
            catch
            {
                ;
            }
        }
        #endregion
    }
}
