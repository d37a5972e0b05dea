/*
 * Lists six border line styles, numbered 0 to 5, starting with None.
 */
using System.Windows.Forms;

namespace jalteVo.Win.CustomControls
{
    public enum BorderStyle
    {
        None = 0,
        Solid = 1,
        Dash = 2,
        Dot = 3,
        DashDot = 4,
        DashDotDot = 5,
    }
}
