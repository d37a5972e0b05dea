/*
 * Drives the top navigation bar: a main-menu list box and a sub-menu list box whose entries are
 * built in code and filtered by the selected main menu code. Every selection change first raises
 * OnValidateUpdate and then reads _quatetoCache.IsValidate. When validation fails, the radio
 * buttons are switched back to the item remembered in the list box Tag. When it passes, the chosen
 * sub menu is resolved to a pair of control names and sent through OnChangeShowControl. The two
 * Tag properties, _isValidateBusy and _isSuspend are shared by the two selection handlers and
 * ChangeMainMenuAndSubMenu to coordinate nested selection changes, and logout waits on the teacher
 * database connection before raising OnLogoutButtonClick.
 */
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Utils;
using jalteVo.Win.Misc;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace jalteVo.Win.Controls.Main.Navi
{
    /// <summary>
    /// TopNavi.xaml の相互作用ロジック
    /// </summary>
    public partial class TopNavi : BaseWpf
    {
        #region private定義
        /// <summary>
        /// ローロードモード
        /// </summary>
        private bool _initLodoMode;
        /// <summary>
        /// 選択している下位メニューコード
        /// </summary>
        private int _selSubMenu;
        /// <summary>
        /// メインメニューリスト
        /// </summary>
        private List<MainMenu> _mainMenuList;
        /// <summary>
        /// 下位メニューリスト
        /// </summary>
        private List<SubMenu> _subMenuList;
        /// <summary>
        /// 作成中断フラグ
        /// </summary>
        private bool _isSuspend;
        /// <summary>
        /// 検査中フラグ
        /// </summary>
        private bool _isValidateBusy;
        /// <summary>
        /// 検査しないページ
        /// </summary>
        private int[] escapePage = { 305 };
        #endregion private定義

        #region 独自イベント
        /// <summary>
        /// ログアウトボタンのクリックイベント
        /// </summary>
        public event ButtonLogoutClickEventHandler OnLogoutButtonClick;
        /// <summary>
        /// 検証要求のイベント
        /// </summary>
        public event ValidateUpdateEventHander OnValidateUpdate;
        /// <summary>
        /// 表示画面変更のイベント
        /// </summary>
        public event ChangeShowControlEventHander OnChangeShowControl;
        #endregion 独自イベント

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TopNavi()
        {
            InitializeComponent();
            // The menu lists are built in the Loaded handler, so methods that read _mainMenuList
            // or _subMenuList need the control to have loaded first.
            this.Loaded += TopNavi_Loaded;
        }
        #endregion コンストラクタ

        #region 初期化
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TopNavi_Loaded(object sender, EventArgs e)
        {
            // Only one main menu exists, with code 1, and every sub menu's second constructor
            // argument points to that code.
            _mainMenuList = new List<MainMenu>();
            _mainMenuList.Add(new MainMenu(1, "TOP", "#FF00A9FF"));
            InitSubMenuLists();
            this.lbMainMenu.ItemsSource = _mainMenuList;
            // Selecting index 0 raises MainMenu_SelectionChanged, which fills the sub menu list.
            // _initLodoMode is still false at that point, so the resulting sub menu selection does
            // not raise OnChangeShowControl.
            this.lbMainMenu.SelectedIndex = 0;
            // From here on, accepted sub menu selections are forwarded to OnChangeShowControl.
            _initLodoMode = true;
        }
        /// <summary>
        /// 下位メニューリスト初期化
        /// </summary>
        void InitSubMenuLists()
        {
            // Sub menu codes are the main code followed by a two-digit index, here 101 to 110
            // under main menu 1. MainMenu_SelectionChanged relies on this when it builds the first
            // code by appending "01". The list is rebuilt on every main menu change.
            _subMenuList = new List<SubMenu>();
            //ここから週案はじめる
            _subMenuList.Add(new SubMenu(101, 1, "ホーム", "MainRightNaviTopBase", "TopHome"));
            _subMenuList.Add(new SubMenu(102, 1, "週　案", "MainRightNaviSyuanBase", "Syuan"));
            _subMenuList.Add(new SubMenu(103, 1, "月　案", "MainRightNaviGetuanBase", "SyuanGetuan"));
            _subMenuList.Add(new SubMenu(104, 1, "行事予定表", "MainRightNaviYoteiBase", "SyuanGyojiYotei"));
            _subMenuList.Add(new SubMenu(105, 1, "時間割の設定", "MainRightNaviSyuanBase", "SyuanJikanwari"));
            _subMenuList.Add(new SubMenu(106, 1, "科目の設定", "MainRightNaviSetteiBase", "SetteiSyuanKyoka"));
            _subMenuList.Add(new SubMenu(107, 1, "単元設定", "MainRightNaviSetteiBase", "SetteiTangen"));
            _subMenuList.Add(new SubMenu(108, 1, "標準時数の設定", "MainRightNaviSetteiBase", "SetteiJisuu"));
            _subMenuList.Add(new SubMenu(109, 1, "集計", "MainRightNaviSyuanBase", "SyuanSyukei"));
            // The label embeds a line break so it displays on two lines.
            _subMenuList.Add(new SubMenu(110, 1, "　児童用" + Environment.NewLine + "時間割印刷", "MainRightNaviSyuanBase", "SyuanPrintOfJikanwari"));



        }
        #endregion 初期化

        #region ラベル設定
        /// <summary>
        /// 教師名ラベルに設定
        /// </summary>
        /// <param name="teacherName">先生名</param>
        public void SetTeacherName(string teacherName)
        {
            // Names longer than 24 characters are cut before the suffix is appended.
            teacherName = NormalizeLength(teacherName, 24); //先生名の文字列の縮尺
            this.lblSenseiName.Text = teacherName + " 先生";
        }
        /// <summary>
        /// 文字列の縮尺
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        private string NormalizeLength(string value, int maxLength)
        {
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
            int byteCount = sjisEnc.GetByteCount(value);
            // Truncation counts characters: a 30-character name returns its first 24 characters,
            // and a name of 24 or fewer comes back unchanged.
            if (value.Length > maxLength)
                return value.Substring(0, maxLength);
            return value;
        }
        #endregion ラベル設定

        #region メインメニュー選択時処理
        /// <summary>
        /// メインメニュー選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MainMenu_SelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            // The flag is set while radio buttons are being reverted, and returning here keeps
            // selection changes raised by that revert from starting another validation.
            if (_isValidateBusy) return;

            // Subscribers update and validate first, and the outcome is read from
            // _quatetoCache.IsValidate right after.
            if (OnValidateUpdate != null) OnValidateUpdate();

            //サブメニュー初期化
            InitSubMenuLists();

            // On failure the selection is undone only visually: the new item's radio button is
            // unchecked and the one at the index kept in Tag is rechecked, while Tag itself stays
            // unchanged.
            if (!_quatetoCache.IsValidate)
            {
                _isValidateBusy = true; //自動検査割込禁止
                ListBoxItem mainMenuItem = lbMainMenu.ItemContainerGenerator.ContainerFromIndex(lbMainMenu.SelectedIndex) as ListBoxItem;
                if (mainMenuItem != null)
                {
                    RadioButton radioButton = mainMenuItem.Template.FindName("radio", mainMenuItem) as RadioButton;
                    if (radioButton != null) radioButton.IsChecked = false;
                }
                mainMenuItem = null;
                if ((int)lbMainMenu.Tag > -1)
                {
                    int preIndex = (int)lbMainMenu.Tag;
                    mainMenuItem = lbMainMenu.ItemContainerGenerator.ContainerFromIndex(preIndex) as ListBoxItem;
                    if (mainMenuItem != null)
                    {
                        RadioButton radioButton = mainMenuItem.Template.FindName("radio", mainMenuItem) as RadioButton;
                        if (radioButton != null) radioButton.IsChecked = true;
                    }
                }
                _isValidateBusy = false; //割込許可
                return;
            }
            else
            {
                //サブメニュー格納
                InitSubMenu(_subMenuList, (int)lbMainMenu.SelectedValue);
                // Example: main code 1 gives "1" + "01" = 101, the Home sub menu.
                _selSubMenu = int.Parse(lbMainMenu.SelectedValue.ToString() + "01");
                // During ChangeMainMenuAndSubMenu _isSuspend is set, so the caller's own sub menu
                // index is not overwritten by 0.
                if (!_isSuspend)
                    lbSubMenu.SelectedIndex = 0;
            }
            // Tag holds the last main index that passed validation and is read back when a later
            // change fails. The sub menu selection above is set before this line, so the sub menu
            // handler still sees a mismatch with Tag and skips a second validation request.
            lbMainMenu.Tag = lbMainMenu.SelectedIndex;
        }
        #endregion メインメニュー選択時処理

        #region サブメニュー選択時処理
        /// <summary>
        /// サブメニュー選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lbSubMenu_SelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            if (_isValidateBusy) return;

            //作成中
            if (_quatetoCache.IsBusy)
            {
                // While _quatetoCache.IsBusy is set, the change is refused by restoring the index
                // stored in Tag, which is the last accepted sub menu.
                lbSubMenu.SelectedIndex = (int)lbSubMenu.Tag;
                return;
            }

            //Tag初期化
            if (lbMainMenu.Tag == null) lbMainMenu.Tag = 0;
            //メイン検査検査
            if (OnValidateUpdate != null && lbMainMenu.SelectedIndex == (int)lbMainMenu.Tag)
            {
                OnValidateUpdate(); //teacherdbとquateto_cache
            }

            // This is the same visual revert as in the main menu handler, with lbSubMenu.Tag as
            // the previous index.
            if (!_quatetoCache.IsValidate)
            {
                _isValidateBusy = true; //自動検査割込禁止
                ListBoxItem subMenuItem = lbSubMenu.ItemContainerGenerator.ContainerFromIndex(lbSubMenu.SelectedIndex) as ListBoxItem;
                if (subMenuItem != null)
                {
                    RadioButton radioButton = subMenuItem.Template.FindName("radio", subMenuItem) as RadioButton;
                    if (radioButton != null) radioButton.IsChecked = false;
                }
                subMenuItem = null;

                if ((int)lbSubMenu.Tag > -1)
                {
                    int preIndex = (int)lbSubMenu.Tag;
                    subMenuItem = lbSubMenu.ItemContainerGenerator.ContainerFromIndex(preIndex) as ListBoxItem;
                    if (subMenuItem != null)
                    {
                        RadioButton radioButton = subMenuItem.Template.FindName("radio", subMenuItem) as RadioButton;
                        if (radioButton != null) radioButton.IsChecked = true;
                    }
                }
                _isValidateBusy = false; //割込許可
            }
            else
            {
                if (lbSubMenu.SelectedValue != null)
                {
                    _selSubMenu = int.Parse(lbSubMenu.SelectedValue.ToString());
                    if (OnChangeShowControl != null && _initLodoMode)
                    {
                        string[] _senById;
                        // A code that is not positive falls back to the Home page pair.
                        if (_selSubMenu > 0)
                        {
                            // The result is { base control, main control }; for example, 104 gives
                            // MainRightNaviYoteiBase and SyuanGyojiYotei.
                            _senById = _getControlName(_subMenuList, _selSubMenu);
                        }
                        else
                        {
                            _senById = new string[2] { "MainRightNaviTopBase", "TopHome" };
                        }

                        // Except for codes listed in escapePage, a bookmark saved for this page
                        // code replaces the main control name sent on, while the base control
                        // stays.
                        if (!escapePage.Contains(_selSubMenu))
                        {
                            var bookmarks = _quatetoCache.AppRecodeData.MyBookmarkPage;
                            var bookmark = bookmarks.Where(q => q.PageCode == _selSubMenu).FirstOrDefault();
                            if (bookmark != null)
                            {
                                _senById[1] = bookmark.PageName;
                            }
                        }

                        OnChangeShowControl(_selSubMenu, _senById);
                    }
                    // Tag is updated even when there is no OnChangeShowControl subscriber or
                    // loading has not finished, so later reverts return to this index.
                    lbSubMenu.Tag = lbSubMenu.SelectedIndex;
                }
            }
        }
        #endregion サブメニュー選択時処理

        #region ボタンイベント
        /// <summary>
        /// ログアウトボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogoutButton_Click(object sender, RoutedEventArgs e)
        {
            // Logout proceeds only if validation passes after subscribers have been asked to
            // update.
            if (OnValidateUpdate != null) OnValidateUpdate();
            if (_quatetoCache.IsValidate)
            {
                if (OnLogoutButtonClick != null)
                {
                    int retryCount = 0;
                    int sleepTime = 0;
                    // Each pass opens a TeacherDataContext and closes its connection. The loop
                    // exits through break unless a SqlCeException with that native error occurs
                    // and one of the Util helpers returns true. Other exception types propagate to
                    // the caller.
                    while (true)    //接続できるまでリトライし続ける
                    {
                        try
                        {
                            using (TeacherDataContext dc = new TeacherDataContext())
                            {
                                dc.Connection.Close();
                            }
                        }
                        catch (SqlCeException ex)
                        {
                            if (ex.NativeError == 25035)
                            {
                                //ログインユーザーからの参照（共有ロック）されていたら１秒スリープ後、リトライ
                                if (Util.ShareLockAndThreadSleep(ref retryCount, ref sleepTime)) continue;
                                //３分以内に接続できなかったら、リトライ
                                if (Util.RetryMessage()) continue;
                            }
                        }
                        break;
                    }
                    // This event is raised after the loop whether or not the connection attempt
                    // succeeded.
                    OnLogoutButtonClick();

                }
            }
        }
        #endregion ボタンイベント

        #region 下位メニューの色制御
        /// <summary>
        /// 科目設定の下位メニュー
        /// </summary>
        public void SetDispKyokaSetteiMenu()
        {
            // The index is taken from the full _subMenuList and applied to lbSubMenu containers.
            // The two orders agree because every entry belongs to main menu 1 and is listed in
            // code order, which puts this item at index 5.
            var kyoka = _subMenuList
            .Select((item, i) => new { LABEL_NAME = item.LABEL_NAME, i = i })
            .Where(q => q.LABEL_NAME == "科目の設定")
            .FirstOrDefault();
            if (kyoka != null)
            {
                ListBoxItem subMenuItem = lbSubMenu.ItemContainerGenerator.ContainerFromIndex(kyoka.i) as ListBoxItem;
                // The container is null when lbSubMenu has not generated it yet, and then
                // visibility is left as it is.
                if (subMenuItem == null) return;
                // The item is shown only when SYUAN_MODE is 1, and any other value collapses it.
                if (_quatetoCache.SYUAN_MODE == 1)
                {
                    subMenuItem.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    subMenuItem.Visibility = System.Windows.Visibility.Collapsed;
                }
            }


        }
        #endregion 下位メニューの色制御

        #region private メソッド
        /// <summary>
        /// 下位メニューを格納
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="sel"></param>
        private void InitSubMenu(List<SubMenu> ds, int sel)
        {
            // The filtered query is assigned without ToList, so the list box enumerates it against
            // the list instance passed in.
            var rtnDs = ds.Where(x => x.MAIN_MENU_CD == sel).OrderBy(x => x.SUB_MENU_CD);
            this.lbSubMenu.ItemsSource = rtnDs;

            // The item's visibility is applied again each time the list is refilled.
            SetDispKyokaSetteiMenu(); //科目の設定                      
        }

        /// <summary>
        /// サブメニュー用のコードから表示コントロールのネームを検索
        /// </summary>
        /// <param name="ds">リスト</param>
        /// <param name="code">サブメニューのコード</param>
        /// <returns></returns>
        private string[] _getControlName(List<SubMenu> ds, int code)
        {
            string mainCtrl = string.Empty;
            string baseCtrl = string.Empty;
            // If several entries share the code, the last one wins. If none match, both names are
            // empty strings.
            var result = ds.Where(x => x.SUB_MENU_CD == code);
            foreach (var item in result)
            {
                baseCtrl = item.BASE_CTRL.ToString();
                mainCtrl = item.MAIN_CTRL.ToString();
            }
            return new string[2]{
                                baseCtrl,
                                mainCtrl};
        }

        #endregion private メソッド

        #region ChangeMainMenuAndSubMenu
        /// <summary>
        /// サブメニューへ移動
        /// </summary>
        /// <param name="subMenu"></param>
        public void ChangeMainMenuAndSubMenu(string subMenu)
        {
            // The lookup is by main control name. For example, "SyuanGyojiYotei" finds code 104
            // under main menu 1, giving main index 0 and sub index 3. An unknown name changes
            // nothing.
            SubMenu subMenuQuery = _subMenuList.FirstOrDefault(q => q.MAIN_CTRL == subMenu);
            if (subMenuQuery != null)
            {
                int mainMenuIndex = -1;
                int subMenuIndex = -1;

                //親メニュー
                for (int i = 0; i < _mainMenuList.Count; i++)
                {
                    if (_mainMenuList[i].MAIN_MENU_CD == subMenuQuery.MAIN_MENU_CD)
                    {
                        mainMenuIndex = i;
                        break;
                    }
                }
                //子メニュー
                var li = _subMenuList.Where(q => q.MAIN_MENU_CD == subMenuQuery.MAIN_MENU_CD).ToList();
                for (int i2 = 0; i2 < li.Count; i2++)
                {
                    if (li[i2].SUB_MENU_CD == subMenuQuery.SUB_MENU_CD)
                    {
                        subMenuIndex = i2;
                    }
                }
                if (mainMenuIndex > -1 && subMenuIndex > -1)
                {
                    // _isSuspend keeps the main menu handler from selecting sub index 0 while the
                    // main index changes, so the sub index set next is the one that takes effect.
                    _isSuspend = true;
                    lbMainMenu.SelectedIndex = mainMenuIndex;
                    lbSubMenu.SelectedIndex = subMenuIndex;
                    _isSuspend = false;
                }
            }
        }
        #endregion
    }
}
