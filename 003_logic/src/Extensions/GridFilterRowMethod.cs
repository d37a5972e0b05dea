/*
 * Signature for a boolean check applied to a single grid row.
 */
using Infragistics.Win.UltraWinGrid;

namespace jalteVo.Logic.Extensions
{
    public delegate bool GridFilterRowMethod(UltraGridRow row);
}
