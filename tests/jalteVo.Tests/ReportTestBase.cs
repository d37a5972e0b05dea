/*
 * Base class for report tests: Print sets the data source, runs a SectionReport, exports it to PDF
 * and reads the text back with pdftotext, one entry per line with runs of whitespace collapsed.
 * Dispose puts back the thread culture that was in effect when the test object was created.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Pdf.Section;

namespace jalteVo.Tests
{
    /// <summary>
    /// 帳票のテスト：印刷画面（FrmPrintPage）と同じ設定で PDF に出力し、その文字を読む
    /// </summary>
    public abstract class ReportTestBase : TestDatabase, IDisposable
    {
        /// <summary>TestDatabase が日本語の書式にする前のカルチャ（終わりに戻す）</summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// The class re-implements IDisposable, so disposing through the interface calls this
        /// method; it restores the culture and then runs the base cleanup.
        /// </summary>
        public new void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        /// <summary>帳票にデータを渡して実行し、PDF に出力して印刷された行を返す</summary>
        protected List<string> Print(SectionReport report, object data, string pdfSaveName)
        {
            // The data source has to be set before Run, which lays out the report pages.
            report.DataSource = data;
            report.Run();
            return PdfLines(report.Document, pdfSaveName);
        }

        /// <summary>PDF に出力し、pdftotext で読んだ行（空白を詰める）を返す</summary>
        protected List<string> PdfLines(SectionDocument document, string pdfSaveName)
        {
            string pdf = Path.Combine(dir, pdfSaveName + ".pdf");
            PdfExport export = new PdfExport();
            export.ImageQuality = ImageQuality.Highest;
            export.ConvertMetaToPng = true;
            export.ImageResolution = 600;
            export.Version = PdfVersion.Pdf17;
            export.Export(document, pdf);

            // -layout keeps the printed columns in place, and - sends the text to standard output.
            var start = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                // Output is read to the end before WaitForExit, so a full pipe cannot stall the
                // child process.
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Spaces, form feeds and carriage returns are dropped and the words are joined
                // with single spaces; for example "  国語   1\r" becomes "国語 1", and a blank line
                // becomes an empty string.
                return text.Split('\n').Select(l => string.Join(" ", l.Split(new[] { ' ', '\f', '\r' }, StringSplitOptions.RemoveEmptyEntries))).ToList();
            }
        }
    }
}
