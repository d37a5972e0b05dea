/*
 * Hosts a left navigation element beside a scrollable right content panel and manages which
 * right-side page (a MainRaightNaviBase) is shown there, with Controls[0] of pnlMainContent always
 * read as the current page. Normal navigation goes through SwitchToContentPage, which adds the new
 * page, then removes and disposes the older ones. A page can raise InterruptShowControl to show
 * another page on top; the covered page is pushed onto _interruptControlStack, and the interrupt
 * page's return event pops it and brings it back through SwitchToContentPage. Left navi events
 * (title update, menu change, curriculum menu, font size) are passed straight on to delegates and
 * events that the hosting screen sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalteVo.Win.Misc;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 左ナビゲーション対象UserControl基本クラス
    /// </summary>
    public class MainLeftNaviBase : Base
    {
        /// <summary>
        /// Minimum height given to right-side pages: when the content panel is shorter, pages keep
        /// this height so the panel's AutoScroll shows a vertical scrollbar instead of squeezing
        /// the page.
        /// </summary>
        private const int __AUTO_SCROLLBAR_HEIGHT = 480;

        #region デザイナ管理コード

        /// <summary>デザイナ用必須クラス</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Visual Studioのデザイナ機能の使用に必要とされます。
        /// </summary>
        private Infragistics.Win.Misc.UltraSplitter uspLeftNavi;
        protected System.Windows.Forms.Panel pnlMainContent;
        protected System.Windows.Forms.Panel pnlMainLeft;
        private MainRaightNaviBase _currentProcessControl;
        /// <summary>
        /// Pages covered by an interrupt display, most recent on top; they stay alive here (not
        /// disposed) so they can be shown again on return.
        /// </summary>
        private Stack<MainRaightNaviBase> _interruptControlStack;

        /// <summary>トップ左ナビのヘッダタイトル更新ハンドラ</summary>
        public UpdateEventHander UpdateTopNaviTitleDo;

        /// <summary>教育課程設定メニュー表示ハンドラ</summary>
        public UpdateEventHander DispKyokaSetteiMenu;

        /// <summary>トップメニュー変更ハンドラ</summary>
        public ChangeTopMenuEventHander ChangeMenuDo;

        /// <summary>使用しているリソースに後処理を実行します。</summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.uspLeftNavi = new Infragistics.Win.Misc.UltraSplitter();
            this.pnlMainContent = new System.Windows.Forms.Panel();
            this.pnlMainLeft = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // uspLeftNavi
            // 
            this.uspLeftNavi.Location = new System.Drawing.Point(120, 0);
            this.uspLeftNavi.Name = "uspLeftNavi";
            this.uspLeftNavi.RestoreExtent = 120;
            this.uspLeftNavi.Size = new System.Drawing.Size(12, 580);
            this.uspLeftNavi.TabIndex = 1;
            // 
            // pnlMainContent
            // 
            this.pnlMainContent.BackColor = System.Drawing.Color.Blue;
            this.pnlMainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContent.Location = new System.Drawing.Point(132, 0);
            this.pnlMainContent.Name = "pnlMainContent";
            this.pnlMainContent.Size = new System.Drawing.Size(880, 580);
            this.pnlMainContent.TabIndex = 0;
            // 
            // pnlMainLeft
            // 
            this.pnlMainLeft.BackColor = System.Drawing.Color.Blue;
            this.pnlMainLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMainLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlMainLeft.MaximumSize = new System.Drawing.Size(120, 0);
            this.pnlMainLeft.Name = "pnlMainLeft";
            this.pnlMainLeft.Size = new System.Drawing.Size(120, 580);
            this.pnlMainLeft.TabIndex = 2;
            // 
            // MainLeftNaviBase
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(212)))), ((int)(((byte)(226)))));
            this.Controls.Add(this.pnlMainContent);
            this.Controls.Add(this.uspLeftNavi);
            this.Controls.Add(this.pnlMainLeft);
            this.Name = "MainLeftNaviBase";
            this.Size = new System.Drawing.Size(1012, 580);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 左ナビゲーションコントロール
        /// </summary>
        public jalteVo.Win.Controls.Main.Navi.LeftNavi uctlLeftNavi { get; set; }

        ///<summary>ヘッダータイトルチェンジイベント</summary>
        public event TransmitMessageHander HeaderTitleChanged;

        /// <summary>
        /// Builds the designer layout, then hosts the left navi in the left panel and wires its
        /// events to this control's forwarding handlers.
        /// </summary>
        public MainLeftNaviBase()
        {
            this.InitializeComponent();

            this.uctlLeftNavi = new jalteVo.Win.Controls.Main.Navi.LeftNavi();
            // The left navi's InitializeComponent is called here explicitly before it is placed
            // into the host.
            this.uctlLeftNavi.InitializeComponent();

            // 左サイドの編集画面をあてがう
            this.pnlMainLeft.SuspendLayout();
            // ElementHost is the Windows Forms interop host, so LeftNavi is placed in it as its
            // Child element rather than added as a WinForms control.
            System.Windows.Forms.Integration.ElementHost e = new System.Windows.Forms.Integration.ElementHost();
            this.pnlMainLeft.Controls.Add(e);
            e.Child = this.uctlLeftNavi;
            // ホストのサイズを左パネルのサイズに合わせる
            e.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainLeft.ResumeLayout();

            // 右側コントロール集約パネルのScrollを有効にする
            this.pnlMainContent.AutoScroll = true;

            this._interruptControlStack = new Stack<MainRaightNaviBase>();

            // 左ナビのトップ左ナビのヘッダタイトル更新ハンドラー登録
            this.uctlLeftNavi.UpdateTopNaviTitleDo += this.uctlLeftNavi_UpdateTopNaviTitle;

            // トップメニューチェンジイベントをトップへ送るためのハンドラ登録
            this.uctlLeftNavi.ChangeMenuDo += this.uctlLeftNavi_ChangeMenu;

            // 教育課程設定メニュー表示のハンドラ登録
            this.uctlLeftNavi.DispKyokaSetteiMenu += this.uctlLeftNavi_DispKyokaSetteiMenu;

            // 左ナビフォントサイズ変更ボタン押下処理
            this.uctlLeftNavi.ClickFontSizeLargeButton += this.uctlLeftNavi_ClickFontSizeLargeButton;
        }

        /// <summary>
        /// 起動処理
        /// </summary>
        public void LeftNaviStart()
        {
            // Kept separate from the constructor so the owner decides when the left navi begins
            // its startup work, after the handlers have been assigned.
            this.uctlLeftNavi.start();
        }

        /**
         * 右メニューサイズ調整を行う
         *  
        * 
        * */
        protected virtual void OnResize(object sender, EventArgs e)
        {

            //処理開始
            int width = this.pnlMainContent.Width;
            int height = this.pnlMainContent.Height;

            // スクロールバー用 MAX高
            int before_height = __AUTO_SCROLLBAR_HEIGHT;

            // Every page in the content panel is stretched to the panel's width; height follows
            // the same minimum rule as interrupts, e.g. a 400px panel gives pages 480px, a 600px
            // panel gives 600px.
            if (this.pnlMainContent.Controls.Count > 0)
            {
                for (int i = 0; i < this.pnlMainContent.Controls.Count; i++)
                {
                    Control tempControl = this.pnlMainContent.Controls[i];

                    tempControl.Width = width;

                    if (height < before_height)
                    {
                        tempControl.Height = before_height;
                    }
                    else
                    {
                        tempControl.Height = height;
                    }
                }
            }

        }

        /// <summary>
        /// 左ナビのトップ左ナビのヘッダタイトル更新処理
        /// </summary>
        protected void uctlLeftNavi_UpdateTopNaviTitle()
        {
            // Invokes the public delegate directly, so the owner must have assigned
            // UpdateTopNaviTitleDo before the left navi raises this; any exception is rethrown
            // unchanged.
            try
            {
                // トップのハンドラー
                this.UpdateTopNaviTitleDo();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 教育課程設定メニューの表示処理
        /// </summary>
        protected void uctlLeftNavi_DispKyokaSetteiMenu()
        {
            // Same forwarding pattern: DispKyokaSetteiMenu must be assigned before the left navi
            // raises it.
            try
            {
                // トップのハンドラー
                this.DispKyokaSetteiMenu();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 左ナビ選択後すぐトップメニューを変更を促す
        /// </summary>
        protected void uctlLeftNavi_ChangeMenu(string submenu)
        {
            // Passes the submenu value unchanged to the owner's ChangeMenuDo delegate.
            try
            {
                // トップのハンドラー
                this.ChangeMenuDo(submenu);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// サブボディEnter向け事前処理
        /// </summary>
        public void PrepareSubControll()
        {
            // Only the current page (index 0) is asked to close its sub body window; an empty
            // panel does nothing.
            if (this.pnlMainContent.Controls.Count > 0)
            {
                MainRaightNaviBase currentMainContent = (MainRaightNaviBase)this.pnlMainContent.Controls[0];
                currentMainContent.SubBodyCloseWindow();
            }
        }

        /// <summary>
        /// 左ナビ選択時、現在表示画面の振分け
        /// </summary>
        public void DispatchControlValidate()
        {
            if (this.pnlMainContent.Controls.Count > 0)
            {
                MainRaightNaviBase currentMainContent = (MainRaightNaviBase)this.pnlMainContent.Controls[0];
            }
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        public override void InitializeControl()
        {
        }


        /// <summary>
        /// Shows a page as the new current content; isReturn is true when called from the interrupt
        /// return path, which runs AfterControllFilter itself later.
        /// </summary>
        public void SwitchToContentPage<T>(T control, bool isReturn) where T : MainRaightNaviBase
        {
            // MainRaightNaviBaseのスタックを左ナビでポップし、ロードイベントのハンドル解除とDisposeを行う
            // これにより、左ナビから表示をしたときに、MainRaightNaviBase.ControlのスタックがOverflowしないように
            // ガードしてます。
            try
            {
                // Any leftover interrupt stack is discarded here: the top entry is unhooked and
                // disposed and the rest are cleared. With nested interrupts A→B→C, returning from
                // C pops B and calls this, which disposes A, so the stack ends empty.
                if (this._interruptControlStack.Count > 0)
                {
                    MainRaightNaviBase removeControl = this._interruptControlStack.Pop();
                    removeControl.InterruptShowControl -= this.Control_InterruptShowControl;
                    removeControl.Dispose();
                    removeControl = null;
                    this._interruptControlStack.Clear(); // ガード処理終わり
                }
            }
            catch
            {
            }

            // パネルのサイズ、アンカー設定
            Panel showPanel = this.pnlMainContent;
            control.Dock = DockStyle.Fill;
            // 表示コントロール領域サスペンド
            // コントロールAdd、コントロールが表示切替途中の表示途切れがないように
            showPanel.SuspendLayout();
            // Controls.Add appends at the end, so the previous pages remain at index 0 and the
            // sweep below can keep removing index 0.
            showPanel.Controls.Add(control);

            // MainRaightNaviBaseのInterruptShowControlのハンドルを追加
            control.InterruptShowControl += this.Control_InterruptShowControl;

            // -----ここから、さっきまで表示で利用していたControlを1つ残して、Dispose
            int controlCount = showPanel.Controls.Count;
            // Runs once per control counted after the add; each pass removes index 0 until the new
            // page reaches index 0, after which the remaining passes do nothing.
            for (int i = 0; i < controlCount; i++)
            {
                if (showPanel.Controls[0].Equals(control) == false)
                {
                    // Each removed page is expected to hold a Panel at Controls[0] whose
                    // Controls[0] is a Base, since the casts throw otherwise; the nested using
                    // blocks dispose inner to outer.
                    using (MainRaightNaviBase removeControl = (MainRaightNaviBase)showPanel.Controls[0])
                    {
                        using (Panel leftNaviPanel = (Panel)removeControl.Controls[0])
                        {
                            using (Base leftNaviBasePanel = (Base)leftNaviPanel.Controls[0])
                            {
                                // The page is detached from the panel before
                                // finishControllerFilter runs its ending logic and the inner Base
                                // is disposed.
                                showPanel.Controls.RemoveAt(0);
                                // 削除したコントロールの終了方向の処理を行う
                                leftNaviBasePanel.finishControllerFilter();
                                leftNaviBasePanel.Dispose();
                            }
                            leftNaviPanel.Dispose();
                        }

                        // 削除したMainRaightNaviBaseの割り込み表示イベントは削除しておく
                        removeControl.InterruptShowControl -= this.Control_InterruptShowControl;
                    }
                }
            }

            controlCount = showPanel.Controls.Count;
            // ---Sweepはここまで

            // 表示コントロール領域サスペンド終了
            showPanel.ResumeLayout();

            // On a normal show the load-time filter runs here; on return it is left to
            // Control_InterruptShowControlReturn, which calls it after resetting the left navi.
            if (isReturn == false)
            {
                // インターラプト向けためロード時処理
                control.AfterControllFilter();
            }

            // Whatever page arrives here is marked as no longer in interrupt mode.
            control.InterruptMode = false;
        }


        /// <summary>
        /// 他画面切替時のトランザクションイベント
        /// </summary>
        /// <param name="interruptControl"></param>
        private void Control_InterruptShowControl(MainRaightNaviBase interruptControl)
        {
            // パネルのサイズ、アンカー設定
            Panel showPanel = this.pnlMainContent;
            interruptControl.Dock = DockStyle.Fill;
            // 表示コントロール領域サスペンド
            // コントロールAdd、コントロールが表示切替途中の表示途切れがないように
            showPanel.SuspendLayout();

            // スタックに現在表示してたControlを格納しておく
            this._interruptControlStack.Push((MainRaightNaviBase)showPanel.Controls[0]);

            // 表示サイズ調整
            interruptControl.Width = showPanel.Width;

            // Same minimum height rule as OnResize: a panel of 400px gives the interrupt page
            // 480px, one of 700px gives 700px.
            if (showPanel.Height < __AUTO_SCROLLBAR_HEIGHT)
            {
                interruptControl.Height = __AUTO_SCROLLBAR_HEIGHT;
            }
            else
            {
                interruptControl.Height = showPanel.Height;
            }
            // Appended after the current page, which is then removed by the loop below.
            showPanel.Controls.Add(interruptControl);

            // MainRaightNaviBaseのInterruptShowControlReturnのハンドルを追加
            interruptControl.InterruptShowControlReturn += this.Control_InterruptShowControlReturn;

            // The interrupt page shows its return button and adjusts the navi for interrupt mode
            // before it becomes the visible page.
            interruptControl.DispalyReturnButton();

            // 割り込みModeのときのNavi制御
            interruptControl.InterruptModeNaviSetting();

            // さっきまで表示で利用していたControlのremoveをIndexOutも気にしながら行う
            int controlCount = showPanel.Controls.Count;
            // Covered pages are only removed from the panel, not disposed, because the stack still
            // holds them for the return.
            for (int i = 0; i < controlCount; i++)
            {
                if (showPanel.Controls[0].Equals(interruptControl) == false)
                {
                    showPanel.Controls.RemoveAt(0);
                }
            }

            // 表示コントロール領域サスペンド終了
            showPanel.ResumeLayout();

            // 割り込み呼び出し時は、割り込みModeのフラグを立てる
            interruptControl.InterruptMode = true;
        }

        /// <summary>
        /// 割り込み表示からの戻る処理
        /// </summary>
        private void Control_InterruptShowControlReturn()
        {
            // Does nothing unless a covered page is on the stack; the exception handler rethrows
            // as is.
            try {
                // 帰ってくる方向を検知した場合にのみ、動作する
                if (this._interruptControlStack.Count > 0)
                {
                    // パネルのサイズ、アンカー設定
                    Panel returnTargetPanel = this.pnlMainContent;
                    int i = returnTargetPanel.Controls.Count;
                    string currentControlName = returnTargetPanel.Controls[0].Name;

                    // スタックからControlを取り出す
                    MainRaightNaviBase returnControl = this._interruptControlStack.Pop();
                    // 遡りながら、表示を戻す
                    returnControl.InterruptShowControl -= this.Control_InterruptShowControl;
                    // ShowPanelにコントロールを格納しなおす
                    this.SwitchToContentPage(returnControl, true);
                    // 左パネル切り替え
                    this.uctlLeftNavi.UctlSubBody = returnControl.UctlSubBody;

                    // 遡りのprocessが完全に終わる前に、さらに右ナビの割り込みが入ってきてしまったときにスタック枯渇の現象が発生するのを防ぐ
                    int count = _interruptControlStack.Count;
                    // Anything still on the stack is dropped without disposal so a second
                    // interrupt arriving mid-return does not pop a stale page.
                    if (count > 0)
                    {
                        for (int j = 0; j < count; j++)
                        {
                            _interruptControlStack.Pop();
                        }
                    }

                    // With the stack empty the restored page is the only one left, so it resets
                    // its left navi and hides its return button.
                    if (this._interruptControlStack.Count <= 0)
                    {
                        // Stackカウントが0（MainRaightNaviBaseが１つになったとき）、左ナビの表示に戻す
                        returnControl.InitialaizeLeftNavi();
                        // そして、途中に挿入されるいわゆるヘルプの戻るボタンを非表示に戻す
                        returnControl.InitialaizeReturnControl();
                    }

                    // Run once here, after the left navi reset, because SwitchToContentPage
                    // skipped it with isReturn set to true.
                    returnControl.AfterControllFilter();
                }

                // Clears this container's own InterruptMode flag, separate from the flag on the
                // returned page.
                this.InterruptMode = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 左ナビ選択時のValidateの振分け処理
        /// </summary>
        public void DispatchValidateOfLeftNavi()
        {
            // パネルのサイズ、アンカー設定
            Panel rightPanel = this.pnlMainContent;

            // The current page (index 0) validates its sub body when a left navi item is chosen;
            // an empty panel skips this.
            int count = rightPanel.Controls.Count;

            if(count > 0)
            {
                // useControlのValidate発出
                MainRaightNaviBase mainRaightControl = (MainRaightNaviBase)rightPanel.Controls[0];
                mainRaightControl.SubBodyValidate();
            }
        }


        ///<summary>フォントサイズ変更ボタン押下イベント</summary>
        public event IsFontSizeLargeEventHandler ClickFontSizeLargeButton;

        /// <summary>
        /// 左ナビフォントサイズ変更ボタン押下処理
        /// </summary>
        public void uctlLeftNavi_ClickFontSizeLargeButton(Boolean isLarge)
        {
            // Raises the event directly with the left navi's large-font flag, so a subscriber must
            // be attached before the button is pressed.
            this.ClickFontSizeLargeButton(isLarge);
        }
    }
}
