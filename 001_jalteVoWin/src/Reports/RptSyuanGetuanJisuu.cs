/*
 * Section report that draws a grid of hour counts at the top right of the page, below the monthly
 * plan's header area. The grid has one column per count type found in the data and one row per
 * configured subject, plus a total row. It is built in code when the report starts: CreateReport
 * must be called first to supply the setting, and the DataSource table supplies the column names
 * that the cells bind to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using jalteVo.Data.Entities;

namespace jalteVo.Win.Reports
{
    /// <summary>
    /// 月案の１ページ目に重ねて印刷する時数集計表です。
    /// DataSource は SyuanGetuanLogic.GetDefaultPrintData の表（JISUU_TYPE_NAME_種類、JISUU_KYOKA_NAME_教科、JISUU_VALUE_種類_教科）です。
    /// </summary>
    public class RptSyuanGetuanJisuu : SectionReport
    {
        /// <summary>合計行の教科コード</summary>
        private const int TOTAL_KYOKA_CD = 99;

        /// <summary>教科名の列幅（インチ）</summary>
        private static readonly float NAME_WIDTH = CmToInch(1.8f);

        /// <summary>時数の列幅（インチ）</summary>
        private static readonly float VALUE_WIDTH = CmToInch(1.0f);

        /// <summary>行の高さ（インチ）</summary>
        private static readonly float ROW_HEIGHT = CmToInch(0.5f);

        /// <summary>月案のページヘッダー（検印欄）の高さ（インチ）：表はその下から始める</summary>
        private const float HEADER_HEIGHT = 0.6889764F;

        private Detail detail;

        /// <summary>
        /// Set by CreateReport; ReportStart reads its KyokaSumList, so it must not be null when the
        /// report runs.
        /// </summary>
        private CurrentSettingValues _setting;

        /// <summary>
        /// コンストラクタ（月案と同じ A4 横）
        /// </summary>
        public RptSyuanGetuanJisuu()
        {
            this.detail = new Detail { Name = "detail" };
            this.Sections.Add(this.detail);
            this.PageSettings.Orientation = PageOrientation.Landscape;
            this.PageSettings.Margins.Top = CmToInch(1.0f);
            this.PageSettings.Margins.Left = CmToInch(1.0f);
            // 11.69 inches is the long side of A4, so the printable width is the landscape page
            // width less CmToInch(2.0f).
            this.PrintWidth = 11.69f - CmToInch(2.0f);
            this.ReportStart += this.RptSyuanGetuanJisuu_ReportStart;
        }

        /// <summary>
        /// 集計する教科を設定します。
        /// </summary>
        public void CreateReport(CurrentSettingValues setting)
        {
            this._setting = setting;
        }

        /// <summary>
        /// データの時数の種類と設定の教科から、表を印刷エリアの右上（月案のページヘッダーの下）に作ります。
        /// </summary>
        private void RptSyuanGetuanJisuu_ReportStart(object sender, EventArgs e)
        {
            DataTable table = this.DataSource as DataTable;
            if (table == null)
            {
                return;
            }

            const string typePrefix = "JISUU_TYPE_NAME_";
            // Type names are the suffixes of the type columns. For example, column
            // JISUU_TYPE_NAME_A gives type A, which later builds the header field
            // JISUU_TYPE_NAME_A and value fields such as JISUU_VALUE_A_99.
            List<string> types = table.Columns.Cast<DataColumn>()
                .Where(q => q.ColumnName.StartsWith(typePrefix))
                .Select(q => q.ColumnName.Substring(typePrefix.Length))
                .ToList();
            List<int> kyokaCds = this._setting.KyokaSumList.Select(q => q.KYOKA_CD).ToList();
            // The total row uses code 99 and is always last, so there is one row more than the
            // configured subjects.
            kyokaCds.Add(TOTAL_KYOKA_CD);

            // The grid is one name column plus one value column per type wide, and subtracting
            // that from PrintWidth right-aligns it; with three types, left = PrintWidth -
            // (NAME_WIDTH + 3 * VALUE_WIDTH).
            float left = this.PrintWidth - (NAME_WIDTH + VALUE_WIDTH * types.Count);
            // Clearing first means a repeated report start rebuilds the cells rather than adding a
            // second set on top of the first.
            this.detail.Controls.Clear();

            // 見出し行（時数の種類）
            for (int i = 0; i < types.Count; i++)
            {
                // The header row sits at HEADER_HEIGHT and leaves the name column empty, so its
                // cells start one name width in from left.
                this.AddCell("JISUU_TYPE_NAME_" + types[i], left + NAME_WIDTH + VALUE_WIDTH * i, HEADER_HEIGHT, VALUE_WIDTH);
            }

            // 教科ごとの行
            for (int row = 0; row < kyokaCds.Count; row++)
            {
                float top = HEADER_HEIGHT + ROW_HEIGHT * (row + 1);
                string kyoka = kyokaCds[row].ToString();
                this.AddCell("JISUU_KYOKA_NAME_" + kyoka, left, top, NAME_WIDTH);
                for (int i = 0; i < types.Count; i++)
                {
                    this.AddCell("JISUU_VALUE_" + types[i] + "_" + kyoka, left + NAME_WIDTH + VALUE_WIDTH * i, top, VALUE_WIDTH);
                }
            }
            // The height covers one header row plus one row per subject; two subjects plus the
            // total give HEADER_HEIGHT + 4 * ROW_HEIGHT.
            this.detail.Height = HEADER_HEIGHT + ROW_HEIGHT * (kyokaCds.Count + 1);
        }

        /// <summary>
        /// 枠付きのセルを追加します。
        /// </summary>
        private void AddCell(string dataField, float left, float top, float width)
        {
            TextBox box = new TextBox
            {
                Name = dataField,
                DataField = dataField,
                Left = left,
                Top = top,
                Width = width,
                Height = ROW_HEIGHT,
                Style = "font-size: 8pt; text-align: center"
            };
            box.Border.TopStyle = BorderLineStyle.Solid;
            box.Border.BottomStyle = BorderLineStyle.Solid;
            box.Border.LeftStyle = BorderLineStyle.Solid;
            box.Border.RightStyle = BorderLineStyle.Solid;
            this.detail.Controls.Add(box);
        }
    }
}
