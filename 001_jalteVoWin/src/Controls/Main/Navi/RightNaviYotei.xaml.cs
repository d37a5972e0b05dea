/*
 * Right-side navigation panel for the schedule screen. It shows only the buttons this screen uses
 * and turns each click into a RightNaviPrivateButtonClick call carrying an event type and a month
 * number. Month radio buttons are identified by the text of the sender. Months of the current year
 * map to 4–15 and months of the next year map to 24–35, both starting at April. While suspendMode
 * is set, month clicks raise nothing. The help button opens an HTML help file found relative to
 * the application folder.
 */
using jalteVo.Config;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic;
using jalteVo.Win.Misc;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace jalteVo.Win.Controls.Main.Navi
{
    /// <summary>
    /// RightNaviYotei.xaml の相互作用ロジック
    /// </summary>
    public partial class RightNaviYotei : RightNaviBase
    {
        public List<KyokaData> KyokaListBoxData { get; set; }

        /// <summary>
        /// RightNaviYoteiクラスのインスタンスを初期化
        /// </summary>
        public RightNaviYotei()
        {
            // InitializeComponent must run first because it creates the fnc elements that
            // InitializeRightNavi sets; calling them in the other order would hit unset fields.
            InitializeComponent();
            this.InitializeRightNavi();
        }

        /// <summary>
        /// 右ナビの各機能の表示状態を初期化
        /// </summary>
        public override void InitializeRightNavi()
        {
            // Only year print, month print, download service, memo and shared help stay visible on
            // this screen; every other function is collapsed.
            this.fncOutputExcel.Visibility = Visibility.Collapsed;
            this.fncSave.Visibility = Visibility.Collapsed;
            this.fncPrintOfYear.Visibility = Visibility.Visible;
            this.fncPrintOfMonth.Visibility = Visibility.Visible;
            this.fncViewMonth.Visibility = Visibility.Collapsed;
            this.fncSetteiDataLock.Visibility = Visibility.Collapsed;
            this.fncReturn.Visibility = Visibility.Collapsed;
            this.fncTopDownloadService.Visibility = Visibility.Visible;
            this.fncTopHitokotoMemo.Visibility = Visibility.Visible;
            this.fncHelpOfShare.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 右ナビのボタンをクリックした時に発生します。
        /// </summary>
        public event NaviCommonEventHander<RIGHTNAVI_YOTEI_EVENT_TYPE> RightNaviPrivateButtonClick;

        /// <summary>
        /// 右ナビから表示のトップメニューボタンをクリックした時に発生します。
        /// </summary>
        public event ChangeTopMenuEventHander RightNaviChangeTopMenu;

        /// <summary>
        /// btnPrintOfYear のクリック時のイベントです。
        /// </summary>
        protected void btnPrintOfYear_Click(object sender, RoutedEventArgs e)
        {
            //-- コールバックが設定されていれば処理を実行する
            if (this.RightNaviPrivateButtonClick != null)
            {
                // Report events carry no month, so 0 is passed as the second argument.
                this.RightNaviPrivateButtonClick(RIGHTNAVI_YOTEI_EVENT_TYPE.YEAR_REPORT, 0);
            }
        }

        /// <summary>
        /// btnPrintOfMonth のクリック時のイベントです。
        /// </summary>
        protected void btnPrintOfMonth_Click(object sender, RoutedEventArgs e)
        {
            //-- コールバックが設定されていれば処理を実行する
            if (this.RightNaviPrivateButtonClick != null)
            {
                this.RightNaviPrivateButtonClick(RIGHTNAVI_YOTEI_EVENT_TYPE.MONTH_REPORT, 0);
            }
        }

        /// <summary>
        /// btnViewMonth RadioButtonのClickイベント
        /// </summary>
        private void btnViewMonth_Click(object sender, RoutedEventArgs e)
        {
            int monthNo = 0;

            // suspendMode comes from the base class; while it is true, month button clicks are
            // ignored and no event is raised.
            if (!this.suspendMode && this.RightNaviPrivateButtonClick != null)
            {
                // For a WPF RadioButton, ToString includes the button's content text, so the month
                // is read from the label. The today button raises THISDAY_CHANGE with 0 and
                // returns before the month checks.
                if (sender.ToString().Contains("本　日"))
                {
                    monthNo = 0;
                    this.RightNaviPrivateButtonClick(RIGHTNAVI_YOTEI_EVENT_TYPE.THISDAY_CHANGE, monthNo);
                    return;
                }
                else if (sender.ToString().Contains("４月"))
                {
                    // Numbers follow a fiscal year that starts in April: April–December keep their
                    // own numbers 4–12, and January–March continue as 13–15.
                    monthNo = 4;
                }
                else if (sender.ToString().Contains("５月"))
                {
                    monthNo = 5;
                }
                else if (sender.ToString().Contains("６月"))
                {
                    monthNo = 6;
                }
                else if (sender.ToString().Contains("７月"))
                {
                    monthNo = 7;
                }
                else if (sender.ToString().Contains("８月"))
                {
                    monthNo = 8;
                }
                else if (sender.ToString().Contains("９月"))
                {
                    monthNo = 9;
                }
                else if (sender.ToString().Contains("１０月"))
                {
                    // "１０月", "１１月" and "１２月" are tested before "１月" and "２月" because Contains
                    // would otherwise match them early. For example, "１１月" contains "１月" and "１２月"
                    // contains "２月", so a reordering would send 13 or 14 for November or December.
                    monthNo = 10;
                }
                else if (sender.ToString().Contains("１１月"))
                {
                    monthNo = 11;
                }
                else if (sender.ToString().Contains("１２月"))
                {
                    monthNo = 12;
                }
                else if (sender.ToString().Contains("１月"))
                {
                    monthNo = 13;
                }
                else if (sender.ToString().Contains("２月"))
                {
                    monthNo = 14;
                }
                else if (sender.ToString().Contains("３月"))
                {
                    monthNo = 15;
                }

                // If no label matches, monthNo stays 0 and CURRENT_CHANGE is still raised with 0.
                this.RightNaviPrivateButtonClick(RIGHTNAVI_YOTEI_EVENT_TYPE.CURRENT_CHANGE, monthNo);
            }
        }

        /// <summary>
        /// btnViewMonthOfNext RadioButtonのClickイベント
        /// </summary>
        private void btnViewMonthOfNext_Click(object sender, RoutedEventArgs e)
        {
            int monthNo = 0;

            if (!this.suspendMode && this.RightNaviPrivateButtonClick != null)
            {
                if (sender.ToString().Contains("４月"))
                {
                    // Next-year months are the current-year numbers plus 20. For example, "５月"
                    // gives 25 here against 5 above, and "２月" gives 34 against 14.
                    monthNo = 24;
                }
                else if (sender.ToString().Contains("５月"))
                {
                    monthNo = 25;
                }
                else if (sender.ToString().Contains("６月"))
                {
                    monthNo = 26;
                }
                else if (sender.ToString().Contains("７月"))
                {
                    monthNo = 27;
                }
                else if (sender.ToString().Contains("８月"))
                {
                    monthNo = 28;
                }
                else if (sender.ToString().Contains("９月"))
                {
                    monthNo = 29;
                }
                else if (sender.ToString().Contains("１０月"))
                {
                    monthNo = 30;
                }
                else if (sender.ToString().Contains("１１月"))
                {
                    monthNo = 31;
                }
                else if (sender.ToString().Contains("１２月"))
                {
                    // The two-digit months must again be checked before "１月" and "２月", for the
                    // same substring reason as in btnViewMonth_Click.
                    monthNo = 32;
                }
                else if (sender.ToString().Contains("１月"))
                {
                    monthNo = 33;
                }
                else if (sender.ToString().Contains("２月"))
                {
                    monthNo = 34;
                }
                else if (sender.ToString().Contains("３月"))
                {
                    monthNo = 35;
                }

                // An unmatched label falls through with monthNo 0, as in btnViewMonth_Click.
                this.RightNaviPrivateButtonClick(RIGHTNAVI_YOTEI_EVENT_TYPE.CURRENT_CHANGE, monthNo);
            }
        }

        /// <summary>
        /// 共有ヘルプコンテンツを起動
        /// </summary>
        private void btnWebLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string caption = AppConfig.AppSettings.HtmlHelpFileName;
                // The path is built from the startup folder's parent, then its help subfolder,
                // then the configured file name. GetFullPath resolves the ".." segment into an
                // absolute path.
                string strURL = System.IO.Path.GetFullPath(System.Windows.Forms.Application.StartupPath + @"\..\help\" + caption);
                if (!string.IsNullOrEmpty(strURL) == true)
                {
                    // Process.Start opens the file with the application associated with its type.
                    System.Diagnostics.Process.Start(strURL);
                }
            }
            catch
            {
            }
        }

    }
}
