/*
 * Drives the load sequence for content panels without a grid. On Load it shows a progress form and
 * calls InitializeLoadData, PreLoadData and SetupContent in that order, then calls LoadData when
 * LoadingWithRead is true. LoadData suspends dirty checking, resets the data context and calls
 * LoadContentData, which derived panels must override. It then clears the dirty state and resumes
 * checking. Load does nothing in design mode, and panels flagged as under development show a
 * placeholder instead.
 */
using System;
using jalteVo.Win.Forms;

namespace jalteVo.Win.Controls.Main
{
    public partial class SubNoGridBase : SubContentBase
    {

        #region 宣言部
        /// <summary>
        /// Starts as true, which matches the DefaultValue attribute on LoadingWithRead.
        /// </summary>
        private bool _loadingWithRead = true;

        #endregion

        #region コンストラクタ
        public SubNoGridBase()
        {
            this.InitializeComponent();

            // レイアウト処理
            this.SuspendLayout();
            // WinForms docks children in reverse index order. Index 2 puts the header at the top,
            // index 1 puts the control strip below it, and index 0 lets the body fill the rest.
            this.Controls.SetChildIndex(pnlSubHeader, 2);
            this.Controls.SetChildIndex(pnlSubControl, 1);
            this.Controls.SetChildIndex(pnlSubBody, 0);
            this.ResumeLayout();

            this.Load += new EventHandler(this.SubOutputHasGridBase_Load);
            this.Resize += new EventHandler(this.OnResize);
        }
        #endregion

        #region 動的設定画面読み込み時の処理
        private void SubOutputHasGridBase_Load(object sender, EventArgs e)
        {
            // Returns early in the designer so that no data access happens while the form is being
            // edited.
            if (this.DesignMode || Program.IsInDesignMode)
            {
                return;
            }

            if (IsUnderDevelopmentFunc)
            {
                this.DisplayUnderDevelop();
                return;
            }

            FrmProgress frmProgress = new FrmProgress();
            // An exception from any step is shown to the user rather than rethrown. The finally
            // block restores the cursor and closes the progress form either way.
            try
            {
                frmProgress.Show();
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;

                // データ初期化
                InitializeLoadData();
                PreLoadData();
                SetupContent();

                if (this.LoadingWithRead)
                {
                    LoadData();
                }

            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                frmProgress.Close();
            }
        }
        #endregion

        #region 読み込みプロパティ
        /// <summary>
        /// 動的設定画面読み込み時に、SetupContentメソッド後にLoadDataメソッドを呼び出すかどうかを指定する値を取得または設定します。
        /// </summary>
        /// <value>
        /// SetupContentメソッド後にLoadDataメソッドを呼び出す場合は <c>true</c>、それ以外は false。
        /// </value>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("フォーム読み込み時に、LoadDataメソッドを利用してデータを読み込むかどうかを示します。")]
        [System.ComponentModel.Category("動作")]
        public bool LoadingWithRead
        {
            get { return _loadingWithRead; }
            set { _loadingWithRead = value; }
        }
        #endregion


        /// <summary>
        /// 独自コンテンツの初期化を行う
        /// </summary>
        protected virtual void SetupContent()
        {
        }

        /// <summary>
        /// コンテンツのデータの取得／設定を行います。
        /// </summary>
        protected virtual bool LoadContentData()
        {
            // The base version throws, so a derived panel that keeps LoadingWithRead true must
            // override this.
            throw new NotImplementedException("コンテンツデータ取得／設定処理[LoadContentData]がオーバーライドされていません。");
        }

        /// <summary>
        /// 未開発機能確認画面表示
        /// </summary>
        protected virtual void DisplayUnderDevelop()
        {
            // Hides the control strip and shows the placeholder inside the body panel.
            pnlSubControl.Visible = false;
            this.DisplayUnderDevelop(this.pnlSubBody);
        }

        /// <summary>
        /// 読み込み終了フラグ
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsLoadData { get; private set; }

        /// <summary>
        /// データの読み込みを行います。
        /// </summary>
        protected virtual bool LoadData()
        {
            try
            {
                // IsLoadData is false while loading and is set back to true in finally, even when
                // loading throws. The method returns true whenever it does not throw.
                IsLoadData = false;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // データソース解放
                this.SuspendDirtyCheck();
                this.ResetDataContext();

                // データ取得
                LoadContentData();

                // データ取得後、編集状態解除
                this.ResetDirty();

                // データ取得後のチェック処理再開
                this.ResumeDirtyCheck();

            }
            catch
            {
                // Dirty checking resumes before the rethrow so a failed load does not leave it
                // suspended, while ResetDirty is skipped on this path.
                this.ResumeDirtyCheck();
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // DoEvents lets pending UI messages run before the load is marked finished.
                System.Windows.Forms.Application.DoEvents();

                IsLoadData = true;

                System.Diagnostics.Debug.WriteLine(string.Format("[SubOutputHasGridBase] Load({0})", this.Name));
            }

            return true;
        }

        /// <summary>
        /// 初期データの読み込みを行う準備のため、
        /// データ設定後SetupContentメソッドの前に呼び出されます。
        /// </summary>
        protected virtual void InitializeLoadData()
        {
        }

        protected virtual void PreLoadData()
        {
        }

        /// <summary>
        /// リサイズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnResize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 左メニューの開閉状態が変化
        /// </summary>
        private void OnLeftNaviChanged(object sender, EventArgs e)
        {
        }
    }
}
