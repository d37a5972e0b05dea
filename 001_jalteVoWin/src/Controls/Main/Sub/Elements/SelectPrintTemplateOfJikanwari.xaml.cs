/*
 * A right-hand navigation panel lists print templates and, when its preview button is clicked,
 * sends a preview-start event with the selected list index to subscribers. SetDataSource fills the
 * list. Handlers attach through the custom event, which keeps them in one combined delegate field
 * that the click handler invokes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using jalteVo.Data;
using jalteVo.Data.Enums;
using jalteVo.Data.Entities;
using jalteVo.Logic;
using DataEntities = jalteVo.Data.Entities;
using Misc = jalteVo.Win.Misc;
using Properties = jalteVo.Win.Properties;
using jalteVo.Win.Misc;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Pdf;
using GrapeCity.ActiveReports;

namespace jalteVo.Win.Controls.Main.Sub.Elements
{
    /// <summary>
    /// SelectPrintTemplateOfJikanwari.xaml の相互作用ロジック
    /// </summary>
    public partial class SelectPrintTemplateOfJikanwari : Navi.RightNaviBase
    {
        List<PrintInfoOfJikanwari> _printInfoData = null;
        public SelectPrintTemplateOfJikanwari()
            : base()
        {
            this.InitializeComponent();

            this.lbPrintTemplate.SelectedIndex = 0;     // 初期値。全部の印刷選択が1番目にあること。

        }

        public void SetDataSource(List<DataEntities.PrintInfoOfJikanwari> ds)
        {
            // Replaces any earlier source, so the list shows exactly the entries passed in.
            this.lbPrintTemplate.ItemsSource = ds;
        }

        private void _Loaded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 時間割プレビューボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnPrintPreview_Click(object sender, RoutedEventArgs e)
        {
            // With no subscribers the field is null, so a click does nothing.
            if (this.ee != null)
            {
                // A WPF ListBox reports -1 when nothing is selected, so subscribers may receive
                // -1.
                int idx = this.lbPrintTemplate.SelectedIndex;
                this.ee(JIKANWARI_PRINT_EVENT_TYPE.EVENT_TYPE__PREVIEW_START, idx);
            }
        }

        #region IJikanwariNearAppControl メンバ
        /// <summary>
        /// Backing field for the event below, holding every subscribed handler as one multicast
        /// delegate.
        /// </summary>
        private NaviCommonEventHander<JIKANWARI_PRINT_EVENT_TYPE> ee;
        public event NaviCommonEventHander<JIKANWARI_PRINT_EVENT_TYPE> JikanwariPrintCommonButtonClick
        {
            add
            {
                // Combine with a null field simply returns the new handler.
                ee = (NaviCommonEventHander<JIKANWARI_PRINT_EVENT_TYPE>)
                    Delegate.Combine(ee, value);
            }

            remove
            {
                // Removing the last handler yields null, which brings back the no-subscriber case
                // checked in the click handler.
                ee = (NaviCommonEventHander<JIKANWARI_PRINT_EVENT_TYPE>)
                    Delegate.Remove(ee, value);
            }
        }
        #endregion

        protected void PrintTemplate_SelectionChanged(object sender, SelectionChangedEventArgs args)
        {
        }
    }

}
