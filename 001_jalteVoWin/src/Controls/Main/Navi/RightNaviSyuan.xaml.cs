/*
 * Right-hand navigation panel that turns its buttons, radio groups and subject list box into
 * raises of one event, RightNaviPrivateButtonClick, each carrying an event type and an int
 * argument (a month, a subject id or 0). The constructor builds the controls, then
 * InitializeRightNavi hides almost every function and leaves only the top download and memo items
 * visible. Subject choices are built by GetJikanwariKyokaList and bound through
 * ChangeKyokaListBoxItems; picking one raises the event with that subject's id. The protected
 * overrides report the radio-button states to the base class as yes/no or display/undisplay
 * values.
 */
using GrapeCity.ActiveReports.Document.Section;
using jalteVo.Data.Enums;
using jalteVo.Win.Misc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;
using jalteVo.Data.Entities;

namespace jalteVo.Win.Controls.Main.Navi
{
    /// <summary>
    /// RightNaviSyuan.xaml の相互作用ロジック
    /// </summary>
    public partial class RightNaviSyuan : RightNaviBase
    {
        /// <summary>
        /// Single outlet for this panel's actions; subscribers tell them apart by the event type
        /// and read the int argument as a month, a subject id or 0.
        /// </summary>
        public event NaviCommonEventHander<RIGHTNAVI_SYUAN_EVENT_TYPE> RightNaviPrivateButtonClick;

        public event ChangeTopMenuEventHander RightNaviChangeTopMenu;

        /// <summary>
        /// Holds a subject list for callers; the list box itself is filled only by
        /// ChangeKyokaListBoxItems.
        /// </summary>
        public List<KyokaData> KyokaListBoxData
        {
            get;
            set;
        }
        public RightNaviSyuan()
        {
            // Must run before InitializeRightNavi, because the named controls it sets are only
            // created here.
            InitializeComponent();

            // 処理を継続
            InitializeRightNavi();
        }

        /// <summary>
        ///     機能を初期化します（オーバーライド）
        /// </summary>
        public override void InitializeRightNavi()
        {
            //Excel出力ボタン
            fncOutputExcel.Visibility = Visibility.Collapsed;
            //設定ボタン
            fncSettei.Visibility = Visibility.Collapsed;

            //保存＆ページ上部切り替えボタン
            fncSave.Visibility = Visibility.Collapsed;
            //印刷
            fncPrint.Visibility = Visibility.Collapsed;
            //教科選択
            fncKyolaList.Visibility = Visibility.Collapsed;
            //月切り替えボタン
            fncViewMonth.Visibility = Visibility.Collapsed;
            //クリア
            fncClear.Visibility = Visibility.Collapsed;
            //予定から実績へコピー
            fncCopyYoteiToJisseki.Visibility = Visibility.Collapsed;
            //パターンへの反映
            fncHaneiJikanwari.Visibility = Visibility.Collapsed;
            //先生データロック
            fncSetteiDataLock.Visibility = Visibility.Collapsed;
            //戻るボタン
            fncReturn.Visibility = Visibility.Collapsed;

            //上部ダウンロードなど
            fncTopDownloadService.Visibility = Visibility.Visible;
            //上部簡易メモ
            fncTopHitokotoMemo.Visibility = Visibility.Visible;

            // No label is given in the code for this and the next control; both are hidden like
            // the other functions.
            fncSidoKeikaku.Visibility = Visibility.Collapsed;

            fncSetteiOfStartEndTime.Visibility = Visibility.Collapsed;
            //行事予定表示在り無し
            fncDispPositionJisuu.Visibility = Visibility.Collapsed;
            //教科選択で表示
            fncDispSelectKyoka.Visibility = Visibility.Collapsed;
            //月累計表示
            fncDispTukiRuikei.Visibility = Visibility.Collapsed;
        }

