/*
 * Fills an Excel template with values from the first row of a DataTable and saves it as a
 * single-sheet workbook. Callers set TEMPLATE_FILE_NAME and ACTIVE_SHEET_NAME and call
 * LoadExcelBook. That loads the template from the application folder and scans the named sheet for
 * cells starting with "$", building a list of ExcelPlotData placeholders and the shared
 * _sheetIndex. After SetDataSource, ExportExcel renames that sheet, drops every other sheet,
 * writes each placeholder's column value and saves. Load, scan and save-IO failures are stored in
 * a message field read through GetResultMessage, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;

using jalteVo.Logic.Extensions;
using jalteVo.Data.Entities;

using Infragistics.Documents.Excel;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// エクスポート（Excel）ロジック
    /// </summary>
    public class ExportExcelGetuanLogic : BaseLogic
    {
        /// <summary>
        /// テンプレートファイル名
        /// </summary>
        public string TEMPLATE_FILE_NAME { get; set; }

        /// <summary>
        /// 使用するシート名
        /// </summary>
        public string ACTIVE_SHEET_NAME { get; set; }

        /// <summary>
        /// シート名(書出し)
        /// </summary>
        public string SHEET_RENAME { get; set; }

        /// <summary>
        /// 結果メッセージ用
        /// </summary>
        protected string _resutlMsg;

        /// <summary>
        /// 読み込んだExcelワークブック
        /// </summary>
        protected Workbook _loadWorkbook;

        /// <summary>
        /// アクティブシート変換スキーマ
        /// </summary>
        protected List<ExcelPlotData> _schemeOfSheet;

        /// <summary>
        /// Excelに書き出し用viewデータ
        /// </summary>
        protected DataTable _dataSource;

        /// <summary>
        /// 書出し用アクティブシートインデックス
        /// </summary>
        protected int _sheetIndex;

        /// <summary>
        /// 出力対象文字列の先頭文字
        /// </summary>
        protected string _allowPrefixColumnKeysOfTuutiSido = "$";

        /// <summary>
        /// Excelテンプレートファイルの絶対パスを取得する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns></returns>
        public string GetFilePathOfExcelTemplate(string fileName)
        {
            string filePath = null;
            try
            {
                // The template is resolved next to the executable, so a bare file name is looked
                // up in the startup folder; any exception here yields null.
                string startupPath = Application.StartupPath;
                filePath = Path.Combine(startupPath, fileName);
                return filePath;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 結果メッセージを取得する
        /// </summary>
        /// <returns></returns>
        public string GetResultMessage()
        {
            return this._resutlMsg;
        }

        /// <summary>
        /// 選択条件情報より必要なシート名(タグ解釈用)を取得する
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public string GetActiveSheetNameByStatus(CurrentSettingValues setting)
        {
            string kind = "L"; //L="導入行数"
            // Example: hours shown with 21 entries in KyokaSumList gives "TMP_L_1_1", and 20
            // entries gives "TMP_L_1_0". With hours hidden the name is "TMP_L_0_0" whatever the
            // count.
            string dispJisuu   = (setting.IsDispJisuu == Data.Enums.BOOL_YES_NO.YES ? "1" : "0");
            string jisuuLmtOvr = (setting.IsDispJisuu == Data.Enums.BOOL_YES_NO.YES && setting.KyokaSumList.Count > 20 ? "1" : "0");
            return string.Format("TMP_{0}_{1}_{2}", kind, dispJisuu, jisuuLmtOvr);
        }

        /// <summary>
        /// Excelブックを読み込む
        /// </summary>
        /// <returns></returns>
        public bool LoadExcelBook()
        {
            try
            {
                string fileName = TEMPLATE_FILE_NAME;
                string filePath = GetFilePathOfExcelTemplate(fileName);
                // The scan below reads _loadWorkbook and ACTIVE_SHEET_NAME, so ACTIVE_SHEET_NAME
                // must be set before this call.
                _loadWorkbook = Workbook.Load(filePath);
                if (_loadWorkbook != null)
                {
                    _schemeOfSheet = GetSchemaDataOfActiveWorksheet();
                    // True only when the named sheet holds at least one "$" cell; a sheet with
                    // none returns false.
                    if (_schemeOfSheet.Count > 0) return true;
                }
            }
            catch (Exception ex)
            {
                _resutlMsg = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// スキーマデータを取得する
        /// </summary>
        /// <returns></returns>
        public List<ExcelPlotData> GetSchemaData()
        {
            return this._schemeOfSheet;
        }

        /// <summary>
        /// Excel出力
        /// </summary>
        /// <param name="savePath"></param>
        /// <returns></returns>
        public bool ExportExcel(string savePath, CurrentSettingValues setting)
        {
            bool result = false;
            // The loaded workbook is changed in place and ends with one sheet, so LoadExcelBook
            // has to run again before another export.
            Workbook ws = this._loadWorkbook;
            List<ExcelPlotData> schemeOfSheet = this._schemeOfSheet;
            try
            {
                // Requires SetDataSource to have been called; only the first row of this sequence
                // is ever written.
                EnumerableRowCollection<DataRow> dataRow = this._dataSource.AsEnumerable();

                //アクティブシート名をリネーム
                string actSheetName = SHEET_RENAME;
                // _sheetIndex is 1-based (set while loading), while the worksheet collection is
                // 0-based.
                int sheetIndex = _sheetIndex - 1;
                // Moving the renamed sheet last lets RemoveWorkSheets delete Count-1 sheets from
                // the front. Example: [A,T,C] with target T becomes [A,C,T] and then [T]. That is
                // why later steps use Worksheets[0].
                ws.Worksheets[sheetIndex].Name = actSheetName;
                //書き出し対象のアクティブシートを最終位置へ移動
                ws.Worksheets[sheetIndex].MoveToIndex(ws.Worksheets.Count - 1);
                //アクティブシート以外を削除
                RemoveWorkSheets(ws, sheetIndex);
                //対象データをシートに挿入
                PlotDataToWorkSheet(ws.Worksheets[0], schemeOfSheet, dataRow);
                //1枚目のシートは保護を解除しておく(読み取りモードで開くと編集モードで開くか確認されてしまうため)
                ws.Worksheets[0].Protected = false;
                //生成したワークシートを指定フォルダに保存
                ws.Save(savePath);
                result = true;
            }
            catch (IOException)
            {
                // A save that fails with an IOException gets this user message.
                _resutlMsg = "Excelファイルとして保存できませんでした。\n同名のファイルが既に開かれている可能性があります。";
                result = false;
            }
            catch (Exception ex)
            {
                // Other failures only go to the console; result stays false and _resutlMsg is left
                // unchanged.
                Console.Write(ex.Message);
            }
            return result;
        }

        /// <summary>
        ///  書出し用viewデータセットを保持する
        /// </summary>
        /// <param name="data"></param>
        public void SetDataSource(DataTable data)
        {
            _dataSource = data;
        }

        /// <summary>
        /// シート名よりインデックスを取得する
        /// </summary>
        /// <param name="sheetName">シート名</param>
        /// <param name="shs">ブック</param>
        /// <returns></returns>
        protected int GetSheetIndex(string sheetName, Workbook shs)
        {
            // Returns the 1-based position of the first sheet whose name matches exactly
            // (case-sensitive), e.g. the third sheet gives 3, or 0 when none matches.
            int i = 0;
            foreach (Infragistics.Documents.Excel.Worksheet ws in shs.Worksheets)
            {
                if (ws.Name == sheetName)
                {
                    return i + 1;
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// アクティブシートに定義されたプレフィクスを含む項目(カラム名取得用)を取得する
        /// </summary>
        /// <returns></returns>
        protected List<ExcelPlotData> GetSchemaDataOfActiveWorksheet()
        {
            List<ExcelPlotData> schema = new List<ExcelPlotData>();
            try
            {
                Workbook ws = this._loadWorkbook;
                string sheetName = ACTIVE_SHEET_NAME;
                // Stores the 1-based index in the shared field that ExportExcel later uses to pick
                // the sheet.
                _sheetIndex = GetSheetIndex(sheetName, ws);
                Worksheet sheet = ws.Worksheets[this._sheetIndex - 1];

                //シートが編集されないようにロック
                sheet.Protected = true;
                //行列繰り返し
                foreach (WorksheetRow row in sheet.Rows)
                {
                    int r = row.Index;
                    foreach (WorksheetCell cell in row.Cells)
                    {
                        int c = cell.ColumnIndex;
                        // Only cells whose text begins with the prefix become placeholders; the
                        // check runs before any trimming.
                        string cellValue = cell.Value.ToNullOrString(true);
                        //プレフィックスマッチ時データ取得
                        if (cellValue.StartsWith(_allowPrefixColumnKeysOfTuutiSido))
                        {
                            ExcelPlotData conv = new ExcelPlotData();
                            // The key is the trimmed text with every "$" removed, e.g. "$NAME"
                            // gives "NAME", and must equal a DataTable column name to receive
                            // data.
                            string key = cellValue.Trim().Replace("$", "");
                            // Stored 0-based, but PlotDataToWorkSheet writes to whatever sheet it
                            // is given and does not read this value.
                            conv.SHEET_INDEX = this._sheetIndex - 1;
                            conv.DATA_COLUMN_KEY = key;
                            conv.POINT_COL = c;
                            conv.POINT_ROW = r;
                            schema.Add(conv);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _resutlMsg = ex.Message;
            }
            return schema;
        }

        /// <summary>
        /// スキーマに定義された対象項目のデータを収集してシートに挿入する
        /// </summary>
        /// <param name="worksheet"></param>
        /// <param name="schemaData"></param>
        /// <param name="data"></param>
        protected void PlotDataToWorkSheet(Worksheet worksheet, List<ExcelPlotData> schemaData, IEnumerable<DataRow> data)
        {
            // An exception ends the loop silently: cells already written keep their values and the
            // rest keep their template text.
            try
            {
                foreach (var schema in schemaData.ToList())
                {
                    // Every placeholder reads the same first row; an empty table writes nothing,
                    // so every "$" text stays in the sheet.
                    var row = data.FirstOrDefault();
                    if (row != null)
                    {
                        bool col = row.Table.Columns.Contains(schema.DATA_COLUMN_KEY);
                        if (col == true)
                        {
                            worksheet.Rows[schema.POINT_ROW].Cells[schema.POINT_COL].Value = row[schema.DATA_COLUMN_KEY].ToNullOrString(true);
                        }
                        else
                        {
                            // A key with no matching column is blanked, so its "$" text does not
                            // reach the saved file.
                            worksheet.Rows[schema.POINT_ROW].Cells[schema.POINT_COL].Value = "";
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 指定したシート以外のシートをリストから削除する
        /// </summary>
        /// <param name="workbook"></param>
        /// <param name="escape"></param>
        protected void RemoveWorkSheets(Workbook workbook, int escape)
        {
            // Always removes from index 0, Count-1 times, keeping only the last sheet; this
            // depends on ExportExcel having moved the target sheet to the end.
            int count = workbook.Worksheets.Count;
            for (int i = 0, max = count - 1; i < max; i++)
            {
                workbook.Worksheets.RemoveAt(0);
            }
        }
    }
}
