/*
 * Shows a list of kyoka entries and, when the user picks one, raises
 * SelectKyokaJikanwariSetRequest with JIKANWARI_REFRESH and the picked id. Callers fill the list
 * with ChangeKyokaListBoxItems and subscribe to the event.
 */
using jalteVo.Data.Enums;
using jalteVo.Win.Misc;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace jalteVo.Win.Controls.Main.Sub.Elements
{
    /// <summary>
    /// Interaction logic for SelectKyokaOfJikanwari.xaml
    /// </summary>
    public partial class SelectKyokaOfJikanwari : BaseWpf
    {
        public SelectKyokaOfJikanwari()
        {
            InitializeComponent();
        }

        public event NaviCommonEventHander<RIGHTNAVI_SYUAN_EVENT_TYPE> SelectKyokaJikanwariSetRequest;

        public void ChangeKyokaListBoxItems(List<Data.Entities.KyokaData> listItems)
        {
            JikanwariKyoka.ItemsSource = listItems;
        }

        /// <summary>
        /// 選択された教科で時間割の更新を要求する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JikanwariKyoka_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectedValue is null when nothing is selected, so no request is raised then.
                if (JikanwariKyoka.SelectedValue != null)
                {
                    // The cast needs a boxed int; any other value throws, and the empty catch ends
                    // the handler silently.
                    var kyokaId = (int)JikanwariKyoka.SelectedValue;
                    SelectKyokaJikanwariSetRequest(RIGHTNAVI_SYUAN_EVENT_TYPE.JIKANWARI_REFRESH, kyokaId);
                }
            }
            catch { }
        }
    }
}
