/*
 * Holds the heading-item keys and the report printing helpers of SubContentBase. A derived screen
 * builds page settings from PrintCustomInfo with GetDefaultPageSettings and applies them to an
 * ActiveReports SectionReport with SetPageSettings. It shows a preview through ShowPreview, which
 * creates one Viewer per screen and keeps it in _previewViewer for GetPreview to return.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Viewer.Win;
using jalteVo.Data.Enums;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 見出し情報の項目と、帳票の印刷・プレビューの共通処理
    /// </summary>
    public partial class SubContentBase
    {
        #region 見出し情報の項目
        /// <summary>
        /// 見出しに表示する選択情報の項目（_TitleInfoItems に指定します）
        /// </summary>
        protected enum SELECT_ITEM_KEY
        {
            /// <summary>学年</summary>
            GAKUNEN_CD = (int)LEFTNAVI_VALUE.GAKUNEN,
            /// <summary>学期</summary>
            GAKKI_CD = (int)LEFTNAVI_VALUE.GAKKI,
            /// <summary>教科</summary>
            KYOKA_CD = (int)LEFTNAVI_VALUE.KYOKA,
            /// <summary>月</summary>
            TUKI_CD = (int)LEFTNAVI_VALUE.TUKI,
            /// <summary>学年・クラス名</summary>
            GAKUNEN_AND_CLASSNAME = (int)LEFTNAVI_VALUE.CLASS,
            /// <summary>週</summary>
            NoOfWeek = 20
        }
        #endregion

        #region 帳票印刷用処理
        /// <summary>
        /// プレビュー画面
        /// </summary>
        private Viewer _previewViewer;

        /// <summary>
        /// 印刷情報に合わせたページ設定を取得します。
        /// </summary>
        protected PageSettings GetDefaultPageSettings()
        {
            PageSettings pageSettings = new PageSettings();
            // Any Orientatio value other than LANDSCAPE gives portrait.
            pageSettings.Landscape = this.PrintCustomInfo.Orientatio == (int)PRINT_ORIENTATIO.LANDSCAPE;
            return pageSettings;
        }

        /// <summary>
        /// ページ設定（用紙の向き）と印刷情報の用紙サイズを帳票に設定します。
        /// </summary>
        protected void SetPageSettings(SectionReport rpt, PageSettings pageSettings)
        {
            rpt.PageSettings.Orientation = pageSettings.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
            // When PaperKind has no value, the report keeps the paper size it already had.
            if (this.PrintCustomInfo.PaperKind.HasValue)
            {
                rpt.PageSettings.PaperKind = this.PrintCustomInfo.PaperKind.Value;
            }
        }

        /// <summary>
        /// プレビュー画面の表示倍率を初期化します。
        /// </summary>
        /// <param name="viewer">プレビュー画面</param>
        /// <param name="isFitWidth">幅に合わせる場合はtrue、100%の場合はfalse</param>
        protected void InitializeViewer(Viewer viewer, bool isFitWidth)
        {
            // ShowPreview calls this only once, when it creates the viewer, so a zoom the user
            // changes later survives further ShowPreview calls.
            viewer.ReportViewer.Zoom = isFitWidth ? -1 : 1;
        }

        /// <summary>
        /// 指定のパネルにプレビュー画面を作成して表示します。
        /// </summary>
        protected void ShowPreview(Control parent)
        {
            // The viewer is created on the first call only; later calls reuse the same object, so
            // its state carries over.
            if (this._previewViewer == null)
            {
                this._previewViewer = new Viewer();
                this._previewViewer.Dock = DockStyle.Fill;
                this.InitializeViewer(this._previewViewer, true);
            }
            // A WinForms control has a single parent, so adding the existing viewer to another
            // panel moves it out of the previous one.
            parent.Controls.Add(this._previewViewer);
        }

        /// <summary>
        /// ShowPreview で作成したプレビュー画面を取得します。
        /// </summary>
        protected Viewer GetPreview()
        {
            // Returns null until ShowPreview has run once.
            return this._previewViewer;
        }
        #endregion
    }
}
