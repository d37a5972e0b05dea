/*
 * Excel export variant whose template sheet name depends only on the layout and the weekend flag,
 * e.g. right layout with weekends shown gives TMP_P_1. The method hides rather than overrides the
 * base one, so calls made through an ExportExcelLogic reference still use the base name format.
 */
namespace jalteVo.Logic.Logics
{
    using System.Windows.Forms;
    using Infragistics.Documents.Excel;
    using Data.Enums;

    public class ExportExcelHogosyaLogic : ExportExcelLogic
    {
        /// <summary>
        /// 現在の設定状況からアクティブシート名を取得
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public new string GetActiveSheetNameByStatus(Data.Entities.CurrentSettingValues setting)
        {
            string callByLayout = setting.SYUAN_LAYOUT_MODE == Data.Enums.SYUAN_LAYOUT_TYPE.RIGHT ? "P" : "L";
            string callByIsDispWeekend = setting.IsDispWeekend == BOOL_YES_NO.YES ? "1" : "0";

            return string.Format("TMP_{0}_{1}", callByLayout, callByIsDispWeekend);
        }
    }
}
