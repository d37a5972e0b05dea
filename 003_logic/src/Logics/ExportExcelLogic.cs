/*
 * Fills an Excel template with values from a DataTable. LoadExcelBook loads TEMPLATE_FILE_NAME
 * from the startup folder, finds the sheet named ACTIVE_SHEET_NAME and records each cell whose
 * text starts with "$" as a placeholder with its column key and position. After SetDataSource,
 * ExportExcel renames that sheet to SHEET_RENAME, deletes every other sheet, writes the first data
 * row into the placeholders and saves. The calls must come in that order, because ExportExcel
 * relies on the workbook, placeholders and sheet index set by LoadExcelBook. Errors are kept in
 * _resutlMsg for GetResultMessage.
 */
namespace jalteVo.Logic.Logics
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using Infragistics.Documents.Excel;
    using Data.Enums;
    using Extensions;

    public class ExportExcelLogic : BaseLogic
    {
        /// <summary>
        /// Placeholder marker: a cell text starting with this prefix names a DataTable column.
        /// </summary>
        protected string _allowPrefixColumnKeysOfTuutiSido = "$";

        protected string _resutlMsg;

        /// <summary>
        /// Set by LoadExcelBook and changed in place by ExportExcel, so one loaded workbook serves
        /// a single export.
        /// </summary>
        protected Workbook _loadWorkbook;

        protected List<ExcelPlotData> _schemeOfSheet;

        protected DataTable _dataSource;

        /// <summary>
        /// One-based position of the active sheet from GetSheetIndex, 0 when the name was not
        /// found.
        /// </summary>
        protected int _sheetIndex;

        /// <summary>
        /// スキーマを抜き取る対象のシートにつけるキー
        /// </summary>
        public string TEMPLATE_FILE_NAME { get; set; }

        /// <summary>
        /// アクティブシート名
        /// </summary>
        public string ACTIVE_SHEET_NAME { get; set; }

        /// <summary>
        /// 完成後シート名に書き換え
        /// </summary>
        public string SHEET_RENAME { get; set; }

        /// <summary>
        /// 指定したEXCELファイルのファイルパスを取得
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetFilePathOfExcelTemplate(string fileName)
        {
            string retVal = null;
            try
            {

                var currentPath = Application.StartupPath;
                // Joins the startup folder with the name, e.g. C:\App\bin with template.xlsx gives
                // C:\App\bin\template.xlsx.
                retVal = Path.Combine(currentPath, fileName);

                return retVal;
            }
            catch
            {
                //処理を継続
            }
            // Reached only when Path.Combine throws, for example on a null name; Workbook.Load
            // then fails in LoadExcelBook.
            return null;
        }

        /// <summary>
        /// 出力結果メッセージを取得
        /// </summary>
        /// <returns></returns>
        public string GetResultMessage()
        {
            return this._resutlMsg;
        }

        /// <summary>
        /// 現在の設定状況からアクティブシート名を取得
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public string GetActiveSheetNameByStatus(Data.Entities.CurrentSettingValues setting)
        {
            // Builds names such as TMP_P_1_1_0 for a right layout with actual values shown and
            // monthly totals hidden; the template must contain a sheet with that name.
            string callByLayout = setting.SYUAN_LAYOUT_MODE == Data.Enums.SYUAN_LAYOUT_TYPE.RIGHT ? "P" : "L";
            string callByIsDispJisseki = setting.IsDispJisseki == BOOL_YES_NO.YES ? "1" : "0";
            string callByIsDispWeekend = setting.IsDispWeekend == BOOL_YES_NO.YES ? "1" : "1";
            string callByIsDispTukiRuikei = setting.IsDispTukiRuikei == BOOL_YES_NO.YES ? "1" : "0";

            return string.Format("TMP_{0}_{1}_{2}_{3}", callByLayout, callByIsDispJisseki, callByIsDispWeekend, callByIsDispTukiRuikei);
        }

        /// <summary>
        /// Returns true only when the workbook loads and the active sheet holds at least one
        /// placeholder; any exception, including an unknown sheet name, is caught and its message
        /// stored in _resutlMsg.
        /// </summary>
        public bool LoadExcelBook()
        {

            try
            {
                //ファイルパスの取得
                var fileName = TEMPLATE_FILE_NAME;
                var filePath = this.GetFilePathOfExcelTemplate(fileName);
                //EXCELファイルのロード
                this._loadWorkbook = Workbook.Load(filePath);
                if (this._loadWorkbook != null)
                {
                    this._schemeOfSheet = GetSchemaDataOfActiveWorksheet();
                    if (this._schemeOfSheet.Count > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                this._resutlMsg = ex.Message;
            }

            return false;


        }

        public List<ExcelPlotData> GetSchemaData()
        {
            return this._schemeOfSheet;
        }

        /// <summary>
        /// Turns the loaded workbook into the output file; returns false on failure. Only an
        /// IOException sets a message for GetResultMessage, while other failures, including a
        /// missing data source, are written to the console and leave _resutlMsg unchanged.
        /// </summary>
        public bool ExportExcel(string savePath, Data.Entities.CurrentSettingValues setting)
        {
            bool retVal = false;

            var workbook = this._loadWorkbook;
            var schemaData = this._schemeOfSheet;
            try
            {
                //データを書いていく
                var rows = this._dataSource.AsEnumerable();
                //アクティブシートのシート名を変換する
                var newSheetName = this.SHEET_RENAME;
                var activeSheetIndex = _sheetIndex - 1;
                //シート名を変更してアクティブシートを最後に移動
                workbook.Worksheets[activeSheetIndex].Name = newSheetName;
                // Moving the renamed sheet to the end is what lets RemoveWorkSheets keep it, e.g.
                // with four sheets and the active one at index 1, it moves to index 3 and the
                // three before it are removed, leaving it at index 0.
                workbook.Worksheets[activeSheetIndex].MoveToIndex(workbook.Worksheets.Count - 1);

                //必要なシート以外をすべて削除する
                RemoveWorkSheets(workbook, activeSheetIndex);

                //アクティブシートへデータを書く
                PlotDataToWorkSheet(workbook.Worksheets[0], schemaData, rows);

                //保護を解除する
                workbook.Worksheets[0].Protected = false;

                //ファイルを保存
                workbook.Save(savePath);

                // Set only after Save succeeded.
                retVal = true;

            }
            catch (IOException)
            {
                _resutlMsg = "Excelファイルとして保存できませんでした。\n同名のファイルが既に開かれている可能性があります。";
                retVal = false;
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }

            return retVal;
        }

        public void SetDataSource(DataTable data)
        {
            this._dataSource = data;
        }

        /// <summary>
        /// Returns the one-based position of the first sheet with that exact name, e.g. 3 for the
        /// third sheet, and 0 when none matches.
        /// </summary>
        protected int GetSheetIndex(string sheetName, Workbook shs)
        {
            int cnt = 0;

            foreach (Worksheet sh in shs.Worksheets)
            {
                if (sh.Name == sheetName)
                {
                    return cnt + 1;
                }
                cnt++;
            }

            return 0;
        }

        /// <summary>
        /// Scans every cell of the active sheet for placeholders and marks the sheet protected. An
        /// unknown sheet name gives index 0, Worksheets[-1] throws, the message is stored, and the
        /// list comes back empty, so LoadExcelBook returns false.
        /// </summary>
        protected List<ExcelPlotData> GetSchemaDataOfActiveWorksheet()
        {
            var retList = new List<ExcelPlotData>();

            try
            {
                var sh = this._loadWorkbook;

                var sheetName = this.ACTIVE_SHEET_NAME;

                this._sheetIndex = this.GetSheetIndex(sheetName, sh);

                var activeSheet = sh.Worksheets[this._sheetIndex - 1];
                activeSheet.Protected = true;
                foreach (WorksheetRow row in activeSheet.Rows)
                {
                    int i = row.Index;
                    foreach (WorksheetCell cell in row.Cells)
                    {
                        int j = cell.ColumnIndex;
                        var cellVal = cell.Value.ToNullOrString(true);
                        // The prefix is tested before trimming, so a cell with leading spaces
                        // before "$" is not a placeholder.
                        if (cellVal.StartsWith(_allowPrefixColumnKeysOfTuutiSido))
                        {
                            ExcelPlotData plotData = new ExcelPlotData();
                            // Every "$" is removed, e.g. "$NAME " becomes the key NAME.
                            var dataColKey = cellVal.Trim().Replace("$", "");
                            // Stored zero-based, unlike _sheetIndex.
                            plotData.SHEET_INDEX = this._sheetIndex - 1;
                            plotData.DATA_COLUMN_KEY = dataColKey;
                            plotData.POINT_COL = j;
                            plotData.POINT_ROW = i;
                            retList.Add(plotData);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                this._resutlMsg = ex.Message;
            }

            return retList;
        }

        /// <summary>
        /// Writes only the first data row: each placeholder cell receives that row's value for its
        /// key, or an empty string when the table has no such column. With no rows, nothing is
        /// written and the placeholder texts stay; errors are swallowed.
        /// </summary>
        protected void PlotDataToWorkSheet(Worksheet worksheet, List<ExcelPlotData> schemaData, IEnumerable<DataRow> data)
        {
            try
            {
                foreach (var item in schemaData.ToList())
                {
                    //行のみ
                    var row = data.FirstOrDefault();
                    if (row != null)
                    {
                        if (row.Table.Columns.Contains(item.DATA_COLUMN_KEY))
                        {
                            worksheet.Rows[item.POINT_ROW].Cells[item.POINT_COL].Value = row[item.DATA_COLUMN_KEY].ToNullOrString(true);
                        }
                        else
                        {
                            worksheet.Rows[item.POINT_ROW].Cells[item.POINT_COL].Value = "";
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes the first sheet Count - 1 times, so only the sheet that was last survives.
        /// </summary>
        protected void RemoveWorkSheets(Workbook workbook, int escape)
        {
            var shCount = workbook.Worksheets.Count - 1;
            for (int i = 0; i < shCount; i++)
            {
                workbook.Worksheets.RemoveAt(0);
            }

        }
    }
}
