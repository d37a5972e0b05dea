/*
 * Signature for a boolean check of a grid column against a string.
 */
using Infragistics.Win.UltraWinGrid;

namespace jalteVo.Logic.Extensions
{
    public delegate bool GridFilterMethod(Infragistics.Win.UltraWinGrid.UltraGridColumn col, string val);
}
