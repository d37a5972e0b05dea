/*
 * Shows a print-settings dialog for an ActiveReports SectionDocument and sends it to a printer or
 * a PDF file. The caller sets ARDocument, PrintCustomInfo, QuatetoCache and MyPrintDialog before
 * the form loads. Load rejects a missing or empty document, fills the printer and paper lists, and
 * restores earlier choices from PrintCustomInfo. Each control handler writes its value back into
 * PrintCustomInfo. Preview, print and PDF first push the controls into prDoc's page settings. When
 * IsChangeSettings reports a difference from the snapshot taken at load, they ask the
 * ReportPrintRequest or ReportPrintRequestKyujitu subscriber for a new document. Output walks a
 * page cursor (_arPages up to _maxPrintPage) that prDoc_BeginPrint sets and prDoc_PrintPage
 * advances.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using GrapeCity.ActiveReports.Export.Pdf.Section;

namespace jalteVo.Win.Forms
{
    /// <summary>
    /// プレビューフォーム（印刷プレビュー）
    /// </summary>
    public partial class FrmPrintPage : FrmBase
    {
        #region 変数・構造体

        /// <summary>
        /// True only while the OK branch of the printer details dialog runs. During that time
        /// UpdatePrinterCombo and UpdatePaperSizeCombo follow the dialog's printer and paper
        /// instead of the cached index and the saved paper kind. The finally block of
        /// ulbtnPrintSettei_Click resets it.
        /// </summary>
        bool _isPrinterSetting = false;

        /// <summary>印刷対象ページ</summary>
        private bool[] _currentUsePage;

        /// <summary>印刷用ドキュメント</summary>
        private GrapeCity.ActiveReports.Document.SectionDocument _ardoc;

        /// <summary>印刷を中止するか</summary>
        private bool _isCancel;

        /// <summary>印刷対象となるページ数</summary>
        private int _arPages;

        /// <summary>実際に時分が印刷に使用しているページ数</summary>
        private int _prDocPages;

        /// <summary>アクティブレポート 1印刷ページあたりの紙面数</summary>
        private int _arPagesPerprDocPage;

        /// <summary>印刷を行う最大ページ数</summary>
        private int _maxPrintPage;

        /// <summary>印刷プレビューのピックアップイベント</summary>
        [Browsable(true)]
        public event ReportPrint ReportPrintRequest;
        /// <summary>
        /// Raised instead of ReportPrintRequest when KyujituFlg is true, with the weekend checkbox
        /// state as an extra last argument. A null result, or a document with no pages, leaves the
        /// current document in place.
        /// </summary>
        public event ReportPrintKyujitu ReportPrintRequestKyujitu;

        
        /// <summary>アクティブレポート印刷実行(出力先)</summary>
        public enum OUTPUT_TYPE
        {
            /// <summary>
            /// PRINTER output uses a plain PrintDocument when reduction is checked and
            /// ActiveReports printing otherwise. PDF output always goes through PdfExport, whatever
            /// the reduction setting.
            /// </summary>
            PRINTER = 1,
            PDF = 2
        }

        /// <summary>
        /// 印刷プレビュー設定情報
        /// </summary>
        private struct PrintData
        {
            /// <summary>プリンターリスト選択Index</summary>
            public int SelectPrinterIndex;

            /// <summary>用紙サイズ</summary>
            public PaperKind PaperKind;

            /// <summary>用紙方向</summary>
            public GrapeCity.ActiveReports.Document.Section.PageOrientation Orientation;

            /// <summary>縮小するか</summary>
            public bool IsReduce;

            /// <summary>印刷範囲</summary>
            public int JidoAll;
        }

        /// <summary>
        /// Baseline of paper, orientation, reduction and range option, used by IsChangeSettings.
        /// Only frmPrintPage_Load writes it, so every comparison is made against the state the
        /// dialog opened with.
        /// </summary>
        private PrintData _PrintData = new PrintData();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPrintPage()
        {
            // デザイナ作成コードの初期化
            InitializeComponent();

            // プロパティ初期化
            this.PreviewCloseMode = true;
            // These defaults apply only until the caller overrides them after construction.
            // frmPrintPage_Load reads them, so they must be set before the form is shown.
            this.ListMode = false;
            this.PrintRangeDisp = true;
            this.IsPrintOnly = false;
            this.KyujituFlg = false;
            this.IsSelectPage = false;

            // 使用ページの指定イベント登録
            uceUsePage1.CheckedChanged += new EventHandler(uceUsePage_CheckedChanged);
            // All six page check editors share one handler. It recovers the page number from the
            // last character of the control name.
            uceUsePage2.CheckedChanged += new EventHandler(uceUsePage_CheckedChanged);
            uceUsePage3.CheckedChanged += new EventHandler(uceUsePage_CheckedChanged);
            uceUsePage4.CheckedChanged += new EventHandler(uceUsePage_CheckedChanged);
            uceUsePage5.CheckedChanged += new EventHandler(uceUsePage_CheckedChanged);
            uceUsePage6.CheckedChanged += new EventHandler(uceUsePage_CheckedChanged);
        }

        /// <summary>
        /// ページ選択状態が変更された際のイベント
        /// </summary>
        private void uceUsePage_CheckedChanged(object sender, EventArgs e)
        {
            // The cast holds because the handler is attached only to the six UltraCheckEditor
            // controls in the constructor.
            UltraCheckEditor sender_tmp = (UltraCheckEditor)sender;

            // The check runs after the box has already changed. Unchecking the last checked box
            // therefore makes it return false.
            if (this._CheckSelectReportPage())
            {

                // The suffix is a single character, for example "uceUsePage3" gives "3", which
                // becomes list index 2. This works for the six boxes, numbered 1 to 6.
                string sPageNo = sender_tmp.Name.Substring(sender_tmp.Name.Length - 1, 1);

                // Boxes beyond the length of SelectReportPage are hidden by
                // UpdateSelectReportPage, so a visible box has a matching entry.
                this.PrintCustomInfo.SelectReportPage[int.Parse(sPageNo) - 1].IS_USE = sender_tmp.Checked;
            }
            else
            {
                this.ShowWarningMessage("ページ指定は1つ以上選択してください。");

                // Re-checking raises CheckedChanged again. This time the check passes and IS_USE
                // is written as true, so at least one page always stays selected.
                sender_tmp.Checked = true;
            }
        }

        /// <summary>
        /// ページ指定が1つ以上チェックされているか
        /// </summary>
        /// <returns></returns>
        private bool _CheckSelectReportPage()
        {
            try
            {
                // Both visible and hidden boxes are scanned. A hidden box that is still checked
                // counts as a selected page.
                foreach (Control item in this.grbPageSelect.Controls)
                {
                    if (item.Name.StartsWith("uceUsePage"))
                    {
                        UltraCheckEditor ctrl = (UltraCheckEditor)item;

                        if (ctrl.Checked == true)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            { }

            // Reaching this line means no checked box was found, or a control in the group failed
            // the cast and its exception was swallowed above.
            return false;
        }

        /// <summary>
        /// レポートドキュメント
        /// </summary>
        public GrapeCity.ActiveReports.Document.SectionDocument ARDocument
        {
            // frmPrintPage_Load throws if this is null or has no pages. Preview and output may
            // replace it with a regenerated document, so the value read back later can differ from
            // the one set.
            get { return _ardoc; }
            set { _ardoc = value; }
        }

        /// <summary>
        /// 印刷を中止するか
        /// </summary>
        public bool PrintCancel
        {
            get { return _isCancel; }
            set { _isCancel = value; }
        }

        /// <summary>
        /// フォームをロードしているかの有無
        /// </summary>
        public bool IsLoad
        {
            // True for the duration of frmPrintPage_Load. The three combo handlers return at once
            // while it is set, so filling the lists does not overwrite QuatetoCache or
            // PrintCustomInfo.
            get;
            set;
        }

        /// <summary>
        /// 出力処理の実行モード判定
        /// </summary>
        public bool ListMode
        {
            // True shows the page-number range group (grbNormal). False shows the group with the
            // student range options (grbJidoSelect).
            get;
            set;
        }

        /// <summary>
        /// チェックボックス「土日を含める」の表示フラグ取得
        /// </summary>
        public bool KyujituFlg
        {
            // Controls both whether the weekend checkbox is visible and which of the two
            // regeneration events is raised.
            get;
            set;
        }

        /// <summary>
        /// 閉じる場合にプレビューを再実行するか
        /// </summary>
        public bool PreviewCloseMode
        {
            // When true, preview regenerates only if settings changed and then closes the form.
            // When false, preview always regenerates and the form stays open.
            get;
            set;
        }

        /// <summary>
        /// 印刷範囲をグループBOXを表示するかしないか
        /// </summary>
        public bool PrintRangeDisp
        {
            get;
            set;
        }

        /// <summary>
        /// 印刷のみかどうか
        /// </summary>
        public bool IsPrintOnly
        {
            // Only hides the preview button. Print and PDF work the same either way.
            get;
            set;
        }

        /// <summary>
        /// ページ指定を利用するかどうか
        /// </summary>
        public bool IsSelectPage
        { get; set; }

        /// <summary>
        /// 印刷済クラスを取得・設定
        /// </summary>
        public PrintCustomInfo PrintCustomInfo
        {
            // Shared store of the user's choices. Load reads its nullable fields to restore them,
            // and every control handler writes back into it. It must be non-null before Load runs.
            get;
            set;
        }

        /// <summary>
        /// Holds the last chosen printer index across dialogs. UpdatePrinterCombo reads it and
        /// writes it, and so does cmbPrinter_SelectedIndexChanged.
        /// </summary>
        public QuatetoCache QuatetoCache
        {
            get;
            set;
        }

        /// <summary>
        /// Both output paths take their printer settings from this dialog. syncPrinterSetting first
        /// copies prDoc's printer, paper, orientation and copy count into it.
        /// </summary>
        public System.Windows.Forms.PrintDialog MyPrintDialog
        {
            get;
            set;
        }

        /// <summary>
        /// When set to anything other than default(PaperKind), a matching paper takes priority over
        /// the printer's default paper in UpdatePaperSizeCombo.
        /// </summary>
        public PaperKind DefaultPaperKind
        {
            get;
            set;
        }

        /// <summary>
        /// 画面読込み処理
        /// </summary>
        private void frmPrintPage_Load(object sender, EventArgs e)
        {
            try
            {
                // Set first so that the combo handlers fired while filling the lists do nothing.
                this.IsLoad = true;

                #region 事前にクラス情報初期化

                if (ReferenceEquals(_ardoc, null))
                {   // ReportDocumentがNullの場合
                    throw new System.ApplicationException("印刷対象ドキュメントが設定されていません。");
                }

                // All three checks throw ApplicationException, which passes through the catch
                // below unchanged.
                if (_ardoc.Pages.Count <= 0)
                {   // 印刷対象ページがない場合
                    throw new System.ApplicationException("印刷対象ページが存在しません。");
                }

                if (_ardoc.Printer.PaperWidth <= 0 || _ardoc.Printer.PaperHeight <= 0)
                {   // 用紙サイズが不正の場合
                    throw new System.ApplicationException("印刷対象ドキュメントの用紙サイズが不正です。");
                }

                // The printer list comes first because it sets prDoc.PrinterSettings.PrinterName.
                // The paper list is then read from that printer's PaperSizes.
                this.UpdatePrinterCombo();
                this.UpdatePaperSizeCombo();

                // 設定値の初期化
                this._arPagesPerprDocPage = 1;
                // Shows the document printer's PaperKind enum name, read-only.
                this.txtPaparSize.Text = _ardoc.Printer.PaperKind.ToString();   // 現在の用紙サイズ
                this.prDoc.DocumentName = _ardoc.Name;                          // ドキュメント名

                // A saved Orientatio of 2 means landscape and any other stored value means
                // portrait. With nothing saved, the first page of the document decides.
                if (this.PrintCustomInfo.Orientatio.HasValue)
                {
                    if (this.PrintCustomInfo.Orientatio == 2 && this.PrintCustomInfo.Orientatio.HasValue)
                    {
                        prDoc.DefaultPageSettings.Landscape = true;
                    }
                    else
                    {
                        prDoc.DefaultPageSettings.Landscape = false;
                    }
                }
                else
                {
                    if (_ardoc.Pages[0].Orientation == PageOrientation.Landscape)
                    {   // ページ方向が横方向
                        prDoc.DefaultPageSettings.Landscape = true;
                    }
                    else
                    {   // ページ方向が縦方向
                        prDoc.DefaultPageSettings.Landscape = false;
                    }
                }

                // Checking a radio raises its CheckedChanged. That sets the preview image and
                // writes Orientatio 1 or 2 back into PrintCustomInfo.
                if (prDoc.DefaultPageSettings.Landscape)
                {
                    btnLandscape.Checked = true;
                }
                else
                {
                    btnPortrait.Checked = true;
                }

                // 印刷範囲の初期化
                this.txtStartPage.Enabled = false;
                // The range boxes stay disabled until the page-range radio is checked. For a
                // 5-page document the defaults are "1" and "5".
                this.txtEndPage.Enabled = false;
                this.txtStartPage.Text = "1";
                this.txtEndPage.Text = _ardoc.Pages.Count.ToString();

                // A saved PrintRange of 1 means all pages; any other value selects the page range.
                // Checking btnPrintRangePage enables the two text boxes through its handler.
                if (this.PrintCustomInfo.PrintRange.HasValue)
                {
                    if (this.PrintCustomInfo.PrintRange == 1 && this.PrintCustomInfo.PrintRange.HasValue)
                    {
                        btnPrintRangeAll.Checked = true;
                    }
                    else
                    {
                        btnPrintRangePage.Checked = true;
                    }

                    btnPrintRangeAll.Checked = this.PrintCustomInfo.PrintRange == 1 && this.PrintCustomInfo.PrintRange.HasValue;

                }
                else
                {
                    btnPrintRangeAll.Checked = true;
                }

                if (this.PrintCustomInfo.JidoRange.HasValue)
                {
                    // Values 0, 1 and 2 are the three option items defined in the designer.
                    // Setting the value fires uosPrintSetting_ValueChanged, which writes it back.
                    this.uosPrintSetting.Value = (int)this.PrintCustomInfo.JidoRange.Value;
                }

                //前と同じ設定かの確認用
                _PrintData.SelectPrinterIndex = cmbPrinter.SelectedIndex;
                // The baseline paper kind comes from the document's printer, not from the paper
                // combo selection. IsChangeSettings compares its enum name with the combo text.
                _PrintData.PaperKind = this._ardoc.Printer.PaperKind;

                if (prDoc.DefaultPageSettings.Landscape)
                {
                    _PrintData.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
                }
                else
                {
                    _PrintData.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
                }

                // Exactly one of the two range groups is visible at a time. They overlap in the
                // designer layout.
                if (this.ListMode)
                {
                    this.grbJidoSelect.Visible = false;
                    this.grbNormal.Visible = true;
                }
                else
                {
                    this.grbJidoSelect.Visible = true;
                    this.grbNormal.Visible = false;
                }

                // プレビューボタンを隠す
                if (this.IsPrintOnly)
                {
                    this.ulbtnRePreview.Visible = false;
                }

                this.uceKyujitu.Visible = this.KyujituFlg;

                if (this.PrintCustomInfo.IsKyujituFlg.HasValue)
                {
                    this.uceKyujitu.Checked = this.PrintCustomInfo.IsKyujituFlg.Value;
                }

                // ページ指定の初期化
                this.grbPageSelect.Visible = this.IsSelectPage;

                if (this.IsSelectPage)
                {
                    // Shows one check editor per SelectReportPage entry and checks the ones marked
                    // IS_USE.
                    this.UpdateSelectReportPage();

                    // ページ指定状態のスナップショット取る
                    this._currentUsePage = new bool[this.PrintCustomInfo.SelectReportPage.Count];
                    // The array has one slot per SelectReportPage entry. It stays null when page
                    // selection is off, which turns the snapshot and compare helpers into no-ops.
                    this._SnapShotUsePage();
                }

                // 部数の設定
                if (this.PrintCustomInfo.PrintPageCount.HasValue)
                {
                    // The control accepts 1 to 99. A saved value outside that range throws, and
                    // the general catch below wraps the error as a load failure.
                    this.nudPrintCirculation.Value = this.PrintCustomInfo.PrintPageCount.Value;
                }

                // 縮小印刷の設定
                if (this.PrintCustomInfo.IsReduce.HasValue)
                {
                    // Setting true also unchecks btnNotReduces through the radio group. Setting
                    // false leaves the designer default of "do not reduce".
                    this.btnReduces.Checked = this.PrintCustomInfo.IsReduce.Value;
                }

                // Read after the restore above, so the baseline matches what the user sees.
                _PrintData.IsReduce = this.btnReduces.Checked;

                // 自動割り付け印刷
                _PrintData.JidoAll = (int)this.uosPrintSetting.Value;

                // The start and end numbers are restored only when option 2, the attendance-number
                // range, is the chosen option.
                if ((int)this.uosPrintSetting.Value == 2)
                {
                    if (this.PrintCustomInfo.JidoFrom.HasValue)
                    {
                        this.uneJidoNoFrom.Value = (decimal)this.PrintCustomInfo.JidoFrom.Value;
                    }

                    if (this.PrintCustomInfo.JidoTo.HasValue)
                    {
                        this.uneJidoNoTo.Value = (decimal)this.PrintCustomInfo.JidoTo.Value;
                    }
                }
                #endregion

            }
            catch (ApplicationException aex)
            {
                // Messages from the validation checks above reach the caller unchanged.
                throw aex;
            }
            catch (Exception ex)
            {
                // Any other failure, including those from the combo fills, is wrapped with a
                // generic load-error message.
                throw new System.ApplicationException("フォームの読み込み処理時にエラーが発生しました。", ex);
            }
            finally
            {
                // Cleared even when loading fails, so the combo handlers work again afterwards.
                this.IsLoad = false;
            }

        }

        /// <summary>
        /// 出力用紙の方向 - 縦
        /// </summary>
        private void btnPortrait_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs on uncheck as well as on check and does not test Checked. Which
            // orientation is stored therefore depends on which of the two orientation handlers
            // runs last.
            upctPaper.Image = imlPaper.Images[0];
            this.PrintCustomInfo.Orientatio = 1; // Portrait
        }

        /// <summary>
        /// 出力用紙の方向 - 横
        /// </summary>
        private void btnLandscape_CheckedChanged(object sender, EventArgs e)
        {
            upctPaper.Image = imlPaper.Images[1];
            this.PrintCustomInfo.Orientatio = 2; // Landscape
        }

        /// <summary>
        /// 用紙サイズに合わせて改ページを行う
        /// </summary>
        private void btnReduces_CheckedChanged(object sender, EventArgs e)
        {
            // Like the orientation handlers, this one runs on both check and uncheck without
            // reading Checked. The stored IsReduce comes from whichever reduction handler ran
            // last.
            this.PrintCustomInfo.IsReduce = true;
        }

        /// <summary>
        /// 用紙サイズに合わせずに改ページを行う
        /// </summary>
        private void btnNotReduces_CheckedChanged(object sender, EventArgs e)
        {
            this.PrintCustomInfo.IsReduce = false;
        }

        /// <summary>
        /// 土日を含めるか。含めるならチェックを入れる。
        /// </summary>
        private void uceKyujitu_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as a nullable, so a later load can tell "never set" apart from false.
            this.PrintCustomInfo.IsKyujituFlg = new Nullable<bool>(uceKyujitu.Checked);
        }

        /// <summary>
        /// 印刷範囲が全て選択されているか
        /// </summary>
        private void btnPrintRangeAll_CheckedChanged(Object sender, EventArgs ex)
        {
            // Attached to the all-pages radio only. It runs on both check and uncheck, so its
            // Checked state alone decides between 1 (all) and 2 (range).
            this.PrintCustomInfo.PrintRange = this.btnPrintRangeAll.Checked ? 1 : 2;
        }

        /// <summary>
        /// 印刷部数変更時
        /// </summary>
        private void nudPrintCirculation_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // The control's 1 to 99 range keeps the int cast within bounds.
            this.PrintCustomInfo.PrintPageCount = (int)this.nudPrintCirculation.Value;
        }

        /// <summary>
        /// 印刷範囲変更（全員、選択中、指定）
        /// </summary>
        private void uosPrintSetting_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // The option value is one of the boxed int DataValues 0, 1 or 2 set in the designer.
            this.PrintCustomInfo.JidoRange = (int)this.uosPrintSetting.Value;
        }

        /// <summary>
        /// 開始出席番号：ValueChanged
        /// </summary>
        private void uneJidoNoFrom_ValueChanged(object sender, EventArgs e)
        {
            // Start and end are not compared here. Both go as they are to the regeneration events.
            this.PrintCustomInfo.JidoFrom = (int)this.uneJidoNoFrom.Value;
        }

        /// <summary>
        /// 終了出席番号：ValueChanged
        /// </summary>
        private void uneJidoNoTo_ValueChanged(object sender, EventArgs e)
        {
            this.PrintCustomInfo.JidoTo = (int)this.uneJidoNoTo.Value;
        }

        /// <summary>
        /// 印刷範囲（ページ指定）変更時
        /// </summary>
        private void btnPrintRangePage_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Both range boxes follow this radio, so they are editable only in page-range mode.
            this.txtStartPage.Enabled = this.btnPrintRangePage.Checked;
            this.txtEndPage.Enabled = this.btnPrintRangePage.Checked;
        }


        #region テキストボックスのフォーカス機能

        /// <summary>
        /// ページ範囲テキスト入力 フォーカス取得
        /// 指定ページ範囲開始番号と最終番号の値チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageRange_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // The cast holds because the handler is attached only to the two page text boxes.
                TextBox txtBox = (TextBox)sender;

                // 値を保持(Validateでの判定用)
                txtBox.Tag = txtBox.Text;
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// フォーカス消失時
        /// 指定ページ範囲開始番号と最終番号の値チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintPageRange_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextBox txtBox = (TextBox)sender;
                string sErr = string.Empty;
                bool result = false;

                // 現在指定ページより値がページ数以下かチェック

                result = this.IsValidPageRange(txtBox.Text, ref sErr);

                #region 開始と終了の入力ページ数チェック

                if (result)
                {
                    // 範囲の開始ページと終了ページを比較
                    int stp_page = Convert.ToInt32(this.txtStartPage.Text);
                    // If the other box holds non-numeric text, Convert.ToInt32 throws. That
                    // exception ends in the empty catch at the bottom, which leaves e.Cancel
                    // unset.
                    int enp_page = Convert.ToInt32(this.txtEndPage.Text);

                    // 終了範囲が開始ページより小さい場合はエラー
                    if (enp_page < stp_page)
                    {
                        // For example, a start of 5 with an end of 3 is rejected.
                        sErr = "開始ページが終了ページより大きなページ数となっています。";

                        result = false;
                    }
                }

                #endregion

                if (!result)
                {
                    // Cancelling keeps focus in the box. The text is then put back to its value on
                    // entry and selected for retyping. For example, "12" typed into a 10-page
                    // document reverts.
                    e.Cancel = true;

                    txtBox.Text = (string)txtBox.Tag;

                    txtBox.SelectAll();
                }

            }
            catch (ApplicationException aex)
            {
                // Only ApplicationException is shown, as a notification. Any other exception is
                // ignored and focus moves on.
                this.ShowNotifyErrorMessage(aex.Message);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// 再プレビュー
        /// </summary>
        private void ulbtnRePreview_Click(object sender, EventArgs e)
        {
            // Runs in this order: snapshot the page selection, disable the form, push the controls
            // into prDoc, regenerate if needed, and close in close mode. The finally block
            // re-enables the form on every path.
            try
            {
                // ページ指定状態のスナップショット取る
                this._SnapShotUsePage();

                // プレビュー中はフォームを無効にする
                this.Enabled = false;

                // ドキュメントのページ設定
                this.UpdatePrinterDocumentPageSettings();

                if (this.KyujituFlg)
                {

                    // Regenerates when the compared settings differ from the load baseline, or on
                    // every press when PreviewCloseMode is false.
                    if (this.ReportPrintRequestKyujitu != null && (this.IsChangeSettings() || !this.PreviewCloseMode))
                    {
                        GrapeCity.ActiveReports.Document.SectionDocument new_ardoc
                            = null;

                        int sel_index = Convert.ToInt32(this.uosPrintSetting.Value);

                        // The second argument, true, marks this as a preview request. The output
                        // path passes false in the same position.
                        new_ardoc = this.ReportPrintRequestKyujitu(
                            prDoc.DefaultPageSettings,
                            true,
                            this.btnReduces.Checked,
                            (int)this.uosPrintSetting.Value,
                            (int)this.uneJidoNoFrom.Value,
                            (int)this.uneJidoNoTo.Value,
                            uceKyujitu.Checked);

                        // A null or empty result keeps the current document, so the form always
                        // holds a document with pages.
                        if (!ReferenceEquals(new_ardoc, null) && 0 < new_ardoc.Pages.Count)
                        {
                            this._ardoc = new_ardoc;
                        }
                    }
                }
                else
                {
                    if (this.ReportPrintRequest != null)
                    {
                        // The condition matches the weekend branch above. Only the event raised
                        // and its last argument differ.
                        if (this.IsChangeSettings() || !this.PreviewCloseMode)
                        {
                            GrapeCity.ActiveReports.Document.SectionDocument new_ardoc
                                = null;

                            int sel_index = Convert.ToInt32(this.uosPrintSetting.Value);

                            new_ardoc = this.ReportPrintRequest(
                                prDoc.DefaultPageSettings,
                                true,
                                this.btnReduces.Checked,
                                (int)this.uosPrintSetting.Value,
                                (int)this.uneJidoNoFrom.Value,
                                (int)this.uneJidoNoTo.Value);

                            if (!ReferenceEquals(new_ardoc, null) && 0 < new_ardoc.Pages.Count)
                            {
                                this._ardoc = new_ardoc;
                            }


                        }
                    }
                }

                // In close mode the dialog ends after one preview. Otherwise it stays open for
                // more changes.
                if (this.PreviewCloseMode)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        private void ulbtnPrint_Click(Object sender, System.EventArgs e)
        {
            // Printer output has no file name, so null is passed.
            this.excuteOutputPrinterOrPdf(OUTPUT_TYPE.PRINTER, null);
        }

        /// <summary>
        /// PDF出力
        /// </summary>
        private void ulbtnPdf_Click(Object sender, System.EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // The desktop is suggested only while the working directory is still the
                // application's startup folder. Otherwise InitialDirectory is left unset.
                if (Environment.CurrentDirectory == Application.StartupPath)
                {
                    sfd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                }

                sfd.Filter = "PDFファイル(*.pdf)|*.pdf";
                // The suggested file name is PdfSaveName with ".pdf" appended.
                sfd.FileName = this.PrintCustomInfo.PdfSaveName + ".pdf";
                // RestoreDirectory puts the working directory back after the dialog closes, so the
                // startup-folder test above gives the same result next time.
                sfd.RestoreDirectory = true;

                // Cancelling the save dialog produces no output and leaves the form open.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    this.excuteOutputPrinterOrPdf(OUTPUT_TYPE.PDF, sfd.FileName);
                }

            }
        }

        /// <summary>
        /// Shared by print and PDF. It snapshots the page selection and pushes the controls into
        /// prDoc, then syncs MyPrintDialog. It regenerates only when IsChangeSettings reports a
        /// difference, then outputs the chosen page range. The finally block disposes the form on
        /// every path, including errors.
        /// </summary>
        private void excuteOutputPrinterOrPdf(OUTPUT_TYPE type, String fileName)
        {
            try
            {
                // ページ指定状態のスナップショット取る
                this._SnapShotUsePage();

                // 出力中はフォームを無効にする
                this.Enabled = false;

                // ドキュメントのページ設定
                this.UpdatePrinterDocumentPageSettings();

                // Must follow UpdatePrinterDocumentPageSettings, because it copies prDoc's freshly
                // set paper, orientation and copy count into the dialog that output reads.
                this.syncPrinterSetting();

                #region 設定が変わった場合の更新

                if (this.KyujituFlg)
                {

                    // Unlike preview, output ignores PreviewCloseMode and regenerates only on a
                    // real settings difference.
                    if (this.ReportPrintRequestKyujitu != null && this.IsChangeSettings())
                    {
                        GrapeCity.ActiveReports.Document.SectionDocument new_ardoc
                            = null;

                        int sel_index = Convert.ToInt32(this.uosPrintSetting.Value);

                        new_ardoc = this.ReportPrintRequestKyujitu(
                            prDoc.DefaultPageSettings,
                            false,
                            this.btnReduces.Checked,
                            (int)this.uosPrintSetting.Value,
                            (int)this.uneJidoNoFrom.Value,
                            (int)this.uneJidoNoTo.Value,
                            uceKyujitu.Checked);

                        if (!ReferenceEquals(new_ardoc, null) && 0 < new_ardoc.Pages.Count)
                        {
                            this._ardoc = new_ardoc;
                        }
                    }
                }
                else
                {
                    if (this.ReportPrintRequest != null && this.IsChangeSettings())
                    {
                        GrapeCity.ActiveReports.Document.SectionDocument new_ardoc
                            = null;

                        int sel_index = Convert.ToInt32(this.uosPrintSetting.Value);

                        new_ardoc = this.ReportPrintRequest(
                            prDoc.DefaultPageSettings,
                            false,
                            this.btnReduces.Checked,
                            (int)this.uosPrintSetting.Value,
                            (int)this.uneJidoNoFrom.Value,
                            (int)this.uneJidoNoTo.Value);

                        // In this branch a null result cancels output entirely. An empty document
                        // only keeps the current one.
                        if (!ReferenceEquals(new_ardoc, null))
                        {
                            if (0 < new_ardoc.Pages.Count)
                            {
                                this._ardoc = new_ardoc;
                            }
                        }
                        else
                        {   // プレビューを中断した場合
                            // Returns before Close. The finally block still re-enables and
                            // disposes the form.
                            return;
                        }
                    }

                }

                #endregion


                #region 縮小印刷時の印刷

                // 縮小印刷時はPrintDocumentから直接印刷する
                if (this.btnReduces.Checked && type == OUTPUT_TYPE.PRINTER)
                {   // 縮小印刷でプリンタに出力する場合
                    // Reduced printer output draws each report page itself through
                    // prDoc_PrintPage, scaled to the paper width. The handlers share the page
                    // cursor with the BeginPrint reset.
                    System.Drawing.Printing.PrintDocument pd = new PrintDocument();

                    // 任意の印刷出力
                    pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(prDoc_PrintPage);
                    pd.BeginPrint += new System.Drawing.Printing.PrintEventHandler(prDoc_BeginPrint);
                    // Printer, copies and collation come from MyPrintDialog, as synced above.
                    pd.PrinterSettings = this.MyPrintDialog.PrinterSettings;

                    // 印刷を行う
                    pd.Print();
                }

                #endregion
                else
                {
                    #region ActiveReportを使用した印刷

                    int start_page = 0;
                    int end_page = 0;

                    GrapeCity.ActiveReports.Document.SectionDocument ardoc
                        = new GrapeCity.ActiveReports.Document.SectionDocument();

                    // Called directly only to compute the cursor. For example, range 2 to 4 gives
                    // start index 1 and end bound 4, which copies indexes 1, 2 and 3.
                    prDoc_BeginPrint(null, new PrintEventArgs()); 

                    start_page = this._arPages;
                    end_page = this._maxPrintPage;

                    for (int i = start_page; i < end_page; i++)
                    {
                        // The copied pages are the same Page objects taken from the current
                        // document.
                        ardoc.Pages.Add(this._ardoc.Pages[i]);
                    }

                    // The printer name and page settings are taken from MyPrintDialog. The cast
                    // applies them to the ActiveReports printer as a PrintDocument.
                    ardoc.Printer.PrinterName = this.MyPrintDialog.PrinterSettings.PrinterName;
                    ((PrintDocument)ardoc.Printer).DefaultPageSettings = this.MyPrintDialog.PrinterSettings.DefaultPageSettings;
                    ((PrintDocument)ardoc.Printer).PrinterSettings = this.MyPrintDialog.PrinterSettings;

                    // 印刷を行う
                    if (type == OUTPUT_TYPE.PRINTER)
                    {

                        // Prints without showing a print dialog.
                        ardoc.Print(false, true);
                    }
                    else
                    {
                        // Exports only the selected page range. The reduction option does not
                        // apply on this path.
                        PdfExport pdf = new PdfExport();
                        pdf.ImageQuality = GrapeCity.ActiveReports.Export.Pdf.Section.ImageQuality.Highest;
                        pdf.ConvertMetaToPng = true;
                        pdf.ImageResolution = 600;
                        pdf.Version = PdfVersion.Pdf17;

                        pdf.Export(ardoc, fileName);
                    }

                    #endregion

                }

                // Closes only after successful output. Errors are shown and leave the close to the
                // caller, though the form is still disposed below.
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowExceptionMessage(ex);
            }
            finally
            {
                // フォームを有効に戻す
                this.Enabled = true;
                // Disposal runs on every exit path, including failures and the cancelled
                // regeneration.
                this.Dispose();
            }

        }

        /// <summary>
        /// _IsDiffUsePage returns false when a page check differs from the last snapshot. In that
        /// case the preview is rebuilt before the form closes.
        /// </summary>
        private void ulbtnClose_Click(object sender, EventArgs e)
        {
            if (!this._IsDiffUsePage())
            {
                this.ulbtnRePreview_Click(sender, e);
            }

            // With PreviewCloseMode the preview call above has already closed the form. This Close
            // and Dispose still run.
            this.Close();
            this.Dispose();
        }

        #region Print区間

        /// <summary>
        /// プリンタ変更
        /// </summary>
        private void cmbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during load, because UpdatePrinterCombo sets both the selection and prDoc's
            // printer itself.
            if (this.IsLoad)
            {   // ロード時は実行しない。
                return;
            }

            try
            {
                // Remembers the chosen index so that the next dialog preselects the same printer.
                this.QuatetoCache.AppSelectPrinterIndex = this.cmbPrinter.SelectedIndex;

                // 用紙サイズを一旦覚える
                PaperKind defaultPaperKind = prDoc.PrinterSettings.DefaultPageSettings.PaperSize.Kind;
                // 印刷プリンタを取り替え
                prDoc.PrinterSettings.PrinterName = (string)cmbPrinter.SelectedItem;

                // 用紙サイズ項目の更新を行う
                cmbPaperSize.BeginUpdate();
                cmbPaperSize.Items.Clear();

                int ndx = 0;
                foreach (System.Drawing.Printing.PaperSize sz in prDoc.PrinterSettings.PaperSizes)
                {
                    // List positions match PaperSizes positions one to one, which
                    // cmbPaperSize_SelectedIndexChanged relies on. When several sizes share the
                    // kind, the last one is selected.
                    cmbPaperSize.Items.Insert(ndx, sz.PaperName);
                    // サイズが同じだったら選択を合せる
                    if (sz.Kind == defaultPaperKind) cmbPaperSize.SelectedIndex = ndx;
                    ndx++;
                }

                cmbPaperSize.EndUpdate();

            }
            catch (Exception)
            {
                // Any failure while switching printers, such as an unusable printer, shows a
                // warning and leaves the lists as far as they got.
                this.ShowWarningMessage("無効なプリンタが設定されました。もう一度プリンタを選択してください。");
            }

        }

        /// <summary>
        /// 用紙サイズ変更
        /// </summary>
        private void cmbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsLoad)
            {   // ロード時は実行しない。
                return;
            }

            try
            {
                // The combo index is used directly as an index into PaperSizes. This holds because
                // both paper fills insert in PaperSizes order.
                PaperSize ps = prDoc.PrinterSettings.PaperSizes[cmbPaperSize.SelectedIndex];

                this.PrintCustomInfo.PaperKind = ps.Kind;
            }
            catch (Exception)
            {
                ShowWarningMessage("無効な用紙が設定されました。もう一度用紙を選択してください。");
            }

        }

        /// <summary>
        /// ページレイアウト変更
        /// </summary>
        private void cmbLayout_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (this.IsLoad)
            {   // ロード時は実行しない。
                return;
            }

            try
            {
                // 1ページ当たりの描画を行うページ数セット（１、２）
                this._arPagesPerprDocPage = cmbLayout.SelectedIndex + 1;

            }
            catch (Exception)
            {
                ShowWarningMessage("無効なプリンタが設定されました。もう一度プリンタを選択してください。");
            }

        }

        /// <summary>
        /// 印刷開始時
        /// </summary>
        private void prDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            try
            {
                // Resets the sheet counter and the cursor before each job. The cursor is _arPages,
                // a zero-based start, and _maxPrintPage, an exclusive end.
                this._prDocPages = 0;

                if(this.btnPrintRangePage.Checked)
                {
                    // Converts the 1-based text to a zero-based index. For example, range 3 to 5
                    // gives _arPages 2 and _maxPrintPage 5, which prints indexes 2, 3 and 4.
                    this._arPages = Convert.ToInt32(this.txtStartPage.Text) - 1;
                    this._maxPrintPage = Convert.ToInt32(this.txtEndPage.Text);
                }
                else
                {
                    this._arPages = 0;
                    // For all pages, the cursor runs over the whole document.
                    this._maxPrintPage = this._ardoc.Pages.Count;
                }
             

            }
            catch (Exception ex)
            {
                // Errors are shown rather than thrown, so the print job continues with whatever
                // cursor values were set.
                this.ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// 印刷ページ
        /// </summary>
        private void prDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                float pHeight;
                float pWidth;

                // PageBounds are in hundredths of an inch, so dividing by 100 gives inches to
                // compare with the report page size.
                pWidth = e.PageBounds.Width / 100f;
                pHeight = e.PageBounds.Height / 100f;

                // In 2-up mode the longer side is halved. A portrait 8.27 x 11.69 inch sheet
                // becomes two 8.27 x 5.845 slots stacked vertically.
                if (this._arPagesPerprDocPage == 2)
                {
                    if (pWidth > pHeight)
                    {
                        pWidth = pWidth / 2;
                    }
                    else
                    {
                        pHeight = pHeight / 2;
                    }
                }

                RectangleF pRect = new RectangleF(0, 0, pWidth, pHeight);

                for (int i = 1; i <= this._arPagesPerprDocPage; i++)
                {
                    // Stops mid-sheet when the range ends, so the last 2-up sheet may hold one
                    // page.
                    if (this._maxPrintPage <= this._arPages)
                    {   // カウンタが印刷対象のページ数以上になったらループを抜ける
                        break;
                    }

                    Page page = this._ardoc.Pages[this._arPages];

                    float hRate;
                    float vRate;

                    // The scale is the slot width over the page width plus its left and right
                    // margins. For example, 8.27 / (7.5 + 0.5 + 0.5) gives about 0.97.
                    hRate = pRect.Width / (page.Width + page.Margins.Left + page.Margins.Right);
                    vRate = pRect.Height / (page.Height + page.Margins.Top + page.Margins.Bottom);

                    //レポート横サイズに合わせて印刷させるために縮尺はXに合わせる
                    vRate = hRate;

                    // The scale is capped at 1, so pages smaller than the paper print at full size
                    // instead of being enlarged.
                    if (hRate > 1)
                    {   // 縮小率が1を超えて拡大となる場合は拡大に合わせない
                        hRate = vRate = 1;
                    }

                    page.Draw(e.Graphics, pRect, hRate, vRate, true);

                    // 描画範囲位置再計算
                    if (pRect.Width > pRect.Height)
                    {   // 左右に見吐いて描くページ精度

                        // A slot wider than tall moves down by its height. A slot taller than wide
                        // moves right by its width.
                        pRect.Y = pRect.Y + pRect.Height;
                    }
                    else
                    {   // 上下に見吐いて描くページ精度

                        pRect.X = pRect.X + pRect.Width;
                    }

                    this._arPages++;
                }

                #region 印刷ページ終了の判定

                // Requests another sheet while report pages remain in the range.
                if (this._arPages < this._maxPrintPage)
                {   // アクティブレポートの印刷対象ページ数に達していない場合は印刷を続行する
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }

                #endregion

                this._prDocPages++;
            }
            catch (Exception ex)
            {
                // An exception leaves HasMorePages at its false default, which ends the print job
                // after this sheet.
                this.ShowExceptionMessage(ex);
            }
        }

        #endregion

        /// <summary>
        /// ページ指定を初期化
        /// </summary>
        private void UpdateSelectReportPage()
        {
            try
            {
                foreach (Control item in this.grbPageSelect.Controls)
                {
                    if (item.Name.StartsWith("uceUsePage"))
                    {
                        // Hides every page box first, so only boxes that have a matching entry
                        // become visible.
                        item.Visible = false;
                    }
                }

                int i = 1;

                foreach (ReportFileData reportFile in this.PrintCustomInfo.SelectReportPage)
                {
                    // コントロール名
                    var ctrlNames = this.grbPageSelect.Controls.Find(string.Concat("uceUsePage", i.ToString()), true);

                    if (ctrlNames.Length > 0)
                    {
                        ctrlNames[0].Visible = true;

                        // Boxes whose IS_USE is false are left as they are, so they keep the
                        // designer's unchecked state on first load.
                        if (reportFile.IS_USE)
                        {
                            UltraCheckEditor checkEditor = (UltraCheckEditor)ctrlNames[0];

                            // Checking fires uceUsePage_CheckedChanged, which writes IS_USE true
                            // back into the same entry.
                            checkEditor.Checked = true;
                        }
                    }

                    i++;
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException("ページ指定の初期化に失敗しました。", ex);
            }
        }

        /// <summary>
        /// プリンタの列挙
        /// </summary>
        private void UpdatePrinterCombo()
        {
            try
            {
                cmbPrinter.BeginUpdate();

                // 現在のリストをクリアする
                cmbPrinter.Items.Clear();

                // 現在設定中のプリンタをなるべくデフォ表示
                int ndx = 0; bool f = false;

                foreach (System.String pnm in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    try
                    {
                        // The document writer is left out, so the combo index counts only the
                        // printers that were added.
                        if (pnm.Equals("Microsoft XPS Document Writer")) continue;
                    }
                    catch { }

                    // リストアップ
                    cmbPrinter.Items.Insert(ndx, pnm);
                    // Preselects the printer prDoc already uses. If it appears more than once, the
                    // last match wins.
                    if (pnm == prDoc.PrinterSettings.PrinterName)
                    {
                        cmbPrinter.SelectedIndex = ndx;
                        f = true;
                    }
                    ndx++;
                }

                int selIndex = f ? cmbPrinter.SelectedIndex : 0;

                if (!this._isPrinterSetting)
                {   // プリンタの詳細設定未実施のとき
                    // A cached index is used only if it is within the current printer count. For
                    // example, a cached 3 with 2 printers listed falls back to the matched index
                    // or 0.
                    if (ndx != 0)
                    {
                        if (this.QuatetoCache.AppSelectPrinterIndex.HasValue)
                        {
                            selIndex = (this.QuatetoCache.AppSelectPrinterIndex.Value < ndx) ?
                                this.QuatetoCache.AppSelectPrinterIndex.Value : selIndex;
                        }
                    }

                    // With an empty list, setting index 0 throws, and the failure is reported as
                    // an ApplicationException below.
                    cmbPrinter.SelectedIndex = selIndex;
                    // Outside load this assignment fires cmbPrinter_SelectedIndexChanged, which
                    // stores the index and rebuilds the paper list.
                    prDoc.PrinterSettings.PrinterName = (string)cmbPrinter.SelectedItem;
                }
                else
                {
                    // After the details dialog, the printer it set in prDoc is kept, and its index
                    // replaces the cached one.
                    cmbPrinter.SelectedIndex = selIndex;
                    this.QuatetoCache.AppSelectPrinterIndex = selIndex;
                }

                cmbPrinter.EndUpdate();
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException("プリンタの列挙に失敗しました。", ex);
            }
        }

        /// <summary>
        /// 用紙サイズを列挙
        /// </summary>
        private void UpdatePaperSizeCombo()
        {
            try
            {
                cmbPaperSize.BeginUpdate();

                // 現在のリストをクリアする
                cmbPaperSize.Items.Clear();

                // 現在設定中のプリンタをなるべくデフォ表示
                int ndx = 0;
                PaperKind defaultPaperKind = prDoc.PrinterSettings.DefaultPageSettings.PaperSize.Kind;
                // Three candidates are tracked: a match for DefaultPaperKind, a match for the
                // printer's default paper, and a match for the saved PaperKind. For each, the last
                // matching position in the list wins.
                int defIndex = -1; // 初期に判別したサイズのリストアップ中インデックス
                int memIndex = -1; // 既に設定されており一致した場合のリストアップ中インデックス
                int preIndex = -1; // 以前に決められたサイズと一致した場合のリストアップ中インデックス

                foreach (System.Drawing.Printing.PaperSize sz in prDoc.PrinterSettings.PaperSizes)
                {
                    // リストアップ
                    cmbPaperSize.Items.Insert(ndx, sz.PaperName);

                    // 初期に判別したサイズが合致するか記憶
                    if (this.DefaultPaperKind != default(PaperKind))
                    {
                        if (sz.Kind == this.DefaultPaperKind)
                        {
                            defIndex = ndx;
                        }
                    }

                    // プリンタに指定されたサイズが合致するか記憶
                    if (sz.Kind == defaultPaperKind)
                    {
                        memIndex = ndx;
                    }

                    // 格納されているサイズとの比較
                    if (PrintCustomInfo.PaperKind.HasValue)
                    {
                        if (PrintCustomInfo.PaperKind == sz.Kind)
                        {
                            preIndex = ndx;
                        }
                    }


                    ndx += 1;
                }

                // 初期化に使用するIndex判定をする
                memIndex = defIndex > -1 ? defIndex : memIndex;

                // 初期画面読み込み時のみに行う処理
                if (!this._isPrinterSetting)
                {
                    // On a normal fill the saved paper wins, then the fallback. With neither
                    // found, nothing is selected. For example, saved A4 at index 2 and printer
                    // Letter at index 0 gives 2.
                    if (preIndex > -1)
                    {
                        cmbPaperSize.SelectedIndex = preIndex;
                    }
                    else if (memIndex > -1)
                    {
                        cmbPaperSize.SelectedIndex = memIndex;
                    }
                }
                else
                {   // プリンタの詳細設定を呼び出した場合は、プリンタの情報を信じる
                    // After the details dialog the saved paper is ignored. An index of -1 here
                    // clears the selection.
                    cmbPaperSize.SelectedIndex = memIndex;
                }

                cmbPaperSize.EndUpdate();
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException("用紙サイズの列挙に失敗しました。", ex);
            }
        }

        /// <summary>
        /// 印刷対象ページが存在するかを判定する
        /// </summary>
        private bool IsValidPageRange(string inputVal, ref string errMsg)
        {
            bool result = false;

            try
            {
                int p_no = -1;

                errMsg = string.Empty;

                // The checks run in order: null, empty, non-numeric, below 1, above the page
                // count. The first failure sets the message and returns false. In a 10-page
                // document, "0", "11" and "abc" each fail at a different step.
                if (ReferenceEquals(inputVal, null))
                {   // NULLチェック
                    errMsg = "入力値がNULLです。";
                }
                else if (inputVal.Length <= 0)
                {   // 文字数チェック
                    errMsg = "入力値が空です。";
                }
                else if (!this.IsConvertToInt(inputVal))
                {   // 数値以外のチェック
                    errMsg = "数値以外の値が入力されました。";
                }
                else
                {
                    p_no = Convert.ToInt32(inputVal);

                    if (p_no <= 0)
                    {   // ページ番号が0以下
                        errMsg = "0以下の値が入力されました。";
                    }
                    else
                    {
                        // アクティブレポートのドキュメントの最大ページ数との比較
                        if (this._ardoc.Pages.Count < p_no)
                        {
                            errMsg = "最大ページ数以上の値が入力されました。";
                        }
                        else
                        {
                            result = true;
                        }
                    }
                }

                return result;
            }
            catch
            {
                // Exceptions from the conversion or the document pass straight to the caller.
                throw;
            }
        }

        /// <summary>
        /// 印刷ドキュメントの印刷データ値を消去し次回印刷に備える。
        /// これをやっておかないと、再印刷ができない。
        /// </summary>
        private void ClearPrintPageSetting()
        {
            // Recomputes the same page cursor as prDoc_BeginPrint, but lets exceptions propagate
            // instead of showing them.
            try
            {
                // こっちはシステム関連の値
                this._prDocPages = 0;
                
                if(this.btnPrintRangePage.Checked)
                {
                    this._arPages = System.Convert.ToInt32(this.txtStartPage.Text) - 1;
                    this._maxPrintPage = System.Convert.ToInt32(this.txtEndPage.Text);
                }
                else
                {
                    this._arPages = 0;
                    this._maxPrintPage = this._ardoc.Pages.Count;
                }
                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 印刷ドキュメントの印刷データ値を設定する。
        /// </summary>
        private void UpdatePrinterDocumentPageSettings()
        {
            try
            {
                // Matches by display name among the current printer's sizes. If nothing matches,
                // prDoc keeps its previous paper size.
                foreach (PaperSize ps in prDoc.PrinterSettings.PaperSizes)
                {
                    if (ps.PaperName == (string)cmbPaperSize.SelectedItem)
                    {
                        // 印刷用ドキュメントの用紙サイズに設定
                        prDoc.DefaultPageSettings.PaperSize = ps;
                    }
                }

                // 印刷用ドキュメントの用紙方向に設定
                prDoc.DefaultPageSettings.Landscape = (bool)btnLandscape.Checked;

                // その他設定
                prDoc.PrinterSettings.Collate = true;
                // Copies and collation go into prDoc here. syncPrinterSetting later carries them
                // into MyPrintDialog.
                prDoc.PrinterSettings.Copies = (short)nudPrintCirculation.Value;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// プレビュー再実行を行うための設定値変更があったかどうか判定する。
        /// </summary>
        private bool IsChangeSettings()
        {
            bool result = true;
            try
            {
                //　用紙サイズ
                if (string.Equals(this._PrintData.PaperKind.ToString(), (string)this.cmbPaperSize.SelectedItem))
                {
                    //　印刷用ドキュメントのページ方向に設定
                    bool isLandscape = false;

                    if (this._PrintData.Orientation.Equals(PageOrientation.Landscape))
                    {
                        isLandscape = true;
                    }

                    //　前回から方向が変更されていないか判定
                    if (this.prDoc.DefaultPageSettings.Landscape.Equals(isLandscape))
                    {
                        //　前回から縮小指定が変わっているか判定
                        if (this.btnReduces.Checked == this._PrintData.IsReduce)
                        {
                            // 前回から自動割り付けなし指定が変わっているか判定
                            if (this._PrintData.JidoAll == (int)this.uosPrintSetting.Value)
                            {
                                //　ページ指定が有効ならば問答無用で再度プレビューかく
                                if (!this.IsSelectPage)
                                {
                                    // False only when paper, orientation, reduction and range
                                    // option all match the baseline and page selection is off.
                                    // Printer, copies, page range and student numbers are not
                                    // compared.
                                    result = false;
                                }

                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// プリンター情報を同期させる
        /// </summary>
        private void syncPrinterSetting()
        {
            #region 設定値の更新

            /*
             * 一度印刷設定をしたら、二度目に印刷ボタンを押したときに
             * 印刷の設定をまた新規に行わないといけないため、
             * レポートページの印刷設定を初期に使われる奴と入れ替える
             * （PrinterDialogの値で現在の設定値が上書きされる）
             */

            PrintDialog pDialog = null;

            // When MyPrintDialog is null, the values below go into a new dialog that is not kept.
            if (!object.Equals(MyPrintDialog, null))
            {   // 印刷ダイアログが既に作成されている場合
                pDialog = MyPrintDialog;
            }
            else
            {   // 作成されていない場合は新しく作成
                pDialog = new PrintDialog();
            }

            // Only a different printer name is copied. The paper size, orientation and copy count
            // below are always overwritten from prDoc.
            if (pDialog.PrinterSettings.PrinterName != prDoc.PrinterSettings.PrinterName)
            {   // プリンターが変わっていた場合
                pDialog.PrinterSettings.PrinterName = prDoc.PrinterSettings.PrinterName;
            }

            pDialog.PrinterSettings.DefaultPageSettings.PaperSize = prDoc.DefaultPageSettings.PaperSize;
            pDialog.PrinterSettings.DefaultPageSettings.Landscape = prDoc.DefaultPageSettings.Landscape;
            pDialog.PrinterSettings.Copies = prDoc.PrinterSettings.Copies;

            #endregion
        }

        private void ulbtnPrintSettei_Click(Object sender, EventArgs e)
        {
            PrintDialog pDialog = null;

            // Reuses MyPrintDialog when present, so choices made in the details dialog survive
            // into the output path.
            if (!object.Equals(MyPrintDialog, null))
            {   // 印刷ダイアログが既に作成されている場合
                pDialog = MyPrintDialog;
            }
            else
            {   // 作成されていない場合は新しく作成
                pDialog = new PrintDialog();
            }

            try
            {
                // ドキュメントのページ設定
                this.UpdatePrinterDocumentPageSettings();

                #region 印刷設定を開く

                if (pDialog.PrinterSettings.PrinterName != prDoc.PrinterSettings.PrinterName)
                {   // プリンターが変わっていた場合
                    pDialog.PrinterSettings.PrinterName = prDoc.PrinterSettings.PrinterName;
                }

                pDialog.PrinterSettings.DefaultPageSettings.PaperSize = prDoc.DefaultPageSettings.PaperSize;
                pDialog.PrinterSettings.DefaultPageSettings.Landscape = prDoc.DefaultPageSettings.Landscape;
                pDialog.PrinterSettings.Copies = prDoc.PrinterSettings.Copies;

                if (pDialog.ShowDialog() == DialogResult.OK)
                {
                    #region OKが押された場合

                    //□□　レポートドキュメントの印刷物設定に値を反映

                    this._isPrinterSetting = true;
                    
                    // プリンタの変更
                    if (pDialog.PrinterSettings.PrinterName != this.prDoc.PrinterSettings.PrinterName)
                    {
                        // 印刷ダイアログで指定したプリンタと、画面の選択プリンタが異なる場合
                        this.prDoc.PrinterSettings.PrinterName = pDialog.PrinterSettings.PrinterName;
                    }

                    // Sets the dialog's paper size on prDoc.PrinterSettings.DefaultPageSettings,
                    // which is a different object from prDoc.DefaultPageSettings.
                    this.prDoc.PrinterSettings.DefaultPageSettings.PaperSize = 
                        pDialog.PrinterSettings.DefaultPageSettings.PaperSize;

                    // 用紙の方向設定
                    this.prDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;

                    // 用紙の方向設定のボタンにセット
                    if (this.prDoc.DefaultPageSettings.Landscape)
                    {
                        // Checking a radio fires its orientation handler, which updates the image
                        // and PrintCustomInfo.Orientatio.
                        this.btnLandscape.Checked = true;
                    }
                    else
                    {
                        this.btnPortrait.Checked = true;
                    }

                    // 印刷ダイアログで指定した部数をレポートにセット
                    this.prDoc.PrinterSettings.Copies = pDialog.PrinterSettings.Copies;

                    // プリンタ、及び用紙選択情報の更新
                    this.UpdatePrinterCombo();
                    // The printer combo is rebuilt before the paper combo, because the paper list
                    // depends on the printer chosen.
                    this.UpdatePaperSizeCombo();

                    // 印刷部数を画面にセット
                    this.nudPrintCirculation.Value = pDialog.PrinterSettings.Copies;

                    // ドキュメントのページ設定
                    this.UpdatePrinterDocumentPageSettings();
                    #endregion
                }

                #endregion
            }
            catch (Exception)
            {
            }
            finally
            {
                // プリンターが変更された場合はプリンター情報を呼び出さない
                this._isPrinterSetting = false;
            }

        }

        #region ページ指定情報保持領域

        /// <summary>
        /// ページ指定情報のスナップショットを撮る
        /// </summary>
        private void _SnapShotUsePage()
        {

            // The array is null when page selection is off, which makes this a no-op.
            if (this._currentUsePage == null)
            {
                return;
            }

            int maxPageCount = this.PrintCustomInfo.SelectReportPage.Count;

            for (int i = 0; i < maxPageCount; i++)
            {
                // Keeps the IS_USE states, which _IsDiffUsePage compares against when the dialog
                // closes.
                this._currentUsePage[i] = this.PrintCustomInfo.SelectReportPage[i].IS_USE;
            }
        }

        /// <summary>
        /// 現在の使用ページが以前のものと異なるか判定する
        /// </summary>
        /// <returns></returns>
        private bool _IsDiffUsePage()
        {
            if(this._currentUsePage == null)
            {
                // With no snapshot this returns true, so closing does not trigger a preview.
                return true;
            }

            int maxPageCount = this.PrintCustomInfo.SelectReportPage.Count;
            bool result = true;

            try
            {
                for (int i = 0; i < maxPageCount;i++)
                {
                    if (this._currentUsePage[i] != this.PrintCustomInfo.SelectReportPage[i].IS_USE)
                    {   // 比較対象と異なっていた場合
                        // Returns false at the first page whose IS_USE differs from the snapshot.
                        // ulbtnClose_Click rebuilds the preview in that case.
                        result = false;
                        break;
                    }
                }
            }
            catch {}

            // If SelectReportPage has grown beyond the snapshot array, the index error is
            // swallowed and the result stays true.
            return result;
        }
        #endregion
    }
}
