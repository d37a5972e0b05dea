/*
 * Base user control that gives each derived WPF control a protected field holding the QuatetoCache
 * instance returned by QuatetoCache.GetInstance() at construction; the constructor itself does
 * nothing.
 */
using System.Windows;
using System.Windows.Controls;
using jalteVo.Data;
using jalteVo.Data.Enums;
using jalteVo.Win.Misc;
using jalteVo.Data.Entities;

namespace jalteVo.Win.Controls
{
    public class BaseWpf : UserControl
    {
        /// <summary>
        /// キャッシュデータ
        /// </summary>
        protected QuatetoCache _quatetoCache = QuatetoCache.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseWpf()
        {
        }

    }
}
