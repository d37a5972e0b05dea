// Stand-in for Infragistics.Documents.Excel (Workbook, Worksheet, rows, cells, cell formats, BIFF8Writer) and
// Infragistics.Win.UltraWinGrid.ExcelExport (UltraGridExcelExporter). Workbooks are NPOI workbooks, so .xls
// (and .xlsx) files are really read and written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infragistics.Documents.Excel
{
    /// <summary>ブック（NPOI のブックを包む）</summary>
    public class Workbook
    {
        internal readonly IWorkbook Book;

        /// <summary>新しい .xls ブック</summary>
        public Workbook() : this(new HSSFWorkbook()) { }
        private Workbook(IWorkbook book) { Book = book; Worksheets = new WorksheetCollection(this); }

        public WorksheetCollection Worksheets { get; }

        /// <summary>ファイルを読み込む（.xls / .xlsx）</summary>
        public static Workbook Load(string fileName)
        {
            using (var fs = File.OpenRead(fileName)) return new Workbook(WorkbookFactory.Create(fs));
        }

        public void Save(string fileName)
        {
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) Book.Write(fs);
        }

        public IWorksheetCellFormat CreateNewWorksheetCellFormat() => new WorksheetCellFormat(this);
    }

    /// <summary>ブックを .xls ファイルへ書き出す</summary>
    public static class BIFF8Writer
    {
        /// <summary>
        /// This stub saves through the wrapped NPOI book, so a workbook loaded from .xlsx is
        /// written back as .xlsx. The Infragistics writer always writes the BIFF8 .xls format.
        /// </summary>
        public static void WriteWorkbookToFile(Workbook workbook, string fileName) => workbook.Save(fileName);
    }

    public interface IWorksheetCellFormat
    {
        string FormatString { get; set; }
    }

    internal class WorksheetCellFormat : IWorksheetCellFormat
    {
        private readonly Workbook _workbook;
        internal readonly ICellStyle Style;
        internal WorksheetCellFormat(Workbook workbook) { _workbook = workbook; Style = workbook.Book.CreateCellStyle(); }
        public string FormatString
        {
            get => Style.GetDataFormatString();
            set => Style.DataFormat = _workbook.Book.CreateDataFormat().GetFormat(value);
        }
    }

    /// <summary>シートの集合</summary>
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook _workbook;
        internal WorksheetCollection(Workbook workbook) { _workbook = workbook; }
        public int Count => _workbook.Book.NumberOfSheets;
        public Worksheet this[int index] => new Worksheet(_workbook, _workbook.Book.GetSheetAt(index));
        public void RemoveAt(int index) => _workbook.Book.RemoveSheetAt(index);
        public IEnumerator<Worksheet> GetEnumerator()
        {
            for (var i = 0; i < Count; i++) yield return this[i];
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>シート</summary>
    public class Worksheet
    {
        internal readonly Workbook Workbook;
        internal readonly ISheet Sheet;
        internal Worksheet(Workbook workbook, ISheet sheet) { Workbook = workbook; Sheet = sheet; Rows = new WorksheetRowCollection(this); }

        public WorksheetRowCollection Rows { get; }

        public string Name
        {
            get => Sheet.SheetName;
            set => Workbook.Book.SetSheetName(Workbook.Book.GetSheetIndex(Sheet), value);
        }

        /// <summary>シートの保護（パスワードなし）</summary>
        public bool Protected
        {
            get => Sheet.Protect;
            set => Sheet.ProtectSheet(value ? "" : null);
        }

        /// <summary>シートの並び位置を変える</summary>
        public void MoveToIndex(int index) => Workbook.Book.SetSheetOrder(Sheet.SheetName, index);
    }

    /// <summary>行の集合（0 行目から使われている最後の行まで）</summary>
    public class WorksheetRowCollection : IEnumerable<WorksheetRow>
    {
        private readonly Worksheet _sheet;
        internal WorksheetRowCollection(Worksheet sheet) { _sheet = sheet; }
        public WorksheetRow this[int index] => new WorksheetRow(_sheet, index);
        public IEnumerator<WorksheetRow> GetEnumerator()
        {
            var count = _sheet.Sheet.PhysicalNumberOfRows == 0 ? 0 : _sheet.Sheet.LastRowNum + 1;
            for (var i = 0; i < count; i++) yield return this[i];
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>行（書き込むときに NPOI の行を作る）</summary>
    public class WorksheetRow
    {
        internal readonly Worksheet Worksheet;
        internal WorksheetRow(Worksheet sheet, int index) { Worksheet = sheet; Index = index; Cells = new WorksheetCellCollection(this); }
        public int Index { get; }
        public WorksheetCellCollection Cells { get; }
        internal IRow Existing => Worksheet.Sheet.GetRow(Index);
        internal IRow GetOrCreate() => Existing ?? Worksheet.Sheet.CreateRow(Index);
    }

    /// <summary>行のセルの集合（0 列目から使われている最後の列まで）</summary>
    public class WorksheetCellCollection : IEnumerable<WorksheetCell>
    {
        private readonly WorksheetRow _row;
        internal WorksheetCellCollection(WorksheetRow row) { _row = row; }
        public WorksheetCell this[int index] => new WorksheetCell(_row, index);
        public IEnumerator<WorksheetCell> GetEnumerator()
        {
            var count = Math.Max(0, (int)(_row.Existing?.LastCellNum ?? 0));
            for (var i = 0; i < count; i++) yield return this[i];
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>セル（値は文字列・数値・日付・真偽値、空は null）</summary>
    public class WorksheetCell
    {
        private readonly WorksheetRow _row;
        internal WorksheetCell(WorksheetRow row, int columnIndex) { _row = row; ColumnIndex = columnIndex; }
        public int ColumnIndex { get; }

        public object Value
        {
            get
            {
                var cell = _row.Existing?.GetCell(ColumnIndex);
                if (cell == null) return null;
                var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.String: return cell.StringCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                    default: return null;
                }
            }
            set
            {
                var row = _row.GetOrCreate();
                var cell = row.GetCell(ColumnIndex) ?? row.CreateCell(ColumnIndex);
                switch (value)
                {
                    case null:
                    case DBNull _: cell.SetBlank(); break;
                    case string s: cell.SetCellValue(s); break;
                    case bool b: cell.SetCellValue(b); break;
                    case DateTime d: cell.SetCellValue(d); break;
                    case IConvertible c when !(value is char) && !(value is Enum): cell.SetCellValue(c.ToDouble(null)); break;
                    default: cell.SetCellValue(value.ToString()); break;
                }
            }
        }
    }
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    using Infragistics.Documents.Excel;

    /// <summary>グリッドの表示中の列と行をシートへ書き出す</summary>
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter(IContainer container) { container?.Add(this); }

        /// <summary>先頭シート（無ければ作る）の startRow 行・startColumn 列から、見出し行と表示中の行を書く</summary>
        public Workbook Export(UltraGrid grid, Workbook workbook, int startRow, int startColumn)
        {
            // This stub writes only the first band's visible columns, with header captions and
            // cell values or display text, onto the first sheet. Unlike the Infragistics exporter,
            // it carries over no cell appearance or formatting and no child bands.
            var sheet = workbook.Worksheets.Count > 0 ? workbook.Worksheets[0] : new Worksheet(workbook, workbook.Book.CreateSheet("Sheet1"));
            var cols = grid.DisplayLayout.Bands[0].Columns.VisibleColumns().ToList();
            for (var c = 0; c < cols.Count; c++)
                sheet.Rows[startRow].Cells[startColumn + c].Value = cols[c].Header.Caption;
            var r = startRow + 1;
            foreach (var row in grid.Rows.Where(x => !x.Hidden && !x.IsFilteredOut))
            {
                for (var c = 0; c < cols.Count; c++)
                {
                    var cell = row.Cells[cols[c]];
                    sheet.Rows[r].Cells[startColumn + c].Value = cell.ValueList == null && cols[c].ValueList == null ? cell.Value : cell.Text;
                }
                r++;
            }
            return workbook;
        }
    }
}
