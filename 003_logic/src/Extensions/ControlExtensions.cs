/*
 * Adds an extension method that climbs a control's Parent chain and returns the topmost ancestor,
 * or the control itself when it has no parent.
 */
using System.Windows.Forms;

namespace jalteVo.Logic.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>
        /// フォーム得取得
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static Control GetRootControl(this Control c)
        {
            /* 親(オーナー)フォームを取得 */
            if (c.Parent == null) return c;

            Control p = c.Parent;
            while (p.Parent != null)
            {
                p = p.Parent;
            }
            return p;
        }
    }
}
