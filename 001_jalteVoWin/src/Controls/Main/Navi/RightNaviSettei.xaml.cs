/*
 * Sets up the settings-screen right navigation panel: building it loads the markup, then hides
 * each listed function area and button. The panel passes its private button clicks to subscribers
 * through a custom event kept in one private delegate field. The constructor must load the markup
 * before hiding the controls, because those controls are created by it.
 */
using System.Windows;

namespace jalteVo.Win.Controls.Main.Navi
{
    /// <summary>
    /// RightNaviSettei.xaml の相互作用ロジック
    /// </summary>
    public partial class RightNaviSettei : RightNaviBase
    {
        #region イベントハンドラ
        /// <summary>
        /// コントロールのイベント用のハンドラ
        /// </summary>
        private Misc.NaviCommonEventHander<Data.Enums.RIGHTNAVI_SETTEI_EVENT_TYPE> ed;

        /// <summary>
        /// Add and remove work directly on the ed field, so invoking that field reaches every
        /// handler subscribed here.
        /// </summary>
        public event Misc.NaviCommonEventHander<Data.Enums.RIGHTNAVI_SETTEI_EVENT_TYPE> RightNaviPrivateButtonClick
        {
            add
            {
                ed += value;
            }
            remove
            {
                ed -= value;
            }
        }
        #endregion イベントハンドラ

        #region フィールド項目
        #endregion フィールド項目

        #region プロパティ項目
        #endregion プロパティ項目

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RightNaviSettei()
            : base()
        {
            InitializeComponent();
            // This runs after InitializeComponent because the named controls it collapses are null
            // until the markup has loaded.
            InitializeRightNavi();
        }
        #endregion コンストラクタ

        #region イベント
        #endregion イベント

        #region メソッド
        /// <summary>
        /// コントロールの各フィールドの初期化
        /// </summary>
        public override void InitializeRightNavi()
        {
            // Collapsed is used instead of Hidden, so these controls take up no layout space at
            // all.
            fncSave.Visibility = Visibility.Collapsed;
            fncOutputExcel.Visibility = Visibility.Collapsed;
            fncReturn.Visibility = Visibility.Collapsed;
            fncExit.Visibility = Visibility.Collapsed;
            btnInitializeValue.Visibility = Visibility.Collapsed;

            fncGridControl.Visibility = Visibility.Collapsed;
            btnGridAddNew.Visibility = Visibility.Collapsed;
            btnGridDelete.Visibility = Visibility.Collapsed;
            btnGridMoveDown.Visibility = Visibility.Collapsed;
            btnGridMoveUp.Visibility = Visibility.Collapsed;
            btnPastData.Visibility = Visibility.Collapsed;
            btnReloadData.Visibility = Visibility.Collapsed;
            fncPastExcelToTangen.Visibility = Visibility.Collapsed;
        }
        #endregion メソッド
    }
}
