/*
 * Right-hand navigation panel for the top screen. On construction it hides the shared navigation
 * buttons and leaves only the download service and short memo buttons visible. Its click handlers
 * turn button presses into two events: screen-switch buttons raise RightNaviChangeTopMenu with a
 * fixed screen name. The month, subject, clear, reflect, download and memo controls raise
 * RightNaviPrivateButtonClick with an event type and an integer argument: a month, a subject code
 * or 0. The subject list box is filled through ChangeKyokaListBoxItems, and its selection is
 * forwarded as a subject code.
 */
using jalteVo.Win.Misc;
using jalteVo.Data.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using jalteVo.Data.Entities;

namespace jalteVo.Win.Controls.Main.Navi
{
    /// <summary>
    /// RightNaviTop.xaml の相互作用ロジック
    /// </summary>
    public partial class RightNaviTop : RightNaviBase
    {
        public List<KyokaData> KyokaListBoxData { get; set; }

        public RightNaviTop()
        {
            // InitializeComponent must run first because it creates the named buttons that
            // InitializeRightNavi reads; called later, those fields would still be null.
            InitializeComponent();

            //右ナビのイベント処理
            this.InitializeRightNavi();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public override void InitializeRightNavi()
        {
            //右ナビの調整
            fncSetteiSyuanKyoka.Visibility = Visibility.Hidden;//取り込み済み時間割画面専用だが
            // Hidden, unlike Collapsed, keeps each button's layout space, so the remaining visible
            // buttons keep their positions.
            fncSave.Visibility = Visibility.Hidden;//取り込み済み時間割画面
            fncPrint.Visibility = Visibility.Hidden;//取り込み済み時間割画面
            fncKyolaList.Visibility = Visibility.Hidden;//週案作成画面

            fncViewMonth.Visibility = Visibility.Hidden;//取り込み済み時間割画面
            fncClear.Visibility = Visibility.Hidden;//取り込み済み時間割画面
            fncHaneiGyoji.Visibility = Visibility.Hidden;//取り込み済み時間割画面
            fncHaneiJikanwari.Visibility = Visibility.Hidden;//週案作成画面

            fncTopJikanwari.Visibility = Visibility.Hidden;
            fncTopSyuan.Visibility = Visibility.Hidden;
            fncTopGyojiyotei.Visibility = Visibility.Hidden;
            fncSetteiDataLock.Visibility = Visibility.Hidden;
            fncReturn.Visibility = Visibility.Hidden;

            // Only these two buttons stay visible on the top screen; every other button set in
            // this method is hidden.
            fncTopDownloadService.Visibility = Visibility.Visible;
            fncTopHitokotoMemo.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 右ナビの独自ボタンクリック
        /// </summary>
        public event NaviCommonEventHander<RIGHTNAVI_TOP_EVENT_TYPE> RightNaviPrivateButtonClick = null;

        /// <summary>
        /// 右ナビの他画面への遷移
        /// </summary>
        public event ChangeTopMenuEventHander RightNaviChangeTopMenu = null;

        private void btnTopJikanwari_Click(object sender, RoutedEventArgs e)
        {
            // Each screen-switch handler passes a fixed screen name string, and with no subscriber
            // attached the click does nothing.
            if (RightNaviChangeTopMenu != null)
            {
                RightNaviChangeTopMenu("SyuanJikanwari");
            }
        }

        private void btnTopSyuan_Click(object sender, RoutedEventArgs e)
        {
            if (RightNaviChangeTopMenu != null)
            {
                RightNaviChangeTopMenu("Syuan");
            }
        }

        private void btnTopGyojiyotei_Click(object sender, RoutedEventArgs e)
        {
            if (RightNaviChangeTopMenu != null)
            {
                RightNaviChangeTopMenu("SyuanGyojiYotei");
            }
        }

        private void btnViewMonth_Click(object sender, RoutedEventArgs e)
        {
            // Stays 0 when no caption matches, so an unrecognised sender still raises the
            // one-month event with month 0; while suspendMode is set, nothing is raised at all.
            int month = 0;

            //着火しているNaviIfのリスナーに渡して再描画させる
            if (suspendMode) { return;}
            if (RightNaviPrivateButtonClick != null)
            {
                // The month is read from the sender's ToString text, which for a WPF button
                // includes its caption. The today button raises the separate 100 event with 0 and
                // returns early.
                if (sender.ToString().Contains("本　日"))
                {
                    month = 0;

                    RightNaviPrivateButtonClick(RIGHTNAVI_TOP_EVENT_TYPE.GETUBETU_MULTI_ROW_VIEW_100, month);
                    return;
                }
                else if (sender.ToString().Contains("４月"))
                {
                    month = 4;
                }
                else if (sender.ToString().Contains("５月"))
                {
                    month = 5;
                }
                else if (sender.ToString().Contains("６月"))
                {
                    month = 6;
                }
                else if (sender.ToString().Contains("７月"))
                {
                    month = 7;
                }
                else if (sender.ToString().Contains("８月"))
                {
                    month = 8;
                }
                else if (sender.ToString().Contains("９月"))
                {
                    month = 9;
                }
                else if (sender.ToString().Contains("１０月"))
                {
                    // Two-digit months are tested before single-digit ones because 「１１月」 contains
                    // 「１月」 and 「１２月」 contains 「２月」. Testing 「１月」 first would turn November into 1.
                    month = 10;
                }
                else if (sender.ToString().Contains("１１月"))
                {
                    month = 11;
                }
                else if (sender.ToString().Contains("１２月"))
                {
                    month = 12;
                }
                else if (sender.ToString().Contains("１月"))//注意。１２月も１月も同時に返ってくるので一番後ろに持ってくる
                {
                    month = 1;
                }
                else if (sender.ToString().Contains("２月"))
                {
                    month = 2;
                }
                else if (sender.ToString().Contains("３月"))
                {
                    month = 3;
                }

                // Example: a button captioned 「５月」 sets month to 5, and this call raises the
                // one-month event with 5.
                RightNaviPrivateButtonClick(RIGHTNAVI_TOP_EVENT_TYPE.GETUBETU_MULTI_ROW_VIEW_ONE_MONTH_100, month);
            }
        }

        public void ChangeKyokaListBoxItems(List<KyokaData> listItems)
        {
            // The given list itself becomes the source, and a plain List raises no change
            // notifications. Adding items to it afterwards does not refresh the box, so pass a new
            // list instead.
            JikanwariKyoka.ItemsSource = listItems;
        }

        public List<KyokaData> GetJikanwariKyokaList()
        {
            // A new list is built on each call, with codes 1 to 10 and then 12, and no entry for
            // 11.
            return new List<KyokaData>()
            {
                new KyokaData(1,"国語"),
                new KyokaData(2,"社会"),
                new KyokaData(3,"算数"),
                new KyokaData(4,"理科"),
                new KyokaData(5,"生活"),
                new KyokaData(6,"音楽"),
                new KyokaData(7,"図工"),
                new KyokaData(8,"家庭"),
                new KyokaData(9,"体育・保健"),
                new KyokaData(10,"外国語"),
                new KyokaData(12,"総合")
            };
        }

        private void JikanwariKyoka_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A null SelectedValue, as when nothing is selected, raises no event.
                if (JikanwariKyoka.SelectedValue != null)
                {
                    // SelectedValue must hold an int for this cast. Any exception here or inside
                    // the event call is caught by the empty catch, and the selection change is
                    // then dropped without notice.
                    int selectedKyokaCd = (int)JikanwariKyoka.SelectedValue;

                    RightNaviPrivateButtonClick(RIGHTNAVI_TOP_EVENT_TYPE.GETUBETU_MULTI_ROW_VIEW_KYOKA_SELECT_101, selectedKyokaCd);
                }
            }
            catch
            {
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Clear and reflect-timetable pass a fixed argument of 0, so only the event type
            // carries meaning.
            RightNaviPrivateButtonClick(RIGHTNAVI_TOP_EVENT_TYPE.GETUBETU_MULTI_ROW_VIEW_CLEAR_102,0);
        }

        private void btnHaneiJikanwari_Click(object sender, RoutedEventArgs e)
        {
            RightNaviPrivateButtonClick(RIGHTNAVI_TOP_EVENT_TYPE.GETUBETU_MULTI_ROW_VIEW_HANEI_JIKANWARI_103, 0);
        }

        private void btnHaneiGyoji_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void btnDownloadService_Click(object sender, RoutedEventArgs e)
        {
            // Download service and memo events carry 0 and fire only when a handler is attached.
            if (RightNaviPrivateButtonClick != null)
            {
                RightNaviPrivateButtonClick(RIGHTNAVI_TOP_EVENT_TYPE.TOP_DOWNLOAD_SERVICE_106, 0);
            }
        }

        private void btnHitokotoMemo_Click(object sender, RoutedEventArgs e)
        {
            if (RightNaviPrivateButtonClick != null)
            {
                RightNaviPrivateButtonClick(RIGHTNAVI_TOP_EVENT_TYPE.TOP_HITOKOTO_MEMO_107, 0);
            }
        }
    }
}
