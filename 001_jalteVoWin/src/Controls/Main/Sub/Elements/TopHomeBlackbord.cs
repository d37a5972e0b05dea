/*
 * Builds a WPF panel in code: two white TextBlocks stacked inside a Border with a fixed RGB
 * background. Callers fill the date line and the schedule lines through the two setters, and each
 * call replaces the earlier text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using jalteVo.Data.Entities;

namespace jalteVo.Win.Controls.Main.Sub.Elements
{
    /// <summary>
    /// ホーム画面の黒板（今日の日付と今日の予定）を表示するコントロールです。
    /// </summary>
    public class TopHomeBlackbord : BaseWpf
    {
        /// <summary>今日の日付</summary>
        private TextBlock txtDateOfToday;
        /// <summary>今日の予定</summary>
        private TextBlock txtYoteiOfToday;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TopHomeBlackbord()
        {
            this.txtDateOfToday = new TextBlock { FontSize = 28, Foreground = Brushes.White, Margin = new Thickness(16, 12, 16, 8) };
            this.txtYoteiOfToday = new TextBlock { FontSize = 16, Foreground = Brushes.White, Margin = new Thickness(16, 0, 16, 12), TextWrapping = TextWrapping.Wrap };

            StackPanel panel = new StackPanel();
            panel.Children.Add(this.txtDateOfToday);
            panel.Children.Add(this.txtYoteiOfToday);
            this.Content = new Border { Background = new SolidColorBrush(Color.FromRgb(0x1E, 0x4D, 0x2B)), Child = panel };
        }

        /// <summary>
        /// 今日の日付を表示します。
        /// </summary>
        public void SetTextDateOfTody(string month, string day, string yobi)
        {
            // For example, month "4", day "1" and yobi "月" give "4月1日（月）"; the parts are inserted
            // as given, with no padding.
            this.txtDateOfToday.Text = string.Format("{0}月{1}日（{2}）", month, day, yobi);
        }

        /// <summary>
        /// 今日の予定（行事予定と時限ごとの教科・内容）を表示します。
        /// </summary>
        public void SetTextYoteiOfTody(List<TopSyuanDataOfTody> yoteiList)
        {
            // Each entry becomes one line of JIGEN_TEXT, KYOKA_TEXT and NIAYO_TEXT joined by
            // single spaces. Trim only strips the ends, so an empty middle field leaves a double
            // space: "1", "" and "X" give "1  X". An empty list clears the text.
            this.txtYoteiOfToday.Text = string.Join(Environment.NewLine,
                yoteiList.Select(q => string.Format("{0} {1} {2}", q.JIGEN_TEXT, q.KYOKA_TEXT, q.NIAYO_TEXT).Trim()));
        }
    }
}
