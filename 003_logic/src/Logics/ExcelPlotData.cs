/*
 * Holds one template placeholder: its cell row, column, sheet index and the data column key that
 * fills it.
 */
namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// Excel出力項目情報
    /// </summary>
    public class ExcelPlotData
    {
        public string DATA_COLUMN_KEY { get; set; }
        public int POINT_ROW { get; set; }
        public int POINT_COL { get; set; }
        public int SHEET_INDEX { get; set; }
    }
}
