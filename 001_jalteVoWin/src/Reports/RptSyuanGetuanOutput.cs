/*
 * Builds an ActiveReports section report that prints a month's timetable as a grid, with one
 * header band of column titles and one detail row per bound record. CreateReportObject picks
 * landscape or portrait from IsDispJisuu and sizes the columns from how many optional columns are
 * shown. It then hands off to an orientation method, which sets margins, fills the page header and
 * creates the grid cells left to right by cloning the hidden BASE_BOX, with every cell placed
 * through the shared _leftPos cursor. Data cells bind to the record field that has the same name
 * as the cell, and detail_Format colours each row by its KYUJITU_FLG value. Construct the report,
 * set GetuanMemo, then call CreateReportObject before running it, because each call adds a fresh
 * set of cells.
 */
using System;
using System.Collections.Generic;
using GrapeCity.ActiveReports;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Extensions;
using jalteVo.Data.Enums;
using arSection = GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace jalteVo.Win.Reports
{
    /// <summary>
    /// 月の時間割印刷レポートクラス
    /// </summary>
    public class RptSyuanGetuanOutput : SectionReport
    {
        /// <summary>
        /// Shared cache instance. Only IS_OBIJIKAN (which adds to the column count) and
        /// SENKA_KYOKA_LIST_CD (which gives the subject name in the header) are read here.
        /// </summary>
        private QuatetoCache _quatetoCache = QuatetoCache.GetInstance();
        /// <summary>
        /// X cursor where CreateCellTextBox places the next cell. SetElementOfJigenKyoka resets it
        /// to MAKER_POS.Left, and each column adds its width only after both its header cell and
        /// its data cell are made, so the pair shares one Left.
        /// </summary>
        private float _leftPos = 1.0f;
        private string[] _weeksJp = new string[] { "月", "火", "水", "木", "金", "土", "日" };
        private int _colsOfautoWidth;
        private float _headerLeftPos;
        private float _topPos;
        /// <summary>
        /// Width of each period column, chosen in CreateReportObject from the count of optional
        /// columns.
        /// </summary>
        private float _defaultWidth;
        /// <summary>
        /// Height of every generated cell and of groupHeader. It is set per orientation before any
        /// cell is created.
        /// </summary>
        private float _defaultHeight;
        /// <summary>
        /// Width of the event column, used only when IsDispGyojiyotei is YES.
        /// </summary>
        private float _yoteiWidth;

        #region コントロール
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeader;
        private GroupFooter groupFooter;
        private TextBox MAKER_POS;
        private TextBox HEAD_DUMMY;
        private TextBox BASE_BOX;
        private TextBox GETUAN_TITLE;
        private TextBox CLASS_NAME;
        private Label SealLabel;
        private Shape Seal1;
        private Shape Seal2;
        private Shape Seal3;
        private TextBox KYUJITU_FLG;
        #endregion

        #region プロパティ
        /// <summary>
        /// 減色モードかどうか
        /// </summary>
        public bool IsReduce { get; set; }

        /// <summary>
        /// タイトル
        /// </summary>
        public string TitleName { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string GetuanMemo { get; set; }

        #endregion

        #region 共通処理クラスのインスタンス
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();
        private ReportBaseLogic ReportBaseLogic = new ReportBaseLogic();
        /// <summary>
        /// Supplies the period list that becomes the timetable columns in SetElementOfJigenKyoka.
        /// </summary>
        private SyuanGetuanOutputLogic SyuanGetuanOutputLogic = new SyuanGetuanOutputLogic();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RptSyuanGetuanOutput()
        {
            // Must run first, because CreateReportObject reads designer controls such as
            // HEAD_DUMMY, BASE_BOX and MAKER_POS, which are null until this creates them.
            InitializeComponent();
        }
        #endregion

        #region publik method
        /// <summary>
        /// レポートオブジェクトの作成
        /// </summary>
        /// <param name="setting">現在の設定値</param>
        public void CreateReportObject(CurrentSettingValues setting)
        {
            /***********************
             * 初期化
             ***********************/
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            // Counts the optional columns actually shown (morning time, other time, and the cached
            // obijikan flag), so it ranges from 0 to 3. The switches below pick a narrower period
            // width as the count rises.
            int colsOfautoWidth = 0;
            //非表示ならプラス
            _colsOfautoWidth += setting.IsDispAsanojikan == BOOL_YES_NO.YES ? 0 : 1;
            _colsOfautoWidth += setting.IsDispSonotajikan == BOOL_YES_NO.YES ? 0 : 1;

            // 表示する時限外の列を数える
            if (setting.IsDispAsanojikan == BOOL_YES_NO.YES)
            {
                colsOfautoWidth++;
            }

            if (setting.IsDispSonotajikan == BOOL_YES_NO.YES)
            {
                colsOfautoWidth++;
            }

            if (_quatetoCache.IS_OBIJIKAN == 1)
            {
                colsOfautoWidth++;
            }

            // Fallback sizes that apply when no switch case matches. For example, portrait with a
            // count of 0 keeps 1.80 cm periods and a 5.50 cm event column.
            _defaultWidth = CmToInch(1.80f);

            // 行事予定幅
            _yoteiWidth = CmToInch(5.50f);

            // Starting height taken from the hidden HEAD_DUMMY. Both orientation branches below
            // overwrite it.
            _defaultHeight = HEAD_DUMMY.Height;

            //横
            if (setting.IsDispJisuu == BOOL_YES_NO.YES)
            {
                // IsDispJisuu YES selects landscape with 0.53 cm rows. The header band is given
                // the same height so the header cells fill it exactly.
                _defaultHeight = CmToInch(0.53f);
                groupHeader.Height = _defaultHeight;

                if (setting.IsDispGyojiyotei == BOOL_YES_NO.YES)
                {
                    // Example: with morning and other time shown and no obijikan, the count is 2,
                    // giving 1.337 cm periods and a 4.0 cm event column.
                    switch (colsOfautoWidth)
                    {
                        case 0:
                            _defaultWidth = CmToInch(1.79f);
                            _yoteiWidth = CmToInch(4.0f);
                            break;
                        case 1:
                            _defaultWidth = CmToInch(1.53f);
                            _yoteiWidth = CmToInch(4.0f);
                            break;
                        case 2:
                            _defaultWidth = CmToInch(1.337f);
                            _yoteiWidth = CmToInch(4.0f);
                            break;
                        case 3:
                            _defaultWidth = CmToInch(1.2f);
                            _yoteiWidth = CmToInch(3.95f);
                            break;
                    }
                }
                else
                {
                    // Without the event column, the periods get the spare width: a count of 0
                    // gives 2.45 cm here against 1.79 cm when the event column is shown.
                    switch (colsOfautoWidth)
                    {
                        case 0: _defaultWidth = CmToInch(2.45f); break;
                        case 1: _defaultWidth = CmToInch(2.1f); break;
                        case 2: _defaultWidth = CmToInch(1.837f); break;
                        case 3: _defaultWidth = CmToInch(1.64f); break;
                    }
                }

                this.PageSettings.Orientation = arSection.PageOrientation.Landscape;
                CreateReportOfLandscape(this.detail, setting);
                // Returning here keeps the portrait setup below from running after the landscape
                // build.
                return;
            }

            //縦
            _defaultHeight = CmToInch(0.71f);
            // Portrait rows are taller, at 0.71 cm, and the header band again matches them.
            groupHeader.Height = _defaultHeight;

            // This switch ignores IsDispGyojiyotei, and a count of 0 has no case, so the 1.80 cm
            // and 5.50 cm fallbacks stay in force.
            switch (colsOfautoWidth)
            {
                case 1:
                    _defaultWidth = CmToInch(1.79f);
                    _yoteiWidth = CmToInch(4.0f);
                    break;
                case 2:
                    _defaultWidth = CmToInch(1.56f);
                    _yoteiWidth = CmToInch(4.0f);
                    break;
                case 3:
                    _defaultWidth = CmToInch(1.4f);
                    _yoteiWidth = CmToInch(3.95f);
                    break;
            }
            this.PageSettings.Orientation = arSection.PageOrientation.Portrait;

            CreateReportOfPortrait(this.detail, setting);
        }

        /// <summary>
        /// オブジェクトの作成
        /// 横タイプ
        /// </summary>
        /// <param name="detail">明細部セクション</param>
        /// <param name="setting">現在の設定値</param>
        protected void CreateReportOfLandscape(Detail detail, CurrentSettingValues setting)
        {
            //上左の余白を適用
            this.PageSettings.Margins.Top = CmToInch(1.0f);
            this.PageSettings.Margins.Left = CmToInch(1.0f);

            this.SetHeaderFooterData(setting);
            // Builds the grid after the margins are set. Cells are placed from MAKER_POS.Left
            // within the section, not from the paper edge.
            this.SetElementOfJigenKyoka(detail, setting);

            // 余白を適用したのでdetailの高さ変更
            detail.Height = this._topPos;

            // 印刷エリアの横幅
            this.PrintWidth = 11.69f - CmToInch(2.0f);
        }

        /// <summary>
        /// オブジェクトの作成
        /// 縦タイプ
        /// </summary>
        /// <param name="detail">明細部セクション</param>
        /// <param name="setting">現在の設定値</param>
        protected void CreateReportOfPortrait(Detail detail, CurrentSettingValues setting)
        {
            //上左の余白を適用
            this.PageSettings.Margins.Top = CmToInch(1.0f);
            this.PageSettings.Margins.Left = CmToInch(1.0f);

            this.SetHeaderFooterData(setting);
            // Same build as the landscape path. Only the paper width used for PrintWidth differs,
            // and the remark footer appears here because IsDispJisuu is NO.
            this.SetElementOfJigenKyoka(detail, setting);

            // 余白を適用したのでdetailの高さ変更
            detail.Height = this._topPos;

            // 印刷エリアの横幅
            this.PrintWidth = 8.27f - CmToInch(2.0f);
        }

        /// <summary>
        /// ヘッダー・フッターにデータセット
        /// </summary>
        /// <param name="setting"></param>
        protected void SetHeaderFooterData(CurrentSettingValues setting)
        {
            // With a TukiName of "4月", for example, the title reads "4月の時間割".
            string title = string.Format("{0}の時間割", setting.TukiName);
            // 学級と専科で表記を分ける
            if (setting.SyuanMode == 1)
            {
                ((TextBox)this.pageHeader.Controls["CLASS_NAME"]).Text =
                    string.Format("{0}年{1}組", setting.GakunenCd.ToNullOrString(true), setting.ClassName);
            }
            else
            {
                // When SyuanMode is anything other than 1, the header shows the subject name
                // resolved from the cached specialist list code, followed by 専科.
                string kyokaName = this.ReportBaseLogic.GetKyokaNameOfSenkaList(this._quatetoCache.SENKA_KYOKA_LIST_CD);
                ((TextBox)this.pageHeader.Controls["CLASS_NAME"]).Text = string.Format("{0} 専科", kyokaName);
            }

            ((TextBox)this.pageHeader.Controls["GETUAN_TITLE"]).Text = title;

            //検印欄の位置決め
            float width = (setting.IsDispJisuu == BOOL_YES_NO.YES) ? 11.69f : 8.27f;
            // Right edge for the seal row: the paper width in inches for the chosen orientation
            // (11.69 landscape, 8.27 portrait) less CmToInch(2.0).
            float left = width - CmToInch(2.0f);
            // The seals are right-aligned with a 0.3 cm gap g and width W: Seal3 ends at left,
            // Seal2 ends g before Seal3, and Seal1 ends g before Seal2. All three offsets use
            // Seal1.Width, and the designer gives each seal the same 0.472441 width.
            Seal1.Left = left - ((Seal1.Width * 3) + (CmToInch(0.3f) * 2));
            Seal2.Left = left - ((Seal1.Width * 2) + (CmToInch(0.3f) * 1));
            Seal3.Left = left - (Seal1.Width);
            // The 検印 label starts at the first seal so it sits above the row.
            SealLabel.Left = Seal1.Left;
        }

        #endregion

        #region private method
        /// <summary>
        /// 基本ボックスを複製してセルを作成
        /// </summary>
        /// <param name="name">コントロール名</param>
        /// <param name="width">幅</param>
        /// <param name="ignoreList">複製しないプロパティ</param>
        /// <returns>作成したセル</returns>
        private TextBox CreateCellTextBox(string name, float width, string[] ignoreList)
        {
            // Cloning BASE_BOX carries over its solid borders, font style and CanGrow=false, so
            // every cell keeps a fixed height.
            TextBox tmpTextBox = new TextBox();
            tmpTextBox.CopyFromObject(BASE_BOX, ignoreList);
            // Border is a separate object, so it is copied in its own call.
            tmpTextBox.Border.CopyFromObject(BASE_BOX.Border, ignoreList);

            // ignoreList holds "Name", so the name is set here. Data cells reuse it as their
            // DataField, so names must be unique and match the record's field names.
            tmpTextBox.Name = name;
            tmpTextBox.Top = 0;
            // Left comes from the shared cursor. This method does not advance it; callers add the
            // width after creating each header/data pair.
            tmpTextBox.Left = this._leftPos;
            tmpTextBox.Width = width;
            tmpTextBox.Height = _defaultHeight;
            // BASE_BOX is hidden in the designer, so without this line the copy would stay hidden.
            tmpTextBox.Visible = true;
            return tmpTextBox;
        }

        /// <summary>
        /// 時限教科の項目を動的に作成
        /// </summary>
        /// <param name="detail">明細部セクション</param>
        /// <param name="setting"></param>
        private void SetElementOfJigenKyoka(Detail detail, CurrentSettingValues setting)
        {
            // Periods in the order returned. Each one becomes a column, left to right.
            var jigenList = this.SyuanGetuanOutputLogic.GetJigenData(JIGEN_DATA_TYPE.MORNING_TOU_6TYOSI);
            this.SyuanGetuanOutputLogic.GetJigenLabelList();

            // Columns start at the hidden marker's Left rather than at 0.
            _leftPos = MAKER_POS.Left;

            TextBox tmpTextBox = null;
            string[] ignoreList = new string[] { "Name" };

            #region 固定項目
            // 日付
            tmpTextBox = CreateCellTextBox("HEAD_GETUAN_DATE", CmToInch(1.0f), ignoreList);
            // The header cell goes into groupHeader, and its paired data cell is created at the
            // same Left in detail, so header and data line up in one column.
            tmpTextBox.BackColor = System.Drawing.Color.LightCyan;
            tmpTextBox.Alignment = arSection.TextAlignment.Center;
            tmpTextBox.Padding = new PaddingEx(1, 1, 1, 1);
            tmpTextBox.Text = "日付";
            this.groupHeader.Controls.Add(tmpTextBox);

            tmpTextBox = CreateCellTextBox("GETUAN_DATE", CmToInch(1.0f), ignoreList);
            // Binding by name means the record must provide a GETUAN_DATE field.
            tmpTextBox.DataField = tmpTextBox.Name;
            tmpTextBox.BackColor = System.Drawing.Color.Transparent;
            tmpTextBox.Alignment = arSection.TextAlignment.Center;
            tmpTextBox.Padding = new PaddingEx(1, 1, 1, 1);
            this.detail.Controls.Add(tmpTextBox);

            // セルサイズ
            _leftPos += tmpTextBox.Width;

            // 曜日
            tmpTextBox = CreateCellTextBox("HEAD_GETUAN_YOBI", CmToInch(1.2f), ignoreList);
            tmpTextBox.BackColor = System.Drawing.Color.LightCyan;
            tmpTextBox.Alignment = arSection.TextAlignment.Center;
            tmpTextBox.Padding = new PaddingEx(1, 1, 1, 1);
            tmpTextBox.Text = "曜日";
            this.groupHeader.Controls.Add(tmpTextBox);

            tmpTextBox = CreateCellTextBox("GETUAN_YOBI", CmToInch(1.2f), ignoreList);
            tmpTextBox.DataField = tmpTextBox.Name;
            tmpTextBox.BackColor = System.Drawing.Color.White;
            tmpTextBox.Alignment = arSection.TextAlignment.Center;
            tmpTextBox.Padding = new PaddingEx(1, 1, 1, 1);
            this.detail.Controls.Add(tmpTextBox);

            // セルサイズ
            _leftPos += tmpTextBox.Width;
            #endregion

            // Holds JIGEN_ID. The skip test below treats ID 0 as morning time and ID 7 as other
            // time.
            int dispNumber = 0;

            foreach (var jigen in jigenList)
            {
                dispNumber = jigen.JIGEN_ID;
                string txt = jigen.JIGEN_NAME;
                string dispNumberString = dispNumber.ToString();

                // 朝の時間で表示しない場合 もしくは その他で表示しない場合は作成しない
                if ((setting.IsDispAsanojikan == BOOL_YES_NO.NO && dispNumber == 0) ||
                    (setting.IsDispSonotajikan == BOOL_YES_NO.NO && dispNumber == 7)
                    )
                {
                    // A skipped period creates no cells and does not move the cursor, so the
                    // following columns shift left.
                    continue;
                }

                // 項目名
                tmpTextBox = CreateCellTextBox("HEAD_JIGEN_KYOKA_NAME_" + dispNumberString, _defaultWidth, ignoreList);
                tmpTextBox.BackColor = System.Drawing.Color.LightCyan;
                tmpTextBox.Alignment = arSection.TextAlignment.Center;
                tmpTextBox.Padding = new PaddingEx(1, 1, 1, 1);
                // With NoWrap set, a long period name shrinks to fit the fixed width instead of
                // wrapping.
                tmpTextBox.ShrinkToFit = true;
                tmpTextBox.WrapMode = arSection.WrapMode.NoWrap;
                tmpTextBox.Text = txt;
                this.groupHeader.Controls.Add(tmpTextBox);

                // 時限教科名
                tmpTextBox = CreateCellTextBox("JIGEN_KYOKA_NAME_" + dispNumberString, _defaultWidth, ignoreList);
                // Names such as JIGEN_KYOKA_NAME_3 for JIGEN_ID 3, so the record needs a matching
                // field for each shown period.
                tmpTextBox.DataField = tmpTextBox.Name;
                tmpTextBox.BackColor = System.Drawing.Color.White;
                tmpTextBox.MultiLine = false;
                tmpTextBox.VerticalAlignment = arSection.VerticalTextAlignment.Middle;
                tmpTextBox.Alignment = arSection.TextAlignment.Center;
                // Mincho font at 11 pt with GDI charset 128 (Shift-JIS) so Japanese subject names
                // render.
                tmpTextBox.Font = new System.Drawing.Font("ＭＳ 明朝", 11.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                tmpTextBox.ShrinkToFit = true;
                tmpTextBox.WrapMode = arSection.WrapMode.NoWrap;
                this.detail.Controls.Add(tmpTextBox);

                // Trace: the first period starts at MAKER_POS.Left plus 1.0 cm (date) plus 1.2 cm
                // (day), and each period then adds _defaultWidth.
                this._leftPos += tmpTextBox.Width;
            }

            // The event column is appended after all periods only when it is enabled, using the
            // width chosen in CreateReportObject.
            if (setting.IsDispGyojiyotei == BOOL_YES_NO.YES)
            {
                #region 行事予定欄
                tmpTextBox = CreateCellTextBox("HEAD_GYOJI_YOTEI", _yoteiWidth, ignoreList);
                tmpTextBox.BackColor = System.Drawing.Color.LightCyan;
                tmpTextBox.Alignment = arSection.TextAlignment.Center;
                tmpTextBox.Padding = new PaddingEx(1, 1, 1, 1);
                tmpTextBox.Text = "行事予定";
                this.groupHeader.Controls.Add(tmpTextBox);

                tmpTextBox = CreateCellTextBox("GYOJI_YOTEI", _yoteiWidth, ignoreList);
                tmpTextBox.DataField = tmpTextBox.Name;
                tmpTextBox.BackColor = System.Drawing.Color.White;
                tmpTextBox.Alignment = arSection.TextAlignment.Left;
                tmpTextBox.ShrinkToFit = true;
                this.detail.Controls.Add(tmpTextBox);

                // セルサイズ
                _leftPos += tmpTextBox.Width;
                #endregion
            }

            #region 備考欄
            // The remark footer is built only in portrait. In landscape the group footer is hidden
            // instead.
            if (setting.IsDispJisuu == BOOL_YES_NO.NO)
            {
                // Saves the right edge reached by the columns, then resets the cursor so the
                // footer row starts back at the left.
                float lastOne = _leftPos;
                _leftPos = MAKER_POS.Left;

                tmpTextBox = CreateCellTextBox("KOUMOKU_NOTE", CmToInch(2.2f), ignoreList);
                // The remark label and memo are each four rows tall.
                tmpTextBox.Height = _defaultHeight * 4;
                tmpTextBox.BackColor = System.Drawing.Color.White;
                tmpTextBox.Alignment = arSection.TextAlignment.Center;
                tmpTextBox.Text = "備考";
                this.groupFooter.Controls.Add(tmpTextBox);

                this._leftPos += tmpTextBox.Width;

                // The memo width comes from lastOne less a fixed 0.94.
                tmpTextBox = CreateCellTextBox("GETUAN_MEMO", lastOne - 0.94F, ignoreList);
                // GetuanMemo is read at build time, so it must be set before CreateReportObject is
                // called.
                tmpTextBox.Text = this.GetuanMemo;
                tmpTextBox.Height = _defaultHeight * 4;
                tmpTextBox.BackColor = System.Drawing.Color.White;
                tmpTextBox.VerticalAlignment = arSection.VerticalTextAlignment.Top;
                tmpTextBox.Alignment = arSection.TextAlignment.Left;
                tmpTextBox.ShrinkToFit = true;
                tmpTextBox.Padding = new PaddingEx(2, 2, 2, 2);

                this.groupFooter.Controls.Add(tmpTextBox);

                // The footer height uses BASE_BOX.Height × 4, not _defaultHeight × 4.
                this.groupFooter.Height = BASE_BOX.Height * 4;
            }
            else
            {
                // In landscape no footer cells exist, so the band is hidden.
                this.groupFooter.Visible = false;
            }
            #endregion
        }


        /// <summary>
        /// 休の背景色を変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_Format(object sender, EventArgs e)
        {
            try
            {
                // Runs once per detail record. The hidden KYUJITU_FLG box is bound to the field of
                // the same name, and a value of "1" marks a holiday row.
                var isKyujitu = ((TextBox)this.detail.Controls["KYUJITU_FLG"]).Text == "1";

                if (isKyujitu)
                {
                    // Colours every TextBox in the row, including the hidden ones.
                    foreach (var c in detail.Controls)
                    {
                        if (c is TextBox)
                        {
                            var t = (c as TextBox);
                            t.BackColor = System.Drawing.Color.FromArgb(248, 203, 173);
                        }
                    }
                }
                else
                {
                    // The same controls are reused for every record, so each non-holiday row must
                    // be reset to white or the holiday colour would carry over. This also replaces
                    // the backgrounds set at build time, such as the date cell's Transparent.
                    foreach (var c in detail.Controls)
                    {
                        if (c is TextBox)
                        {
                            var t = (c as TextBox);
                            t.BackColor = System.Drawing.Color.White;
                        }

                    }
                }
            }
            catch { }
        }
        #endregion

        #region プロパティ

        private const float TUKI_WIDTH = 0.315f;
        private const float KANTEN_WIDTH = 0.32f;
        private const float ROW_HEIGHT = 0.5f;
        private const float KANTEN_COUNT = 6f;
        private const float KANTEN_DEF = 3f;
        private const float MAX_TUKI = 7f;
        private int m_Row = 0;

        #endregion

        #region デザイナ
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that adds the sections in order: page header, group header, detail, group
        /// footer, page footer. It creates the hidden templates BASE_BOX, KYUJITU_FLG, HEAD_DUMMY
        /// and MAKER_POS, wires detail.Format to detail_Format, and sets A4 portrait defaults with
        /// 0.3937-inch margins that CreateReportObject later adjusts.
        /// </summary>
        private void InitializeComponent()
        {
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.GETUAN_TITLE = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.CLASS_NAME = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.SealLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Seal1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.Seal2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.Seal3 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.BASE_BOX = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.KYUJITU_FLG = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.groupHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.HEAD_DUMMY = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.MAKER_POS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.GETUAN_TITLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLASS_NAME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SealLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KYUJITU_FLG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEAD_DUMMY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.GETUAN_TITLE,
            this.CLASS_NAME,
            this.SealLabel,
            this.Seal1,
            this.Seal2,
            this.Seal3});
            this.pageHeader.Height = 0.6889764F;
            this.pageHeader.Name = "pageHeader";
            // 
            // GETUAN_TITLE
            // 
            this.GETUAN_TITLE.DataField = "CURRENT_WEEK_KIKAN";
            this.GETUAN_TITLE.Height = 0.3051181F;
            this.GETUAN_TITLE.Left = 2.057481F;
            this.GETUAN_TITLE.Name = "GETUAN_TITLE";
            this.GETUAN_TITLE.Style = "font-family: ＭＳ 明朝; font-size: 14.25pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.GETUAN_TITLE.Text = "第12週\u3000週案";
            this.GETUAN_TITLE.Top = 0.1464567F;
            this.GETUAN_TITLE.Width = 3.490158F;
            // 
            // CLASS_NAME
            // 
            this.CLASS_NAME.Height = 0.3051181F;
            this.CLASS_NAME.Left = 0.1574798F;
            this.CLASS_NAME.Name = "CLASS_NAME";
            this.CLASS_NAME.Style = "font-family: ＭＳ 明朝; font-size: 14.25pt; text-align: left; vertical-align: middle; ddo-char-set: 128";
            this.CLASS_NAME.Text = "1年2組\u3000山田太郎";
            this.CLASS_NAME.Top = 0.1464567F;
            this.CLASS_NAME.Width = 1.811024F;
            // 
            // SealLabel
            // 
            this.SealLabel.Height = 0.1464567F;
            this.SealLabel.HyperLink = null;
            this.SealLabel.Left = 5.893701F;
            this.SealLabel.Name = "SealLabel";
            this.SealLabel.Style = "font-family: ＭＳ 明朝; font-size: 8.25pt; text-align: center; vertical-align: middle; white-space: nowrap; ddo-wrap-mode: nowrap";
            this.SealLabel.Text = "検印";
            this.SealLabel.Top = 0F;
            this.SealLabel.Width = 1.65315F;
            // 
            // Seal1
            // 
            this.Seal1.Height = 0.472441F;
            this.Seal1.Left = 5.893702F;
            this.Seal1.LineWeight = 2F;
            this.Seal1.Name = "Seal1";
            this.Seal1.RoundingRadius = 9.999999F;
            this.Seal1.Top = 0.1366633F;
            this.Seal1.Width = 0.472441F;
            // 
            // Seal2
            // 
            this.Seal2.Height = 0.472441F;
            this.Seal2.Left = 6.484251F;
            this.Seal2.LineWeight = 2F;
            this.Seal2.Name = "Seal2";
            this.Seal2.RoundingRadius = 9.999999F;
            this.Seal2.Top = 0.1366633F;
            this.Seal2.Width = 0.472441F;
            // 
            // Seal3
            // 
            this.Seal3.Height = 0.472441F;
            this.Seal3.Left = 7.074804F;
            this.Seal3.LineWeight = 2F;
            this.Seal3.Name = "Seal3";
            this.Seal3.RoundingRadius = 9.999999F;
            this.Seal3.Top = 0.1366633F;
            this.Seal3.Width = 0.472441F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.BASE_BOX,
            this.KYUJITU_FLG});
            this.detail.Height = 0.2755905F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // BASE_BOX
            // 
            this.BASE_BOX.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.BASE_BOX.CanGrow = false;
            this.BASE_BOX.Height = 0.2755905F;
            this.BASE_BOX.Left = 5.320867F;
            this.BASE_BOX.Name = "BASE_BOX";
            this.BASE_BOX.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.BASE_BOX.Text = "国語";
            this.BASE_BOX.Top = 0F;
            this.BASE_BOX.Visible = false;
            this.BASE_BOX.Width = 0.5728347F;
            // 
            // KYUJITU_FLG
            // 
            this.KYUJITU_FLG.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.KYUJITU_FLG.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.KYUJITU_FLG.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.KYUJITU_FLG.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.KYUJITU_FLG.CanGrow = false;
            this.KYUJITU_FLG.DataField = "KYUJITU_FLG";
            this.KYUJITU_FLG.Height = 0.3149606F;
            this.KYUJITU_FLG.Left = 5.905512F;
            this.KYUJITU_FLG.Name = "KYUJITU_FLG";
            this.KYUJITU_FLG.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.KYUJITU_FLG.Text = "休日フラグ";
            this.KYUJITU_FLG.Top = 0F;
            this.KYUJITU_FLG.Visible = false;
            this.KYUJITU_FLG.Width = 0.7086611F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader
            // 
            this.groupHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.HEAD_DUMMY,
            this.MAKER_POS});
            this.groupHeader.Height = 0.3149606F;
            this.groupHeader.Name = "groupHeader";
            // 
            // HEAD_DUMMY
            // 
            this.HEAD_DUMMY.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEAD_DUMMY.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEAD_DUMMY.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEAD_DUMMY.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.HEAD_DUMMY.CanGrow = false;
            this.HEAD_DUMMY.Height = 0.3149606F;
            this.HEAD_DUMMY.Left = 0F;
            this.HEAD_DUMMY.Name = "HEAD_DUMMY";
            this.HEAD_DUMMY.Style = "background-color: LemonChiffon; font-family: ＭＳ 明朝; font-size: 18pt; text-align: center; vertical-align: middle";
            this.HEAD_DUMMY.Text = null;
            this.HEAD_DUMMY.Top = 0F;
            this.HEAD_DUMMY.Visible = false;
            this.HEAD_DUMMY.Width = 0.984252F;
            // 
            // MAKER_POS
            // 
            this.MAKER_POS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.MAKER_POS.CanGrow = false;
            this.MAKER_POS.Height = 0.1688976F;
            this.MAKER_POS.Left = 0.07874016F;
            this.MAKER_POS.MultiLine = false;
            this.MAKER_POS.Name = "MAKER_POS";
            this.MAKER_POS.Style = "background-color: Red; font-size: 10pt; text-align: center; vertical-align: middle; white-space: inherit; ddo-font-vertical: none";
            this.MAKER_POS.Text = "位置";
            this.MAKER_POS.Top = 0F;
            this.MAKER_POS.Visible = false;
            this.MAKER_POS.Width = 0.7460632F;
            // 
            // groupFooter
            // 
            this.groupFooter.Height = 0F;
            this.groupFooter.Name = "groupFooter";
            // 
            // RptSyuanGetuanOutput
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.3937008F;
            this.PageSettings.Margins.Left = 0.3937008F;
            this.PageSettings.Margins.Right = 0.3937008F;
            this.PageSettings.Margins.Top = 0.3937008F;
            this.PageSettings.Orientation = arSection.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 7.546851F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.GETUAN_TITLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CLASS_NAME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SealLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BASE_BOX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KYUJITU_FLG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HEAD_DUMMY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAKER_POS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
