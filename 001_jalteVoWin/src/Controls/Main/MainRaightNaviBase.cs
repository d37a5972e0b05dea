/*
 * Builds a screen from a body control (a SubBase subclass found by class name through reflection)
 * in a fill panel and a WPF right navi hosted in an ElementHost docked at the right.
 * HostRightNaviAndContent hosts the navi, creates the body through SwitchToContentBodyPage and
 * then subscribes the navi's validate, common-button and settings-page events. It reads
 * _uctlLeftNavi, so that field must be set before the call. After that, the public forwarding
 * methods and the navi handlers pass work on to _uctlSubBody. IsBusyRightNavi drops a button event
 * that arrives while another is still being handled. A settings-page request builds a new page
 * object and hands it to InterruptShowControl's subscribers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using jalteVo.Data.Enums;
using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Misc;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 右ナビゲーションと本体画面（SubBase）を持つ表示単位の基本クラスです。
    /// Controls[0] が本体画面を載せたパネル、pnlMainRight が右ナビを載せたパネルです。
    /// </summary>
    public class MainRaightNaviBase : Base
    {
        #region フィールド
        /// <summary>本体画面を載せるパネル</summary>
        protected Panel pnlMainContent;
        /// <summary>右ナビを載せるパネル</summary>
        protected Panel pnlMainRight;
        /// <summary>左ナビ</summary>
        protected LeftNavi _uctlLeftNavi;
        /// <summary>本体画面</summary>
        protected SubBase _uctlSubBody;
        #endregion

        #region イベント
        /// <summary>他画面の割り込み表示要求</summary>
        public event InterruptShowControlEventHandler InterruptShowControl;
        /// <summary>割り込み表示からの戻り要求</summary>
        public event InterruptShowControlReturnEventHandler InterruptShowControlReturn;
        #endregion

        #region プロパティ
        /// <summary>
        /// 本体画面
        /// </summary>
        public SubBase UctlSubBody
        {
            // Null until SwitchToContentBodyPage has run; after that it refers to the body created
            // most recently.
            get { return this._uctlSubBody; }
        }

        /// <summary>
        /// 右ナビのイベント処理中かどうか
        /// </summary>
        protected bool IsBusyRightNavi { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainRaightNaviBase()
        {
            this.pnlMainContent = new Panel();
            this.pnlMainRight = new Panel();
            this.SuspendLayout();
            this.pnlMainContent.Dock = DockStyle.Fill;
            this.pnlMainContent.Name = "pnlMainContent";
            this.pnlMainRight.Dock = DockStyle.Right;
            this.pnlMainRight.Name = "pnlMainRight";
            this.pnlMainRight.Width = 160;
            // The order of the adds matters. WinForms docks from the last control in the
            // collection backwards, so pnlMainRight takes its 160-pixel right strip first and
            // pnlMainContent fills the rest. Reversing the adds would let the fill panel extend
            // under the navi.
            this.Controls.Add(this.pnlMainContent);
            this.Controls.Add(this.pnlMainRight);
            this.ResumeLayout(false);
        }
        #endregion

        #region 本体画面の読み込み
        /// <summary>
        /// 名前で指定された本体画面を左右のナビと共に生成して表示します。
        /// </summary>
        /// <param name="uctlContent">本体画面のクラス名</param>
        /// <param name="leftNavi">左ナビ</param>
        /// <param name="rightNavi">右ナビ</param>
        protected void SwitchToContentBodyPage<TLeft, TRight>(string uctlContent, TLeft leftNavi, TRight rightNavi)
            where TLeft : LeftNavi
            where TRight : RightNaviBase
        {
            // Only the simple class name is compared, not the namespace, across every type in
            // SubBase's assembly. If two SubBase classes share a name, FirstOrDefault takes
            // whichever GetTypes lists first. For example, "SyuanDetail" matches a class
            // SyuanDetail in any namespace of that assembly.
            Type type = typeof(SubBase).Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == uctlContent && typeof(SubBase).IsAssignableFrom(t));
            if (type == null)
            {
                // An unmatched name fails here, before any control is created or added.
                throw new ArgumentException("画面が見つかりません：" + uctlContent);
            }

            // Activator picks a constructor from the runtime types of the two arguments, so the
            // body class needs a public constructor taking a left navi and this kind of right
            // navi. Without one, this line throws instead of returning a body.
            this._uctlSubBody = (SubBase)Activator.CreateInstance(type, leftNavi, rightNavi);
            this._uctlSubBody.Dock = DockStyle.Fill;
            this.pnlMainContent.Controls.Add(this._uctlSubBody);

            // 左ナビのイベントを本体画面へ送る
            leftNavi.UctlSubBody = this._uctlSubBody;
        }

        /// <summary>
        /// 右ナビを ElementHost に載せて本体画面を読み込み、右ナビ共通のイベントをつなぎます。
        /// </summary>
        /// <param name="uctlContent">本体画面のクラス名</param>
        /// <param name="rightNavi">右ナビ</param>
        protected void HostRightNaviAndContent<TRight>(string uctlContent, TRight rightNavi)
            where TRight : RightNaviBase
        {
            // Layout stays suspended while both the host and the body are added, so the panels are
            // laid out once at ResumeLayout.
            this.SuspendLayout();

            //WPFをホストするElementHostの作成と配置
            ElementHost nvHost = new ElementHost();
            nvHost.Dock = DockStyle.Fill;
            nvHost.Child = rightNavi;
            this.pnlMainRight.Controls.Add(nvHost);

            // This passes the _uctlLeftNavi field. If it is still null, setting
            // leftNavi.UctlSubBody inside SwitchToContentBodyPage throws NullReferenceException.
            this.SwitchToContentBodyPage(uctlContent, this._uctlLeftNavi, rightNavi);

            this.ResumeLayout();

            // These handlers are attached only after the body exists, because each of them
            // forwards to _uctlSubBody.
            rightNavi.OnValidateUpdate += this.uctlRightNavi_ValidateUpdate;
            rightNavi.RightNaviCommonButtonClick += this.uctlRightNavi_CommonButtonClick;
            rightNavi.SetteiPageButtonClick += this.uctlRightNavi_SetteiPageButtonClick;
        }
        #endregion

        #region 本体画面への振り分け
        /// <summary>
        /// 左ナビの初期化
        /// </summary>
        public virtual void InitialaizeLeftNavi()
        {
            // This and the other forwarders dereference _uctlSubBody, so calling them before a
            // body has been loaded throws NullReferenceException.
            this._uctlSubBody.InitializeLeftNavi();
        }

        /// <summary>
        /// 「もどる」ボタンの表示
        /// </summary>
        public virtual void DispalyReturnButton()
        {
        }

        /// <summary>
        /// 割り込み表示時の右ナビの設定
        /// </summary>
        public void InterruptModeNaviSetting()
        {
            this._uctlSubBody.InterruptModeNaviSetting();
        }

        /// <summary>
        /// 割り込み表示から戻った時の初期化
        /// </summary>
        public void InitialaizeReturnControl()
        {
            this._uctlSubBody.InitialaizeReturnControl();
        }

        /// <summary>
        /// 表示後のコントロール制御
        /// </summary>
        public void AfterControllFilter()
        {
            this._uctlSubBody.AfterSubControllFilter();
        }

        /// <summary>
        /// 本体画面の入力内容を検証します。
        /// </summary>
        public void SubBodyValidate()
        {
            this._uctlSubBody.Validate();
        }

        /// <summary>
        /// 本体画面が開いているサブウィンドウを閉じます。
        /// </summary>
        public void SubBodyCloseWindow()
        {
            // Only bodies derived from SubHasGridBase have a window to close; for any other body
            // this does nothing.
            SubHasGridBase gridBody = this._uctlSubBody as SubHasGridBase;
            if (gridBody != null)
            {
                gridBody.CloseSyuanSidokeikakuWindow();
            }
        }
        #endregion

        #region 右ナビのイベント
        /// <summary>
        /// 右ナビからの検証要求
        /// </summary>
        protected void uctlRightNavi_ValidateUpdate()
        {
            this.SubBodyValidate();
        }

        /// <summary>
        /// 右ナビ共通ボタンのイベント
        /// </summary>
        protected void uctlRightNavi_CommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE eventType, int value)
        {
            // The common and private handlers share this flag. A click that arrives while either
            // one is running is dropped, not queued.
            if (this.IsBusyRightNavi)
            {
                return;
            }

            this.IsBusyRightNavi = true;
            try
            {
                // STAFF_START never reaches the body; it only raises InterruptShowControlReturn,
                // and only if something has subscribed to it.
                if (eventType == RIGHTNAVI_COMMON_EVENT_TYPE.STAFF_START)
                {
                    // 「もどる」：割り込み表示元へ戻る
                    if (this.InterruptShowControlReturn != null)
                    {
                        this.InterruptShowControlReturn();
                    }
                }
                else
                {
                    this._uctlSubBody.uctlRightNavi_DispatchEventRouter(eventType, value);
                }
            }
            finally
            {
                // The flag is reset even when the body throws, so one failure does not block every
                // later click.
                this.IsBusyRightNavi = false;
            }
        }

        /// <summary>
        /// 右NAVIイベント転送処理
        /// </summary>
        protected void uctlRightNavi_PrivateButtonClick<T>(T eventType, int value)
        {
            // Same guard as the common-button handler. The type parameter lets any navi's own
            // event enum pass through unchanged, together with value.
            if (!this.IsBusyRightNavi)
            {
                this.IsBusyRightNavi = true;
                try
                {
                    //右Naviのボタンが押下された時のイベントを本体画面へ送る
                    this._uctlSubBody.uctlRightNavi_DispatchEventRouter(eventType, value);
                }
                finally
                {
                    this.IsBusyRightNavi = false;
                }
            }
        }

        /// <summary>
        /// 右ナビからの設定画面表示要求。設定画面を割り込み表示します。
        /// </summary>
        protected void uctlRightNavi_SetteiPageButtonClick(SETTEI_PAGE_CD pageCd, int value)
        {
            MainRaightNaviBase page = null;
            // SYUAN and COMMON_GAKKO_JOHO both open "SetteiSyuan". A pageCd that is not listed
            // leaves page null, and nothing is raised.
            switch (pageCd)
            {
                case SETTEI_PAGE_CD.SYUAN:
                case SETTEI_PAGE_CD.COMMON_GAKKO_JOHO:
                    page = new MainRightNaviSetteiBase("SetteiSyuan", this._uctlLeftNavi);
                    break;
                case SETTEI_PAGE_CD.SYUAN_KYOKA:
                    page = new MainRightNaviSetteiBase("SetteiSyuanKyoka", this._uctlLeftNavi);
                    break;
                case SETTEI_PAGE_CD.TANGEN:
                    page = new MainRightNaviSetteiBase("SetteiTangen", this._uctlLeftNavi);
                    break;
                case SETTEI_PAGE_CD.START_END_TIME:
                    page = new MainRightNaviSetteiBase("SetteiStartEndTime", this._uctlLeftNavi);
                    break;
                case SETTEI_PAGE_CD.JIKANWARI:
                    page = new MainRightNaviSyuanBase("SyuanJikanwari", this._uctlLeftNavi);
                    break;
                case SETTEI_PAGE_CD.GYOJI_YOTEI:
                    // The MainRightNaviYoteiBase constructor loads the body at once, so a name
                    // with no matching SubBase class throws ArgumentException here.
                    page = new MainRightNaviYoteiBase("SyuanGyojiYotei", this._uctlLeftNavi);
                    break;
                case SETTEI_PAGE_CD.DAY_INPUT:
                    page = new MainRightNaviSyuanBase("SyuanDetail", this._uctlLeftNavi);
                    break;
            }

            // With no subscriber, the page that was just built is discarded without being shown.
            if (page != null && this.InterruptShowControl != null)
            {
                this.InterruptShowControl(page);
            }
        }

        /// <summary>
        /// 右ナビからのトップメニュー変更要求
        /// </summary>
        protected void uctlRightNavi_RightNaviChangeTopMenu(string submenu)
        {
            this._uctlLeftNavi.ChangeMenu(submenu);
        }
        #endregion
    }
}
