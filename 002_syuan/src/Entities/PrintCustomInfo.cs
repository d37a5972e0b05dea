/*
 * Carries the print choices for a report in one object: printer index, paper kind, orientation,
 * reduction, page counts and ranges, the selected report pages and a PDF save name. Most settings
 * are nullable, so a choice that was never made stays null and is not mistaken for 0 or false.
 */
namespace jalteVo.Data.Entities
{
    using System.Collections.Generic;
    using System.Drawing.Printing;

    /// <summary>
    /// 帳票を印刷する時のカスタム情報
    /// </summary>
    public class PrintCustomInfo
    {
        public int? SelectPrinterIndex { get; set; }

        public PaperKind? PaperKind { get; set; }

        public int? Orientatio { get; set; }

        public bool? IsReduce { get; set; }

        public int? PrintPageCount { get; set; }

        /// <summary>
        /// 印刷範囲を保持する
        /// </summary>
        public int? PrintRange { get; set; }

        /// <summary>
        /// 自動印刷範囲を保持する 1:全て　2：指定
        /// </summary>
        public int? JidoRange { get; set; }

        /// <summary>
        /// Start and end pages are stored as strings, unlike the integer JidoFrom and JidoTo below.
        /// </summary>
        public string StartPage { get; set; }
        public string EndPage { get; set; }
        public int? JidoFrom { get; set; }
        public int? JidoTo { get; set; }
        public int? JidoAll { get; set; }

        public bool? IsKyujituFlg { get; set; }
        public int ReportFilesCount { get; set; }

        /// <summary>
        /// 選択したページを保持する
        /// </summary>
        public List<ReportFileData> SelectReportPage { get; set; }

        public string PdfSaveName { get; set; }
    }
}
