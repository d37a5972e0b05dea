/*
 * Right-side navigation panel that turns its button and radio clicks into events for a listener.
 * The management buttons share one event, tagged with their MANAGEMENT_EVENT_TYPE and a 0. The
 * ngen button and the font size radios each have their own event.
 */
using System.Windows;
using System.Windows.Controls;
using jalteVo.Data.Enums;
using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Misc;

namespace jalteVo.Win.Controls.Main.Sub.Elements
{
    /// <summary>
    /// TopHomeNavi.xaml の相互作用ロジック
    /// </summary>
    public partial class TopHomeNavi : RightNaviBase
    {
        /// <summary>
        /// While true, radio Checked changes raise no FontSizeNormalOrLargeRadioClick; it is set
        /// only in SetFontSizeNormalOrLargeOnInit.
        /// </summary>
        private bool _isBusyEvent;

        public event NaviCommonEventHander<MANAGEMENT_EVENT_TYPE> ManageNaviCommonButtonClick;

        public event ExcuteNgenEventHander ExcuteNgenButtonClick;

        //フォントの大小変更
        public event IsFontSizeLargeEventHandler FontSizeNormalOrLargeRadioClick;

        #region PublicMethod

        public TopHomeNavi()
        {
            InitializeComponent();

        }

        #endregion PublicMethod

        #region Events

        void btnExcuteNgen_Click(object sender, RoutedEventArgs e)
        {
            ExcuteNgenButtonClick?.Invoke();
        }

        public void SetFontSizeNormalOrLargeOnInit(bool IsLargeFont)
        {
            // Mutes the font event during this call unless the cached IsInitLargeFontChange flag
            // is true, in which case setting a radio below also raises it.
            _isBusyEvent = !_quatetoCache.AppRecodeData.IsInitLargeFontChange;

            if (IsLargeFont)
                this.rbtnFontSizeLarge.IsChecked = true;
            else
                this.rbtnFontSizeNormal.IsChecked = true;

            // Reset so later user clicks raise the event again.
            _isBusyEvent = false;
        }

        protected virtual void btnFontSizeNormalOrLarge_Checked(object sender, RoutedEventArgs e)
        {
            // Sends true only when the large radio is checked, so checking the normal radio sends
            // false.
            if (!_isBusyEvent && FontSizeNormalOrLargeRadioClick != null)
                FontSizeNormalOrLargeRadioClick(rbtnFontSizeLarge.IsChecked == true);
        }

        private void btnUpdateSoftware_Click(object sender, RoutedEventArgs e)
        {
            ManageNaviCommonButtonClick?
                .Invoke(MANAGEMENT_EVENT_TYPE.UPDATE_SOFTWARE, 0);
        }

        private void btnExecuteBackup_Click(object sender, RoutedEventArgs e)
        {
            ManageNaviCommonButtonClick?
                .Invoke(MANAGEMENT_EVENT_TYPE.EXECUTE_BACKUP, 0);
        }

        private void btnRestoreBackup_Click(object sender, RoutedEventArgs e)
        {
            ManageNaviCommonButtonClick?
                .Invoke(MANAGEMENT_EVENT_TYPE.RESTORE_BACKUP, 0);
        }

        private void btnSetteiBackup_Click(object sender, RoutedEventArgs e)
        {
            ManageNaviCommonButtonClick?
                .Invoke(MANAGEMENT_EVENT_TYPE.SETTEI_BACKUP, 0);
        }

        #endregion Events
    }
}