        private void btnViewMonth_Click(object sender, RoutedEventArgs e)
        {
            // Stays 0 when no month text matches, so the preview event is then raised with 0.
            int targetMonth = 0;
            //右側リボンを押下したらイベント発生しないように制御する
            if (suspendMode == false&&RightNaviPrivateButtonClick!=null)
            {
                // The month is read from the text of sender.ToString(). The "today" case raises a
                // different event type with 0 and returns early, so it never reaches the month
                // preview below.
                if (sender.ToString().Contains("本　日"))
                {
                    // 本日の場合
                    targetMonth = 0;
                    RightNaviPrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE.BT_NAVI_MONTH_RBT, targetMonth);
                    return;
                }
                else if (sender.ToString().Contains("４月"))
                {
                    targetMonth = 4;
                }
                else if (sender.ToString().Contains("５月"))
                {
                    targetMonth = 5;
                }
                else if (sender.ToString().Contains("６月"))
                {
                    targetMonth = 6;
                }
                else if (sender.ToString().Contains("７月"))
                {
                    targetMonth = 7;
                }
                else if (sender.ToString().Contains("８月"))
                {
                    targetMonth = 8;
                }
                else if (sender.ToString().Contains("９月"))
                {
                    targetMonth = 9;
                }
                else if (sender.ToString().Contains("１０月"))
                {
                    // The multi-digit months are tested before "１月" and "２月" because "１１月"
                    // contains "１月" and "１２月" contains "２月". For example, text with "１１月" would
                    // give 1 if "１月" were tested first; in this order it gives 11.
                    targetMonth = 10;
                }
                else if (sender.ToString().Contains("１１月"))
                {
                    targetMonth = 11;
                }
                else if (sender.ToString().Contains("１２月"))
                {
                    targetMonth = 12;
                }
                else if (sender.ToString().Contains("１月"))
                {
                    targetMonth = 1;
                }
                else if (sender.ToString().Contains("２月"))
                {
                    targetMonth = 2;
                }
                else if (sender.ToString().Contains("３月"))
                {
                    targetMonth = 3;
                }
                // Raised for every matched month, giving 1 to 12.
                RightNaviPrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE.TARGET_MONTH_PREVIEW, targetMonth);
            }
            
        }

        public void ChangeKyokaListBoxItems(List<KyokaData> listItems)
        {
            // Replaces the list box contents with the given list; the selection handler then reads
            // ids from these items.
            JikanwariKyoka.ItemsSource = listItems;
        }
        public List<KyokaData> GetJikanwariKyokaList()
        {
            // A new list is built on each call. The ids run 1 to 10 and then 12, and each id is
            // what the selection handler passes on.
            List<KyokaData> itemsKyoka = new List<KyokaData>(){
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
            new KyokaData(12,"総合")};

            return itemsKyoka;
        }

        public void SetChangeTextOfGetuan()
        {
            //朝の時間と、その他の時間、行事予定に変更
            txtDispWeekend.Text = "朝の時間";
            // These labels are reused for other meanings, but the radio groups under them still
            // feed the same overrides. For example, the "朝の時間" choice is reported through
            // OnDispWeekendChecked.
            txtDispJisseki.Text = "その他の時間";
            txtDispPositionJisuu.Text = "行事予定";

            rbtnDispPositionJisuu_1.Content = "表示する";
            rbtnDispPositionJisuu_2.Content = "表示しない";
        }

        private void JikanwariKyoka_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //選択された教科のインデックスを返す
            try
            {
                // SelectedValue is null when nothing is selected, for example just after
                // ItemsSource is replaced, so no event is raised then.
                if(JikanwariKyoka.SelectedValue != null )
                {
                    // The selected value must be a boxed int. Any exception from this cast or from
                    // the subscribers is discarded by the empty catch.
                    int value = (int)JikanwariKyoka.SelectedValue;
                    RightNaviPrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE.BT_KYOKA_CHANGE, value);
                }

            }
            catch 
            {
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // This handler, and the next two, raise the event with argument 0 and do not check
            // suspendMode.
            RightNaviPrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE.BT_CLAER, 0);
        }
        private void btnDispSelectKyoka_Click(object sender, RoutedEventArgs e)
        {
            RightNaviPrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE.BT_NAVI_DISPCLAER_RBT, 0);
        }
        private void btnHaneiJikanwari_Click(object sender, RoutedEventArgs e)
        {
            RightNaviPrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE.BT_HANEI_JIKANWARI, 0);
        }

        private void btnCopyYoteiToJisseki_Click(object sender, RoutedEventArgs e)
        {
            // Only this handler and the next check for subscribers; with none attached, the click
            // does nothing.
            if (RightNaviPrivateButtonClick != null)
            {
                RightNaviPrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE.BT_COPY_JIKAWARI_YOTEI_TO_JISSEKI, 0);
            }
        }

        private void btnSidoKeikaku_Click(object sender, RoutedEventArgs e)
        {
            if (RightNaviPrivateButtonClick != null)
            {
                RightNaviPrivateButtonClick(RIGHTNAVI_SYUAN_EVENT_TYPE.BT_SIDOKEIKAKU, 0);
            }
        }

        protected override void OnDispWeekendChecked(ref BOOL_YES_NO value)
        {
            // IsChecked is a nullable bool, so both an unchecked and an indeterminate first button
            // give NO.
            if (rbtnDispWeekend_1.IsChecked == true && rbtnDispWeekend_1.IsChecked != null)
            {
                value = BOOL_YES_NO.YES;
            }else
                value = BOOL_YES_NO.NO;
        }
        /// <summary>
        /// Follows the same rule: only the first button being checked gives YES.
        /// </summary>
        protected override void OnDispTukiRuikeiChecked(ref BOOL_YES_NO value)
        {
            if (rbtnDispTukiRuikei_1.IsChecked == true && rbtnDispTukiRuikei_1.IsChecked != null)
            {
                value = BOOL_YES_NO.YES;
            }
            else
                value = BOOL_YES_NO.NO;
        }
        /// <summary>
        /// After SetChangeTextOfGetuan this group is labelled "その他の時間", but it still sets this
        /// yes/no value.
        /// </summary>
        protected override void OnDispJissekiChecked(ref BOOL_YES_NO value)
        {
            if (rbtnDispJisseki_1.IsChecked == true && rbtnDispJisseki_1.IsChecked != null)
            {
                value = BOOL_YES_NO.YES;
            }
            else
                value = BOOL_YES_NO.NO;
        }
        protected override void OnDispPositionJisuuChecked(ref SYUAN_LAYOUT_TYPE value)
        {
            // The first button ("表示する" once relabelled) gives DISPLAY; every other state,
            // including null, gives UNDISPLAY.
            if (rbtnDispPositionJisuu_1.IsChecked == true && rbtnDispPositionJisuu_1.IsChecked != null)
            {
                value = SYUAN_LAYOUT_TYPE.DISPLAY;
            }
            else
                value = SYUAN_LAYOUT_TYPE.UNDISPLAY;
        }
    }
}
