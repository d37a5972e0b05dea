/*
 * Pairs a FILENAME with an IS_USE flag, false by default.
 */
namespace jalteVo.Data.Entities
{
    public class ReportFileData
    {
        public string FILENAME { get; set; }
        public bool IS_USE { get; set; }
    }
}
