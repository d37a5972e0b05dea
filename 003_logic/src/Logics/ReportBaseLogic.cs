/*
 * Report-logic base that adds, on top of BaseLogic, helpers for grade colors, subject names, text
 * cell sizing and ActiveReports paper sizing. The subject-name methods look codes up in the list
 * returned by the inherited GetKyokaData. Those methods, along with the color and cell-size
 * helpers, return a default value when something throws. SetReducePaperSize rewrites a
 * SectionReport's page settings to a custom paper size that fits the report's print width. It
 * clears the printer name while it does so and restores it at the end.
 */
using jalteVo.Data.Entities;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.ActiveReports;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalteVo.Data;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 帳票ロジックの基底クラス
    /// </summary>
    public class ReportBaseLogic : BaseLogic
    {
        /// <summary>
        /// ABCコードの適切な色取得
        /// </summary>
        /// <param name="value">コード値</param>
        /// <returns>色Color</returns>
        public Color GetColorOfABC(string value){
            // Black is the result for null, for any value outside A to E, and for "B". "A" maps to
            // red, and "C" through "E" map to blue.
            Color retaliColor = Color.Black;
            try{
                // 色はここから取得（A：赤、B：黒、C～E：青）
                if (new string[] { "A", "B", "C", "D", "E" }.ToArray().Contains(value)){
                    switch (value){
                        case "A":
                            retaliColor = Color.Red;
                            break;
                        case "B":
                            retaliColor = Color.Black;
                            break;
                        case "C":
                            retaliColor = Color.Blue;
                            break;
                        case "D":
                            retaliColor = Color.Blue;
                            break;
                        case "E":
                            retaliColor = Color.Blue;
                            break;
                    }
                }   
            }catch {
            }
            return retaliColor;
        }

        /// <summary>
        /// 教科名取得（線科）
        /// </summary>
        /// <param name="kyokaCd">教科コード</param>
        /// <returns>教科名</returns>
        public string GetKyokaNameOfSenka(int kyokaCd)
        {
            try{
                // GetKyokaData is called on every lookup. The first entry with a matching code
                // wins, and an unknown code falls through to the empty string.
                KyokaData kyokaData = this.GetKyokaData().FirstOrDefault(q => q.KYOKA_CD == kyokaCd);
                if (kyokaData != null){
                    return kyokaData.KYOKA_NAME.ToString();
                }
            }catch {
            }
            return "";
        }

        /// <summary>
        /// 教科名リスト取得（線科）
        /// </summary>
        /// <param name="kyokaListCd">教科コードリスト</param>
        /// <returns>教科名つなげる</returns>
        public string GetKyokaNameOfSenkaList(List<int> kyokaListCd)
        {
            try{
                List<string> tmp = new List<string>();
                // Codes with no matching entry are skipped, so a list of three codes where the
                // middle one is unknown joins only two names, as in "name1/name2". An empty list
                // gives "", and a null list ends in the catch and also gives "".
                foreach (int kyokaCd in kyokaListCd)
                {
                    KyokaData data = this.GetKyokaData().FirstOrDefault(q => q.KYOKA_CD == kyokaCd);
                    if (data != null)
                    {
                        tmp.Add(data.KYOKA_NAME.ToString());
                    }
                }
                return string.Join("/", tmp.ToArray());
            }catch {
            }
            return "";
        }

        /// <summary>
        /// セルの幅を取得
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="col">列数</param>
        /// <param name="font">フォント</param>
        /// <returns>セルの幅</returns>
        public SizeF GetCellWidthAndHeight(int row, int col, Font font)
        {
            // Measures a run of col 'w' characters for the width and row stacked lines for the
            // height. It divides the pixel results by 100 and adds padding per column and per row.
            // For example, a width text measuring 300 pixels with col 10 gives a width of 3.0 +
            // 0.03 = 3.03.
            char wordsOfZen = 'w';
            float width = (float)0.0;
            float height = (float)0.0;
            try
            {
                // An unbounded proposed size keeps MeasureText from wrapping the text.
                Size size = new Size(int.MaxValue, int.MaxValue);
                string textOfWidth = "".PadLeft(col, wordsOfZen);
                Size sizeOfText = TextRenderer.MeasureText(textOfWidth, font, size, TextFormatFlags.Default);
                width = Convert.ToSingle(sizeOfText.Width) / 100 + (((float)0.003) * col);

                string[] textArray = new string[row];
                for (int i = 1; i <= row; i++)
                {
                    textArray[i - 1] = wordsOfZen.ToString();
                }
                string textOfHeight = string.Join("\n", textArray);
                sizeOfText = TextRenderer.MeasureText(textOfHeight, font, size, TextFormatFlags.Default);
                // The height gets 0.006 per row plus a fixed 0.039, so 200 pixels over 5 rows
                // gives 2.0 + 0.03 + 0.039 = 2.069.
                height = Convert.ToSingle(sizeOfText.Height) / 100 + (((float)0.006) * row + (float)0.039);

            }
            catch { }
            // If measuring throws, any value already computed is kept and the other stays zero.
            return new SizeF(width, height);
        }

        /// <summary>
        /// 帳票印字領域鷹コードで印刷範囲を拡大
        /// </summary>
        /// <param name="rpt">帳票設計</param>
        public void SetReducePaperSize(SectionReport rpt)
        {
            // The original printer name is saved here and restored after all the page settings
            // have been changed.
            string orginalPrinterName = rpt.Document.Printer.PrinterName;
            rpt.Document.Printer.PrinterName = "";
            rpt.PageSettings.PaperKind = PaperKind.Custom;
            float oldPaperHeight, oldPaperWidth = (float)0.0;
            float paperHeight = (float)16.53;
            rpt.PageSettings.Margins.Left = (float)0.25;
            rpt.PageSettings.Margins.Top = (float)0.25;
            rpt.PageSettings.Margins.Bottom = (float)0.5;
            rpt.PageSettings.Margins.Right = (float)0.5;
            if (rpt.PageSettings.Orientation == GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape){
                // In landscape, the print width runs along the paper height. If the print width
                // does not fit in 16.53 minus the top and bottom margins (0.75 in total), the
                // height becomes the print width plus those margins; for example, a print width of
                // 20 gives 20.75. Otherwise the height becomes 16.53. In both cases the width is
                // scaled by the same ratio to keep the paper's proportions.
                if ((paperHeight - rpt.PageSettings.Margins.Top - rpt.PageSettings.Margins.Bottom) / rpt.PrintWidth < 1){
                    oldPaperHeight = rpt.PageSettings.PaperHeight;
                    rpt.PageSettings.PaperHeight = rpt.PrintWidth + rpt.PageSettings.Margins.Top + rpt.PageSettings.Margins.Bottom;
                    rpt.PageSettings.PaperWidth = rpt.PageSettings.PaperWidth * (rpt.PageSettings.PaperHeight / oldPaperHeight);
                }else{
                    oldPaperHeight = rpt.PageSettings.PaperHeight;
                    rpt.PageSettings.PaperHeight = paperHeight;
                    rpt.PageSettings.PaperWidth = rpt.PageSettings.PaperWidth * (rpt.PageSettings.PaperHeight / oldPaperHeight);
                }
            }else{
                // Portrait pages are enlarged only when the print width exceeds the paper width
                // minus the left and right margins. For example, a paper width of 8.27 and a print
                // width of 10 gives 7.52 / 10 < 1, so the width becomes 10.75 and the height is
                // scaled by 10.75 / 8.27.
                if ((rpt.PageSettings.PaperWidth - rpt.PageSettings.Margins.Left - rpt.PageSettings.Margins.Right) / rpt.PrintWidth < 1){
                    oldPaperWidth = rpt.PageSettings.PaperWidth;
                    rpt.PageSettings.PaperWidth = rpt.PrintWidth + rpt.PageSettings.Margins.Left + rpt.PageSettings.Margins.Right;
                    rpt.PageSettings.PaperHeight = rpt.PageSettings.PaperHeight * (rpt.PageSettings.PaperWidth / oldPaperWidth);
                }
            }
            rpt.Document.Printer.PrinterName = orginalPrinterName;
        }
    }
}
