using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Pdf.Section;

namespace jalteVo.Tests
{
    /// <summary>
    /// 帳票のテスト：印刷画面（FrmPrintPage）と同じ設定で PDF に出力し、その文字を読む
    /// </summary>
    public abstract class ReportTestBase : TestDatabase, IDisposable
    {
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        /// <summary>日本語の Windows と同じ日付・曜日の書式で印刷する</summary>
        protected ReportTestBase()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
        }

        public new void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        /// <summary>PDF に出力し、pdftotext で読んだ文字を返す</summary>
        protected string PdfText(SectionDocument document, string pdfSaveName)
        {
            string pdf = Path.Combine(dir, pdfSaveName + ".pdf");
            PdfExport export = new PdfExport();
            export.ImageQuality = ImageQuality.Highest;
            export.ConvertMetaToPng = true;
            export.ImageResolution = 600;
            export.Version = PdfVersion.Pdf17;
            export.Export(document, pdf);

            var start = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }
    }
}
