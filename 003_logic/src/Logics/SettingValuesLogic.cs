/*
 * Converts an abbreviated day name into a Monday-first day number.
 */
using System;
using System.Globalization;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 現在の設定値に関わるロジック
    /// </summary>
    public static class SettingValuesLogic
    {
        /// <summary>
        /// 曜日の短縮名（"ddd" の書式）から、週内の曜日番号（月曜=1 … 日曜=7）を戻します。
        /// </summary>
        /// <param name="weekName">曜日の短縮名</param>
        /// <returns>曜日番号（該当なしは 0）</returns>
        public static int GetWeekNoFromString(string weekName)
        {
            // AbbreviatedDayNames runs Sunday to Saturday in the current culture, so the name must
            // match that culture's "ddd" text.
            int index = Array.IndexOf(DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames, weekName);
            if (index < 0) return 0;
            // Sunday's index 0 becomes 7, and other indexes already fit; for example, en-US "Tue"
            // gives 2.
            return index == (int)DayOfWeek.Sunday ? 7 : index;
        }
    }
}
