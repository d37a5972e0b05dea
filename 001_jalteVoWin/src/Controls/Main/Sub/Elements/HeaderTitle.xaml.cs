/*
 * Code-behind for a header element that shows a title and an information line, with its data-lock
 * and GakkiType grids hidden at start.
 */
using System.Windows;
using System.Windows.Controls;

namespace jalteVo.Win.Controls.Main.Sub.Elements {
    /// <summary>
    /// HeaderTitle.xaml の相互作用ロジック
    /// </summary>
    public partial class HeaderTitle : BaseWpf {
        public HeaderTitle() {
            InitializeComponent();
            InitializeDataLock();
        }
        /// <summary>
        /// Hides the data-lock grid and the gridGakkiType grids 1 to 5 and 9. The constructor calls
        /// it after InitializeComponent, so the named elements already exist.
        /// </summary>
        public void InitializeDataLock() {
            gridIsDataLock.Visibility = Visibility.Hidden;
            gridGakkiType_1.Visibility = Visibility.Hidden;
            gridGakkiType_2.Visibility = Visibility.Hidden;
            gridGakkiType_3.Visibility = Visibility.Hidden;
            gridGakkiType_4.Visibility = Visibility.Hidden;
            gridGakkiType_5.Visibility = Visibility.Hidden;
            gridGakkiType_9.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Reads and writes the Title text block's text directly and keeps no state of its own.
        /// </summary>
        public string SetTitle {
            get {
                return Title.Text;
            }
            set {
                Title.Text = value;
            }
        }
        public string SetInfomation {
            get {
                return Info.Text;
            }
            set {
                Info.Text = value;
            }
        }
    }
}
